namespace TurbineMeterConfiguration
{
    /// <summary>
    /// One gauge length formula of PipeSizes. Every formula takes the same seven values, so any of
    /// them can sit in a MeterLengthAdjustment_t row.
    /// </summary>
    public delegate double GaugeLengthCalculator(double pipeId, double pipeOd, double cageWidth, double offset,
                                                 double meterLengthOffset, double constantInsertionLength, double meterLength);
}
