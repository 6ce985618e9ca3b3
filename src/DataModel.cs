/*
 * Holds the state of one connected turbine meter as bindable properties, decodes the device's
 * binary status message into them, and writes that state to CSV and raw-hex backup files. A byte
 * array assigned to RawBinary runs parseMessage, which walks the buffer field by field and pushes
 * each value through its property setter. Those setters raise PropertyChanged and recompute
 * dependent values such as gauge and stem lengths, scaled frequency factors, status colours and
 * unit labels. Backup and reload requests are flags set from outside and acted on by the next
 * parse. The owning MainWindow supplies dialogs, the timeout pause, the status-change event, the
 * CSV reload and the autosave checkbox, so it must be attached before messages arrive.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Setters share one pattern: compare, store, raise PropertyChanged with the property's name as
    /// a string, then update dependants. Most skip all of this when the new value equals the stored
    /// one, so re-assigning an unchanged value triggers no recomputation; for doubles a NaN never
    /// equals itself, so a NaN counts as a change on every assignment. Derived read-only properties
    /// have no backing field, and their change notices are raised by the setters of the fields they
    /// read, so a new derived property needs its name added to those setters.
    /// </summary>
    public class DataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The constructor copies this into ManufactureMode, so every instance starts in
        /// manufacture mode; that mode makes a new connection warn when the meter is not in Prover
        /// Calibrate, and it keeps meter length editable while connected.
        /// </summary>
        public const bool MANUFACTURE_MODE = true;

        /// <summary>
        /// Volume rate unit codes come in blocks of four per volume unit: 1-4 cubic feet, 5-8 cubic
        /// meters, 9-12 gallons, 13-16 liters and 17-20 a user-defined label. Within a block, the
        /// code modulo NumTimeUnits selects the time base in CalcScaledFrequencyFactors, so code 10
        /// is gallons with remainder 2, per minute.
        /// </summary>
        public const int MIN_FEET_3_VOLUME_RATE_UNITS = 1;
        public const int MAX_FEET_3_VOLUME_RATE_UNITS = 4;
        public const int MIN_METERS_3_VOLUME_RATE_UNITS = 5;
        public const int MAX_METERS_3_VOLUME_RATE_UNITS = 8;
        public const int MIN_GALLONS_VOLUME_RATE_UNITS = 9;
        public const int MAX_GALLONS_VOLUME_RATE_UNITS = 12;
        public const int MIN_LITERS_VOLUME_RATE_UNITS = 13;
        public const int MAX_LITERS_VOLUME_RATE_UNITS = 16;
        public const int MIN_USER_DEFINED_VOLUME_RATE_UNITS = 17;
        public const int MAX_USER_DEFINED_VOLUME_RATE_UNITS = 20;

        /// <summary>
        /// Both bounds are 5, so the user-defined scaled pulse range is the single code 5; either
        /// this code or a user-defined volume rate code sets UserUnitsSelected.
        /// </summary>
        public const int MIN_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS = 5;
        public const int MAX_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS = 5;

        protected const int DATE_DELIMITER_SIZE = 0;
        protected const int PARAMETER_DELIMITER_SIZE = 0;

        // frequency contribution of each time unit
        protected const int NumTimeUnits = 4;
        /// <summary>
        /// Remainders of VolumeRateUnits % NumTimeUnits: 1 is seconds, 2 minutes, 3 hours and 0
        /// days, so the fourth code of each block (4, 8, 12, 16, 20) is per day.
        /// </summary>
        protected const int TIME_POSITION_SECONDS = 1;
        protected const int TIME_POSITION_MINUTES = 2;
        protected const int TIME_POSITION_HOURS = 3;
        protected const int TIME_POSITION_DAYS = 0;

        // define the time unit values
        protected const double SECONDS_PER_SECOND = 1.0;
        /// <summary>
        /// Multiplying pulses per second by these turns the full-scale rate's time unit into
        /// seconds, so the scaled factor comes out as pulses per unit of volume.
        /// </summary>
        protected const double SECONDS_PER_MINUTE = 60.0;
        protected const double SECONDS_PER_HOUR = 3600.0;
        protected const double SECONDS_PER_DAY = 86400.0;

        /// <summary>
        /// Values for ConnectionStatus; the setter's switch matches them by their literal numbers 1
        /// to 4 and shows any other value as a gray 'Missing' connection.
        /// </summary>
        public const int STATUS_CONNECTED = 1;
        public const int STATUS_INITIALIZING = 2;
        public const int STATUS_DISCONNECTED = 3;
        public const int STATUS_BLUETOOTH = 4;

        /// <summary>
        /// Severity levels for ErrorAlarmWarningStatus, chosen by UpdateErrorAlarmWarnings with
        /// error above alarm and alarm above warning. EAWN_UNKNOWN has no case of its own in the
        /// setter and falls into its gray default branch.
        /// </summary>
        public const int EAWN_ERROR = 1;
        public const int EAWN_ALARM = 2;
        public const int EAWN_WARNING = 3;
        public const int EAWN_NORMAL = 4;
        public const int EAWN_UNKNOWN = 5;

        /// <summary>
        /// Operating modes as carried in the device message; the OperatingMode setter maps each to
        /// a status colour and label and to the CalibrationMode and OutputCalibrating flags.
        /// </summary>
        public const int MODE_RUN = 1;
        public const int MODE_PROVER_CALIBRATE = 2;
        public const int MODE_OUTPUT_CALIBRATE = 3;
        public const int MODE_BOOT_LOADING = 4;
        public const int MODE_CONFLICT = 5;
        public const int MODE_UNKNOWN = 6;

        public const int EAWN_Cleared = 0;
        /// <summary>
        /// Terminator after each variable-length text field in the device message; parseMessage
        /// takes the text before its first occurrence and then skips the text plus this one byte.
        /// </summary>
        public static char SEPARATOR = ';';
        /// <summary>
        /// parseMessage subtracts these from raw integers. The two -1 offsets add one, so a raw
        /// multiplier or timing value of 0 becomes 1; the larger ones shift the device's unit
        /// numbers, e.g. a raw volume rate value of 9544 minus 9534 gives code 10.
        /// </summary>
        public static int SCALED_OUTPUT_MULTIPLIER_OFFSET = -1;
        public static int SCALED_OUTPUT_TIMING_OFFSET = -1;
        public static int VOLUME_UNITS_OFFSET = 9562;
        public static int VOLUME_RATE_UNITS_OFFSET = 9534;

        /// <summary>
        /// decodeMeterType names types 2 to 5 and reports N/A for 0, 1 and anything else. F1200 and
        /// FB1200 count as dual turbine and share kit lengths, F1300 hides the precalculations, and
        /// only F1100, F1200 and FB1200 get non-zero kit lengths.
        /// </summary>
        public const int METER_TYPE_EMPTY = 0;
        public const int METER_TYPE_NOT_SELECTED = 1;
        public const int METER_TYPE_F1100 = 2;
        public const int METER_TYPE_F1200 = 3;
        public const int METER_TYPE_FB1200 = 4;
        public const int METER_TYPE_F1300 = 5;

        /// <summary>
        /// Only RELAY_OUTPUT_CONFIGURATION_SCALED_VOLUME sets IsRelayOutputScaledPulse; OFF, ALARM
        /// and any other value clear it.
        /// </summary>
        public const int RELAY_OUTPUT_CONFIGURATION_OFF = 0;
        public const int RELAY_OUTPUT_CONFIGURATION_SCALED_VOLUME = 1;
        public const int RELAY_OUTPUT_CONFIGURATION_ALARM = 2;

        /// <summary>
        /// Either non-zero setting marks failed turbine detection as active; OFF and any unlisted
        /// value leave it inactive.
        /// </summary>
        public const int FAILED_TURBINE_ALGORITHM_OFF = 0;
        public const int FAILED_TURBINE_ALGORITHM_WARN_AND_RUN = 1;
        public const int FAILED_TURBINE_ALGORITHM_ALARM_AND_STOP = 2;

        // Error codes
        protected const int THIRTY_TWO_BITS = 32;
        /// <summary>
        /// Error, alarm and warning codes are bit positions, not masks: bit n of the 32-bit code
        /// word from the device is tested in UpdateErrorAlarmWarnings and n is passed to the
        /// matching Get...Text method.
        /// </summary>
        protected const uint ERROR_SYSTEM_FAULT = 0;
        protected const uint ERROR_EEPROM_FAIL = 1;
        protected const uint ERROR_I2C_FAIL = 2;
        protected const uint ERROR_METER_CONFIGURATION_CORRUPT = 3;
        protected const uint ERROR_BACNET_CONFIGURATION_CORRUPT = 4;
        protected const uint ERROR_ACCUMULATED_MEASUREMENTS_CORRUPT = 5;

        // Alarm Codes
        protected const uint ALARM_FLOW_LOW_FLOW_CUTOFF = 0;
        protected const uint ALARM_TOP_TURBINE_FAIL = 1;
        protected const uint ALARM_BOTTOM_TURBINE_FAIL = 2;
        protected const uint ALARM_TURBINE_AVERAGE_FAIL = 3;
        protected const uint ALARM_TURBINE_DISAGREEMENT = 4;
        protected const uint ALARM_METER_TYPE_NOT_CONFIGURED = 5;


        // Warning Codes
        protected const uint WARNING_FLOW_HIGH = 0;
        protected const uint WARNING_SUPPLY_VOLTAGE_LOW = 1;
        protected const uint WARNING_TAMPERED = 2;
        protected const uint WARNING_WATCHDOG_RESET = 3;
        protected const uint WARNING_HARD_RESET = 4;
        protected const uint WARNING_BACNET_FAIL = 5;
        protected const uint WARNING_CALIBRATION_NOT_COMPLETE = 6;
        protected const uint WARNING_COMMISSIONING_NOT_COMPLETE = 7;
        protected const uint WARNING_MANUFACTURING_NOT_COMPLETE = 8;
        protected const uint WARNING_TOP_TURBINE_FAIL = 9;
        protected const uint WARNING_TOP_TURBINE_HIGH = 10;
        protected const uint WARNING_BOTTOM_TURBINE_FAIL = 11;
        protected const uint WARNING_BOTTOM_TURBINE_HIGH = 12;
        protected const uint WARNING_TURBINE_AVERAGE_FAIL = 13;
        protected const uint WARNING_TURBINE_AVERAGE_HIGH = 14;
        protected const uint WARNING_PULSE_OVERRUN_OUTPUT_1 = 15;

        /// <summary>
        /// The analogOutput...DACLimit fields below start at these same plus and minus 40 values;
        /// the fields, which can be changed, back the bindable limit properties.
        /// </summary>
        protected const float ANALOG_OUTPUT_MAX_DAC_LIMIT_MAX = 40;
        protected const float ANALOG_OUTPUT_MAX_DAC_LIMIT_MIN = -40;
        protected const float ANALOG_OUTPUT_MIN_DAC_LIMIT_MAX = 40;
        protected const float ANALOG_OUTPUT_MIN_DAC_LIMIT_MIN = -40;

        /// <summary>
        /// Input bounds exposed to the rest of the program; none of the setters in this class
        /// checks a value against them, so whatever the device sends is stored as received.
        /// </summary>
        public const int FailedTurbineAllowedPercentDifference_Max = 90;
        public const int FailedTurbineAllowedPercentDifference_Min = 10;
        public const int FailedTurbineDetectTime_Max = 999;
        public const int FailedTurbineDetectTime_Min = 10;
        public const int FailedTurbineResetTime_Max = 999;
        public const int FailedTurbineResetTime_Min = 10;

        public const double ApplicationPipeID_Min = 0.1;
        public const double ApplicationPipeID_Max = 10000;
        public const double ApplicationPipeOD_Min = 0.1;
        public const double ApplicationPipeOD_Max = 10000.0;
        public const double MeterLength_Min = 5.0;
        public const double MeterLength_Max = 200;
        public const double CalibrationPipeID_Min = 0.1;
        public const double CalibrationPipeID_Max = 10000.0;
        public const double CalibrationMeterFactor_Min = 0.01;
        public const double CalibrationMeterFactor_Max = 5000.0;

        public const double FullScaleFlowRateRaw_Min = 0.001;
        public const double FullScaleFlowRateRaw_Max = 90000000.0;
        public const double FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor_Min = 0.00001;
        public const double FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor_Max = 1000000.0;
        public const float FullScaleFrequencyOutputPulsesPerSecond_Min = 1.0F;
        public const float FullScaleFrequencyOutputPulsesPerSecond_Max = 500;
        public const double LowFlowCutoff_Min = 0.01;
        public const double LowFlowCutoff_Max = 500.0;
        public const int TimeConstantDampingLevel_Min = 1;
        public const int TimeConstantDampingLevel_Max = 60;
        public const double CalibrationFlowRateGpm_Min = 0.0;
        public const double CalibrationFlowRateGpm_Max = 100000000.0;
        public const double CalibrationFlowRateUserUnits_Min = 0.0;
        public const double CalibrationFlowRateUserUnits_Max = 100000000.0;
        public const double CalibrationFlowRatePercent_Min = 0.0;
        public const double CalibrationFlowRatePercent_Max = 200.0;
        public const float AnalogOutputMaxDACValue_Min = 500.0F;
        public const float AnalogOutputMaxDACValue_Max = 4095.0F;
        public const float AnalogOutputMinDACValue_Min = 0.0F;
        public const float AnalogOutputMinDACValue_Max = 500.0F;

        /// <summary>
        /// Folder used to build autosave file names; saveDataToCSVFile asks the user to configure a
        /// location when this is empty.
        /// </summary>
        public string configFilesLocation = "Please select a file location";

        /// <summary>
        /// CSVDataLoadedFlag latches after the first reload call in parseMessage; while a reload is
        /// requested and this is true, every incoming message is dropped without parsing.
        /// </summary>
        public bool RawDataLoadedFlag = false;
        public bool CSVDataLoadedFlag = false;
        /// <summary>
        /// Set through the public Set...Request methods and read by parseMessage on the next
        /// message; the backup flag is cleared after one save attempt, while the reload flag stays
        /// set until SetDataReloadRequest(false) is called.
        /// </summary>
        private bool requestForDataBackup;
        private bool requestForDataReload;
        private bool requestForDataRestore;
        /// <summary>
        /// Filled by loadFromRawFileToBuffer with the bytes decoded from a raw backup's hex line,
        /// starting at index 0; its capacity is 1500 bytes.
        /// </summary>
        public byte[] convertedRestorestring = new byte[1500];

        public const string PIPE_SELECTION_HEADER = "Select Type and Size";

        /// <summary>
        /// Owner window used for the timeout pause and message box on connect, the status-change
        /// event, the CSV reload and the autosave checkbox. Only the ErrorAlarmWarningStatus setter
        /// checks it for null, so the other paths need it attached.
        /// </summary>
        protected MainWindow mainWindow;
        private bool fullMeterRead;
        private bool manufactureMode;
        private bool userUnitsSelected;
        private bool modelLegacy;
        private string titleBarText;
        private string pcApplicationVersion;
        private int connectionStatus;
        private bool isConnected;
        private string connectionStatusColor;
        private string connectionStatusMessage;
        private int errorAlarmWarningStatus;
        private string errorAlarmWarningColorOn;
        private string errorAlarmWarningColorOff;
        private string errorAlarmWarningMessage;
        private string modeStatusColor;
        private string modeStatusMessage;
        private bool calibrationMode;
        private bool outputCalibrating;
        private string comPort;
        private ObservableCollection<String> comPortsAvailable;
        private int baudRate;
        private String rawMessage;
        private byte[] rawBinary;
        private byte[] rawData;
        private String stateText;
        private String sentMessage;
        private String bootLoadStatusCode;
        private String serialNumber;
        private String configString;
        private DateTime manufactureDate;
        private DateTime calibrationDate;
        private DateTime lastProgramDate;
        private String applicationVersionNumber;
        private String bootloaderVersionNumber;
        private int pipeSelectionType;
        private PipeSizes_t standardPipeSelection;
        private string selectedPipeDescription;
        private bool isCustomPipeSize;
        private double applicationPipeID;
        private double applicationPipeOD;
        private double meterLength;
        private double gaugeLengthRounded;
        private double gaugeLengthRaw;
        private double standardKitLength;
        private double hotTapKitLength;
        private double remainingStemLengthWithStandardKit;
        private double remainingStemLengthWithHotTapKit;
        private double calibrationPipeID;
        private double calibrationMeterFactor;
        private double fullScaleFlowRateRaw;
        private double fullScaleFlowRateGpm;
        private double minScaleFlowRateRaw;
        private double minScaleFlowRateGpm;
        private int volumeRateUnits;
        private string volumeRateVolumeUnits;
        private string fullScaleFlowRateUserDefinedVolumeUnits;
        private double fullScaleFlowRateUserDefinedVolumeUnitsConversionFactor;
        private float analogOutputMaxDACValue;
        private float analogOutputMinDACValue;
        private float fullScaleFrequencyOutputPulsesPerSecond;
        private double scaledFrequencyFactorRaw;
        private double scaledFrequencyFactorPpg;
        private float minScaleFrequencyOutputPulsesPerSecond;
        private int scaledPulseOutputUnits;
        private int scaledPulseOutputMultiplier;
        private int scaledPulseOutputTiming;
        private double lowFlowCutoff;
        private int timeConstantDampingLevel;
        private int meterType;
        private bool isMeterTypeDualTurbine;
        private bool isMeterTypeF1300;
        private int relayOutputConfiguration;
        private bool isRelayOutputScaledPulse;
        private int failedTurbineAlgorithm;
        private bool isFailedTurbineDetectionActive;
        private int failedTurbineAllowedPercentDifference;
        private int failedTurbineDetectTime;
        private int failedTurbineResetTime;
        private int operatingMode;
        private string proverUsed;
        private double calibrationFlowRateGpm;
        private double calibrationFlowRateUserUnits;
        private double calibrationFlowRatePercent;
        private double applicationPipeArea;
        private double applicationStemArea;
        private double applicationCorrectedArea;
        private double calibrationPipeArea;
        private double calibrationStemArea;
        private double calibrationCorrectedArea;
        private double turbineConstant;
        private UInt32 averagePulsesPerSecond;
        private UInt32 topPulsesPerSecond;
        private UInt32 bottomPulsesPerSecond;
        private double instantaneousFrequencyHz;
        private double dampedFrequencyHz;
        private double outputFrequencyHz;
        private double localVelocityFps;
        private double pipeVelocityFps;
        private double baseFlowRateGps;
        private double baseFlowRateGpm;
        private double applicationFlowRate;
        private UInt64 totalScaledPulses;
        private UInt64 totalGallons;
        private UInt64 userDefinedVolumeTotal;
        private UInt64 runSeconds;
        private UInt64 runHours;
        private UInt64 totalAverageTurbinePulses;
        private UInt64 totalTopTurbinePulses;
        private UInt64 totalBottomTurbinePulses;
        private UInt32 peakAverageTurbinePulses;
        private UInt32 peakTopTurbinePulses;
        private UInt32 peakBottomTurbinePulses;
        private UInt32 errorCodes;
        private UInt32 alarmCodes;
        private UInt32 warningCodes;
        private String errorText;
        private String alarmText;
        private String warningText;
        private String bootLoadFilePath;
        private bool bootLoading;
        private Int64 bootLoadFileSize;
        private Int64 bootLoadFileTransmitProgress;

        /// <summary>
        /// True from construction and again whenever ConnectionStatus moves to a non-connected
        /// state; the first fully parsed message afterward runs the autosave check and clears it,
        /// so autosave is considered once per connection.
        /// </summary>
        private bool firstTimeConnect = true;

        /// <summary>
        /// Adjustable DAC limit values exposed through the AnalogOutput...DACLimit properties; they
        /// start equal to the matching constants and only change through those setters.
        /// </summary>
        private float analogOutputMaxDACLimitMax = 40.0F;
        private float analogOutputMaxDACLimitMin = -40.0F;
        private float analogOutputMinDACLimitMax = 40.0F;
        private float analogOutputMinDACLimitMin = -40.0F;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// GaugeDependantParameterChanged fires at the end of OnGaugeDependantParameterChanged,
        /// after gauge, kit and remaining stem lengths have all been updated, so handlers read a
        /// consistent set.
        /// </summary>
        public event EventHandler GaugeDependantParameterChanged;

        /// <summary>
        /// Assigns through the property setters so derived state is filled in: STATUS_DISCONNECTED
        /// gives the red 'Missing' connection display, MODE_UNKNOWN the gray mode display and
        /// EAWN_NORMAL the green indicators. mainWindow is stored first because the status setter
        /// raises the window's status-change event; the connected-only branch that shows a dialog
        /// is not reached here.
        /// </summary>
        public DataModel(MainWindow _mainWindow)
        {
            mainWindow = _mainWindow;
            SerialNumber = "";
            ManufactureDate = DateTime.Today;
            CalibrationDate = DateTime.Today;
            LastProgramDate = DateTime.Today;
            FullMeterRead = false;
            ConnectionStatus = STATUS_DISCONNECTED;
            ErrorAlarmWarningStatus = EAWN_NORMAL;
            OperatingMode = MODE_UNKNOWN;
            ConfigString = "";
            // Written to the field directly, so no change notice is raised; until a message
            // arrives the meter is treated as legacy firmware without a ConfigString, and
            // NotModelLegacy reads false.
            modelLegacy = true;
            // Get PC application version
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            String PCVersion = ver.Major.ToString();
            PCVersion += ".";
            PCVersion += ver.Minor.ToString();
            PCVersion += ".";
            PCVersion += ver.Build.ToString();
            PCApplicationVersion = PCVersion;
            // Firmware and bootloader versions read 'Missing' in the title bar until parseMessage
            // supplies real ones and calls UpdateVersions again.
            UpdateVersions(PCApplicationVersion, "Missing", "Missing");
            ManufactureMode = MANUFACTURE_MODE;
            // pipeSelectionType defaults to 0, which the PipeSelectionType setter treats as a
            // custom size, so this keeps the two consistent before any message is parsed.
            IsCustomPipeSize = true;
        }

        /// <summary>
        /// Virtual hook run by each setter whose value feeds the gauge calculation: pipe selection
        /// type and table entry, pipe ID and OD, meter length and meter type. It stores the raw
        /// gauge length from PipeSizes, whose setter also yields the rounded value, then picks kit
        /// lengths by meter type and subtracts them from the rounded length. During parseMessage it
        /// runs once per such field while later fields still hold old values; the call from
        /// MeterType, the last of them in the message, sees every new input.
        /// </summary>
        public virtual void OnGaugeDependantParameterChanged()
        {
            // Need to calculate gaugeLength and update for meter type
            GaugeLengthRaw = PipeSizes.CalculateGaugeLength(this);
            // Kit lengths per meter type; types without a kit get 0, so both remaining stem
            // lengths then equal the rounded gauge length.
            if (MeterType == METER_TYPE_F1100)
            {
                StandardKitLength = 9.821;
                HotTapKitLength = 11.220;
            }
            else if (MeterType == METER_TYPE_F1200 || MeterType == METER_TYPE_FB1200)
            {
                StandardKitLength = 10.894;
                HotTapKitLength = 12.265;
            }
            else
            {
                StandardKitLength = 0.0;
                HotTapKitLength = 0.0;
            }
            // Worked example: an F1100 with a rounded gauge length of 15.5 leaves 15.5 - 9.821 =
            // 5.679 with the standard kit and 15.5 - 11.22 = 4.28 with the hot tap kit. A gauge
            // length shorter than the kit gives a negative result, which is stored as is.
            RemainingStemLengthWithStandardKit = GaugeLengthRounded - StandardKitLength;
            RemainingStemLengthWithHotTapKit = GaugeLengthRounded - HotTapKitLength;

            // Notify anyone that wants to know
            if (GaugeDependantParameterChanged != null)
            {
                GaugeDependantParameterChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Becomes true only after parseMessage reaches the end of a message without an exception;
        /// apart from the constructor, nothing in this class sets it back to false.
        /// </summary>
        public bool FullMeterRead
        {
            get { return fullMeterRead; }
            set
            {
                if (value != fullMeterRead)
                {
                    fullMeterRead = value;
                    OnPropertyChanged("FullMeterRead");
                }
            }
        }

        /// <summary>
        /// Also raises notices for the three derived properties that read manufactureMode, because
        /// they have no setters of their own to do it.
        /// </summary>
        public bool ManufactureMode
        {
            get { return manufactureMode; }
            set
            {
                if (value != manufactureMode)
                {
                    manufactureMode = value;
                    OnPropertyChanged("ManufactureMode");
                    OnPropertyChanged("NotManufactureMode");
                    OnPropertyChanged("ShowPrecalculations");
                    OnPropertyChanged("IsMeterLengthSettable");
                }
            }
        }

        public bool NotManufactureMode
        {
            get { return !manufactureMode; }
        }

        /// <summary>
        /// True only in manufacture mode for meters other than F1300; its notices come from the
        /// ManufactureMode and IsMeterTypeF1300 setters.
        /// </summary>
        public bool ShowPrecalculations
        {
            get
            {
                return manufactureMode && !isMeterTypeF1300;
            }
        }

        /// <summary>
        /// Editable in manufacture mode whatever the connection state, otherwise only while
        /// disconnected; notified from the ManufactureMode and IsConnected setters.
        /// </summary>
        public bool IsMeterLengthSettable
        {
            get { return manufactureMode || !isConnected; }
        }

        /// <summary>
        /// Recomputed by the VolumeRateUnits and ScaledPulseOutputUnits setters from their two
        /// codes; the user-defined label itself has no effect on it.
        /// </summary>
        public bool UserUnitsSelected
        {
            get { return userUnitsSelected; }
            set
            {
                if (value != userUnitsSelected)
                {
                    userUnitsSelected = value;
                    OnPropertyChanged("UserUnitsSelected");
                }
            }
        }

        /// <summary>
        /// parseMessage sets this from the firmware version before it reaches the end of the
        /// message, then uses NotModelLegacy to decide whether a ConfigString field follows the
        /// code words.
        /// </summary>
        public bool ModelLegacy
        {
            get { return modelLegacy; }
            set
            {
                if (value != modelLegacy)
                {
                    modelLegacy = value;
                    OnPropertyChanged("ModelLegacy");
                    OnPropertyChanged("NotModelLegacy");
                }
            }
        }

        public bool NotModelLegacy
        {
            get { return !modelLegacy; }
        }

        public string TitleBarText
        {
            get { return titleBarText; }
            set
            {
                if (value != titleBarText)
                {
                    titleBarText = value;
                    OnPropertyChanged("TitleBarText");
                }
            }
        }

        public string PCApplicationVersion
        {
            get { return pcApplicationVersion; }
            set
            {
                if (value != pcApplicationVersion)
                {
                    pcApplicationVersion = value;
                    OnPropertyChanged("PCApplicationVersion");
                }
            }
        }

        /// <summary>
        /// Maps the status number to indicator colour, label and IsConnected. Each non-connected
        /// state re-arms firstTimeConnect, so the first complete parse after reconnecting runs the
        /// autosave check again.
        /// </summary>
        public int ConnectionStatus
        {
            get { return connectionStatus; }
            set
            {
                if (connectionStatus != value)
                {
                    connectionStatus = value;
                    switch (connectionStatus)
                    {
                        case 1:
                            ConnectionStatusColor = "LightGreen";
                            ConnectionStatusMessage = "Connected";
                            IsConnected = true;
                            break;
                        case 2:
                            ConnectionStatusColor = "Yellow";
                            ConnectionStatusMessage = "Initializing";
                            IsConnected = false;
                            firstTimeConnect = true;
                            break;
                        case 3:
                            ConnectionStatusColor = "Red";
                            ConnectionStatusMessage = "Missing";
                            IsConnected = false;
                            firstTimeConnect = true;
                            break;
                        case 4:
                            ConnectionStatusColor = "DodgerBlue";
                            ConnectionStatusMessage = "Bluetooth";
                            IsConnected = false;
                            firstTimeConnect = true;
                            break;
                        default:
                            ConnectionStatusColor = "Gray";
                            ConnectionStatusMessage = "Missing";
                            IsConnected = false;
                            firstTimeConnect = true;
                            break;
                    }
                    OnPropertyChanged("ConnectionStatus");
                    // On becoming connected in manufacture mode, warns if the stored operating
                    // mode is not Prover Calibrate; that value is MODE_UNKNOWN until a message has
                    // been parsed, so the warning also shows then. The main window's
                    // SetTimeoutPause and ClearTimeoutPause bracket the modal box, which blocks
                    // this setter until the user closes it.
                    if (connectionStatus == 1)   // connected
                    {
                        if (manufactureMode == true && operatingMode != MODE_PROVER_CALIBRATE)
                        {
                            mainWindow.SetTimeoutPause();
                            MessageBoxResult result =  MessageBox.Show("The turbine meter you just connected to is not in Prover Calibrate mode. \n\n" +
                                "Please make sure to set it to the correct mode.", "Calibration Mode", MessageBoxButton.OK);
                            mainWindow.ClearTimeoutPause();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set from the ConnectionStatus setter in this class; it raises notices for IsDisconnected
        /// and IsMeterLengthSettable, which read it.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
            set
            {
                if (isConnected != value)
                {
                    isConnected = value;
                    OnPropertyChanged("IsConnected");
                    OnPropertyChanged("IsDisconnected");
                    OnPropertyChanged("IsMeterLengthSettable");
                }
            }
        }

        public bool IsDisconnected
        {
            get { return !isConnected; }
        }

        public string ConnectionStatusColor
        {
            get { return connectionStatusColor; }
            set
            {
                if (value != connectionStatusColor)
                {
                    connectionStatusColor = value;
                    OnPropertyChanged("ConnectionStatusColor");
                }
            }
        }

        public string ConnectionStatusMessage
        {
            get { return connectionStatusMessage; }
            set
            {
                if (value != connectionStatusMessage)
                {
                    connectionStatusMessage = value;
                    OnPropertyChanged("ConnectionStatusMessage");
                }
            }
        }

        /// <summary>
        /// Each level sets an on/off colour pair and a label; Normal uses LightGreen for both,
        /// while the other levels pair their colour with LightGray. After notifying, the main
        /// window's status-change event is raised, only on a real change and only when a window is
        /// attached.
        /// </summary>
        public int ErrorAlarmWarningStatus
        {
            get { return errorAlarmWarningStatus; }
            set
            {
                if (errorAlarmWarningStatus != value)
                {
                    errorAlarmWarningStatus = value;
                    switch (errorAlarmWarningStatus)
                    {
                        case EAWN_ERROR:
                            ErrorAlarmWarningColorOn = "Red";
                            ErrorAlarmWarningColorOff = "LightGray";
                            ErrorAlarmWarningMessage = "ERROR";
                            break;
                        case EAWN_ALARM:
                            ErrorAlarmWarningColorOn = "DarkOrange";
                            ErrorAlarmWarningColorOff = "LightGray";
                            ErrorAlarmWarningMessage = "ALARM";
                            break;
                        case EAWN_WARNING:
                            ErrorAlarmWarningColorOn = "Yellow";
                            ErrorAlarmWarningColorOff = "LightGray";
                            ErrorAlarmWarningMessage = "Warning";
                            break;
                        case EAWN_NORMAL:
                            ErrorAlarmWarningColorOn = "LightGreen";
                            ErrorAlarmWarningColorOff = "LightGreen";
                            ErrorAlarmWarningMessage = "Normal";
                            break;
                        default:
                            ErrorAlarmWarningColorOn = "Gray";
                            ErrorAlarmWarningColorOff = "LightGray";
                            ErrorAlarmWarningMessage = "Missing";
                            break;
                    }
                    OnPropertyChanged("ErrorAlarmWarningStatus");
                    if (mainWindow != null)
                    {
                        mainWindow.RaiseErrorAlarmWarningStatusChangeEvent();
                    }
                }
            }
        }
        
        public string ErrorAlarmWarningColorOn
        {
            get { return errorAlarmWarningColorOn; }
            set
            {
                if (value != errorAlarmWarningColorOn)
                {
                    errorAlarmWarningColorOn = value;
                    OnPropertyChanged("ErrorAlarmWarningColorOn");
                }
            }
        }

        public string ErrorAlarmWarningColorOff
        {
            get { return errorAlarmWarningColorOff; }
            set
            {
                if (value != errorAlarmWarningColorOff)
                {
                    errorAlarmWarningColorOff = value;
                    OnPropertyChanged("ErrorAlarmWarningColorOff");
                }
            }
        }
        
        public string ErrorAlarmWarningMessage
        {
            get { return errorAlarmWarningMessage; }
            set
            {
                if (value != errorAlarmWarningMessage)
                {
                    errorAlarmWarningMessage = value;
                    OnPropertyChanged("ErrorAlarmWarningMessage");
                }
            }
        }

        public string ModeStatusColor
        {
            get { return modeStatusColor; }
            set
            {
                if (value != modeStatusColor)
                {
                    modeStatusColor = value;
                    OnPropertyChanged("ModeStatusColor");
                }
            }
        }

        public string ModeStatusMessage
        {
            get { return modeStatusMessage; }
            set
            {
                if (value != modeStatusMessage)
                {
                    modeStatusMessage = value;
                    OnPropertyChanged("ModeStatusMessage");
                }
            }
        }

        public bool CalibrationMode
        {
            get { return calibrationMode; }
            set
            {
                if (value != calibrationMode)
                {
                    calibrationMode = value;
                    OnPropertyChanged("CalibrationMode");
                }
            }
        }
        public bool OutputCalibrating
        {
            get { return outputCalibrating; }
            set
            {
                if (value != outputCalibrating)
                {
                    outputCalibrating = value;
                    OnPropertyChanged("OutputCalibrating");
                }
            }
        }

        public string COMPort
        {
            get { return comPort; }
            set
            {
                if (value != comPort)
                {
                    comPort = value;
                    OnPropertyChanged("COMPort");
                }
            }
        }

        /// <summary>
        /// Compared by reference, so assigning a new collection notifies, while items added to or
        /// removed from the same ObservableCollection are reported by the collection's own events.
        /// </summary>
        public ObservableCollection<String> COMPortsAvailable
        {
            get { return comPortsAvailable; }
            set
            {
                if (value != comPortsAvailable)
                {
                    comPortsAvailable = value;
                    OnPropertyChanged("COMPortsAvailable");
                }
            }
        }

        public int BaudRate
        {
            get { return baudRate; }
            set
            {
                if (value != baudRate)
                {
                    baudRate = value;
                    OnPropertyChanged("BaudRate");
                }
            }
        }

        /// <summary>
        /// Unlike most setters, these four store and notify on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public String RawMessage
        {
            get { return rawMessage; }
            set
            {
                rawMessage = value;
                OnPropertyChanged("RawMessage");
            }
        }

        /// <summary>
        /// Entry point for device data: assigning a message buffer notifies listeners and then
        /// parses it synchronously, so every property update, dialog and file save in parseMessage
        /// happens on the assigning thread before this setter returns. Re-assigning the same array
        /// parses it again.
        /// </summary>
        public byte[] RawBinary
        {
            get { return rawBinary; }
            set
            {
                rawBinary = value;
                OnPropertyChanged("RawBinary");
                parseMessage(rawBinary);
            }
        }
        public byte[] RawData
        {
            get { return rawData; }
            set
            {
                rawData = value;
                OnPropertyChanged("RawData");
            }
        }
        public String StateText
        {
            get { return stateText; }
            set
            {
                stateText = value;
                OnPropertyChanged("StateText");
            }
        }
        public String SentMessage
        {
            get { return sentMessage; }
            set
            {
                sentMessage = value;
                OnPropertyChanged("SentMessage");
            }
        }
        public String BootLoadStatusCode
        {
            get { return bootLoadStatusCode; }
            set
            {
                if (value != bootLoadStatusCode)
                {
                    bootLoadStatusCode = value;
                    OnPropertyChanged("BootLoadStatusCode");
                }
            }
        }

        public String SerialNumber
        {
            get { return serialNumber; }
            set
            {
                if (value != serialNumber)
                {
                    serialNumber = value;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        public String ConfigString
        {
            get { return configString; }
            set
            {
                if (value != configString)
                {
                    configString = value;
                    OnPropertyChanged("ConfigString");
                }
            }
        }


        public DateTime ManufactureDate
        {
            get { return manufactureDate; }
            set
            {
                if (value != manufactureDate)
                {
                    manufactureDate = value;
                    OnPropertyChanged("ManufactureDate");
                }
            }
        }
        public DateTime CalibrationDate
        {
            get { return calibrationDate; }
            set
            {
                if (value != calibrationDate)
                {
                    calibrationDate = value;
                    OnPropertyChanged("CalibrationDate");
                }
            }
        }
        public DateTime LastProgramDate
        {
            get { return lastProgramDate; }
            set
            {
                if (value != lastProgramDate)
                {
                    lastProgramDate = value;
                    OnPropertyChanged("LastProgramDate");
                }
            }
        }
        public String ApplicationVersionNumber
        {
            get { return applicationVersionNumber; }
            set
            {
                if (value != applicationVersionNumber)
                {
                    applicationVersionNumber = value;
                    OnPropertyChanged("ApplicationVersionNumber");
                }
            }
        }
        public String BootloaderVersionNumber
        {
            get { return bootloaderVersionNumber; }
            set
            {
                if (value != bootloaderVersionNumber)
                {
                    bootloaderVersionNumber = value;
                    OnPropertyChanged("BootloaderVersionNumber");
                }
            }
        }
        /// <summary>
        /// Zero means a custom pipe size and any other value a table selection; IsCustomPipeSize
        /// follows that rule and the gauge length is recomputed.
        /// </summary>
        public int PipeSelectionType
        {
            get { return pipeSelectionType; }
            set
            {
                if (pipeSelectionType != value)
                {
                    pipeSelectionType = value;
                    OnPropertyChanged("PipeSelectionType");
                    IsCustomPipeSize = (pipeSelectionType != 0) ? false : true;
                    OnGaugeDependantParameterChanged();
                }
            }
        }
        /// <summary>
        /// Has no equality check, so each assignment recomputes the gauge length and fires
        /// GaugeDependantParameterChanged even when the selection is unchanged.
        /// </summary>
        public PipeSizes_t StandardPipeSelection
        {
            get { return standardPipeSelection; }
            set
            {
                standardPipeSelection = value;
                OnPropertyChanged("StandardPipeSelection");
                OnGaugeDependantParameterChanged();
            }
        }
        public string SelectedPipeDescription
        {
            get { return selectedPipeDescription; }
            set
            {
                if (value != selectedPipeDescription)
                {
                    selectedPipeDescription = value;
                    OnPropertyChanged("SelectedPipeDescription");
                }
            }
        }

        public bool IsCustomPipeSize
        {
            get { return isCustomPipeSize; }
            set
            {
                if (value != isCustomPipeSize)
                {
                    isCustomPipeSize = value;
                    OnPropertyChanged("IsCustomPipeSize");
                    OnPropertyChanged("IsTablePipeSelection");
                }
            }
        }

        public bool IsTablePipeSelection
        {
            get { return !isCustomPipeSize; }
        }

        /// <summary>
        /// A change also notifies ApplicationPipeThickness, which is OD minus ID (4.5 - 4.026 =
        /// 0.474), and recomputes the gauge chain; the OD setter does the same.
        /// </summary>
        public double ApplicationPipeID
        {
            get { return applicationPipeID; }
            set
            {
                if (value != applicationPipeID)
                {
                    applicationPipeID = value;
                    OnPropertyChanged("ApplicationPipeID");
                    OnPropertyChanged("ApplicationPipeThickness");
                    OnGaugeDependantParameterChanged();
                }
            }
        }
        public double ApplicationPipeOD
        {
            get { return applicationPipeOD; }
            set
            {
                if (value != applicationPipeOD)
                {
                    applicationPipeOD = value;
                    OnPropertyChanged("ApplicationPipeOD");
                    OnPropertyChanged("ApplicationPipeThickness");
                    OnGaugeDependantParameterChanged();
                }
            }
        }
        public double ApplicationPipeThickness
        {
            get { return applicationPipeOD - applicationPipeID; }
        }

        public double MeterLength
        {
            get { return meterLength; }
            set
            {
                if (value != meterLength)
                {
                    meterLength = value;
                    OnPropertyChanged("MeterLength");
                    OnGaugeDependantParameterChanged();
                }
            }
        }

        /// <summary>
        /// Has no setter: it is only produced by the GaugeLengthRaw setter, so it changes only when
        /// the raw length changes.
        /// </summary>
        public double GaugeLengthRounded
        {
            get { return gaugeLengthRounded; }
        }

        public double GaugeLengthRaw
        {
            get { return gaugeLengthRaw; }
            set
            {
                if (value != gaugeLengthRaw)
                {
                    gaugeLengthRaw = value;
                    OnPropertyChanged("GaugeLengthRaw");

                    // Keeps the whole part and rounds the fraction to the nearest sixteenth: 12.34
                    // gives 0.34 / 0.0625 = 5.44, rounded to 5, so 12 + 0.3125 = 12.3125.
                    // Math.Round rounds halves to even by default, so 12.03125 becomes 12.0 while
                    // 12.09375 becomes 12.125. The cast truncates toward zero, so negative lengths
                    // are rounded symmetrically.
                    double newLength = (Int32)gaugeLengthRaw + Math.Round( (gaugeLengthRaw - (Int32)gaugeLengthRaw) / 0.0625) * 0.0625;

                    gaugeLengthRounded = newLength;
                    OnPropertyChanged("GaugeLengthRounded");
                }
            }
        }

        public double StandardKitLength
        {
            get { return standardKitLength; }
            set
            {
                if (value != standardKitLength)
                {
                    standardKitLength = value;
                    OnPropertyChanged("StandardKitLength");
                }
            }
        }
        public double HotTapKitLength
        {
            get { return hotTapKitLength; }
            set
            {
                if (value != hotTapKitLength)
                {
                    hotTapKitLength = value;
                    OnPropertyChanged("HotTapKitLength");
                }
            }
        }
        public double RemainingStemLengthWithStandardKit
        {
            get { return remainingStemLengthWithStandardKit; }
            set
            {
                if (value != remainingStemLengthWithStandardKit)
                {
                    remainingStemLengthWithStandardKit = value;
                    OnPropertyChanged("RemainingStemLengthWithStandardKit");
                }
            }
        }
        public double RemainingStemLengthWithHotTapKit
        {
            get { return remainingStemLengthWithHotTapKit; }
            set
            {
                if (value != remainingStemLengthWithHotTapKit)
                {
                    remainingStemLengthWithHotTapKit = value;
                    OnPropertyChanged("RemainingStemLengthWithHotTapKit");
                }
            }
        }
                
        public double CalibrationPipeID
        {
            get { return calibrationPipeID; }
            set
            {
                if (value != calibrationPipeID)
                {
                    calibrationPipeID = value;
                    OnPropertyChanged("CalibrationPipeID");
                }
            }
        }

        public double CalibrationMeterFactor
        {
            get { return calibrationMeterFactor; }
            set
            {
                if (value != calibrationMeterFactor)
                {
                    calibrationMeterFactor = value;
                    OnPropertyChanged("CalibrationMeterFactor");
                }
            }
        }

        /// <summary>
        /// The scaled frequency factors are recomputed by the setters of FullScaleFlowRateGpm,
        /// VolumeRateUnits, the conversion factor and the full-scale frequency; this setter only
        /// stores and notifies.
        /// </summary>
        public double FullScaleFlowRateRaw
        {
            get { return fullScaleFlowRateRaw; }
            set
            {
                if (value != fullScaleFlowRateRaw)
                {
                    fullScaleFlowRateRaw = value;
                    OnPropertyChanged("FullScaleFlowRateRaw");
                }
            }
        }
        /// <summary>
        /// parseMessage reads this before VolumeRateUnits and the full-scale frequency, so the
        /// factors computed from this setter use their older values and are recomputed as each of
        /// those arrives.
        /// </summary>
        public double FullScaleFlowRateGpm
        {
            get { return fullScaleFlowRateGpm; }
            set
            {
                if (value != fullScaleFlowRateGpm)
                {
                    fullScaleFlowRateGpm = value;
                    OnPropertyChanged("FullScaleFlowRateGpm");
                    CalcScaledFrequencyFactors();
                }
            }
        }
        public double MinScaleFlowRateRaw
        {
            get { return minScaleFlowRateRaw; }
            set
            {
                if (value != minScaleFlowRateRaw)
                {
                    minScaleFlowRateRaw = value;
                    OnPropertyChanged("MinScaleFlowRateRaw");
                }
            }
        }
        public double MinScaleFlowRateGpm
        {
            get { return minScaleFlowRateGpm; }
            set
            {
                if (value != minScaleFlowRateGpm)
                {
                    minScaleFlowRateGpm = value;
                    OnPropertyChanged("MinScaleFlowRateGpm");
                }
            }
        }
        /// <summary>
        /// Besides notifying, it decides UserUnitsSelected from both unit codes, picks the volume
        /// label for the code's block and recomputes the frequency factors, because the time base
        /// comes from this code. Example: 14 lies in 13-16, so the label is liter, and 14 % 4 = 2
        /// selects per minute.
        /// </summary>
        public int VolumeRateUnits
        {
            get { return volumeRateUnits; }
            set
            {
                if (value != volumeRateUnits)
                {
                    volumeRateUnits = value;
                    OnPropertyChanged("VolumeRateUnits");
                    // User units are selected when the volume rate code is in 17-20 or the scaled
                    // pulse code is 5; the ScaledPulseOutputUnits setter carries the same test, so
                    // a change to either code updates the flag.
                    if ((volumeRateUnits >= MIN_USER_DEFINED_VOLUME_RATE_UNITS && volumeRateUnits <= MAX_USER_DEFINED_VOLUME_RATE_UNITS)
                        || (scaledPulseOutputUnits >= MIN_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS && scaledPulseOutputUnits <= MAX_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS))
                    {
                        UserUnitsSelected = true;
                    }
                    else
                    {
                        UserUnitsSelected = false;
                    }
                    if ((volumeRateUnits >= MIN_FEET_3_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_FEET_3_VOLUME_RATE_UNITS))
                    {
                        VolumeRateVolumeUnits = "foot3";
                    }
                    else if ((volumeRateUnits >= MIN_METERS_3_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_METERS_3_VOLUME_RATE_UNITS))
                    {
                        VolumeRateVolumeUnits = "meter3";
                    }
                    else if ((volumeRateUnits >= MIN_GALLONS_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_GALLONS_VOLUME_RATE_UNITS))
                    {
                        VolumeRateVolumeUnits = "gallon";
                    }
                    else if ((volumeRateUnits >= MIN_LITERS_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_LITERS_VOLUME_RATE_UNITS))
                    {
                        VolumeRateVolumeUnits = "liter";
                    }
                    else if ((volumeRateUnits >= MIN_USER_DEFINED_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_USER_DEFINED_VOLUME_RATE_UNITS))
                    {
                        // The label is copied here, and again by the label's setter whenever
                        // the label changes while a user-defined code is selected.
                        VolumeRateVolumeUnits = FullScaleFlowRateUserDefinedVolumeUnits;
                    }
                    else
                    {
                        // Codes outside 1-20, including 0 and negative results of the offset
                        // subtraction in parseMessage, show 'unknown'.
                        VolumeRateVolumeUnits = "unknown";
                    }
                    CalcScaledFrequencyFactors();
                }
            }
        }
        public string VolumeRateVolumeUnits
        {
            get { return volumeRateVolumeUnits; }
            set
            {
                if (value != volumeRateVolumeUnits)
                {
                    volumeRateVolumeUnits = value;
                    OnPropertyChanged("VolumeRateVolumeUnits");
                }
            }
        }
        public string FullScaleFlowRateUserDefinedVolumeUnits
        {
            get { return fullScaleFlowRateUserDefinedVolumeUnits; }
            set
            {
                if (value != fullScaleFlowRateUserDefinedVolumeUnits)
                {
                    fullScaleFlowRateUserDefinedVolumeUnits = value;
                    OnPropertyChanged("FullScaleFlowRateUserDefinedVolumeUnits");
                    // parseMessage reads the unit code before the label, so the displayed label
                    // follows the label as well as the code.
                    if ((volumeRateUnits >= MIN_USER_DEFINED_VOLUME_RATE_UNITS) && (volumeRateUnits <= MAX_USER_DEFINED_VOLUME_RATE_UNITS))
                    {
                        VolumeRateVolumeUnits = value;
                    }
                }
            }
        }
        public double FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor
        {
            get { return fullScaleFlowRateUserDefinedVolumeUnitsConversionFactor; }
            set
            {
                if (value != fullScaleFlowRateUserDefinedVolumeUnitsConversionFactor)
                {
                    fullScaleFlowRateUserDefinedVolumeUnitsConversionFactor = value;
                    OnPropertyChanged("FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor");
                    CalcScaledFrequencyFactors();
                }
            }
        }

        public float AnalogOutputMaxDACValue
        {
            get { return analogOutputMaxDACValue; }
            set
            {
                if (value != analogOutputMaxDACValue)
                {
                    analogOutputMaxDACValue = value;
                    OnPropertyChanged("AnalogOutputMaxDACValue");
                }
            }
        }
        public float AnalogOutputMinDACValue
        {
            get { return analogOutputMinDACValue; }
            set
            {
                if (value != analogOutputMinDACValue)
                {
                    analogOutputMinDACValue = value;
                    OnPropertyChanged("AnalogOutputMinDACValue");
                }
            }
        }

        public float AnalogOutputMaxDACLimitMax
        {
            get { return analogOutputMaxDACLimitMax; }
            set
            {
                if (value != analogOutputMaxDACLimitMax)
                {
                    analogOutputMaxDACLimitMax = value;
                    OnPropertyChanged("AnalogOutputMaxDACLimitMax");
                }
            }
        }

        public float AnalogOutputMaxDACLimitMin
        {
            get { return analogOutputMaxDACLimitMin; }
            set
            {
                if (value != analogOutputMaxDACLimitMin)
                {
                    analogOutputMaxDACLimitMin = value;
                    OnPropertyChanged("AnalogOutputMaxDACLimitMin");
                }
            }
        }

        public float AnalogOutputMinDACLimitMax
        {
            get { return analogOutputMinDACLimitMax; }
            set
            {
                if (value != analogOutputMinDACLimitMax)
                {
                    analogOutputMinDACLimitMax = value;
                    OnPropertyChanged("AnalogOutputMinDACLimitMax");
                }
            }
        }

        public float AnalogOutputMinDACLimitMin
        {
            get { return analogOutputMinDACLimitMin; }
            set
            {
                if (value != analogOutputMinDACLimitMin)
                {
                    analogOutputMinDACLimitMin = value;
                    OnPropertyChanged("AnalogOutputMinDACLimitMin");
                }
            }
        }
        /// <summary>
        /// The numerator of both scaled factors, so a change recomputes them.
        /// </summary>
        public float FullScaleFrequencyOutputPulsesPerSecond
        {
            get { return fullScaleFrequencyOutputPulsesPerSecond; }
            set
            {
                if (value != fullScaleFrequencyOutputPulsesPerSecond)
                {
                    fullScaleFrequencyOutputPulsesPerSecond = value;
                    OnPropertyChanged("FullScaleFrequencyOutputPulsesPerSecond");
                    CalcScaledFrequencyFactors();
                }
            }
        }
        /// <summary>
        /// Written by CalcScaledFrequencyFactors; double.MaxValue here means the gallons-per-minute
        /// full scale was zero.
        /// </summary>
        public double ScaledFrequencyFactorRaw
        {
            get { return scaledFrequencyFactorRaw; }
            set
            {
                if (value != scaledFrequencyFactorRaw)
                {
                    scaledFrequencyFactorRaw = value;
                    OnPropertyChanged("ScaledFrequencyFactorRaw");
                }
            }
        }
        public double ScaledFrequencyFactorPpg
        {
            get { return scaledFrequencyFactorPpg; }
            set
            {
                if (value != scaledFrequencyFactorPpg)
                {
                    scaledFrequencyFactorPpg = value;
                    OnPropertyChanged("ScaledFrequencyFactorPpg");
                }
            }
        }
        public float MinScaleFrequencyOutputPulsesPerSecond
        {
            get { return minScaleFrequencyOutputPulsesPerSecond; }
            set
            {
                if (value != minScaleFrequencyOutputPulsesPerSecond)
                {
                    minScaleFrequencyOutputPulsesPerSecond = value;
                    OnPropertyChanged("MinScaleFrequencyOutputPulsesPerSecond");
                }
            }
        }
        /// <summary>
        /// UserUnitsSelected is updated before this property's own notice, so handlers of
        /// ScaledPulseOutputUnits already see the new flag.
        /// </summary>
        public int ScaledPulseOutputUnits
        {
            get { return scaledPulseOutputUnits; }
            set
            {
                if (value != scaledPulseOutputUnits)
                {
                    scaledPulseOutputUnits = value;
                    if ((volumeRateUnits >= MIN_USER_DEFINED_VOLUME_RATE_UNITS && volumeRateUnits <= MAX_USER_DEFINED_VOLUME_RATE_UNITS)
                        || (scaledPulseOutputUnits >= MIN_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS && scaledPulseOutputUnits <= MAX_USER_DEFINED_SCALED_PULSE_OUTPUT_UNITS))
                    {
                        UserUnitsSelected = true;
                    }
                    else
                    {
                        UserUnitsSelected = false;
                    }
                    OnPropertyChanged("ScaledPulseOutputUnits");
                }
            }
        }
        public int ScaledPulseOutputMultiplier
        {
            get { return scaledPulseOutputMultiplier; }
            set
            {
                if (value != scaledPulseOutputMultiplier)
                {
                    scaledPulseOutputMultiplier = value;
                    OnPropertyChanged("ScaledPulseOutputMultiplier");
                }
            }
        }
        public int ScaledPulseOutputTiming
        {
            get { return scaledPulseOutputTiming; }
            set
            {
                if (value != scaledPulseOutputTiming)
                {
                    scaledPulseOutputTiming = value;
                    OnPropertyChanged("ScaledPulseOutputTiming");
                }
            }
        }

        public double LowFlowCutoff
        {
            get { return lowFlowCutoff; }
            set
            {
                if (value != lowFlowCutoff)
                {
                    lowFlowCutoff = value;
                    OnPropertyChanged("LowFlowCutoff");
                }
            }
        }
        public int TimeConstantDampingLevel
        {
            get { return timeConstantDampingLevel; }
            set
            {
                if (value != timeConstantDampingLevel)
                {
                    timeConstantDampingLevel = value;
                    OnPropertyChanged("TimeConstantDampingLevel");
                }
            }
        }

        /// <summary>
        /// Sets the dual-turbine and F1300 flags, then recomputes gauge and kit lengths, which
        /// depend on the type. The flags are set first, so handlers of
        /// GaugeDependantParameterChanged see them updated.
        /// </summary>
        public int MeterType
        {
            get { return meterType; }
            set
            {
                if (value != meterType)
                {
                    meterType = value;
                    OnPropertyChanged("MeterType");
                    IsMeterTypeDualTurbine = (meterType == METER_TYPE_F1200 || meterType == METER_TYPE_FB1200) ? true : false;
                    IsMeterTypeF1300 = (meterType == METER_TYPE_F1300) ? true : false;
                    OnGaugeDependantParameterChanged();
                }
            }
        }
        public bool IsMeterTypeDualTurbine
        {
            get { return isMeterTypeDualTurbine; }
            set
            {
                if (value != isMeterTypeDualTurbine)
                {
                    isMeterTypeDualTurbine = value;
                    OnPropertyChanged("IsMeterTypeDualTurbine");
                }
            }
        }
        /// <summary>
        /// Also notifies IsMeterTypeNotF1300 and ShowPrecalculations, the two derived properties
        /// that read this flag.
        /// </summary>
        public bool IsMeterTypeF1300
        {
            get { return isMeterTypeF1300; }
            set
            {
                if (value != isMeterTypeF1300)
                {
                    isMeterTypeF1300 = value;
                    OnPropertyChanged("IsMeterTypeF1300");
                    OnPropertyChanged("IsMeterTypeNotF1300");
                    OnPropertyChanged("ShowPrecalculations");
                }
            }
        }
        public bool IsMeterTypeNotF1300
        {
            get { return !isMeterTypeF1300; }
        }
        /// <summary>
        /// IsRelayOutputScaledPulse is updated before this property's own notice, so handlers see
        /// both values in step.
        /// </summary>
        public int RelayOutputConfiguration
        {
            get { return relayOutputConfiguration; }
            set
            {
                if (value != relayOutputConfiguration)
                {
                    relayOutputConfiguration = value;
                    IsRelayOutputScaledPulse = (relayOutputConfiguration == RELAY_OUTPUT_CONFIGURATION_SCALED_VOLUME) ? true : false;
                    OnPropertyChanged("RelayOutputConfiguration");
                }
            }
        }
        public bool IsRelayOutputScaledPulse
        {
            get { return isRelayOutputScaledPulse; }
            set
            {
                if (value != isRelayOutputScaledPulse)
                {
                    isRelayOutputScaledPulse = value;
                    OnPropertyChanged("IsRelayOutputScaledPulse");
                }
            }
        }
        /// <summary>
        /// IsFailedTurbineDetectionActive is updated before this property's notice; it is true for
        /// WARN_AND_RUN and ALARM_AND_STOP only.
        /// </summary>
        public int FailedTurbineAlgorithm
        {
            get { return failedTurbineAlgorithm; }
            set
            {
                if (value != failedTurbineAlgorithm)
                {
                    failedTurbineAlgorithm = value;
                    IsFailedTurbineDetectionActive = (failedTurbineAlgorithm == FAILED_TURBINE_ALGORITHM_WARN_AND_RUN || failedTurbineAlgorithm == FAILED_TURBINE_ALGORITHM_ALARM_AND_STOP) ? true : false;
                    OnPropertyChanged("FailedTurbineAlgorithm");
                }
            }
        }
        public bool IsFailedTurbineDetectionActive
        {
            get { return isFailedTurbineDetectionActive; }
            set
            {
                if (value != isFailedTurbineDetectionActive)
                {
                    isFailedTurbineDetectionActive = value;
                    OnPropertyChanged("IsFailedTurbineDetectionActive");
                }
            }
        }
        public int FailedTurbineAllowedPercentDifference
        {
            get { return failedTurbineAllowedPercentDifference; }
            set
            {
                if (value != failedTurbineAllowedPercentDifference)
                {
                    failedTurbineAllowedPercentDifference = value;
                    OnPropertyChanged("FailedTurbineAllowedPercentDifference");
                }
            }
        }
        public int FailedTurbineDetectTime
        {
            get { return failedTurbineDetectTime; }
            set
            {
                if (value != failedTurbineDetectTime)
                {
                    failedTurbineDetectTime = value;
                    OnPropertyChanged("FailedTurbineDetectTime");
                }
            }
        }
        public int FailedTurbineResetTime
        {
            get { return failedTurbineResetTime; }
            set
            {
                if (value != failedTurbineResetTime)
                {
                    failedTurbineResetTime = value;
                    OnPropertyChanged("FailedTurbineResetTime");
                }
            }
        }
        /// <summary>
        /// Prover Calibrate and Output Calibrate both set CalibrationMode, and only Output
        /// Calibrate sets OutputCalibrating. Run, boot loading, conflict and unknown clear both,
        /// and any unlisted number shows the same gray 'Missing' label as MODE_UNKNOWN.
        /// </summary>
        public int OperatingMode
        {
            get { return operatingMode; }
            set
            {
                if (value != operatingMode)
                {
                    operatingMode = value;
                    switch (operatingMode)
                    {
                        case MODE_RUN:
                            ModeStatusColor = "LightGreen";
                            ModeStatusMessage = "Running";
                            OutputCalibrating = false;
                            CalibrationMode = false;
                            break;
                        case MODE_PROVER_CALIBRATE:
                            ModeStatusColor = "Yellow";
                            ModeStatusMessage = "Prover Cal";
                            OutputCalibrating = false;
                            CalibrationMode = true;
                            break;
                        case MODE_OUTPUT_CALIBRATE:
                            ModeStatusColor = "LightBlue";
                            ModeStatusMessage = "Output Cal";
                            OutputCalibrating = true;
                            CalibrationMode = true;
                            break;
                        case MODE_BOOT_LOADING:
                            ModeStatusColor = "LightSalmon";
                            ModeStatusMessage = "Boot Loading";
                            OutputCalibrating = false;
                            CalibrationMode = false;
                            break;
                        case MODE_CONFLICT:
                            ModeStatusColor = "Red";
                            ModeStatusMessage = "Conflict";
                            OutputCalibrating = false;
                            CalibrationMode = false;
                            break;
                        default:
                            ModeStatusColor = "Gray";
                            ModeStatusMessage = "Missing";   // MODE Unknown is the default
                            OutputCalibrating = false;
                            CalibrationMode = false;
                            break;
                    }
                    OnPropertyChanged("OperatingMode");
                }
            }
        }
        public string ProverUsed
        {
            get { return proverUsed; }
            set
            {
                if (value != proverUsed)
                {
                    proverUsed = value;
                    OnPropertyChanged("ProverUsed");
                }
            }
        }

        public double CalibrationFlowRateGpm
        {
            get { return calibrationFlowRateGpm; }
            set
            {
                if (value != calibrationFlowRateGpm)
                {
                    calibrationFlowRateGpm = value;
                    OnPropertyChanged("CalibrationFlowRateGpm");
                }
            }
        }

        public double CalibrationFlowRateUserUnits
        {
            get { return calibrationFlowRateUserUnits; }
            set
            {
                if (value != calibrationFlowRateUserUnits)
                {
                    calibrationFlowRateUserUnits = value;
                    OnPropertyChanged("CalibrationFlowRateUserUnits");
                }
            }
        }

        public double CalibrationFlowRatePercent
        {
            get { return calibrationFlowRatePercent; }
            set
            {
                if (value != calibrationFlowRatePercent)
                {
                    calibrationFlowRatePercent = value;
                    OnPropertyChanged("CalibrationFlowRatePercent");
                }
            }
        }

        /// <summary>
        /// These areas, the turbine constant and the live measurements below are read from the
        /// device message and not derived in this class; they are displayed and written to the CSV
        /// as received.
        /// </summary>
        public double ApplicationPipeArea
        {
            get { return applicationPipeArea; }
            set
            {
                if (value != applicationPipeArea)
                {
                    applicationPipeArea = value;
                    OnPropertyChanged("ApplicationPipeArea");
                }
            }
        }
        
        public double ApplicationStemArea
        {
            get { return applicationStemArea; }
            set
            {
                if (value != applicationStemArea)
                {
                    applicationStemArea = value;
                    OnPropertyChanged("ApplicationStemArea");
                }
            }
        }
   
        public double ApplicationCorrectedArea
        {
            get { return applicationCorrectedArea; }
            set
            {
                if (value != applicationCorrectedArea)
                {
                    applicationCorrectedArea = value;
                    OnPropertyChanged("ApplicationCorrectedArea");
                }
            }
        }
        public double CalibrationPipeArea
        {
            get { return calibrationPipeArea; }
            set
            {
                if (value != calibrationPipeArea)
                {
                    calibrationPipeArea = value;
                    OnPropertyChanged("CalibrationPipeArea");
                }
            }
        }
        public double CalibrationStemArea
        {
            get { return calibrationStemArea; }
            set
            {
                if (value != calibrationStemArea)
                {
                    calibrationStemArea = value;
                    OnPropertyChanged("CalibrationStemArea");
                }
            }
        }
        public double CalibrationCorrectedArea
        {
            get { return calibrationCorrectedArea; }
            set
            {
                if (value != calibrationCorrectedArea)
                {
                    calibrationCorrectedArea = value;
                    OnPropertyChanged("CalibrationCorrectedArea");
                }
            }
        }
        public double TurbineConstant
        {
            get { return turbineConstant; }
            set
            {
                if (value != turbineConstant)
                {
                    turbineConstant = value;
                    OnPropertyChanged("TurbineConstant");
                }
            }
        }
        public UInt32 AveragePulsesPerSecond
        {
            get { return averagePulsesPerSecond; }
            set
            {
                if (value != averagePulsesPerSecond)
                {
                    averagePulsesPerSecond = value;
                    OnPropertyChanged("AveragePulsesPerSecond");
                }
            }
        }
        public UInt32 TopPulsesPerSecond
        {
            get { return topPulsesPerSecond; }
            set
            {
                if (value != topPulsesPerSecond)
                {
                    topPulsesPerSecond = value;
                    OnPropertyChanged("TopPulsesPerSecond");
                }
            }
        }
        public UInt32 BottomPulsesPerSecond
        {
            get { return bottomPulsesPerSecond; }
            set
            {
                if (value != bottomPulsesPerSecond)
                {
                    bottomPulsesPerSecond = value;
                    OnPropertyChanged("BottomPulsesPerSecond");
                }
            }
        } 
        public double InstantaneousFrequencyHz
        {
            get { return instantaneousFrequencyHz; }
            set
            {
                if (value != instantaneousFrequencyHz)
                {
                    instantaneousFrequencyHz = value;
                    OnPropertyChanged("InstantaneousFrequencyHz");
                }
            }
        }
        public double DampedFrequencyHz
        {
            get { return dampedFrequencyHz; }
            set
            {
                if (value != dampedFrequencyHz)
                {
                    dampedFrequencyHz = value;
                    OnPropertyChanged("DampedFrequencyHz");
                }
            }
        }
        public double OutputFrequencyHz
        {
            get { return outputFrequencyHz; }
            set
            {
                if (value != outputFrequencyHz)
                {
                    outputFrequencyHz = value;
                    OnPropertyChanged("OutputFrequencyHz");
                }
            }
        }
        public double LocalVelocityFps
        {
            get { return localVelocityFps; }
            set
            {
                if (value != localVelocityFps)
                {
                    localVelocityFps = value;
                    OnPropertyChanged("LocalVelocityFps");
                }
            }
        }
        public double PipeVelocityFps
        {
            get { return pipeVelocityFps; }
            set
            {
                if (value != pipeVelocityFps)
                {
                    pipeVelocityFps = value;
                    OnPropertyChanged("PipeVelocityFps");
                }
            }
        }
        public double BaseFlowRateGps
        {
            get { return baseFlowRateGps; }
            set
            {
                if (value != baseFlowRateGps)
                {
                    baseFlowRateGps = value;
                    OnPropertyChanged("BaseFlowRateGps");
                }
            }
        }
        public double BaseFlowRateGpm
        {
            get { return baseFlowRateGpm; }
            set
            {
                if (value != baseFlowRateGpm)
                {
                    baseFlowRateGpm = value;
                    OnPropertyChanged("BaseFlowRateGpm");
                }
            }
        }
        public double ApplicationFlowRate
        {
            get { return applicationFlowRate; }
            set
            {
                if (value != applicationFlowRate)
                {
                    applicationFlowRate = value;
                    OnPropertyChanged("ApplicationFlowRate");
                }
            }
        }
        public UInt64 TotalScaledPulses
        {
            get { return totalScaledPulses; }
            set
            {
                if (value != totalScaledPulses)
                {
                    totalScaledPulses = value;
                    OnPropertyChanged("TotalScaledPulses");
                }
            }
        }
        public UInt64 TotalGallons
        {
            get { return totalGallons; }
            set
            {
                if (value != totalGallons)
                {
                    totalGallons = value;
                    OnPropertyChanged("TotalGallons");
                }
            }
        }
        public UInt64 UserDefinedVolumeTotal
        {
            get { return userDefinedVolumeTotal; }
            set
            {
                if (value != userDefinedVolumeTotal)
                {
                    userDefinedVolumeTotal = value;
                    OnPropertyChanged("UserDefinedVolumeTotal");
                }
            }
        }
        public UInt64 RunSeconds
        {
            get { return runSeconds; }
            set
            {
                if (value != runSeconds)
                {
                    runSeconds = value;
                    OnPropertyChanged("RunSeconds");
                }
            }
        }
        public UInt64 RunHours
        {
            get { return runHours; }
            set
            {
                if (value != runHours)
                {
                    runHours = value;
                    OnPropertyChanged("RunHours");
                }
            }
        }
        public UInt64 TotalAverageTurbinePulses
        {
            get { return totalAverageTurbinePulses; }
            set
            {
                if (value != totalAverageTurbinePulses)
                {
                    totalAverageTurbinePulses = value;
                    OnPropertyChanged("TotalAverageTurbinePulses");
                }
            }
        }
        public UInt64 TotalTopTurbinePulses
        {
            get { return totalTopTurbinePulses; }
            set
            {
                if (value != totalTopTurbinePulses)
                {
                    totalTopTurbinePulses = value;
                    OnPropertyChanged("TotalTopTurbinePulses");
                }
            }
        }
        public UInt64 TotalBottomTurbinePulses
        {
            get { return totalBottomTurbinePulses; }
            set
            {
                if (value != totalBottomTurbinePulses)
                {
                    totalBottomTurbinePulses = value;
                    OnPropertyChanged("TotalBottomTurbinePulses");
                }
            }
        }
        public UInt32 PeakAverageTurbinePulses
        {
            get { return peakAverageTurbinePulses; }
            set
            {
                if (value != peakAverageTurbinePulses)
                {
                    peakAverageTurbinePulses = value;
                    OnPropertyChanged("PeakAverageTurbinePulses");
                }
            }
        }
        public UInt32 PeakTopTurbinePulses
        {
            get { return peakTopTurbinePulses; }
            set
            {
                if (value != peakTopTurbinePulses)
                {
                    peakTopTurbinePulses = value;
                    OnPropertyChanged("PeakTopTurbinePulses");
                }
            }
        }
        public UInt32 PeakBottomTurbinePulses
        {
            get { return peakBottomTurbinePulses; }
            set
            {
                if (value != peakBottomTurbinePulses)
                {
                    peakBottomTurbinePulses = value;
                    OnPropertyChanged("PeakBottomTurbinePulses");
                }
            }
        }
        /// <summary>
        /// Bit masks from the device, where bit n maps to the code constant with value n. Setting
        /// these alone does not change the status level or the texts; UpdateErrorAlarmWarnings does
        /// that.
        /// </summary>
        public UInt32 ErrorCodes
        {
            get { return errorCodes; }
            set
            {
                if (value != errorCodes)
                {
                    errorCodes = value;
                    OnPropertyChanged("ErrorCodes");
                }
            }
        }
        public UInt32 AlarmCodes
        {
            get { return alarmCodes; }
            set
            {
                if (value != alarmCodes)
                {
                    alarmCodes = value;
                    OnPropertyChanged("AlarmCodes");
                }
            }
        }
        public UInt32 WarningCodes
        {
            get { return warningCodes; }
            set
            {
                if (value != warningCodes)
                {
                    warningCodes = value;
                    OnPropertyChanged("WarningCodes");
                }
            }
        }
        public String ErrorText
        {
            get { return errorText; }
            set
            {
                if (value != errorText)
                {
                    errorText = value;
                    OnPropertyChanged("ErrorText");
                }
            }
        }
        public String AlarmText
        {
            get { return alarmText; }
            set
            {
                if (value != alarmText)
                {
                    alarmText = value;
                    OnPropertyChanged("AlarmText");
                }
            }
        }
        public String WarningText
        {
            get { return warningText; }
            set
            {
                if (value != warningText)
                {
                    warningText = value;
                    OnPropertyChanged("WarningText");
                }
            }
        }
        public String BootLoadFilePath
        {
            get { return bootLoadFilePath; }
            set
            {
                if (value != bootLoadFilePath)
                {
                    bootLoadFilePath = value;
                    OnPropertyChanged("BootLoadFilePath");
                }
            }
        }
        /// <summary>
        /// BootLoading and NotBootLoading share one field; either setter notifies both names, so
        /// bindings to either stay in step.
        /// </summary>
        public bool BootLoading
        {
            get { return bootLoading; }
            set
            {
                if (value != bootLoading)
                {
                    bootLoading = value;
                    OnPropertyChanged("BootLoading");
                    OnPropertyChanged("NotBootLoading");
                }
            }
        }
        /// <summary>
        /// Writes the inverse into bootLoading, so setting NotBootLoading to true clears boot
        /// loading; assigning the value it already reports does nothing.
        /// </summary>
        public bool NotBootLoading
        {
            get { return !bootLoading; }
            set
            {
                if (value != !bootLoading)
                {
                    bootLoading = !value;
                    OnPropertyChanged("BootLoading");
                    OnPropertyChanged("NotBootLoading");
                }
            }
        }
        public Int64 BootLoadFileSize
        {
            get { return bootLoadFileSize; }
            set
            {
                if (value != bootLoadFileSize)
                {
                    bootLoadFileSize = value;
                    OnPropertyChanged("BootLoadFileSize");
                }
            }
        }
        public Int64 BootLoadFileTransmitProgress
        {
            get { return bootLoadFileTransmitProgress; }
            set
            {
                if (value != bootLoadFileTransmitProgress)
                {
                    bootLoadFileTransmitProgress = value;
                    OnPropertyChanged("BootLoadFileTransmitProgress");
                }
            }
        }

        /// <summary>
        /// With no subscribers nothing happens. Names are passed as literal strings, so renaming a
        /// property needs every matching string changed for bindings to keep updating.
        /// </summary>
        private void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// Decodes one device message in a fixed order: serial number, three dates as
        /// year-month-day Int32 triples, application and bootloader versions as three UInt16 each,
        /// then configuration, calibration, measurements, totals and code words, ending with a
        /// ConfigString on non-legacy firmware. Numbers are read with BitConverter in the machine's
        /// byte order at a running index and assigned through their properties, so dependent state
        /// updates as it goes. Any exception, such as a buffer too short for the next field, ends
        /// the parse silently; values already assigned stay, and the title, status texts,
        /// FullMeterRead and autosave are skipped.
        /// </summary>
        public void parseMessage(byte[] buffer)
        {
            Boolean parsingSuccess = false;
            String configFilename = "";
            try
            {
                // A pending backup is served before this message is parsed: the CSV is written
                // from the properties as they stand, still holding values from before this
                // message, while the raw file stores this buffer's bytes. The raw file is only
                // written when the CSV save returns true, and the request is cleared either way,
                // so a cancelled dialog ends the backup.
                if (requestForDataBackup == true)
                {
                    parsingSuccess = saveDataToCSVFile(buffer, false, ref configFilename);
                    if (parsingSuccess == true)
                        saveDataToRawFile(buffer, false, configFilename);
                    this.SetDataSaveRequest(false);

                }
                // While a reload is requested no message is parsed: the first one triggers the
                // main window's CSV load and latches CSVDataLoadedFlag, and later ones return at
                // once until the request is cleared or the flag is reset.
                if (requestForDataReload == true)
                {
                    if (CSVDataLoadedFlag == false)
                    {
                        mainWindow.loadFromCSVFileToGUI();
                        CSVDataLoadedFlag = true;
                        return;
                    }
                    else if (CSVDataLoadedFlag == true)
                    {
                        return;
                    }
                }

                int index = 0;
                // Variable-length text is found by decoding everything from the index with the
                // system default encoding and taking the part before the first SEPARATOR; the
                // index then moves past that text and the separator. A buffer starting 'AB123;'
                // gives 'AB123' and index 6. The advance counts characters, which equals bytes for
                // single-byte text. With no separator the whole remainder becomes the text and the
                // next numeric read fails, ending the parse.
                string tempString = System.Text.Encoding.Default.GetString(buffer, index, buffer.Length - index);
                string[] stringParts = tempString.Split(SEPARATOR);

                SerialNumber = stringParts[0];
                index += (SerialNumber.Length + 1);
                int mfgYear = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int mfgMonth = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int mfgDay = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                // An impossible date such as month 0 throws in the DateTime constructor; this
                // local catch keeps the previous date and parsing carries on, because the index
                // has already moved past the 12 bytes.
                try{ManufactureDate = new DateTime(mfgYear, mfgMonth, mfgDay);}catch (Exception) { }

                int calYear = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int calMonth = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int calDay = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                try{CalibrationDate = new DateTime(calYear, calMonth, calDay);}catch (Exception) { }

                int progYear = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int progMonth = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                int progDay = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                try{DateTime dt = new DateTime(progYear, progMonth, progDay);LastProgramDate = dt;}catch (Exception) { }

                UInt16 appMajor = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                UInt16 appMinor = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                UInt16 appBuild = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                String appVersion = "";
                appVersion += appMajor.ToString();
                appVersion += ".";
                appVersion += appMinor.ToString();
                appVersion += ".";
                appVersion += appBuild.ToString();
                // Firmware reporting exactly 0.0.22 is treated as the legacy model, whose message
                // has no ConfigString after the code words; every other version string is read
                // with that field.
                if (String.Equals(appVersion, "0.0.22"))
                    ModelLegacy = true;
                else
                    ModelLegacy = false;
                ApplicationVersionNumber = appVersion;
                UInt16 bootMajor = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                UInt16 bootMinor = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                UInt16 bootBuild = BitConverter.ToUInt16(buffer, index); index += sizeof(UInt16);
                String bootVersion = "";
                bootVersion += bootMajor.ToString();
                bootVersion += ".";
                bootVersion += bootMinor.ToString();
                bootVersion += ".";
                bootVersion += bootBuild.ToString();
                BootloaderVersionNumber = bootVersion;

                // Pipe selection type, pipe ID, pipe OD and meter length each re-run the gauge
                // calculation as they arrive.
                PipeSelectionType = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                ApplicationPipeID = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                ApplicationPipeOD = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                MeterLength = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                // The device's stored gauge length is read only to step past its 8 bytes;
                // GaugeLengthRaw comes from the local recalculation instead.
                double OldGaugeLengthRaw = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationPipeID = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationMeterFactor = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                FullScaleFlowRateRaw = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                FullScaleFlowRateGpm = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                // The raw unit number is shifted by VOLUME_RATE_UNITS_OFFSET to give the code
                // VolumeRateUnits works with; the user-defined label read next then copies into
                // VolumeRateVolumeUnits when that code is user-defined.
                VolumeRateUnits = (int)BitConverter.ToInt32(buffer, index) - VOLUME_RATE_UNITS_OFFSET; index += sizeof(Int32);
                tempString = System.Text.Encoding.Default.GetString(buffer, index, buffer.Length - index);
                stringParts = tempString.Split(SEPARATOR);
                FullScaleFlowRateUserDefinedVolumeUnits = stringParts[0];
                index += (FullScaleFlowRateUserDefinedVolumeUnits.Length + 1);
                FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                AnalogOutputMaxDACValue = BitConverter.ToSingle(buffer, index); index += sizeof(float);
                AnalogOutputMinDACValue = BitConverter.ToSingle(buffer, index); index += sizeof(float);
                FullScaleFrequencyOutputPulsesPerSecond = BitConverter.ToSingle(buffer, index); index += sizeof(float);
                // Scaled pulse units use their own offset; multiplier and timing subtract -1, so a
                // raw 0 becomes 1.
                ScaledPulseOutputUnits = (int)BitConverter.ToInt32(buffer, index) - VOLUME_UNITS_OFFSET; index += sizeof(Int32);
                ScaledPulseOutputMultiplier = (int)BitConverter.ToInt32(buffer, index) - SCALED_OUTPUT_MULTIPLIER_OFFSET; index += sizeof(Int32);
                ScaledPulseOutputTiming = (int)BitConverter.ToInt32(buffer, index) - SCALED_OUTPUT_TIMING_OFFSET; index += sizeof(Int32);
                LowFlowCutoff = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                TimeConstantDampingLevel = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                // MeterType is the last gauge input in the message, so gauge, kit and remaining
                // stem lengths are final after this assignment.
                MeterType = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                RelayOutputConfiguration = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                FailedTurbineAlgorithm = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                FailedTurbineAllowedPercentDifference = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                FailedTurbineDetectTime = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                FailedTurbineResetTime = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                OperatingMode = BitConverter.ToInt32(buffer, index); index += sizeof(Int32);
                tempString = System.Text.Encoding.Default.GetString(buffer, index, buffer.Length - index);
                stringParts = tempString.Split(SEPARATOR);
                ProverUsed = stringParts[0];
                index += (ProverUsed.Length + 1);
                CalibrationFlowRateGpm = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationFlowRateUserUnits = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationFlowRatePercent = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                ApplicationPipeArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                ApplicationStemArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                ApplicationCorrectedArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationPipeArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationStemArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                CalibrationCorrectedArea = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                TurbineConstant = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                AveragePulsesPerSecond = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                TopPulsesPerSecond = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                BottomPulsesPerSecond = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                InstantaneousFrequencyHz = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                DampedFrequencyHz = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                OutputFrequencyHz = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                LocalVelocityFps = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                PipeVelocityFps = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                BaseFlowRateGps = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                BaseFlowRateGpm = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                ApplicationFlowRate = BitConverter.ToDouble(buffer, index); index += sizeof(double);
                TotalScaledPulses = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                TotalGallons = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                // RunSeconds and RunHours share one 8-byte field, so the index advances once after
                // both reads; hours are whole hours by integer division, so 7199 seconds gives 1.
                RunSeconds = BitConverter.ToUInt64(buffer, index);
                RunHours = BitConverter.ToUInt64(buffer, index) / 3600;
                index += sizeof(UInt64);
                TotalAverageTurbinePulses = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                TotalTopTurbinePulses = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                TotalBottomTurbinePulses = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                PeakAverageTurbinePulses = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                PeakTopTurbinePulses = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                PeakBottomTurbinePulses = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                UserDefinedVolumeTotal = BitConverter.ToUInt64(buffer, index); index += sizeof(UInt64);
                ErrorCodes = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                AlarmCodes = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                WarningCodes = BitConverter.ToUInt32(buffer, index); index += sizeof(UInt32);
                if (NotModelLegacy) // older model doesnt' have ConfigString or additional data
                {
                    tempString = System.Text.Encoding.Default.GetString(buffer, index, buffer.Length - index);
                    stringParts = tempString.Split(SEPARATOR);
                    // Reached only for non-legacy firmware; after a legacy message ConfigString
                    // keeps its earlier value, the empty string if none was read.
                    ConfigString = stringParts[0];
                    index += (ConfigString.Length + 1);
                }
                // Title bar, status level and code texts are refreshed only after a complete
                // parse, from the values just stored.
                UpdateVersions(PCApplicationVersion, ApplicationVersionNumber, BootloaderVersionNumber);
                UpdateErrorAlarmWarnings(ErrorCodes, AlarmCodes, WarningCodes);
                FullMeterRead = true;

                // On the first complete parse after connecting, the autosave checkbox decides
                // whether this buffer is saved without a dialog, to a timestamped name in
                // configFilesLocation. Unlike a requested backup this runs after parsing, so the
                // CSV reflects this message. firstTimeConnect is cleared whether or not the box is
                // checked, so ticking it later in the same connection has no effect until the next
                // reconnect.
                if (firstTimeConnect)
                {
                    String AutosaveConfigFilename = "";
                    bool autoFlag = mainWindow.checkbox_autosaveatload.IsChecked.Value;
                    if (autoFlag == true)
                    {
                        if (saveDataToCSVFile(buffer, autoFlag, ref AutosaveConfigFilename) == true)
                        {
                            saveDataToRawFile(buffer, true, AutosaveConfigFilename);
                        }
                    }
                    firstTimeConnect = false;
                }
            }
            catch (Exception)
            {
                // format error, likely there is noise on the comport, just ignore these characters
            }
        }

        /// <summary>
        /// Writes the model's current properties to a CSV of 'name,value' lines grouped under '###'
        /// header lines and returns whether a target file was chosen. Manual saves ask through a
        /// save dialog proposing '&lt;serial&gt;_TurbineMeterConfig.csv'; autosaves build
        /// '&lt;folder&gt;\&lt;serial&gt;_autoSave_&lt;timestamp&gt;.txt' without asking. The
        /// chosen name goes back through saveFilename with its extension intact, so the caller can
        /// derive the raw file name. Failures are reported in a message box rather than thrown.
        /// </summary>
        private bool saveDataToCSVFile(byte[] localBuffer, bool autoSaveFlag, ref String saveFilename)
        {
            Nullable<bool> result = false;
            Meterspec meterspec;
            try
            {
                // With an empty serial number nothing is saved, a warning box is shown and false
                // is returned.
                if (!String.IsNullOrEmpty(this.serialNumber))
                {
                    saveFilename = "";
                    if (!autoSaveFlag)
                    {
                        Microsoft.Win32.SaveFileDialog SaveFileDialog = new Microsoft.Win32.SaveFileDialog();
                        SaveFileDialog.OverwritePrompt = true;
                        SaveFileDialog.CreatePrompt = false;
                        SaveFileDialog.FileName = this.serialNumber + "_TurbineMeterConfig" + ".csv";
                        // ShowDialog returns true only when the user confirms a name; cancelling
                        // leaves result false and nothing is written.
                        result = SaveFileDialog.ShowDialog();
                        saveFilename = SaveFileDialog.FileName;
                    }
                    else
                    {
                        if (this.configFilesLocation != "")
                        {
                            saveFilename = this.configFilesLocation + "\\" + this.serialNumber + "_autoSave_" + DateTime.Now.ToString("MM_dd_yyy_HH_mm") + ".txt";
                            result = true;
                        }
                        else
                        {
                            MessageBox.Show("Please configure a location to store backup config files under the File Options tab", "Notice", MessageBoxButton.OK, MessageBoxImage.Information);
                            result = false;
                        }
                    }
                    
                    if (result == true)
                    {
                        // Whatever follows the last dot is replaced with .csv, so an autosave name
                        // ending in .txt is written as .csv; a name with no dot gets .csv
                        // appended.
                        if (saveFilename.ToString().Contains("."))
                        {
                            meterspec.filename = saveFilename.Substring(0, saveFilename.ToString().LastIndexOf(".")) + ".csv";
                        }
                        else
                        {
                            meterspec.filename = saveFilename + ".csv";
                        }
                        // Opened with append false, so an existing file of that name is
                        // overwritten. Numbers and dates use the current culture's formats, with
                        // F3 or F4 giving a fixed count of decimals where used.
                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(meterspec.filename, false))
                        {

                            file.WriteLine("### Turbine Meter Configuration File");
                            file.Write("PC_Application_Version_Compatibility,"); file.WriteLine(this.PCApplicationVersion);
                            file.Write("Device_Firwmare_Application_Compatibility,"); file.WriteLine(this.ApplicationVersionNumber);
                            file.WriteLine("### Meter information ###");
                            file.Write("serialNumber,'"); file.WriteLine((this.serialNumber).ToString());
                            file.Write("MeterType,"); file.Write((this.MeterType).ToString()); file.Write(","); file.WriteLine(this.decodeMeterType(this.MeterType));
                            file.Write("meterLength, "); file.WriteLine((this.meterLength).ToString());
                            file.Write("ConfigString (ModelNo),");
                            if (this.modelLegacy == true)                                
                                file.WriteLine("Not Available for this FW version");
                            else
                                file.WriteLine((this.ConfigString).ToString());
                            file.Write("ApplicationVersionNumber,"); file.Write((this.ApplicationVersionNumber).ToString()); file.Write(","); file.WriteLine("Firmware");
                            file.Write("ManufactureDate,"); file.WriteLine(this.ManufactureDate.ToShortDateString());
                            file.Write("LowFlowCutoff,"); file.WriteLine((this.LowFlowCutoff).ToString());
                            file.Write("TimeConstantDampingLevel,"); file.WriteLine((this.TimeConstantDampingLevel).ToString());
                            file.Write("FailedTurbineResetTime,"); file.WriteLine((this.FailedTurbineResetTime).ToString());
                            file.WriteLine("### Configurable variables start here ###");
                            // The pipe selection code is written as hexadecimal with a 0x prefix,
                            // e.g. 26 as 0x1A, unlike the decimal fields around it.
                            file.Write("PipeSelectionType,0x"); file.Write((this.PipeSelectionType).ToString("X")); file.Write(","); file.WriteLine("Composite of Mat. Sch. Dim.");
                            file.Write("ApplicationPipeID,"); file.WriteLine((this.ApplicationPipeID).ToString("F3"));
                            file.Write("ApplicationPipeOD,"); file.WriteLine((this.ApplicationPipeOD).ToString("F3"));
                            file.Write("FullScaleFlowRateRaw,"); file.WriteLine((this.FullScaleFlowRateRaw).ToString());
                            file.Write("VolumeRateUnits,"); file.WriteLine((this.VolumeRateUnits).ToString());
                            file.Write("FullScaleFlowRateUserDefinedVolumeUnits,"); file.WriteLine(this.FullScaleFlowRateUserDefinedVolumeUnits);
                            file.Write("FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor,"); file.WriteLine((this.FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor).ToString());
                            file.Write("FullScaleFrequencyOutputPulsesPerSecond,"); file.WriteLine((this.FullScaleFrequencyOutputPulsesPerSecond).ToString());
                            file.Write("ScaledPulseOutputUnits,"); file.WriteLine((this.ScaledPulseOutputUnits).ToString());
                            file.Write("ScaledPulseOutputMultiplier,"); file.WriteLine((this.ScaledPulseOutputMultiplier).ToString());
                            file.Write("ScaledPulseOutputTiming,"); file.WriteLine((this.ScaledPulseOutputTiming).ToString());
                            file.Write("RelayOutputConfiguration,"); file.WriteLine((this.RelayOutputConfiguration).ToString());
                            file.Write("FailedTurbineAlgorithm,"); file.WriteLine((this.FailedTurbineAlgorithm).ToString());
                            file.Write("FailedTurbineAllowedPercentDifference,"); file.WriteLine((this.FailedTurbineAllowedPercentDifference).ToString());
                            file.Write("FailedTurbineDetectTime,"); file.WriteLine((this.FailedTurbineDetectTime).ToString());
                            file.WriteLine("### Calibration Setup ###");
                            file.Write("CalibrationFlowRateGpm,"); file.WriteLine((this.CalibrationFlowRateGpm).ToString());
                            file.Write("CalibrationFlowRateUserUnits,"); file.WriteLine((this.CalibrationFlowRateUserUnits).ToString());
                            file.Write("CalibrationFlowRatePercent,"); file.WriteLine((this.CalibrationFlowRatePercent).ToString());
                            file.Write("CalibrationPipeID,"); file.WriteLine((this.CalibrationPipeID).ToString("F3"));
                            file.Write("CalibrationDate,"); file.WriteLine((this.CalibrationDate).ToShortDateString());
                            file.Write("ProverUsed,"); file.WriteLine(this.ProverUsed);
                            file.WriteLine("### Calibration Results ###");
                            file.Write("CalibrationMeterFactor,"); file.WriteLine((this.CalibrationMeterFactor).ToString("F4"));
                            file.Write("TurbineConstant,"); file.WriteLine((this.TurbineConstant).ToString());
                            file.Write("AnalogOutputMaxDACValue,"); file.WriteLine((this.AnalogOutputMaxDACValue).ToString());
                            file.Write("AnalogOutputMinDACValue,"); file.WriteLine((this.AnalogOutputMinDACValue).ToString());
                            file.WriteLine("### Following variables are read only ###");
                            file.Write("ApplicationPipeArea,"); file.WriteLine((this.ApplicationPipeArea).ToString("F3"));
                            file.Write("ApplicationStemArea,"); file.WriteLine((this.ApplicationStemArea).ToString("F3"));
                            file.Write("ApplicationCorrectedArea,"); file.WriteLine((this.ApplicationCorrectedArea).ToString("F3"));
                            file.Write("CalibrationPipeArea,"); file.WriteLine((this.CalibrationPipeArea).ToString("F3"));
                            file.Write("CalibrationStemArea,"); file.WriteLine((this.CalibrationStemArea).ToString("F3"));
                            file.Write("CalibrationCorrectedArea,"); file.WriteLine((this.CalibrationCorrectedArea).ToString("F3"));
                            file.Write("averagePulsesPerSecond,"); file.WriteLine((this.averagePulsesPerSecond).ToString());
                            file.Write("TotalScaledPulses,"); file.WriteLine((this.TotalScaledPulses).ToString());
                            file.Write("TotalGallons,"); file.WriteLine((this.TotalGallons).ToString());
                            file.Write("RunHours,"); file.WriteLine((this.RunHours).ToString());
                            file.Write("TotalAverageTurbinePulses,"); file.WriteLine((this.TotalAverageTurbinePulses).ToString());
                            file.Write("TotalTopTurbinePulses,"); file.WriteLine((this.TotalTopTurbinePulses).ToString());
                            file.Write("TotalBottomTurbinePulses,"); file.WriteLine((this.TotalBottomTurbinePulses).ToString());
                            file.Write("PeakAverageTurbinePulses,"); file.WriteLine((this.PeakAverageTurbinePulses).ToString());
                            file.Write("PeakTopTurbinePulses,"); file.WriteLine((this.PeakTopTurbinePulses).ToString());
                            file.Write("PeakBottomTurbinePulses,"); file.WriteLine((this.PeakBottomTurbinePulses).ToString());
                            file.Write("UserDefinedVolumeTotal,"); file.WriteLine((this.UserDefinedVolumeTotal).ToString());
                            file.WriteLine("### Following variables are instanteneous values - read only ###");
                            file.Write("ErrorCodes,"); file.WriteLine((this.ErrorCodes).ToString());
                            file.Write("AlarmCodes,"); file.WriteLine((this.AlarmCodes).ToString());
                            file.Write("WarningCodes,"); file.WriteLine((this.WarningCodes).ToString());
                            file.Write("OperatingMode,"); file.WriteLine((this.OperatingMode).ToString());
                            file.Write("AveragePulsesPerSecond,"); file.WriteLine((this.AveragePulsesPerSecond).ToString());
                            file.Write("TopPulsesPerSecond,"); file.WriteLine((this.TopPulsesPerSecond).ToString());
                            file.Write("BottomPulsesPerSecond,"); file.WriteLine((this.BottomPulsesPerSecond).ToString());
                            file.Write("InstantaneousFrequencyHz,"); file.WriteLine((this.InstantaneousFrequencyHz).ToString());
                            file.Write("DampedFrequencyHz,"); file.WriteLine((this.DampedFrequencyHz).ToString("F4"));
                            file.Write("OutputFrequencyHz,"); file.WriteLine((this.OutputFrequencyHz).ToString("F4"));
                            file.Write("LocalVelocityFps,"); file.WriteLine((this.LocalVelocityFps).ToString("F3"));
                            file.Write("PipeVelocityFps,"); file.WriteLine((this.PipeVelocityFps).ToString("F3"));
                            file.Write("BaseFlowRateGps,"); file.WriteLine((this.BaseFlowRateGps).ToString("F3"));
                            file.Write("BaseFlowRateGpm,"); file.WriteLine((this.BaseFlowRateGpm).ToString("F3"));
                            file.Write("ApplicationFlowRate,"); file.WriteLine((this.ApplicationFlowRate).ToString());
                            file.Write("### File creation date,"); file.WriteLine(DateTime.Now);
                            file.Write("### File created by,"); file.WriteLine("PC Application");
                            file.Close();
                            // end using
                        }

                    }

                }
                else
                {
                    MessageBox.Show("Meter must be powered on before connecting to utility", "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception e)
            {
                // A file held open elsewhere is recognised by matching text in the exception
                // message; other failures show the exception's own message.
                if (e.Message.Contains("being used by another process"))
                {
                    MessageBox.Show("Please close all the documents on the same name or try again with different file name", "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);

                }
                else
                    MessageBox.Show("Saving configuration failed. Please try again. If the problem persists, please call Dranovia @ 555-555-0100 for assistance Error Detail: " + e.Message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
            }                        
            return result.Value;
        }

        /// <summary>
        /// Writes a text file holding the buffer as hyphen-separated hex, named like saveFilename
        /// with the extension swapped for .raw, and returns 0 on success or 1 when nothing was
        /// written. The layout is a title line, two compatibility lines, the hex line, a
        /// creation-date line and a creator line; loadFromRawFileToBuffer reads them back in that
        /// order.
        /// </summary>
        private int saveDataToRawFile(byte[] localBuffer, bool autoSaveFlag, String saveFilename)
        {
            int errorsEncountered = 1;
            Meterspec meterspec;
            try
            {               
                // Names of five characters or fewer are refused; manual saves get a message box
                // about it, autosaves are refused silently.
                if (saveFilename.Length > 5)
                {
                    meterspec.filename = saveFilename.Substring(0, saveFilename.ToString().LastIndexOf(".")) + ".raw";
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(meterspec.filename, false))
                    {
                        file.WriteLine("Turbine Meter Configuration File");
                        file.Write("PC Application Version Compatibility:"); file.WriteLine(this.PCApplicationVersion);
                        file.Write("Device Firwmare Application Version Compatibility:"); file.WriteLine(this.ApplicationVersionNumber);
                        // BitConverter.ToString gives two uppercase hex digits per byte joined by
                        // hyphens, so bytes 10, 255 and 0 become 0A-FF-00, all on one line.
                        string strout = BitConverter.ToString(localBuffer);
                        file.Write(strout);
                        file.WriteLine();
                        file.Write("File creation date: "); file.WriteLine(DateTime.Now);
                        file.Write("File created by: "); file.WriteLine("PC Application");
                        file.Close();
                        errorsEncountered = 0;
                    }    // end using
                }
                else
                {
                    if (!autoSaveFlag)
                    {
                        MessageBox.Show("Error trying to write data to File", "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("being used by another process"))
                {
                    MessageBox.Show("Please close all the documents on the same name or try again with different file name", "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);

                }
                else
                    MessageBox.Show("Saving configuration failed. Please try again. If the problem persists, please call Dranovia @ 555-555-0100 for assistance Error Detail: " + e.Message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
            }              
            return errorsEncountered;
        }

        /// <summary>
        /// Reads a raw backup chosen in an open dialog back into convertedRestorestring. Lines are
        /// taken in the order saveDataToRawFile writes them: the title, the two compatibility lines
        /// split at ':', the hex line split at '-' and converted byte by byte, then the
        /// creation-date line. Any read or format problem ends in a message box with the exception
        /// text, keeping whatever bytes were converted before it.
        /// </summary>
        private void loadFromRawFileToBuffer()
        {
            try
            {
                var openFileDialog = new Microsoft.Win32.OpenFileDialog();
                var result = openFileDialog.ShowDialog();
                if (result == true)
                {
                    string line;
                    using (System.IO.StreamReader file = new System.IO.StreamReader(openFileDialog.FileName))
                    {

                        line = file.ReadLine();
                        line = file.ReadLine();
                        string[] stringParts = line.Split(':');
                        string compatibilityDate = stringParts[1];


                        line = file.ReadLine();
                        stringParts = line.Split(':');
                        string compatibilityApp = stringParts[1];


                        line = file.ReadLine();
                        // Each hex pair becomes one byte at the same position, so '0A-FF' puts 10
                        // in entry 0 and 255 in entry 1.
                        stringParts = line.Split('-');
                        for (int i = 0; i < stringParts.Length; i++)
                            convertedRestorestring[i] = Convert.ToByte(stringParts[i], 16);


                        line = file.ReadLine();
                        stringParts = line.Split(':');
                        string fileDate = stringParts[1];
                        file.Close();

                    } // end using
                }
            }
            catch (Exception e)
            {
                String message = "Problem with file: " + e.Message;
                 MessageBox.Show(message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
                
                return;
            }
        }

        /// <summary>
        /// Composes the title bar from fixed spacing and the three version strings, as 'PC : ' then
        /// the PC version, 'App : ' then the firmware version and 'Boot : ' then the bootloader
        /// version; setting TitleBarText notifies only when the text differs.
        /// </summary>
        public void UpdateVersions(String PCVersion, String AppVersion, String BootVersion)
        {
            String TitleBarString = "DRANOVIA Turbine Meter            ";
            TitleBarString += "            ";
            TitleBarString += "PC : ";
            TitleBarString += PCVersion;
            TitleBarString += "        ";
            TitleBarString += "App : ";
            TitleBarString += AppVersion;
            TitleBarString += "        ";
            TitleBarString += "Boot : ";
            TitleBarString += BootVersion;
            TitleBarText = TitleBarString;
        }

        /// <summary>
        /// Clears all three code words and recomputes, which sets the status to Normal and empties
        /// the three texts; only the local copies are cleared, and the next parsed message sets
        /// them again from the device.
        /// </summary>
        public void ResetErrorsAlarmsWarnings()
        {
            ErrorCodes = 0;
            AlarmCodes = 0;
            WarningCodes = 0;
            UpdateErrorAlarmWarnings(ErrorCodes, AlarmCodes, WarningCodes);
        }

        /// <summary>
        /// Arms a one-shot backup served by the next parseMessage call, which clears the flag after
        /// the save attempt.
        /// </summary>
        public void SetDataSaveRequest(bool value)
        {
            requestForDataBackup = value;
        }

        /// <summary>
        /// While true, parseMessage stops decoding messages; the first message after it is set
        /// triggers the CSV reload.
        /// </summary>
        public void SetDataReloadRequest(bool value)
        {
            requestForDataReload = value;
        }

        public void SetDataRestoreRequest(bool value)
        {
            requestForDataRestore = value;
        }
        /// <summary>
        /// Replaces the window used by the connection prompt, the status-change event, the reload
        /// and the autosave check, overwriting the constructor's reference.
        /// </summary>
        public void SetMainWindow(MainWindow _MainWindow)
        {
            mainWindow = _MainWindow;
        }

        /// <summary>
        /// Sets the status to the most severe non-zero code word, then builds one line of text per
        /// set bit in each word, lowest bit first. Example: a warning word of 5 has bits 0 and 2
        /// set and gives 'High Flow' and 'Tampered', each followed by a newline; with error and
        /// alarm words at 0 the status is Warning.
        /// </summary>
        public void UpdateErrorAlarmWarnings(UInt32 receivedErrorCodes, UInt32 receivedAlarmCodes, UInt32 receivedWarningCodes)
        {
            if (receivedErrorCodes != 0)
                ErrorAlarmWarningStatus = EAWN_ERROR;
            else if (receivedAlarmCodes != 0)
                ErrorAlarmWarningStatus = EAWN_ALARM;
            else if (receivedWarningCodes != 0)
                ErrorAlarmWarningStatus = EAWN_WARNING;
            else
                ErrorAlarmWarningStatus = EAWN_NORMAL;

            string newErrorText = "";
            string newAlarmText = "";
            string newWarningText = "";

            for (uint i = 0; i < THIRTY_TWO_BITS; i++)
            {
                // The uint and int operands are widened to long, so for bit 31, where 1 << 31 is
                // negative as an int, a set bit still gives a positive result and is reported.
                if ((receivedErrorCodes & (1 << (int)i)) > 0)
                {
                    newErrorText += GetErrorText(i);
                    newErrorText += Environment.NewLine;
                }
            }
            for (uint i = 0; i < THIRTY_TWO_BITS; i++)
            {
                if ((receivedAlarmCodes & (1 << (int)i)) > 0)
                {
                    newAlarmText += GetAlarmText(i);
                    newAlarmText += Environment.NewLine;
                }
            }
            for (uint i = 0; i < THIRTY_TWO_BITS; i++)
            {
                if ((receivedWarningCodes & (1 << (int)i)) > 0)
                {
                    newWarningText += GetWarningText(i);
                    newWarningText += Environment.NewLine;
                }
            }

            ErrorText = newErrorText;
            AlarmText = newAlarmText;
            WarningText = newWarningText;
        }

        /// <summary>
        /// Maps a bit position to its label; positions without a case come back as 'Unknown Error:'
        /// followed by the number, so bit 9 gives 'Unknown Error:9'.
        /// </summary>
        protected String GetErrorText(uint index)
        {
            String value;
            string unknownString = "Unknown Error:" + index.ToString();
            switch (index)
            {
                case ERROR_SYSTEM_FAULT: value = "System Fault"; break;
                case ERROR_EEPROM_FAIL: value = "Memory Fail"; break;
                case ERROR_I2C_FAIL: value = "I2C Fail"; break;
                case ERROR_METER_CONFIGURATION_CORRUPT: value = "Config Corrupt"; break;
                case ERROR_BACNET_CONFIGURATION_CORRUPT: value = "BACnet Corrupt"; break;
                case ERROR_ACCUMULATED_MEASUREMENTS_CORRUPT: value = "Totals Corrupt"; break;
                default: value = unknownString; break;
            }
            return value;
        }

        /// <summary>
        /// Same mapping for alarm bits 0 to 5; other positions give 'Unknown Alarm: ' followed by
        /// the number.
        /// </summary>
        protected String GetAlarmText(uint index)
        {
            String value;
            string unknownString = "Unknown Alarm: " + index.ToString();
            switch (index)
            {
                case ALARM_FLOW_LOW_FLOW_CUTOFF: value = "Low Flow"; break;
                case ALARM_TURBINE_DISAGREEMENT: value = "Turbine Disagreement"; break;
                case ALARM_METER_TYPE_NOT_CONFIGURED: value = "Meter Type Not Configured"; break;
                case ALARM_TOP_TURBINE_FAIL: value = "Top Turbine Alarm"; break;
                case ALARM_BOTTOM_TURBINE_FAIL: value = "Bottom Turbine Alarm"; break;
                case ALARM_TURBINE_AVERAGE_FAIL: value = "Turbine Average Alarm"; break;
                default: value = unknownString; break;
            }
            return value;
        }

        /// <summary>
        /// Warning bits 0 to 15 have labels; bits 16 to 31 come back as 'Unknown Warning: '
        /// followed by the number.
        /// </summary>
        protected String GetWarningText(uint index)
        {
            String value;
            string unknownString = "Unknown Warning: " + index.ToString();
            switch (index)
            {
                case WARNING_FLOW_HIGH: value = "High Flow"; break;
                case WARNING_SUPPLY_VOLTAGE_LOW: value = "Low Voltage"; break;
                case WARNING_TAMPERED: value = "Tampered"; break;
                case WARNING_WATCHDOG_RESET: value = "Watchdog Reset"; break;
                case WARNING_HARD_RESET: value = "Hard Reset"; break;
                case WARNING_BACNET_FAIL: value = "BACnet Failed"; break;
                case WARNING_CALIBRATION_NOT_COMPLETE: value = "Calibration Not Complete"; break;
                case WARNING_COMMISSIONING_NOT_COMPLETE: value = "Commissioning Not Complete"; break;
                case WARNING_MANUFACTURING_NOT_COMPLETE: value = "Manufacturing Not Complete"; break;
                case WARNING_TOP_TURBINE_FAIL: value = "Top Turbine Warning"; break;
                case WARNING_TOP_TURBINE_HIGH: value = "Top Turbine High"; break;
                case WARNING_BOTTOM_TURBINE_FAIL: value = "Bottom Turbine Warning"; break;
                case WARNING_BOTTOM_TURBINE_HIGH: value = "Bottom Turbine High"; break;
                case WARNING_TURBINE_AVERAGE_FAIL: value = "Turbine Average Warning"; break;
                case WARNING_TURBINE_AVERAGE_HIGH: value = "Turbine Average High"; break;
                case WARNING_PULSE_OVERRUN_OUTPUT_1: value = "Pulse Overrun"; break;
                default: value = unknownString; break;
            }
            return value;
        }

        /// <summary>
        /// Computes output pulses per unit of volume: full-scale pulses per second times the
        /// seconds in the selected time unit, divided by the full-scale rate. Example: 100 pulses
        /// per second at a raw full scale of 500 with code 10 (remainder 2, minutes) gives 100 * 60
        /// / 500 = 12. The Ppg factor always uses minutes against the gallons-per-minute full
        /// scale, so 250 gpm gives 100 * 60 / 250 = 24.
        /// </summary>
        protected void CalcScaledFrequencyFactors()
        {
            // A zero gallons-per-minute full scale makes both factors double.MaxValue instead of
            // dividing.
            if (FullScaleFlowRateGpm != 0.0)
            {
                double factor;

                // The C# remainder keeps the dividend's sign, so a negative code gives a negative
                // remainder and falls to the per-minute default, as does any other unmatched
                // value.
                switch (VolumeRateUnits % NumTimeUnits)
                {
                    case TIME_POSITION_SECONDS: factor = SECONDS_PER_SECOND; break;
                    case TIME_POSITION_MINUTES: factor = SECONDS_PER_MINUTE; break;
                    case TIME_POSITION_HOURS: factor = SECONDS_PER_HOUR; break;
                    case TIME_POSITION_DAYS: factor = SECONDS_PER_DAY; break;
                    default: factor = SECONDS_PER_MINUTE; break;
                }
                ScaledFrequencyFactorRaw = (FullScaleFrequencyOutputPulsesPerSecond * factor) / FullScaleFlowRateRaw;
                ScaledFrequencyFactorPpg = (FullScaleFrequencyOutputPulsesPerSecond * SECONDS_PER_MINUTE) / FullScaleFlowRateGpm;
            }
            else
            {
                ScaledFrequencyFactorRaw = Double.MaxValue;
                ScaledFrequencyFactorPpg = Double.MaxValue;
            }
        }
        // return the meter type name

        public string decodeMeterType(int mtype)
        {
            // METER_TYPE_NOT_SELECTED has no case, so like METER_TYPE_EMPTY and unknown numbers it
            // is written to the CSV as 'N/A'.
            string mspecStruct = "";
            switch (mtype)
            {
                case METER_TYPE_F1100:
                    mspecStruct = "F1100"; break;
                case METER_TYPE_F1200:
                    mspecStruct = "F1200"; break;
                case METER_TYPE_FB1200:
                    mspecStruct = "FB1200"; break;
                case METER_TYPE_F1300:
                    mspecStruct = "F1300"; break;
                case METER_TYPE_EMPTY:
                default:
                    mspecStruct = "N/A"; break;

            }
            return (mspecStruct);
        }

    }
}
