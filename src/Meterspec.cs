using System;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// The texts of one printed meter specification, and the file name used when saving the
    /// specification or the configuration files.
    /// </summary>
    struct Meterspec
    {
        public String filename;
        public String metertag;
        public String model;
        public String serial_number;
        public String pipe_data;
        public String metergage_length;
        public String analog_out;
        public String analog_out_range;
        public String scaled_pulse_out;
        public String meter_factor;
        public String calibration_date;
        public String tag_printdate;
        public String configuredby;
        public String config_string;
    }
}
