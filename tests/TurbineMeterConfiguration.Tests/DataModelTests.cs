using System.Runtime.CompilerServices;
using TurbineMeterConfiguration;
using Xunit;

namespace TurbineMeterConfiguration.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void UserDefinedRateUnitShowsTheLabelParsedAfterIt()
        {
            // The constructor needs the main window, and the setters do not.
            DataModel dataModel = (DataModel)RuntimeHelpers.GetUninitializedObject(typeof(DataModel));

            // parseMessage sets the unit code first, then the user-defined label.
            dataModel.VolumeRateUnits = DataModel.MIN_USER_DEFINED_VOLUME_RATE_UNITS;
            dataModel.FullScaleFlowRateUserDefinedVolumeUnits = "barrel";
            Assert.Equal("barrel", dataModel.VolumeRateVolumeUnits);

            dataModel.VolumeRateUnits = DataModel.MIN_GALLONS_VOLUME_RATE_UNITS;
            dataModel.FullScaleFlowRateUserDefinedVolumeUnits = "tank";
            Assert.Equal("gallon", dataModel.VolumeRateVolumeUnits);
        }
    }
}
