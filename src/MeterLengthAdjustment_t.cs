/*
 * Holds one fixed set of meter length adjustment values: a pipe size range, an adjustment, a cage
 * width, an offset, a constant insertion length and a gauge length calculator. The constructor
 * copies every argument into a readonly field, and the properties return those fields unchanged,
 * so an instance cannot change after it is built.
 */
namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Encapsulation of the information necessary to adjust 
    /// a meter length 
    /// </summary>
    internal class MeterLengthAdjustment_t
    {
        private readonly double minPipeSize;
        private readonly double maxPipeSize;
        private readonly double meterLengthAdjustment;
        private readonly double cageWidth;
        private readonly double offset;
        private readonly double constantInsertionLength;
        private readonly GaugeLengthCalculator gaugeLengthMethod;

        /// <summary>
        /// Stores each argument as given with no checks. A minimum above the maximum, or a null
        /// calculator, is kept and later returned as is.
        /// </summary>
        public MeterLengthAdjustment_t(double _minPipeSize, double _maxPipeSize,
                                               double _meterLengthAdjustment, double _cageWidth,
                                               double _offset, double _constantInsertionLength,
                                               GaugeLengthCalculator _gaugeLengthMethod)
        {
            minPipeSize = _minPipeSize;
            maxPipeSize = _maxPipeSize;
            meterLengthAdjustment = _meterLengthAdjustment;
            cageWidth = _cageWidth;
            offset = _offset;
            constantInsertionLength = _constantInsertionLength;
            gaugeLengthMethod = _gaugeLengthMethod;
        }

        /// <summary>
        /// Neither bound is compared with the other here, and nothing in this class tests a pipe
        /// size against the range.
        /// </summary>
        public double MinPipeSize { get { return minPipeSize;}}
        public double MaxPipeSize { get { return maxPipeSize;}}
        public double MeterLengthAdjustment { get { return meterLengthAdjustment;}}
        public double CageWidth { get { return cageWidth;}}
        public double Offset { get { return offset;}}
        public double ConstantInsertionLength { get { return constantInsertionLength;}}
        public GaugeLengthCalculator GaugeLengthMethod { get { return gaugeLengthMethod; } }

    }   // End of MeterLengthAdjustment class
}
