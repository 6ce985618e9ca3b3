namespace TurbineMeterConfiguration
{
    static class F1100vsF1200Widget
    {
        /// <summary>
        /// The meter series, valued as DataModel's meter type codes. The F1220 is the FB1200 code;
        /// it uses the F1200's spans and kit lengths.
        /// </summary>
        public enum eMeterSeries
        {
            F_1100 = DataModel.METER_TYPE_F1100,
            F_1200 = DataModel.METER_TYPE_F1200,
            F_1220 = DataModel.METER_TYPE_FB1200
        }
    }
}
