/*
 * Checks PipeSizes.pipeSizes: the code built from material, designation and size, unique codes
 * among the displayed entries and the custom entry, and no displayed entry with an outside
 * diameter below its inside one.
 */
using System.Collections.Generic;
using System.Linq;
using TurbineMeterConfiguration;
using Xunit;

namespace TurbineMeterConfiguration.Tests
{
    public class PipeSizesTests
    {
        [Fact]
        public void PipeCodeSentBySetPipeCombinesMaterialDesignationAndSize()
        {
            PipeSizes_t copper = PipeSizes.pipeSizes.First(p => p.Material == "Copper" && p.Designation == "Type L" && p.SizeName == "1/2");
            Assert.Equal(0x01040004, copper.Code);

            PipeSizes_t unknownMaterial = new PipeSizes_t("Brass", "Type L", "", "1/2", true, 0.5, 0.625, 15.875, 0.04, 0.545, 13.843, false, 0.0);
            // Brass has the same designation and size as the copper entry, so its lower three
            // bytes, 0x040004, match; only the top byte differs, and it is zero for this material.
            Assert.Equal(0, unknownMaterial.Code >> 24);
            Assert.Equal(0x00040004, unknownMaterial.Code);
        }

        [Fact]
        public void DisplayedEntriesHaveUniqueCodesForThePipeTreeNames()
        {
            // MainWindow registers the custom node and every displayed entry under its code.
            List<int> codes = PipeSizes.pipeSizes.Where(p => p.IsDisplayed).Select(p => p.Code).ToList();
            // A duplicate makes the Distinct count smaller than the list's count.
            codes.Add(PipeSizes.CUSTOM_PIPE_ENTRY.Code);
            Assert.Equal(codes.Count, codes.Distinct().Count());
        }

        /// <summary>
        /// Collecting names rather than a count makes a failure list the entries at fault.
        /// </summary>
        [Fact]
        public void NoDisplayedEntryHasAnOutsideDiameterBelowItsInsideDiameter()
        {
            // Set Pipe sends both diameters and Calculate Offline takes the wall from them.
            Assert.Empty(PipeSizes.pipeSizes.Where(p => p.IsDisplayed && p.OD_inch < p.ID_inch)
                                            .Select(p => p.Material + " " + p.Designation + " " + p.SizeName));
        }
    }
}
