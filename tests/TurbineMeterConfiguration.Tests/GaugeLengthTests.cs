/*
 * Checks the three gauge length formulas of PipeSizes against fixed inputs, and checks that the
 * lowest F1200 row of PipeSizes.F1200_Adjustments gives -1 for a 2 inch pipe.
 */
using TurbineMeterConfiguration;
using Xunit;

namespace TurbineMeterConfiguration.Tests
{
    public class GaugeLengthTests
    {
        [Fact]
        public void FormulasGiveTheWorkedExamplesOfTheirComments()
        {
            // The last argument asks for equality to 9 decimal places, so floating-point rounding
            // in a formula does not fail the check.
            Assert.Equal(8.05, PipeSizes.SmallPipeGaugeLengthCalculation(2.0, 2.25, 0.6, 0.1, 0.125, 0.0, 10.0), 9);
            Assert.Equal(7.25, PipeSizes.MediumPipeGaugeLengthCalculation(6.0, 6.5, 0.0, 0.0, 0.5, 0.0, 10.0), 9);
            Assert.Equal(11.0, PipeSizes.LargePipeGaugeLengthCalculation(30.0, 31.0, 0.0, 0.0, 0.5, 8.0, 20.0), 9);
        }

        [Fact]
        public void F1200LowestSpanIsUnusable()
        {
            MeterLengthAdjustment_t lowest = PipeSizes.F1200_Adjustments[0];
            // The row's own cage width, offset, adjustment and insertion length are passed, as a
            // caller reading the row would pass them.
            Assert.Equal(-1.0, lowest.GaugeLengthMethod(2.0, 2.25, lowest.CageWidth, lowest.Offset,
                                                        lowest.MeterLengthAdjustment, lowest.ConstantInsertionLength, 20.0));
        }
    }
}
