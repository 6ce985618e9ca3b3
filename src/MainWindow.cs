using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Configuration;
using System.IO;
using Microsoft.Win32;
using System.Timers;
using System.Runtime.Serialization.Formatters;
using System.Data.SqlClient;


namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Turbine meter configuration GUI - potentially intended for both factory AND field personnel.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created in the constructor and also set as the window's DataContext, so bindings and
        /// these handlers share one instance; most handlers write entered values into it or read
        /// current values from it.
        /// </summary>
        DataModel dataModel;
        /// <summary>
        /// comPort and turbineMeterProtocol are built in the constructor after dataModel. The
        /// protocol gets the port in its constructor and the port gets the protocol through
        /// setProtocol, so the pair is complete only after both steps.
        /// </summary>
        ComPort comPort;
        TurbineMeterProtocol turbineMeterProtocol;

        /// <summary>
        /// Operating-mode codes passed as strings to setOperatingMode by the Run, Prover Calibrate
        /// and Output Calibrate buttons.
        /// </summary>
        private const  String OPERATING_MODE_RUN = "1";
        private const  String OPERATING_MODE_PROVER_CALIBRATE = "2";
        private const String OPERATING_MODE_OUTPUT_CALIBRATE  = "3";
        /// <summary>
        /// Compared with the last command-line argument in the constructor to start in manufacture
        /// mode; COMPARE_MATCH is the zero that String.CompareTo returns for equal strings.
        /// </summary>
        private const String SUPERVISOR_PASSWORD = "SupervisorMode";
        private const int COMPARE_MATCH = 0;

        /// <summary>
        /// Meter type codes sent by button_SendNAVData_Click according to the model-number prefix.
        /// The two pipe selection constants below are the values that handler sends for a custom
        /// pipe and for a pipe found in the standard tree; the custom value 0 is the same literal 0
        /// sent by the pipe ID and OD buttons and tested in
        /// ButtonCalculateGaugeLengthOffline_Click.
        /// </summary>
        private const int METER_TYPE_FLOW_METER_HIGH_PRISSURE_LC = 2;
        private const int METER_TYPE_TURBINE_METER_SURGE_TANK = 3;
        private const int METER_TYPE_CARTRIDGE_METER_WITH_BODY = 5;
        private const int METER_CUSTOM_PIPE_SELECTION = 0;
        private const int METER_DRANOVIA_PIPE_SELECTION = 1;

        /// <summary>
        /// Static, so the Bluetooth connection window and its animation window are shared by every
        /// MainWindow instance; Button_Click replaces form each time it opens a connection window,
        /// and OnClosed closes both.
        /// </summary>
        private static BluetoothConnect form;
        private static Bluetooth_animation form2;


        /// <summary>
        /// Tunnel strategy: when RaiseErrorAlarmWarningStatusChangeEvent raises this on the status
        /// ellipse, the route runs from the window root down to the ellipse, so handlers added
        /// through ErrorAlarmWarningStatusChangeHandler on the window run before any on the ellipse
        /// itself.
        /// </summary>
        public static readonly RoutedEvent ErrorAlarmWarningStatusChangeEvent = EventManager.RegisterRoutedEvent("ErrorAlarmWarningStatusChangeEvent", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(MainWindow));

        /// <summary>
        /// Set by button_SendNAVData_Click to the pipe tree leaf it applied, brought into view and
        /// cleared by TabPipeSelection_OnTabSelected, and cleared by ButtonSetPipeSelection_Click.
        /// Inside the send handler a non-null value also marks that a standard pipe entry was found
        /// and applied.
        /// </summary>
        private TreeViewItem tviSetFocusItem = null;



        /// <summary>
        /// Builds the window in a fixed order: markup controls, data model, mode from the command
        /// line, paired Bluetooth list, saved INI settings, the port and protocol pair, default
        /// port values, and the pipe selection tree; it then subscribes to the data model's
        /// gauge-dependent change event and resets the connection status.
        /// </summary>
        public MainWindow()
        {
            
            // Must run first, because every later step touches named controls from the markup,
            // such as ConnectedDevices, treeView_pipeSelection and the settings check boxes.
            InitializeComponent();
            this.dataModel = new DataModel(this);
            this.DataContext = this.dataModel;

            // Check if in 'supervisor mode' which is 'factory' mode (will be) ...
            //
            String lastCommandLineArg = "";
            // Environment.GetCommandLineArgs puts the program path first, so with no extra
            // arguments the last value is the path and manufacture mode stays off; only an exact
            // match on the final argument turns it on.
            foreach (String arg in Environment.GetCommandLineArgs())
            {
                lastCommandLineArg = arg;
            }
            if (lastCommandLineArg.CompareTo(SUPERVISOR_PASSWORD) == COMPARE_MATCH)
            {
                this.dataModel.ManufactureMode = true;
            }
            else
            {
                this.dataModel.ManufactureMode = false;
            }

            // bluetoothmeters counts from 1, so the odd test is true for the first, third, fifth
            // and later odd-position entries of the pairedunits setting; with entries A, a, B, b
            // only A and B are added to ConnectedDevices.
            int bluetoothmeters = 1;
            foreach (string sequence in Properties.Settings.Default.pairedunits)
            {
                if ((bluetoothmeters & 1) == 1)
                {
                    ConnectedDevices.Items.Add(sequence);
                }
                bluetoothmeters++;
            }

            // Needs dataModel to exist, because it stores the configured files location in it, and
            // needs the settings check boxes that InitializeComponent created.
            this.LoadAllSettings();
            // Order matters here: the protocol takes the port in its constructor, and only then
            // can the port be handed the protocol.
            this.comPort = new ComPort(this.dataModel, this);
            this.turbineMeterProtocol = new TurbineMeterProtocol(this.comPort, dataModel, this);
            this.comPort.setProtocol(turbineMeterProtocol);

            // Default port name and baud rate written into the data model at startup, before any
            // connection is attempted.
            this.dataModel.COMPort  = "COM33";
            this.dataModel.BaudRate = 115200;

            this.dataModel.ResetErrorsAlarmsWarnings();

            //Select Pipe Type and Size
            NameScope.SetNameScope(this.treeView_pipeSelection, new NameScope());
            // The tree has three levels under a single root: material, then designation, then
            // TreeViewItem_PipeSize leaves, with the Custom entry as a direct child of the root.
            // Each leaf is named PipeSizeEntry_ plus its pipe code and registered in the tree's
            // own NameScope, which is what lets gaugeLengthRaw_GaugeDependantParameterChanged find
            // it with FindName.
            this.tviSetFocusItem = null;
            TreeViewItem rootTreeViewItem = new TreeViewItem();
            rootTreeViewItem.Header = "Select Type and Size";
            rootTreeViewItem.Focusable = true;
            TreeViewItem_PipeSize customSizeTvi = new TreeViewItem_PipeSize();
            customSizeTvi.ContainedPipeSizeEntry = PipeSizes.CUSTOM_PIPE_ENTRY;
            customSizeTvi.Header = "Custom";
            customSizeTvi.Description = "Custom";
            customSizeTvi.Focusable = true;
            // The name must follow the same PipeSizeEntry_ plus code pattern that the change
            // handler builds from PipeSelectionType, or the custom entry could not be found by its
            // code.
            customSizeTvi.Name = "PipeSizeEntry_" + PipeSizes.CUSTOM_PIPE_ENTRY.Code.ToString();
            rootTreeViewItem.Items.Add(customSizeTvi);
            this.treeView_pipeSelection.RegisterName(customSizeTvi.Name, customSizeTvi);
            foreach (PipeSizes_t pipeSizeEntry in PipeSizes.pipeSizes)
            {
                // Entries not flagged as displayed get no tree node and no registered name, so a
                // PipeSelectionType naming one of them finds nothing in the change handler, and
                // IsCodeForPipeParametersAMatch skips them as well.
                if (pipeSizeEntry.IsDisplayed)
                {
                    TreeViewItem pipeMaterialTreeViewItem = null;
                    // Linear search by header text: the first entry of a material creates its node
                    // and later entries reuse it, so nodes appear in the order materials first
                    // occur in PipeSizes.pipeSizes. With entries (A, x), (B, y), (A, z) the root
                    // holds Custom, then A with x and z, then B with y. The Custom item is in this
                    // list too, so its header is compared as well.
                    foreach (TreeViewItem tvi in rootTreeViewItem.Items)
                    {
                        if ((String)tvi.Header == pipeSizeEntry.Material)
                        {
                            pipeMaterialTreeViewItem = tvi;
                            break;
                        }
                    }
                    if (pipeMaterialTreeViewItem == null)
                    {
                        pipeMaterialTreeViewItem = new TreeViewItem();
                        pipeMaterialTreeViewItem.Header = pipeSizeEntry.Material;
                        pipeMaterialTreeViewItem.Focusable = true;
                        rootTreeViewItem.Items.Add(pipeMaterialTreeViewItem);
                    }

                    // Same find-or-create step one level down, searched only within the current
                    // material, so one designation name can appear under several materials.
                    TreeViewItem pipeDesignationTreeViewItem = null;
                    foreach (TreeViewItem tviPD in pipeMaterialTreeViewItem.Items)
                    {
                        if ((String)tviPD.Header == pipeSizeEntry.Designation)
                        {
                            pipeDesignationTreeViewItem = tviPD;
                            break;
                        }
                    }
                    if (pipeDesignationTreeViewItem == null)
                    {
                        pipeDesignationTreeViewItem = new TreeViewItem();
                        pipeDesignationTreeViewItem.Header = pipeSizeEntry.Designation;
                        pipeDesignationTreeViewItem.Focusable = true;
                        pipeMaterialTreeViewItem.Items.Add(pipeDesignationTreeViewItem);
                    }

                    // Add custom Tvi
                    TreeViewItem_PipeSize pipeSizeTreeViewItem = new TreeViewItem_PipeSize();
                    pipeSizeTreeViewItem.ContainedPipeSizeEntry = pipeSizeEntry;
                    pipeSizeTreeViewItem.Header = pipeSizeTreeViewItem.SuggestedHeader;
                    // Tag holds the pipe code; GetTreeViewItemBasedOnParameters reads it back with
                    // Tag.ToString() and passes it to IsCodeForPipeParametersAMatch, which parses
                    // it as an Int32.
                    pipeSizeTreeViewItem.Tag = pipeSizeTreeViewItem.Code;
                    pipeSizeTreeViewItem.Description = pipeSizeTreeViewItem.SuggestedDescription;
                    pipeSizeTreeViewItem.Name = "PipeSizeEntry_" + pipeSizeEntry.Code.ToString();
                    pipeDesignationTreeViewItem.Items.Add(pipeSizeTreeViewItem);
                    // NameScope.RegisterName throws when a name is already registered, so two
                    // displayed entries with the same code would make the constructor throw at
                    // this point.
                    this.treeView_pipeSelection.RegisterName(pipeSizeTreeViewItem.Name, pipeSizeTreeViewItem);
                }
            }
            // The root is added to the tree only after it is fully built;
            // GetTreeViewItemBasedOnParameters finds it again by matching its header text
            // case-insensitively.
            this.treeView_pipeSelection.Items.Add(rootTreeViewItem);


            
   
            //Set some Event Handlers ...
            //
            this.dataModel.GaugeDependantParameterChanged += new EventHandler(this.gaugeLengthRaw_GaugeDependantParameterChanged);

            // Same reset that the boot-load mode buttons make after sending their command, done
            // here once the port, protocol and event handler are all in place.
            this.comPort.resetConnectionStatus();
        }


        /// <summary>
        /// Stops the port and closes both Bluetooth windows inside one try block, so an exception
        /// from any call, for example form still being null when no Bluetooth window was opened,
        /// skips the calls after it. base.OnClosed and Application.Current.Shutdown run whatever
        /// happened in the block.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                this.comPort.shutDown();
                form.Close();

                form2.Close();
            }
            catch(Exception exc) { }
            base.OnClosed(e);
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Sets the shared timeoutPaused flag on the port and ClearTimeoutPause clears it; save,
        /// load, restore and TabMeterData_Unselected set the same flag directly.
        /// </summary>
        public void SetTimeoutPause()
        {
            this.comPort.timeoutPaused = true;
        }

        public void ClearTimeoutPause()
        {
            this.comPort.timeoutPaused = false;
        }

        /// <summary>
        /// Both boot-load mode buttons send the command and then reset the port's connection
        /// status; if the command throws, the reset is skipped as well.
        /// </summary>
        private void ButtonEnterBootLoadMode_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.enterBootLoadMode();
                this.comPort.resetConnectionStatus();
            }
            catch (Exception exc)
            {
                // Since this button and "bootLoad_Progress" are the only 2 children of their parent grid
                // and they can be hidden based on data values .. or "binding".  I do this so we can debug
                // this workflow in the future ...
                // Left blank on purpose ... 
            }
        }

        private void ButtonExitBootLoadMode_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.exitBootLoadMode();
                this.comPort.resetConnectionStatus();
            }
            catch (Exception exc)
            {
                // Since this button and "bootLoad_Progress" are the only 2 children of their parent grid
                // and they can be hidden based on data values .. or "binding".  I do this so we can debug
                // this workflow in the future ...
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Only a confirmed dialog, where ShowDialog returns true rather than false or null,
        /// changes BootLoadFilePath; the filter lists .bin first and .hex second, with .bin as the
        /// default extension.
        /// </summary>
        private void ButtonSelectBootLoadFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.DefaultExt = ".bin";
            openFileDlg.Filter = "BIN Files (*.bin)|*.bin|HEX Files (*.hex)|*.hex";

            Nullable<bool> result = openFileDlg.ShowDialog();

            if (result == true)
            {
                string filePath = openFileDlg.FileName;
                this.dataModel.BootLoadFilePath = filePath;
            }
        }
        /// <summary>
        /// BootLoading is raised before the file is opened, so a missing file or an empty
        /// BootLoadFilePath, which makes File.OpenRead throw, lands in the catch that lowers it
        /// again.
        /// </summary>
        private void ButtonStartBootLoad_Click(object sender, RoutedEventArgs e)
        {
            BinaryReader binFileContents = null;
            try
            {
                this.dataModel.BootLoading = true;
                // bootLoadApplication receives the open stream; it is closed here only when
                // bootLoadApplication throws.
                binFileContents = new BinaryReader(File.OpenRead(this.dataModel.BootLoadFilePath));
                this.turbineMeterProtocol.bootLoadApplication(binFileContents);
            }
            catch (Exception exc)
            {
                if (binFileContents != null)
                {
                    binFileContents.Close();
                }
                this.dataModel.BootLoading = false;
            }
        }
        /// <summary>
        /// BootLoading is cleared whether or not bootLoadCancel throws, so the UI leaves the
        /// boot-loading state either way.
        /// </summary>
        private void ButtonStopBootLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                turbineMeterProtocol.bootLoadCancel();
                this.dataModel.BootLoading = false;
            }
            catch (Exception exc)
            {
                this.dataModel.BootLoading = false;
            }
        }
        /// <summary>
        /// Text handlers like this one remove every DataModel.SEPARATOR character before sending,
        /// so a value typed with it reaches the meter without it; the entry box is cleared only
        /// after the send returns without throwing.
        /// </summary>
        private void ButtonSetSerialNumber_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The separator character should not be part of any of the text entry, but just in case it is,
                // we will filter it off the text being passed here ...
                //
                String newText = this.textBox_serialNumberNew.Text;
                newText = newText.Replace(DataModel.SEPARATOR.ToString(), "");

                this.turbineMeterProtocol.setSerialNumber(newText);
                this.textBox_serialNumberNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        /// <summary>
        /// The date picker's displayed Text is sent as is; clearing it afterwards happens only when
        /// setManufactureDate does not throw, so a failed send leaves the date in place.
        /// </summary>
        private void ButtonSetManufactureDate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setManufactureDate(this.datePicker_manufactureDateNew.Text);
                this.datePicker_manufactureDateNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetCalibrationDate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setCalibrationDate(this.datePicker_calibrationDateNew.Text);
                this.datePicker_calibrationDateNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Combo-box Set handlers send the selected index as a decimal string, so the third item
        /// sends "2"; with nothing selected SelectedIndex is -1 and "-1" is passed on.
        /// </summary>
        private void ButtonSetMeterType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setMeterType("" + comboBox_meterTypeNew.SelectedIndex);
                comboBox_meterTypeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonSetRelayOutputConfiguration_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setRelayOutputConfiguration("" + comboBox_relayOutputConfigurationNew.SelectedIndex);
                comboBox_relayOutputConfigurationNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonSetFailedTurbineAlgorithm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setFailedTurbineAlgorithm("" + comboBox_failedTurbineAlgorithmNew.SelectedIndex);
                comboBox_failedTurbineAlgorithmNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Integer entries go through RangeCheckInt32 before sending: with the 10 to 90 bounds, "5"
        /// sends "10", "95" sends "90" and "45" is sent as typed. Text that is not an integer
        /// throws in Int32.Parse, so nothing is sent and the box keeps its text.
        /// </summary>
        private void ButtonSetFailedTurbineAllowedPercentDifference_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setFailedTurbineAllowedPercentDifference(RangeCheckInt32(this.textBox_failedTurbineAllowedPercentDifferenceNew.Text,10,90));
                this.textBox_failedTurbineAllowedPercentDifferenceNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Bounded to 10 through 999, so "1200" is sent as "999" and "3" as "10".
        /// </summary>
        private void ButtonSetFailedTurbineDetectTime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setFailedTurbineDetectTime(RangeCheckInt32(this.textBox_failedTurbineDetectTimeNew.Text, 10, 999));
                this.textBox_failedTurbineDetectTimeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Same 10 through 999 bounds as the detect time.
        /// </summary>
        private void ButtonSetFailedTurbineResetTime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setFailedTurbineResetTime(RangeCheckInt32(this.textBox_failedTurbineResetTimeNew.Text, 10, 999));
                this.textBox_failedTurbineResetTimeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
 

        /// <summary>
        /// The index chosen here is the pipe selection type in which 0 means custom; the ID and OD
        /// buttons send that 0 themselves.
        /// </summary>
        private void ButtonSetPipeSelectionType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setPipeSelectionType("" + comboBox_pipeSelectionTypeNew.SelectedIndex);
                comboBox_pipeSelectionTypeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }


        /// <summary>
        /// The ID is bounded to 0.1 through 10000 and passed to holdApplicationPipeID, then the
        /// pipe selection type is set to 0, the custom value. If the ID text does not parse, the
        /// exception skips both calls and the box keeps its text.
        /// </summary>
        private void ButtonSetApplicationPipeID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.holdApplicationPipeID(RangeCheckDouble(this.textBox_applicationPipeIDNew.Text,0.1,10000));
                this.textBox_applicationPipeIDNew.Text = null;

                // Changing this also requires me to set the 'pipe configuration' to "Custom" ...
                this.turbineMeterProtocol.setPipeSelectionType("" + 0);
                comboBox_pipeSelectionTypeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        
        /// <summary>
        /// Mirrors the ID handler: bounded to 0.1 through 10000, then the selection type is set to
        /// custom.
        /// </summary>
        private void ButtonSetApplicationPipeOD_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.holdApplicationPipeOD(RangeCheckDouble(this.textBox_applicationPipeODNew.Text, 0.1, 10000));
                this.textBox_applicationPipeODNew.Text = null;

                // Changing this also requires me to set the 'pipe configuration' to "Custom" ...
                this.turbineMeterProtocol.setPipeSelectionType("" + 0);
                comboBox_pipeSelectionTypeNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        
        /// <summary>
        /// Applies the leaf selected in the pipe tree: stores its entry in the data model, passes
        /// its code as the pipe selection type, optionally a meter length, then its inside
        /// diameter, and finally its outside diameter through setApplicationPipeOD.
        /// button_SendNAVData_Click calls this with null arguments right after selecting a leaf.
        /// </summary>
        private void ButtonSetPipeSelection_Click(object sender, RoutedEventArgs e)
        {
            try
            {
           
                // The cast throws when the selected node is the root, a material or a designation,
                // since those are plain TreeViewItems, and the catch then leaves everything
                // unchanged; SelectedItem is null only when nothing is selected.
                TreeViewItem_PipeSize theChosenTreeViewItem1 = (TreeViewItem_PipeSize)this.treeView_pipeSelection.SelectedItem;
                // Cleared here, so a caller that wants to keep a focus item, such as
                // button_SendNAVData_Click, must store it after this call returns.
                this.tviSetFocusItem = null;
                if (theChosenTreeViewItem1 != null)
                {
                    this.dataModel.StandardPipeSelection = theChosenTreeViewItem1.ContainedPipeSizeEntry;
                    this.turbineMeterProtocol.holdPipeSelectionType(theChosenTreeViewItem1.ContainedPipeSizeEntry.Code.ToString());
                    comboBox_pipeSelectionTypeNew.Text = null;
                    this.dataModel.SelectedPipeDescription = theChosenTreeViewItem1.Description;
                    // Meter Length
                    //
                    if (comboBox_meterLengthNew.Text != null && comboBox_meterLengthNew.Text.Length > 0)
                    {
                        this.turbineMeterProtocol.holdMeterLength(RangeCheckDouble(comboBox_meterLengthNew.Text,5,200));
                    }
                    else if (textBox_meterLengthNew.Text != null && textBox_meterLengthNew.Text.Length > 0)
                    {
                        this.turbineMeterProtocol.holdMeterLength(RangeCheckDouble(textBox_meterLengthNew.Text, 5, 200));
                    }
                    comboBox_meterLengthNew.Text = null;
                    textBox_meterLengthNew.Text = null; 
                    // 
                    // Application Pipe Inside Diameter
                    this.turbineMeterProtocol.holdApplicationPipeID(theChosenTreeViewItem1.ContainedPipeSizeEntry.ID_inch.ToString());
                    this.textBox_applicationPipeIDNew.Text = null;
                    // Application Pipe Outside Diameter
                    this.turbineMeterProtocol.setApplicationPipeOD(theChosenTreeViewItem1.ContainedPipeSizeEntry.OD_inch.ToString());
                    this.textBox_applicationPipeODNew.Text = null;
                }

  
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// Fills the data model from the offline entry controls without sending anything to the
        /// meter, then calls OnGaugeDependantParameterChanged last so that call sees every value
        /// set here. An empty control leaves the matching model value as it was. double.Parse
        /// throws on text that is not a number; values assigned before that point stay in the model
        /// and the final call is skipped.
        /// </summary>
        private void ButtonCalculateGaugeLengthOffline_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Because a lot of parameters are NOT set until the meter is 'connected',
                // we must do all of the values locally ...
                // 
                // Meter Type
                //
                if (comboBox_meterTypeNew2.Text != null && comboBox_meterTypeNew2.Text.Length > 0)
                {
                    // The control's text is only tested for being non-empty; the value stored is
                    // the selected index.
                    this.dataModel.MeterType = this.comboBox_meterTypeNew2.SelectedIndex;
                }
                this.comboBox_meterTypeNew2.Text = null;
                // Pipe Selection Type
                //
                if (comboBox_pipeSelectionTypeNew.Text != null && comboBox_pipeSelectionTypeNew.Text.Length > 0)
                {
                    this.dataModel.PipeSelectionType = this.comboBox_pipeSelectionTypeNew.SelectedIndex;
                }
                // Meter Length ...
                // If 'meterLength' combo box has a value, it ALWAYS over rides the value in "Meter Length" textbox if it also has data ... 
                // This is for "standardization" reasons and NOT ACTUAL SPECIFIC LENGTH PREFERENCES ...
                if (comboBox_meterLengthNew2.Text != null && comboBox_meterLengthNew2.Text.Length > 0)
                {
                    this.dataModel.MeterLength = double.Parse(comboBox_meterLengthNew2.Text);
                }
                else if (textBox_meterLengthNew2.Text != null && textBox_meterLengthNew2.Text.Length > 0)
                {
                    this.dataModel.MeterLength = double.Parse(textBox_meterLengthNew2.Text);
                }
                comboBox_meterLengthNew2.Text = null;
                textBox_meterLengthNew2.Text = null;

                // ONLY IF the selected pipe is the default pipe .. read from the Pipe ID/OD associated with datamodel ...
                if (this.dataModel.PipeSelectionType == 0)
                {
                    // Application Pipe Inside Diameter
                    if (textBox_applicationPipeIDNew.Text != null && textBox_applicationPipeIDNew.Text.Length > 0)
                    {
                        this.dataModel.ApplicationPipeID = double.Parse(textBox_applicationPipeIDNew.Text);
                    }
                    // APPLICATION PIPE OD
                    if (textBox_applicationPipeODNew.Text != null && textBox_applicationPipeODNew.Text.Length > 0)
                    {
                        this.dataModel.ApplicationPipeOD = double.Parse(textBox_applicationPipeODNew.Text);
                    }
                }
                else
                {
                    TreeViewItem_PipeSize theChosenTreeViewItem1 = (TreeViewItem_PipeSize)this.treeView_pipeSelection.SelectedItem;
                    if (theChosenTreeViewItem1 != null)
                    {
                        // Application Pipe Inside Diameter
                        this.dataModel.ApplicationPipeID        = theChosenTreeViewItem1.ContainedPipeSizeEntry.ID_inch;
                        // Application Pipe Outside Diameter
                        this.dataModel.ApplicationPipeOD        = theChosenTreeViewItem1.ContainedPipeSizeEntry.OD_inch;
                        // Selected Pipe Description
                        this.dataModel.StandardPipeSelection    = theChosenTreeViewItem1.ContainedPipeSizeEntry;
                        this.dataModel.SelectedPipeDescription  = theChosenTreeViewItem1.Description;
                    }
                }
                // Both diameter boxes are cleared after either branch, so typed values apply only
                // to the calculation they were entered for.
                this.textBox_applicationPipeIDNew.Text  = null;
                this.textBox_applicationPipeODNew.Text  = null;

                // ... because all parameters NEEDED for this evaluation have "local" descriptions (MICROPROCESSOR data must all be 'floating point' ...
                //
                this.dataModel.OnGaugeDependantParameterChanged();
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        /// <summary>
        /// The combo box wins when it has text; otherwise the text box is used even when empty, in
        /// which case double.Parse throws and nothing is sent. With the 5 to 200 bounds, "250" in
        /// either box sends "200" and "3" sends "5".
        /// </summary>
        private void ButtonSetMeterLength_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (comboBox_meterLengthNew.Text != null && comboBox_meterLengthNew.Text.Length > 0)
                {
                    // Meter length should be between 5 and 200 (5 inches and 100 feet)
                    //
                    this.turbineMeterProtocol.setMeterLength(RangeCheckDouble(comboBox_meterLengthNew.Text,5,200));
                }
                else
                {
                    // Meter length should be between 5 and 200 (5 inches and 100 feet)
                    //
                    this.turbineMeterProtocol.setMeterLength(RangeCheckDouble(textBox_meterLengthNew.Text,5,200));
                }

                comboBox_meterLengthNew.Text = null;
                textBox_meterLengthNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonSetCalibrationPipeID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Calibration pipe ID bounded to 0.1 through 10000 before sending.
                this.turbineMeterProtocol.setCalibrationPipeID(RangeCheckDouble(textBox_calibrationPipeIDNew.Text,0.1,10000));
                textBox_calibrationPipeIDNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetCalibrationMeterFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Meter factor bounded to 0.01 through 5000, so "0.001" is sent as "0.01".
                this.turbineMeterProtocol.setCalibrationMeterFactor(RangeCheckDouble(this.textBox_calibrationMeterFactorNew.Text,0.01,5000));
                this.textBox_calibrationMeterFactorNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetFullScaleFlowRateRaw_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Full-scale raw flow bounded to 0.001 through 90000000.
                this.turbineMeterProtocol.setFullScaleFlowRateRaw(RangeCheckDouble(this.textBox_fullScaleFlowRateRawNew.Text,0.001,90000000));
                textBox_fullScaleFlowRateRawNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetMinScaleFlowRateRaw_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetVolumeRateUnits_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The index sent here is the same one button_SendNAVData_Click picks by matching
                // the NAV flow units text against this combo box's items.
                this.turbineMeterProtocol.setVolumeRateUnits("" + this.comboBox_volumeRateUnitsNew.SelectedIndex);
                this.comboBox_volumeRateUnitsNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetFullScaleFlowRateUserDefinedVolumeUnits_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The separator character should not be part of any of the text entry, but just in case it is,
                // we will filter it off the text being passed here ...
                //
                String newText = this.textBox_fullScaleFlowRateUserDefinedVolumeUnitsNew.Text;
                // Same separator stripping as the serial number handler, applied to the
                // user-defined units text.
                newText = newText.Replace(DataModel.SEPARATOR.ToString(), "");
                
                this.turbineMeterProtocol.setFullScaleFlowRateUserDefinedVolumeUnits(newText);
                this.textBox_fullScaleFlowRateUserDefinedVolumeUnitsNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Conversion factor bounded to 0.00001 through 1000000 before sending.
                this.turbineMeterProtocol.setFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor(RangeCheckDouble(this.textBox_fullScaleFlowRateUserDefinedVolumeUnitsConversionFactorNew.Text,0.00001,1000000));
                this.textBox_fullScaleFlowRateUserDefinedVolumeUnitsConversionFactorNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetAnalogOutputMaxDACValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Direct entry of the maximum DAC value, bounded to 500 through 4095; the up-down
                // adjust is reset to 0 so a later Adjust starts from no offset.
                this.turbineMeterProtocol.setAnalogOutputMaxDACValue(RangeCheckSingle(this.textBox_analogOutputMaxDACValueNew.Text,500f,4095f));
                this.textBox_analogOutputMaxDACValueNew.Text = null;
                this.numericUpDown_analogOutputMaxDACValue.Value = 0d;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonAdjustAnalogOutputMaxDACValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adjusts from the value the data model currently holds: 4000 plus an up-down
                // value of 150 gives 4150, which RangeCheckSingle turns into "4095". The sum is
                // converted to text first because the helper takes strings, and the up-down
                // control is reset to 0 afterwards.
                Single tempSingle = this.dataModel.AnalogOutputMaxDACValue;
                tempSingle += (Single)this.numericUpDown_analogOutputMaxDACValue.Value;
                this.turbineMeterProtocol.setAnalogOutputMaxDACValue(RangeCheckSingle(tempSingle.ToString(),500f,4095f));
                this.textBox_analogOutputMaxDACValueNew.Text = null;
                this.numericUpDown_analogOutputMaxDACValue.Value = 0d;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetAnalogOutputMinDACValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Minimum DAC value bounded to 0 through 500; 500 is also the lowest value the
                // maximum accepts.
                this.turbineMeterProtocol.setAnalogOutputMinDACValue(RangeCheckSingle(this.textBox_analogOutputMinDACValueNew.Text,0f,500f));
                this.textBox_analogOutputMinDACValueNew.Text = null;
                this.numericUpDown_analogOutputMinDACValue.Value = 0d;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonAdjustAnalogOutputMinDACValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same adjust-from-current scheme as the maximum: 480 plus 50 gives 530, sent as
                // "500", and 20 minus 30 gives -10, sent as "0".
                Single tempSingle = this.dataModel.AnalogOutputMinDACValue;
                tempSingle += (Single)this.numericUpDown_analogOutputMinDACValue.Value;
                this.turbineMeterProtocol.setAnalogOutputMinDACValue(RangeCheckSingle(tempSingle.ToString(),0f,500f));
                this.textBox_analogOutputMinDACValueNew.Text = null;
                this.numericUpDown_analogOutputMinDACValue.Value = 0d;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetFullScaleFrequencyOutputPulsesPerSecond_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Full-scale frequency bounded to 1 through 500; "0" is sent as "1".
                this.turbineMeterProtocol.setFullScaleFrequencyOutputPulsesPerSecond(RangeCheckSingle(this.textBox_fullScaleFrequencyOutputPulsesPerSecondNew.Text,1f,500f));
                this.textBox_fullScaleFrequencyOutputPulsesPerSecondNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetMinScaleFrequencyOutputPulsesPerSecond_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetScaledPulseOutputUnits_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both scaled-pulse units boxes send the same command, and each handler clears
                // both boxes so neither keeps a pending choice after either one is sent.
                this.turbineMeterProtocol.setScaledPulseOutputUnits("" + this.comboBox_scaledPulseOutputUnitsNew.SelectedIndex);
                this.comboBox_scaledPulseOutputUnitsNew.Text = null;
                this.comboBox_scaledPulseOutputUnitsNewConfigure.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonSetScaledPulseOutputUnitsConfigure_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setScaledPulseOutputUnits("" + this.comboBox_scaledPulseOutputUnitsNewConfigure.SelectedIndex);
                this.comboBox_scaledPulseOutputUnitsNew.Text = null;
                this.comboBox_scaledPulseOutputUnitsNewConfigure.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetScaledPulseOutputMultiplier_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The multiplier is sent as the combo index; button_SendNAVData_Click sends codes
                // 1 through 5 for the same command.
                this.turbineMeterProtocol.setScaledPulseOutputMultiplier("" + this.comboBox_scaledPulseOutputMultiplierNew.SelectedIndex);
                this.comboBox_scaledPulseOutputMultiplierNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetScaledPulseOutputTiming_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setScaledPulseOutputTiming("" + this.comboBox_scaledPulseOutputTimingNew.SelectedIndex);
                this.comboBox_scaledPulseOutputTimingNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetLowFlowCutoff_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Low flow cutoff bounded to 0.01 through 500.
                this.turbineMeterProtocol.setLowFlowCutoff(RangeCheckDouble(this.textBox_lowFlowCutoffNew.Text,0.01,500));
                this.textBox_lowFlowCutoffNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetTimeConstantDampingLevel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Damping level bounded to 1 through 60, so "0" is sent as "1".
                this.turbineMeterProtocol.setTimeConstantDampingLevel(RangeCheckInt32(this.textBox_timeConstantDampingLevelNew.Text,1,60));
                this.textBox_timeConstantDampingLevelNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetProverUsed_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The separator character should not be part of any of the text entry, but just in case it is,
                // we will filter it off the text being passed here ...
                //
                String newText = this.textBox_proverUsedNew.Text;
                newText = newText.Replace(DataModel.SEPARATOR.ToString(), "");
                this.turbineMeterProtocol.setProverUsed(newText);

                this.textBox_proverUsedNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }


        private void ButtonSetFullFlow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               // 100 = "full flow" equivalent ... full-scale ... from the device front-panel ...
                this.turbineMeterProtocol.setCalibrationOutputPercent(RangeCheckDouble("100", 0, 200));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetHalfFlow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 50 = "half flow" equivalent ... full-scale ... from the device front-panel ...
                this.turbineMeterProtocol.setCalibrationOutputPercent(RangeCheckDouble("50", 0, 200));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetZeroFlow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 0 = "zero flow" equivalent ... from the device front-panel ...
                this.turbineMeterProtocol.setCalibrationOutputPercent(RangeCheckDouble("0", 0, 200));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonSetCalibrationOutputGpm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The three typed calibration output handlers share textBox_calibrationOutputNew,
                // so one number is read as gpm, customer units or percent depending on the button
                // pressed; gpm and customer units allow 0 through 100000000, percent only 0
                // through 200.
                this.turbineMeterProtocol.setCalibrationOutputGpm(RangeCheckDouble(this.textBox_calibrationOutputNew.Text,0,100000000));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetCalibrationOutputUserUnits_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setCalibrationOutputCustomerUnits(RangeCheckDouble(this.textBox_calibrationOutputNew.Text,0,100000000));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonSetCalibrationOutputPercent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setCalibrationOutputPercent(RangeCheckDouble(this.textBox_calibrationOutputNew.Text,0,200));
                this.textBox_calibrationOutputNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonRun_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Run, Prover Calibrate and Output Calibrate differ only in the mode code sent.
                this.turbineMeterProtocol.setOperatingMode(OPERATING_MODE_RUN);
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonProverCalibrate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setOperatingMode(OPERATING_MODE_PROVER_CALIBRATE);
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonOutputCalibrate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.setOperatingMode(OPERATING_MODE_OUTPUT_CALIBRATE);
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }

        private void ButtonEraseTotals_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.eraseTotals(4378978923);
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonPrint_Spec(object sender, RoutedEventArgs e)
        {
            // Collects the displayed meter values into a Meterspec and passes it to
            // createmeterspec once the user picks a file path. An empty serial number box stops it
            // with a warning before any dialog opens. The print button is hidden before the dialog
            // and made visible again at the end on every path, because the catch does not rethrow.
            Meterspec myspec = new Meterspec();
            try
            {
                myspec.serial_number = textBox_serialNumber.Text.ToString();
                if (!string.IsNullOrEmpty(myspec.serial_number))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    if (sfd.CheckFileExists)
                    {
                        sfd.OverwritePrompt = true;
                        sfd.CreatePrompt = false;
                    }
                    // The suggested name is the serial number followed by _TurbineMeterConfig.pdf.
                    sfd.FileName = myspec.serial_number + "_TurbineMeterConfig.pdf";
                    button_print.Visibility = Visibility.Collapsed;
                    if (sfd.ShowDialog() == true)
                    {
                        // Forces a .pdf extension: a chosen name C:\Specs\123.txt becomes
                        // C:\Specs\123.pdf, and a name without any dot gets .pdf appended.
                        if (sfd.FileName.ToString().Contains("."))
                        {
                            myspec.filename = sfd.FileName.Substring(0, sfd.FileName.ToString().LastIndexOf(".")) + ".pdf";
                        }
                        else
                        {
                            myspec.filename = sfd.FileName + ".pdf";
                        }
                        // The prompt texts shown in the tag and operator boxes count as empty, so
                        // they are not printed.
                        if (textBox_metertag.Text.ToString().Equals("Enter Meter Tag Name"))
                        {
                            myspec.metertag = "";
                        }
                        else
                        {
                            myspec.metertag = textBox_metertag.Text.ToString();
                        }
                        // The configuration string, when present, replaces the meter type as the
                        // printed model and is printed again as config_string.
                        if (textBox_configString.Text.ToString() == "")
                        {
                            myspec.model = comboBox_meterType.Text.ToString();
                        }
                        else
                        {
                            myspec.model = textBox_configString.Text.ToString();
                        }
                        myspec.serial_number = textBox_serialNumber.Text.ToString();
                        myspec.pipe_data = textBox_selectedPipeDescription.Text.ToString();
                        myspec.metergage_length = textBox_gaugeLengthRounded.Text.ToString() + " Inches";
                        myspec.analog_out = comboBox_Analogrange.Text.ToString();
                        // The analog range and scaled pulse lines are left blank when the source
                        // text is empty or "0"; otherwise units are upper-cased, and the
                        // multiplier text loses its first character before the units are appended.
                        if (textBox_fullScaleFlowRateGpm.Text != "" && textBox_fullScaleFlowRateGpm.Text != "0")
                            myspec.analog_out_range = textBox_fullScaleFlowRateGpm.Text.ToString() + " " + comboBox_volumeRateUnits.Text.ToString().ToUpper();
                        else
                            myspec.analog_out_range = "";
                        if (comboBox_scaledPulseOutputMultiplier.Text != "" && comboBox_scaledPulseOutputMultiplier.Text != "0")
                            myspec.scaled_pulse_out = comboBox_scaledPulseOutputMultiplier.Text.ToString().Substring(1) + " " + comboBox_scaledPulseOutputUnitsConfigure.Text.ToString().ToUpper();
                        else
                            myspec.scaled_pulse_out = "";
                        // The meter factor is always labelled PPG, and the print date is today's
                        // date in the MM/dd/yyyy pattern.
                        myspec.meter_factor = textBox_meterFactor.Text.ToString() + " PPG";
                        myspec.calibration_date = textBox_calibrationDate.Text.ToString();
                        myspec.tag_printdate = DateTime.Now.ToString("MM/dd/yyyy");
                        if (Configured_by_text.Text.ToString().Equals("Enter operator name"))
                        {
                            myspec.configuredby = "";
                        }else
                        {
                            myspec.configuredby = Configured_by_text.Text.ToString();
                        }                        
                        myspec.config_string = textBox_configString.Text.ToString();
                        turbineMeterProtocol.createmeterspec(myspec);
                    }                    
                }
                else
                {
                    MessageBox.Show("Meter must be powered on before connecting to utility", "WARNING", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception exc)
            {
                // A file that is open elsewhere is recognised only by that phrase in the exception
                // message; any other failure shows the message text itself.
                if (exc.Message.Contains("being used by another process"))
                {
                    MessageBox.Show("Please close all the documents on the same name or try again with different file name", "WARNING", MessageBoxButton.OK, MessageBoxImage.Error); ;
                }
                else
                    MessageBox.Show("Specification Document print failed. Please call Dranovia @ 555-0100 for assistance Error Detail: " + exc.Message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Error); ;
            }
            button_print.Visibility = Visibility.Visible;
        }


        private void ButtonClearUserTotals_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.turbineMeterProtocol.clearUserTotals();
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }


        private void ButtonChangeToFactory_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // These two buttons switch ManufactureMode at run time, the same flag the
                // constructor sets from the command line.
                this.dataModel.ManufactureMode = true;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        private void ButtonChangeToField_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.dataModel.ManufactureMode = false;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        /// <summary>
        /// Range check the data being passed returns the endpoint data or limit.
        /// </summary>        
        protected static String RangeCheckDouble(String inputString, double min, double max)
        {
            // Parses the text and returns it unchanged when it lies within min to max, otherwise
            // the crossed bound as text: with 5 and 200, "12.50" returns "12.50", "3" returns "5"
            // and "250" returns "200". Empty or non-numeric text throws to the caller, whose catch
            // leaves the entry box as typed. double.Parse follows the current culture, so the
            // decimal separator must match it.
            String returnString = inputString;
            double value = double.Parse(inputString);
            if (value < min)
            {
                returnString = "" + min;
            }
            if (value > max)
            {
                returnString = "" + max;
            }
            return returnString;
        }
        protected static String RangeCheckSingle(String inputString, Single min, Single max)
        {
            // Single version of the same check, used for the DAC and frequency values; with 0 to
            // 500, "-10" returns "0".
            String returnString = inputString;
            Single value = Single.Parse(inputString);
            if (value < min)
            {
                returnString = "" + min;
            }
            if (value > max)
            {
                returnString = "" + max;
            }
            return returnString;
        }
        protected static String RangeCheckInt32(String inputString, Int32 min, Int32 max)
        {
            // Int32 version; text with a decimal part such as "12.5" does not parse as Int32 and
            // throws.
            String returnString = inputString;
            Int32 value = Int32.Parse(inputString);
            if (value < min)
            {
                returnString = "" + min;
            }
            if (value > max)
            {
                returnString = "" + max;
            }
            return returnString;
        }

        
        // Application 'Event' handling ...
        //
        public event RoutedEventHandler ErrorAlarmWarningStatusChangeHandler
        {
            // Handlers added here attach to this window for ErrorAlarmWarningStatusChangeEvent and
            // receive it when RaiseErrorAlarmWarningStatusChangeEvent fires it on the status
            // ellipse, a descendant of the window.
            add { AddHandler(ErrorAlarmWarningStatusChangeEvent, value); }
            remove { RemoveHandler(ErrorAlarmWarningStatusChangeEvent, value); }
        }
        public void RaiseErrorAlarmWarningStatusChangeEvent()
        {
            // Raised on the ellipse rather than on the window, so the tunnel route runs from the
            // window down to the ellipse and passes handlers on both.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(MainWindow.ErrorAlarmWarningStatusChangeEvent);
            this.ellipse_errorAlarmWarning.RaiseEvent(newEventArgs);

        }

        /// <summary>
        /// Whenever the gauge dependent data changes, the description of the matching pipe entry
        /// is copied to the data model.
        /// </summary>      
        private void gaugeLengthRaw_GaugeDependantParameterChanged(object sender, EventArgs e)
        {
            // Looks up the registered leaf named PipeSizeEntry_ plus PipeSelectionType and copies
            // its description into the data model, so a PipeSelectionType of 12 looks up
            // PipeSizeEntry_12. When no such name exists FindName returns null and the description
            // is left unchanged.
            try
            {
               // Need to keep the same exact name mapping as the registered pipe entries ...
               //

                String selectedTviString = "PipeSizeEntry_" + dataModel.PipeSelectionType;
                TreeViewItem tvi = (TreeViewItem)this.treeView_pipeSelection.FindName(selectedTviString);
                if (tvi != null)
                {
                    if (!tvi.IsSelected)
                    {
                        Stack<TreeViewItem> itemStack = new Stack<TreeViewItem>();
                        itemStack.Push((TreeViewItem)this.treeView_pipeSelection.Items.GetItemAt(0));
                        while (itemStack.Count != 0)
                        {
                            TreeViewItem tvi2 = itemStack.Pop();
                            for (int i = 0; i < tvi2.Items.Count; i++)
                            {
                                itemStack.Push((TreeViewItem)tvi2.Items.GetItemAt(i));
                            }
                        }
                    }
                    try
                    {
                        // Only TreeViewItem_PipeSize items were registered under these names, so
                        // the cast holds for any item FindName returns.
                        dataModel.SelectedPipeDescription = ((TreeViewItem_PipeSize)((Object)tvi)).Description;
                    }
                    catch (Exception ex) { }
                }
            }
            catch (Exception ex)
            {
            }

        }
        #region Bluetooth connection
        /// <summary>
        /// Hides the controls listed in USB_Variables, then opens the Bluetooth connection window
        /// unless Connect Last Meter is checked with no paired device selected. Any earlier
        /// connection window is closed and replaced by a new one bound to the same data model; the
        /// animation window opens only with Connect Last Meter checked. Exceptions are shown in
        /// full in a message box.
        /// </summary>
        public void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                USB_Variables();
                if (Connect_Last_Meter.IsChecked == true && ConnectedDevices.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Select a meter or Uncheck Connect Last Meter");
                }
                else
                {
                    if (form != null)
                        form.Close();
                    form = new BluetoothConnect(dataModel, this);
                    form.Show();
                    if (Connect_Last_Meter.IsChecked == true)
                    {
                        form2 = new Bluetooth_animation();
                        form2.Show();
                    }
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.ToString());
            }
        }
        /// <summary>
        /// Sets Visibility.Hidden on a fixed group of new-value labels, boxes and Set buttons;
        /// Hidden keeps their layout space, unlike Collapsed.
        /// </summary>
        private void USB_Variables()
        {
            comboBox_relayOutputConfigurationNew.Visibility = Visibility.Hidden;
            button_SetRelayOutputConfiguration.Visibility = Visibility.Hidden;
            
            label_newValues2.Visibility = Visibility.Hidden;
            comboBox_meterTypeNew2.Visibility = Visibility.Hidden;            
            comboBox_pipeSelectionTypeNew.Visibility = Visibility.Hidden;          
            button_setPipeSelectionOffline.Visibility = Visibility.Hidden;

            label_newValues3.Visibility = Visibility.Hidden;
            textBox_fullScaleFlowRateRawNew.Visibility = Visibility.Hidden;
            button_SetFullScaleFlowRateRaw.Visibility = Visibility.Hidden;
            comboBox_volumeRateUnitsNew.Visibility = Visibility.Hidden;
            button_SetVolumeRateUnits.Visibility = Visibility.Hidden;
            comboBox_scaledPulseOutputUnitsNew.Visibility = Visibility.Hidden;
            button_SetScaledPulseOutputUnits.Visibility = Visibility.Hidden;
            textBox_timeConstantDampingLevelNew.Visibility = Visibility.Hidden;
            button_SetTimeConstantDampingLevel.Visibility = Visibility.Hidden;

            label_newValues5.Visibility = Visibility.Hidden;            
            textBox_fullScaleFrequencyOutputPulsesPerSecondNew.Visibility = Visibility.Hidden;
            button_SetFullScaleFrequencyOutputPulsesPerSecond.Visibility = Visibility.Hidden;

            label_newValues6.Visibility = Visibility.Hidden;
            comboBox_scaledPulseOutputUnitsNewConfigure.Visibility = Visibility.Hidden;
            button_SetScaledPulseOutputUnitsConfigure.Visibility = Visibility.Hidden;
            comboBox_scaledPulseOutputMultiplierNew.Visibility = Visibility.Hidden;
            button_SetScaledPulseOutputMultiplier.Visibility = Visibility.Hidden;
            comboBox_scaledPulseOutputTimingNew.Visibility = Visibility.Hidden;
            button_scaledPulseOutputTiming.Visibility = Visibility.Hidden;

            label_newValues7.Visibility = Visibility.Hidden;                      
            comboBox_failedTurbineAlgorithmNew.Visibility = Visibility.Hidden;
            button_setfailedTurbineAlgorithm.Visibility = Visibility.Hidden;
        }
        private void Connect_Last_Meter_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Connect_Last_Meter.IsChecked == false)
            {
                if (form != null)
                {
                }
            }
        }
        #endregion
        #region FactoryMode Changes
        private void ButtonSetconfigString_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The separator character should not be part of any of the text entry, but just in case it is,
                // we will filter it off the text being passed here ...
                //
                String newText = this.textBox_configStringNew.Text;
                // Same separator stripping as the other text handlers; button_SendNAVData_Click
                // and a restore send the config string without it.
                newText = newText.Replace(DataModel.SEPARATOR.ToString(), "");

                this.turbineMeterProtocol.setconfigString(newText);
                this.textBox_configStringNew.Text = null;
            }
            catch (Exception exc)
            {
                // Left blank on purpose ... 
            }
        }
        /// <summary>
        /// The null check matters because this handler runs whenever the version text changes,
        /// which can happen before the constructor assigns dataModel. The config string label and
        /// box always become visible; the editing controls appear only for a non-legacy model in
        /// manufacture mode, and in every other case the displayed config string is replaced by the
        /// not-available text.
        /// </summary>
        private void textBox_applicationVersionNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (dataModel != null)
            {
                label_configString.Visibility = Visibility.Visible;
                textBox_configString.Visibility = Visibility.Visible;
                if (!dataModel.ModelLegacy && dataModel.ManufactureMode)
                {
                    textBox_configStringNew.Visibility = Visibility.Visible;
                    button_setconfigString.Visibility = Visibility.Visible;
                }
                else
                {
                    this.textBox_configString.Text = "Not Available with this version";
                }
            }
        }
        private void button_saveData_Click(object sender, RoutedEventArgs e)
        {
            // The port timeout is paused first and stays paused until a restore finishes or
            // TabMeterData_Unselected clears it.
            comPort.timeoutPaused = true;
            dataModel.SetDataSaveRequest(true);
        }

        private void button_LoadData_Click(object sender, RoutedEventArgs e)
        {
            // Starts a reload: pauses the port timeout, disables Load until Cancel or a finished
            // restore enables it again, shows Cancel and enables Restore.
            comPort.timeoutPaused = true;
            button_LoadData.IsEnabled = false;
            button_CancelLoadData.Visibility = Visibility.Visible;
            dataModel.SetDataReloadRequest(true);
            button_RestoreData.IsEnabled = true;
        }

        private void button_CancelLoadData_Click(object sender, RoutedEventArgs e)
        {
            // Returns the buttons to their idle state and clears all three request flags and
            // CSVDataLoadedFlag; timeoutPaused is left as it was.
            button_LoadData.IsEnabled = true;
            button_CancelLoadData.Visibility = Visibility.Hidden;
            dataModel.SetDataRestoreRequest(false);
            dataModel.SetDataReloadRequest(false);
            dataModel.SetDataSaveRequest(false);
            dataModel.CSVDataLoadedFlag = false;
            button_RestoreData.IsEnabled = false;
        }


        private void button_RestoreData_Click_oldVersionForRAWfiles(object sender, RoutedEventArgs e)
        {
            // Sends dataModel.convertedRestorestring in one call through
            // parseRawMessageandRestoretoDevice while the restore request flag is raised, then
            // clears all request flags and resumes the port timeout.
            dataModel.SetDataRestoreRequest(true);
            turbineMeterProtocol.parseRawMessageandRestoretoDevice(dataModel.convertedRestorestring);
            dataModel.SetDataRestoreRequest(false);
            dataModel.SetDataReloadRequest(false);
            dataModel.SetDataSaveRequest(false);
            button_RestoreData.IsEnabled = false;
            comPort.timeoutPaused = false;
        }

        /// <summary>
        /// Writes the values loaded into the data model back to the meter one command at a time,
        /// serial number first, then returns the load controls to their idle state.
        /// </summary>
        private void button_RestoreData_Click(object sender, RoutedEventArgs e)
        {
            // Quote characters are trimmed from both ends only, so a stored serial number '12345'
            // is sent as 12345 while quotes inside it stay.
            String serialnumber = dataModel.SerialNumber.Trim(new Char[] { '\'' });
            turbineMeterProtocol.setSerialNumber(serialnumber);
            // There are 28 pauses of 100 ms, so the UI thread blocks for about 2.8 s. Values are
            // sent straight from the data model without the range checks used by the Set buttons.
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setMeterType(dataModel.MeterType.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setMeterLength(dataModel.MeterLength.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setconfigString(dataModel.ConfigString);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFullScaleFrequencyOutputPulsesPerSecond(dataModel.FullScaleFrequencyOutputPulsesPerSecond.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setVolumeRateUnits(""+dataModel.VolumeRateUnits);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFullScaleFlowRateRaw(dataModel.FullScaleFlowRateRaw.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setScaledPulseOutputUnits("" + dataModel.ScaledPulseOutputUnits);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setScaledPulseOutputMultiplier("" + dataModel.ScaledPulseOutputMultiplier);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setScaledPulseOutputTiming("" + dataModel.ScaledPulseOutputTiming);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setLowFlowCutoff(dataModel.LowFlowCutoff.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setTimeConstantDampingLevel(dataModel.TimeConstantDampingLevel.ToString());
            System.Threading.Thread.Sleep(100);
            // The stored relay configuration is sent plus one, so 2 is sent as "3", whereas
            // ButtonSetRelayOutputConfiguration_Click sends the combo index unchanged.
            Int32 temp = dataModel.RelayOutputConfiguration + 1;
            turbineMeterProtocol.setRelayOutputConfiguration("" + temp);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFailedTurbineAlgorithm("" + dataModel.FailedTurbineAlgorithm);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFailedTurbineAllowedPercentDifference("" + dataModel.FailedTurbineAllowedPercentDifference);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFailedTurbineDetectTime("" + dataModel.FailedTurbineDetectTime);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFailedTurbineResetTime("" + dataModel.FailedTurbineResetTime);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setCalibrationPipeID(dataModel.CalibrationPipeID.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setCalibrationDate(dataModel.CalibrationDate.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setProverUsed(dataModel.ProverUsed);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setCalibrationMeterFactor(dataModel.CalibrationMeterFactor.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setAnalogOutputMaxDACValue(dataModel.AnalogOutputMaxDACValue.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setAnalogOutputMinDACValue(dataModel.AnalogOutputMinDACValue.ToString());
            System.Threading.Thread.Sleep(100);
            // The pipe and the user-defined units loaded from the file, sent like NAV data's
            // custom pipe: OD, ID, then the selection type.
            turbineMeterProtocol.setApplicationPipeOD(dataModel.ApplicationPipeOD.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setApplicationPipeID(dataModel.ApplicationPipeID.ToString());
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setPipeSelectionType("" + dataModel.PipeSelectionType);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFullScaleFlowRateUserDefinedVolumeUnits("" + dataModel.FullScaleFlowRateUserDefinedVolumeUnits);
            System.Threading.Thread.Sleep(100);
            turbineMeterProtocol.setFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor(dataModel.FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor.ToString());
            System.Threading.Thread.Sleep(100);
            // Cleanup matches button_CancelLoadData_Click and also resumes the port timeout that
            // was paused when loading began.
            dataModel.SetDataRestoreRequest(false);
            dataModel.SetDataReloadRequest(false);
            dataModel.SetDataSaveRequest(false);
            dataModel.CSVDataLoadedFlag = false;
            button_LoadData.IsEnabled = true;
            button_CancelLoadData.Visibility = Visibility.Hidden;
            button_RestoreData.IsEnabled = false;
            comPort.timeoutPaused = false;
        }
        #endregion

        /// <summary>
        /// Scans displayed entries for one whose material, designation, outside diameter and code
        /// all match. Material and designation compare exactly and case-sensitively, and the
        /// diameter must parse to exactly the stored OD_inch, so "2.375" matches only an entry
        /// whose OD_inch is 2.375. Once material and designation match, a non-numeric diameter or
        /// code throws FormatException to the caller.
        /// </summary>
        public static bool IsCodeForPipeParametersAMatch(String stringCode,String sPipeMaterial,String sPipeType,String sPipeOuterDiameter)
        {
            bool returnBool = false;
            foreach (PipeSizes_t pipeSizeEntry in PipeSizes.pipeSizes)
            {
                if (pipeSizeEntry.IsDisplayed)
                {
                    // We will directly match based on the pipe nominal size/schedule value being valid and 
                    // disregard if the OD and ID are slightly off ... eg. host's inner diameter is slightly different
                    // than what we have from our 'cross-reference' ...
                    //
                    if (sPipeMaterial.CompareTo(pipeSizeEntry.Material) == 0)
                    {
                        if (sPipeType.CompareTo(pipeSizeEntry.Designation) == 0)
                        {
                            if(Double.Parse(sPipeOuterDiameter) == pipeSizeEntry.OD_inch)
                            {
                                if (pipeSizeEntry.Code == Int32.Parse(stringCode))
                                {
                                    returnBool = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return returnBool;
        }

        public static TreeViewItem GetTreeViewItemBasedOnParameters(TreeView tv,String sPipeMaterial,String sPipeType,String sPipeOuterDiameter)
        {
            // Simple null checks ... return null ...
            //
            if (sPipeMaterial == null)
            {
                Console.WriteLine("'pipe material' is NULL");
                return null;
            }
            else if (sPipeMaterial.Length == 0)
            {
                Console.WriteLine("'pipe material' is blank");
                return null;
            }
            if (sPipeType == null)
            {
                Console.WriteLine("'pipe type' is NULL");
                return null;
            }
            else if (sPipeType.Length == 0)
            {
                Console.WriteLine("'pipe type' is blank");
                return null;
            }
            if (sPipeType == "Schedule Standard")
            {
                sPipeType = "Standard";
                Console.WriteLine("'Changed pipe type (schedule) from Schedule Standard to Standard ");
            }
            if (sPipeType == "NSF DRANOVIA Copper TEE")
            {
                sPipeType = "Tee";
                Console.WriteLine("'Changed pipe type (schedule) from NSF DRANOVIA Copper TEE to Tee ");
            }
            if (sPipeOuterDiameter == null)
            {
                Console.WriteLine("'pipe outer diameter' is NULL");
                return null;
            }
            else if (sPipeOuterDiameter.Length == 0)
            {
                Console.WriteLine("'pipe outer diameter' is blank");
                return null;
            }
            TreeViewItem returnTvi = null;
            Boolean bRootMatchFound = false;
            Boolean bMatchFound1 = false;
            Boolean bMatchFound2 = false;
            Boolean bMatchFound3 = false;
            // Walks root, material, designation and leaf in turn, comparing headers
            // case-insensitively and setting IsSelected on each match as it descends; a TreeView
            // keeps one selection, so the deepest match ends up selected. The leaf is then
            // confirmed through its Tag code, where material and type compare case-sensitively.
            // Each level stops at its first header match, so a wrong first match is not retried.
            foreach (TreeViewItem tvi in tv.Items)
            {
                if (tvi.Header.ToString().ToLowerInvariant().CompareTo("select type and size") == 0)
                {
                    tvi.IsSelected = true;
                    bRootMatchFound = true;
                    Console.WriteLine("Initial PipeMaterial TreeViewItem found");
                    foreach (TreeViewItem tviPM in tvi.Items)
                    {
                        if (tviPM.Header.ToString().ToLowerInvariant().CompareTo(sPipeMaterial.ToLowerInvariant()) == 0)
                        {
                            tviPM.IsSelected = true;
                            bMatchFound1 = true;
                            Console.WriteLine("Pipe Material '" + sPipeMaterial + "' found");
                            foreach (TreeViewItem tviPD in tviPM.Items)
                            {
                                if (tviPD.Header.ToString().ToLowerInvariant().CompareTo(sPipeType.ToLowerInvariant()) == 0)
                                {
                                    tviPD.IsSelected = true;
                                    bMatchFound2 = true;
                                    Console.WriteLine("Pipe Type '" + sPipeType + "' found");
                                    foreach (TreeViewItem tviOD in tviPD.Items)
                                    {
                                        if(IsCodeForPipeParametersAMatch(tviOD.Tag.ToString(),sPipeMaterial,sPipeType,sPipeOuterDiameter))
                                        {
                                            tviOD.IsSelected = true;
                                            bMatchFound3 = true;
                                            Console.WriteLine("Pipe Outer Diameter '" + sPipeOuterDiameter + "' found");
                                            returnTvi = tviOD;
                                            break;
                                        }
                                    } // END FOREACH (TreeViewItem tviOD in tviPD.Items)
                                    break;
                                }
                            } // END FOREACH (TreeViewItem tviPD in tviPM.Items)
                            break;
                        }
                    } // END FOREACH (TreeViewItem tviPM in tvi.Items)
                    break;
                }
            } // END FOREACH (TreeViewItem tvi in tv.Items)
            // Each missing level is logged; when any level failed the user is warned and null is
            // returned, which sends button_SendNAVData_Click down its custom-pipe path.
            if (bRootMatchFound == false)
                Console.WriteLine("Root 'select type and size' not found...");
            if(bMatchFound1 == false)
                Console.WriteLine("Pipe MaterialDiameter '" + sPipeMaterial + " not found...");
            if(bMatchFound2 == false)
                Console.WriteLine("Pipe Type '" + sPipeType + " not found...");
            if(bMatchFound3 == false)
                Console.WriteLine("Outer Diameter '" + sPipeOuterDiameter + " not found...");
            if (!(bRootMatchFound & bMatchFound1 & bMatchFound2 & bMatchFound3))
                MessageBox.Show("Pipe dimensions not found in the standard list, custom selection was used.\n\nPlease check pipe configuration.", "Warning", MessageBoxButton.OK);
            return returnTvi;

        }

        

        private void treeView_pipeSelection_TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
            // Toggles expansion of the item whose selection raised the event, then marks the event
            // handled so handlers further up the route do not act on the same selection; an event
            // that is already handled is ignored. Selecting an expanded node therefore collapses
            // it.
            if (!(e.OriginalSource is TreeViewItem tvi) || e.Handled)
                return;

            // expand dei TreeViewItem
            tvi.IsExpanded = !tvi.IsExpanded;
            e.Handled = true;
        }

        private void TabPipeSelection_OnTabSelected(Object sender, RoutedEventArgs e)
        {
            // Brings the pipe leaf applied by the last NAV send into view the first time this tab
            // is selected afterwards, then forgets it so later tab visits leave the tree alone.
            TabItem tabItem = sender as TabItem;
            if (tabItem != null)
            {
                // NEW: We have to set the 'focus' on a 'child' item of the parent of 'treeView_pipeSelection'
                //      otherwise, if you forcefully select a node within 'treeView_pipeSelection', then disconnect
                //      then reconnect ... you can't 'de-select' or 'highlight' another item.
                //
                if (this.tviSetFocusItem != null)
                {
                    Console.WriteLine("Updating TreeViewItem focus..");
                    this.tviSetFocusItem.BringIntoView();
                    this.tviSetFocusItem = null;
                }
            }
        }




        private void ButtonGetNAVdata_Click(object sender, RoutedEventArgs e)
        {

            // Looks up one serial number in the SQL Server tables and fills the NAV text boxes
            // from the first returned row, then checks MaxHertz against the full-scale flow and
            // colours the MaxHertz box green or pink. Nothing is sent to the meter here;
            // button_SendNAVData_Click reads the filled boxes.
            String serialNumberSearchText = textBox_SearchserialNumber.Text;

            // GetConnectionStringByName returns the TurbineMeter_SQLClientConnection application
            // setting, or null when that setting is null.
            String connectionString    = GetConnectionStringByName("TurbineMeter_SQLClientConnection");

            String sqlQuerySelectClause = String.Empty;
            String sqlQueryJoinClause1  = String.Empty;
            String sqlQueryJoinClause2  = String.Empty;
            String sqlQueryWhereClause  = String.Empty;
            String sqlQueryBuildClause = String.Empty;

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {

                    Single ScaledTo = 0;
                    Single idMaxHertz = 0;
                    Single ConfiguredMeterFactor = 0;

                    sqlQuerySelectClause = "SELECT DRANOVIA$ONI_TurbineMeter.SerialNo, FullScale, PipeMaterial, PipeType, MeterLength, MaxHertz, DRANOVIA2017.dbo.DRANOVIA$ONI_TurbineMeter.ModelNo, FlowUnits, PipeOuterDiameter, ";
                    sqlQueryJoinClause1 = "ConfiguredMeterFactor, ConfiguredMeterFactorUnits, ConfiguredMeterFactorPPG, AnalogOutput, ScaledTo, ScaleUnits, CustomerTagText, PipeInnerDiameter ";
                    sqlQueryJoinClause2 = "FROM DRANOVIA2017.dbo.DRANOVIA$ONI_DeviceInstance INNER JOIN DRANOVIA2017.dbo.DRANOVIA$ONI_TurbineMeter ";
                    sqlQueryWhereClause = "ON DRANOVIA2017.dbo.DRANOVIA$ONI_TurbineMeter.SerialNo = DRANOVIA2017.dbo.DRANOVIA$ONI_DeviceInstance.SerialNo ";


                    // A search value starting with 7 or 8 is matched against idDeviceInstance and
                    // anything else against SerialNo, so 71234 searches by device instance. An
                    // empty search text throws IndexOutOfRangeException here, shown by the catch.
                    // The search value is bound as the @SerialNo parameter rather than
                    // concatenated into the SQL text.
                    if (serialNumberSearchText[0] == '7' || serialNumberSearchText[0] == '8')
                        sqlQueryBuildClause = "WHERE DRANOVIA2017.dbo.DRANOVIA$ONI_TurbineMeter.idDeviceInstance=@SerialNo ;";
                    else
                        sqlQueryBuildClause = "WHERE DRANOVIA2017.dbo.DRANOVIA$ONI_TurbineMeter.SerialNo=@SerialNo ;";

                    Single fullScale = 0;
                    SqlCommand cmd = new SqlCommand(sqlQuerySelectClause + sqlQueryJoinClause1 + sqlQueryJoinClause2 + sqlQueryWhereClause + sqlQueryBuildClause, conn);
                    cmd.Parameters.AddWithValue("@SerialNo", serialNumberSearchText);

                    conn.Open();
                    SqlDataReader reader = cmd.ExecuteReader();
                    int count = 0;
                    // Reads at most one row, because the break leaves the loop after filling the
                    // boxes. Convert.ToSingle on the text of a NULL column, an empty string,
                    // throws and ends the lookup with a message box. Numeric fields are shown to
                    // three decimals, FullScale to two.
                    while (reader.HasRows && reader.Read())
                    {
                        textBox_NAV_serialNumber.Text   = reader["SerialNo"].ToString();
                        textBox_NAV_meterType.Text      = reader["ModelNo"].ToString();
                        textBox_NAV_AnalogRange.Text    = reader["AnalogOutput"].ToString();
                        idMaxHertz                      = Convert.ToSingle(reader["MaxHertz"].ToString());
                        textBox_NAV_MaxHertz.Text       = idMaxHertz.ToString("F3");
                        fullScale                       = Convert.ToSingle(reader["FullScale"].ToString());
                        textBox_NAV_FullScale.Text      = fullScale.ToString("F2");
                        textBox_NAV_PipeMat.Text        = reader["PipeMaterial"].ToString();
                        textBox_NAV_PipeSCH.Text        = reader["PipeType"].ToString();
                        textBox_NAV_FlowUnits.Text      = reader["FlowUnits"].ToString();
                        ScaledTo                        = Convert.ToSingle(reader["ScaledTo"].ToString());
                        textBox_NAV_scaledmult.Text     = ScaledTo.ToString("F3");
                        textBox_NAV_scaledunit.Text     = reader["ScaleUnits"].ToString();
                        Single ipeOD                    = Convert.ToSingle(reader["PipeOuterDiameter"].ToString());
                        textBox_NAV_PipeOD.Text         = ipeOD.ToString("F3");
                        Single PipeID                   = Convert.ToSingle(reader["PipeInnerDiameter"].ToString());
                        textBox_NAV_PipeID.Text         = PipeID.ToString("F3");
                        Single meterLength              = Convert.ToSingle(reader["MeterLength"].ToString());
                        textBox_NAV_meterLength.Text    = meterLength.ToString("F3");
                        ConfiguredMeterFactor           = Convert.ToSingle(reader["ConfiguredMeterFactor"].ToString());
                        textBox_NAV_MeterFactor.Text    = ConfiguredMeterFactor.ToString("F3");
                        textBox_NAV_MeterFactorUnits.Text = reader["ConfiguredMeterFactorUnits"].ToString();
                        textBox_NAV_TagDescription.Text = reader["CustomerTagText"].ToString();
                        count++;
                        break;
                    }
                    if (count == 0)
                    {
                        String message = "No record(s) found for " + serialNumberSearchText + " in the TurbineMeter database.";
                        System.Windows.MessageBox.Show(message, "Warning", MessageBoxButton.OK);
                    }
                    else
                    {
                        Single localmaxHertz = 0;
                        // Only the PPG with GPM and PPL with L/S unit pairs can be checked, and
                        // both comparisons are exact and case-sensitive. The factor is raised to
                        // at least 0.01 before it is used as a divisor.
                        if (textBox_NAV_MeterFactorUnits.Text == "PPG" && textBox_NAV_FlowUnits.Text=="GPM")
                        {
                            if (ConfiguredMeterFactor < 0.01)
                                ConfiguredMeterFactor = 0.01f;
                            // MaxHertz times 60 is pulses per minute, and dividing by pulses per
                            // gallon gives gallons per minute to compare with the full-scale flow:
                            // 50 Hz and 6 PPG give 500, so a FullScale of 500 passes, while 502,
                            // which is 0.4 percent off, fails the 0.1 percent tolerance.
                            localmaxHertz = (idMaxHertz * 60) / ConfiguredMeterFactor;
                            if ( Math.Abs((fullScale - localmaxHertz) / localmaxHertz) < 0.001)
                            {
                                textBox_NAV_MaxHertz.Background = new
                                   SolidColorBrush(System.Windows.Media.Colors.LightGreen);
                            }
                            else
                            {
                                System.Windows.MessageBox.Show("Max Frequency did not check out, please do a manual check. ", "Notification", MessageBoxButton.OK);
                                textBox_NAV_MaxHertz.Background = new
                                   SolidColorBrush(System.Windows.Media.Colors.LightPink);
                            }
                        }
                        else
                        {
                            if (textBox_NAV_MeterFactorUnits.Text == "PPL" && textBox_NAV_FlowUnits.Text == "L/S")
                            {
                                if (ConfiguredMeterFactor < 0.01)
                                    ConfiguredMeterFactor = 0.01f;
                                // Pulses per second divided by pulses per litre gives litres per
                                // second directly, so no factor of 60 applies here.
                                localmaxHertz = idMaxHertz / ConfiguredMeterFactor;
                                if (Math.Abs((fullScale - localmaxHertz) / localmaxHertz) < 0.001)
                                {
                                    textBox_NAV_MaxHertz.Background = new
                                       SolidColorBrush(System.Windows.Media.Colors.LightGreen);
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show("Max Frequency did not check out, please do a manual check. ", "Notification", MessageBoxButton.OK);
                                    textBox_NAV_MaxHertz.Background = new
                                       SolidColorBrush(System.Windows.Media.Colors.LightPink);
                                }
                            }
                            else
                            {
                                Console.WriteLine("Max Freq. (local): " + localmaxHertz);
                                System.Windows.MessageBox.Show("Could not verify Max Frequency, please do a manual check. ", "Notification", MessageBoxButton.OK);
                                textBox_NAV_MaxHertz.Background = new
                                   SolidColorBrush(System.Windows.Media.Colors.LightPink);
                            }
                        }
                    }
                    conn.Close();                
                }
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.ToString(), "Exception", MessageBoxButton.OK);
            }
        }

        private void button_SendNAVData_Click(object sender, RoutedEventArgs e)
        {
            // Pushes the NAV boxes to the meter in order: meter type from the model number, serial
            // number, config string, meter length, full-scale flow, scaled pulse multiplier,
            // full-scale frequency, the pipe (a standard tree entry when found, otherwise custom
            // OD and ID) and volume units. Each step is followed by a 100 ms pause on the UI
            // thread, and the progress bar is forced to repaint between steps. An exception stops
            // the sequence at that step and the user is told to send again.
            Single scaledmult = 0f;
            int mult = 0;
            bool isflowmeter = false;
            Action EmptyDelegate = delegate () { };
            ProgressBarNAV.Visibility = Visibility.Visible;
            ProgressBarNAV.Minimum = 0;
            ProgressBarNAV.Maximum = 7;
            ProgressBarNAV.Value = 0;
            // Invoking an empty delegate at Render priority makes the dispatcher finish pending
            // render work first, so the bar redraws even though the thread then sleeps instead of
            // returning to the message loop.
            ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
            try

            {
                // Prefixes are tested as F-12, then F-1100, then F-11, so F-1100 is recognised
                // before the shorter F-11 prefix would match it; only F-11 models set isflowmeter,
                // which skips the standard pipe lookup. Model text shorter than four characters,
                // or shorter than six and not starting with F-12, makes Substring throw and ends
                // the send. An unrecognised model shows a notice and the sequence continues.
                if (textBox_NAV_meterType.Text.Substring(0, 4) == "F-12")
                    this.turbineMeterProtocol.setMeterType(METER_TYPE_TURBINE_METER_SURGE_TANK.ToString());
                else
                {
                    if (textBox_NAV_meterType.Text.Substring(0, 6) == "F-1100")
                        this.turbineMeterProtocol.setMeterType(METER_TYPE_FLOW_METER_HIGH_PRISSURE_LC.ToString());
                    else
                        if (textBox_NAV_meterType.Text.Substring(0, 4) == "F-11")
                    {
                        this.turbineMeterProtocol.setMeterType(METER_TYPE_CARTRIDGE_METER_WITH_BODY.ToString());
                        isflowmeter = true;
                    }
                        else
                        {
                            System.Windows.MessageBox.Show("Model Number not recognized, please do a manual configuration. ", "Notification", MessageBoxButton.OK);
                        }
                }
                ProgressBarNAV.Value++;
                this.turbineMeterProtocol.setSerialNumber(textBox_NAV_serialNumber.Text);

                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                this.turbineMeterProtocol.setSerialNumber(textBox_NAV_serialNumber.Text);
                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);


                this.turbineMeterProtocol.setconfigString(textBox_NAV_meterType.Text);
                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                this.turbineMeterProtocol.setMeterLength(textBox_NAV_meterLength.Text);
                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                this.turbineMeterProtocol.setFullScaleFlowRateRaw(textBox_NAV_FullScale.Text);
                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                comboBox_volumeRateUnitsNew.SelectedItem = "gpm";
                // TryParse leaves scaledmult at 0 on failure, which the switch maps to the default
                // code 1, the same code as a multiplier of 1; 10, 100, 1000 and 10000 map to codes
                // 2 through 5. Exact float equality is used, so a value such as 10.5 also falls to
                // the default.
                bool success = Single.TryParse(textBox_NAV_scaledmult.Text, out scaledmult);

                switch (scaledmult)
                {
                    case 1:
                        mult = 1;
                        break;

                    case 10:
                        mult = 2;
                        break;

                    case 100:
                        mult = 3;
                        break;

                    case 1000:
                        mult = 4;
                        break;

                    case 10000:
                        mult = 5;
                        break;

                    default:
                        mult = 1;
                        break;
                }

                this.turbineMeterProtocol.setScaledPulseOutputMultiplier("" + mult);
                System.Threading.Thread.Sleep(100);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                this.turbineMeterProtocol.setFullScaleFrequencyOutputPulsesPerSecond(textBox_NAV_MaxHertz.Text);
                System.Threading.Thread.Sleep(100);

                // For meters that are not flow meters, a matching leaf is selected and applied
                // through ButtonSetPipeSelection_Click, which reads the tree's SelectedItem and
                // clears tviSetFocusItem, so the leaf is stored only after that call returns.
                if (!isflowmeter)
                {
                    this.tviSetFocusItem = null;
                    TreeViewItem tvi = GetTreeViewItemBasedOnParameters(treeView_pipeSelection, textBox_NAV_PipeMat.Text, textBox_NAV_PipeSCH.Text, textBox_NAV_PipeOD.Text);
                    if (tvi != null)
                    {
                        tvi.IsSelected = true;
                        Console.WriteLine("Calling 'ButtonSetPipeSelection_Click()'..");
                        ButtonSetPipeSelection_Click(null, null);

                        Console.WriteLine("Setting final TreeViewItem focus, Item: '" + tvi.Header.ToString() + "'..");
                        tvi.BringIntoView();
                        this.tviSetFocusItem = tvi;
                    }
                }
                // When no standard entry was applied, the NAV OD and ID text is sent as typed and
                // the selection is set to custom; otherwise only the standard selection code is
                // sent, the diameters having gone out through ButtonSetPipeSelection_Click.
                if (this.tviSetFocusItem == null)
                {
                    ProgressBarNAV.Value++;
                    ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
                    this.turbineMeterProtocol.setApplicationPipeOD(textBox_NAV_PipeOD.Text);
                    System.Threading.Thread.Sleep(100);
                    ProgressBarNAV.Value++;
                    ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                    this.turbineMeterProtocol.setApplicationPipeID(textBox_NAV_PipeID.Text);
                    System.Threading.Thread.Sleep(100);
                    this.turbineMeterProtocol.setPipeSelectionType(METER_CUSTOM_PIPE_SELECTION.ToString());
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                    this.turbineMeterProtocol.setPipeSelectionType(METER_DRANOVIA_PIPE_SELECTION.ToString());
                }

                // Lowercased because the loop below compares it exactly with each item's displayed
                // text.
                String tempString = textBox_NAV_FlowUnits.Text.ToLower();
                int match1;
                // Each index is selected in turn and its displayed text is compared with the
                // lowercased NAV flow units. match1 stops at the matching index, or ends at
                // Items.Count when nothing matches, and then gpm, selected above, is sent.
                for (match1 = 0; match1 < comboBox_volumeRateUnitsNew.Items.Count; match1++)
                {
                    this.comboBox_volumeRateUnitsNew.SelectedIndex = match1;
                    if (tempString == comboBox_volumeRateUnitsNew.SelectionBoxItem.ToString())
                    {
                        break;
                    }
                }
                if (match1 == comboBox_volumeRateUnitsNew.Items.Count)
                    this.comboBox_volumeRateUnitsNew.SelectedItem = "gpm";
                else
                    this.comboBox_volumeRateUnitsNew.SelectedIndex = match1;
                this.turbineMeterProtocol.setVolumeRateUnits("" + this.comboBox_volumeRateUnitsNew.SelectedIndex);
                ProgressBarNAV.Value++;
                ProgressBarNAV.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
                System.Threading.Thread.Sleep(100);

                // The NAV tag text becomes the meter tag that ButtonPrint_Spec prints.
                textBox_metertag.Text = textBox_NAV_TagDescription.Text;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception caugt in button_SendNAVData_Click: {0}", ex);
                System.Windows.MessageBox.Show("Sending NAV data to the meter failed, so it may be only partly configured. Please send it again. Error Detail: " + ex.Message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // Hidden on every path, because the catch does not rethrow.
            ProgressBarNAV.Visibility = Visibility.Hidden;
        }

        public void loadFromCSVFileToGUI()
        {
            // Reads a two-column CSV file of names and values, chosen by the user, into the data
            // model without sending anything to the meter. Rows with other names are ignored, and
            // a later row with the same name overwrites an earlier one. A row whose name matches
            // but which has only one field throws IndexOutOfRangeException, stopping the load with
            // the rows before it already applied.
            try
            {
                String dataLocation = "";
                OpenFileDialog ofd = new OpenFileDialog();
                Nullable<bool> result = ofd.ShowDialog();
                dataLocation = ofd.FileName;
                using (Microsoft.VisualBasic.FileIO.TextFieldParser csvReader = new Microsoft.VisualBasic.FileIO.TextFieldParser(dataLocation))
                {
                    csvReader.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    csvReader.SetDelimiters(new string[] { "," });
                                      
                    while (!csvReader.EndOfData)
                    {
                        String[] fields = csvReader.ReadFields();

                        if (fields[0].Equals("PipeSelectionType"))
                        {
                            Console.WriteLine("\tPipeSelectionType: " + fields[1]);
                            // PipeSelectionType is read as hexadecimal, so "10" gives 16 and "1A"
                            // gives 26, while every other integer row is decimal.
                            this.dataModel.PipeSelectionType = Convert.ToInt32(fields[1], 16);
                        }
                        if (fields[0].Equals("ApplicationPipeID"))
                        {
                            Console.WriteLine("\tPipe ID: " + fields[1]);
                            // Double.Parse and Single.Parse use the current culture, so the
                            // decimal separator in the file must match it.
                            this.dataModel.ApplicationPipeID = Double.Parse(fields[1]);
                        }
                        if (fields[0].Equals("ApplicationPipeOD"))
                        {
                            Console.WriteLine("\tApplicationPipeOD: " + fields[1]);
                            this.dataModel.ApplicationPipeOD = Double.Parse(fields[1]);
                        }
                        if (fields[0].Equals("FullScaleFlowRateRaw"))
                        {
                            Console.WriteLine("\tFullScaleFlowRateRaw: " + fields[1]);
                            this.dataModel.FullScaleFlowRateRaw = Double.Parse(fields[1]);
                        }
                        if (fields[0].Equals("VolumeRateUnits"))
                        {
                            Console.WriteLine("\tVolumeRateUnits: " + fields[1]);
                            this.dataModel.VolumeRateUnits = Int32.Parse(fields[1]);
                        }
                        // Only the two user-defined units rows are matched case-insensitively;
                        // every other name must match exactly, including case.
                        if (fields[0].ToLower().Equals("FullScaleFlowRateUserDefinedVolumeUnits".ToLower()))
                        {
                            Console.WriteLine("\tFullScaleFlowRateUserDefinedVolumeUnits: " + fields[1]);
                            this.dataModel.FullScaleFlowRateUserDefinedVolumeUnits = fields[1];
                        }

                        if (fields[0].ToLower().Equals("FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor".ToLower()))
                        {
                            Console.WriteLine("\tFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor: " + fields[1]);
                            this.dataModel.FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor = Double.Parse(fields[1]);
                        }
                        if (fields[0].Equals("FullScaleFrequencyOutputPulsesPerSecond"))
                        {
                            Console.WriteLine("\tFullScaleFrequencyOutputPulsesPerSecond: " + fields[1]);
                            this.dataModel.FullScaleFrequencyOutputPulsesPerSecond = Single.Parse(fields[1]);
                        }
                        if (fields[0].Equals("ScaledPulseOutputUnits"))
                        {
                            Console.WriteLine("\tScaledPulseOutputUnits: " + fields[1]);
                            this.dataModel.ScaledPulseOutputUnits = Int32.Parse(fields[1]);
                        }
                        if (fields[0].Equals("ScaledPulseOutputMultiplier"))
                        {
                            Console.WriteLine("\tScaledPulseOutputMultiplier: " + fields[1]);
                            this.dataModel.ScaledPulseOutputMultiplier = Int32.Parse(fields[1]);
                        }
                        if (fields[0].Equals("ScaledPulseOutputTiming"))
                        {
                            Console.WriteLine("\tScaledPulseOutputTiming: " + fields[1]);
                            this.dataModel.ScaledPulseOutputTiming = Int32.Parse(fields[1]); ;
                        }
                        if (fields[0].Equals("RelayOutputConfiguration"))
                        {
                            Console.WriteLine("\tRelayOutputConfiguration: " + fields[1]);
                            this.dataModel.RelayOutputConfiguration = Int32.Parse(fields[1]);
                        }
                        if (fields[0].Equals("FailedTurbineAlgorithm"))
                        {
                            Console.WriteLine("\tFailedTurbineAlgorithm: " + fields[1]);
                            this.dataModel.FailedTurbineAlgorithm = Int32.Parse(fields[1]);
                        }
                        if (fields[0].Equals("FailedTurbineAllowedPercentDifference"))
                        {
                            Console.WriteLine("\t FailedTurbineAllowedPercentDifference: " + fields[1]);
                            this.dataModel.FailedTurbineAllowedPercentDifference = Int32.Parse(fields[1]);
                        }
                        if (fields[0].Equals("FailedTurbineDetectTime"))
                        {
                            Console.WriteLine("\tFailedTurbineDetectTime: " + fields[1]);
                            this.dataModel.FailedTurbineDetectTime = Int32.Parse(fields[1]);
                        }
                    }
                    // CSVDataLoadedFlag is set to false once the whole file has been read, the
                    // same value button_CancelLoadData_Click and a restore assign.
                    this.dataModel.CSVDataLoadedFlag = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }   
        static String GetConnectionStringByName(String name)
        {
            // Assume failure.
            String returnValue = null;

            // Look for the connection string in the application settings.
            String settings = Properties.Settings.Default.TurbineMeter_SQLClientConnection;

            // If found, return the connection string.
            if (settings != null)
                returnValue = settings;

            return returnValue;
        }

        private void SearchSerialNumber_OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same lookup as the Get NAV data button.
            if (e.Key == Key.Return)
            {
                Console.WriteLine(string.Format("Searching NAV for Serial Number: {0}", this.textBox_SearchserialNumber));
                this.ButtonGetNAVdata_Click(null, null);
            }
        }
        private void TabItem_Selected(object sender, RoutedEventArgs e)
        {
        }

        #region Programtimelog
        /// <summary>
        /// This is called to make all os the call to load all of the settings associated with this.
        /// </summary>
        private void LoadAllSettings()
        {
            // Each value is read from section main of the application INI file, with a default
            // when missing: start and end times default to now, the two options to True and the
            // files location to empty. A check box is checked only for the exact text True. The
            // new start time is written only after the old one has been read and logged.
            String lastProgramStartTimeText = INIFunctions.ReadINIValue("main", "LastProgramStartTime", INIFunctions.GetApplicationIniFilePath(), DateTime.Now.ToString());
            Console.WriteLine("Last Program Startup Time: " + lastProgramStartTimeText);
            String lastProgramEndTimeText = INIFunctions.ReadINIValue("main", "LastProgramEndTime", INIFunctions.GetApplicationIniFilePath(), DateTime.Now.ToString());
            Console.WriteLine("Last Program Shutdown Time: " + lastProgramEndTimeText);
            String autoSaveOnConnectSetting = INIFunctions.ReadINIValue("main", "AutoSaveOnConnect", INIFunctions.GetApplicationIniFilePath(), "True");
            this.checkbox_autosaveatload.IsChecked = (autoSaveOnConnectSetting == "True") ? true : false;
            String overWriteOKSetting = INIFunctions.ReadINIValue("main", "OverwriteOK", INIFunctions.GetApplicationIniFilePath(), "True");
            this.checkbox_overwrite.IsChecked = (overWriteOKSetting == "True") ? true : false;

            String configFilesLocationText = INIFunctions.ReadINIValue("main", "ConfigFilesLocation", INIFunctions.GetApplicationIniFilePath(), "");
            this.dataModel.configFilesLocation = configFilesLocationText;
            this.fileLocation_box.Text = configFilesLocationText;

            // Set the program startup time
            //
            INIFunctions.WriteINIValue("main", "LastProgramStartTime", DateTime.Now.ToString(), INIFunctions.GetApplicationIniFilePath());

        }

        /// <summary>
        /// This is called to save all of the settings associated with this.
        /// </summary>
        private void SaveAllSettings()
        {
            // Set the program end time
            //
            INIFunctions.WriteINIValue("main", "LastProgramEndTime", DateTime.Now.ToString(), INIFunctions.GetApplicationIniFilePath());
            // bool? ToString gives True or False, which LoadAllSettings reads back; an
            // indeterminate check box writes an empty value, which loads as unchecked.
            INIFunctions.WriteINIValue("main", "AutoSaveOnConnect", checkbox_autosaveatload.IsChecked.ToString(), INIFunctions.GetApplicationIniFilePath());
            INIFunctions.WriteINIValue("main", "OverwriteOK", checkbox_overwrite.IsChecked.ToString(), INIFunctions.GetApplicationIniFilePath());
            INIFunctions.WriteINIValue("main", "ConfigFilesLocation", this.dataModel.configFilesLocation, INIFunctions.GetApplicationIniFilePath());

        }
        /// <summary>
        /// This is called to do any saving to the hard drive.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Writes the INI settings; the CancelEventArgs is never set, so closing always goes
            // ahead.
            SaveAllSettings();
        }
        private void Button_Browse_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms folder dialog; a confirmed, non-blank folder is stored in the
            // data model, shown in the box and written to the INI file at once rather than only
            // when settings are saved.
            using (var fbd = new System.Windows.Forms.FolderBrowserDialog())
            {
                System.Windows.Forms.DialogResult result = fbd.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    this.dataModel.configFilesLocation = fbd.SelectedPath.ToString();
                    this.fileLocation_box.Text = dataModel.configFilesLocation;
                    //Save the config file location automatically 
                    INIFunctions.WriteINIValue("main", "ConfigFilesLocation", this.dataModel.configFilesLocation, INIFunctions.GetApplicationIniFilePath());
                }
            }
        }

        private void TabMeterData_Unselected(object sender, RoutedEventArgs e)
        {
            // Leaving the meter data tab resumes the port timeout paused by save, load or
            // SetTimeoutPause.
            comPort.timeoutPaused = false;
        }
        #endregion

        private void ButtonClearNAVdata_Click(object sender, RoutedEventArgs e)
        {
            // Clears the search box and every NAV field and moves focus back to the search box;
            // the MaxHertz box keeps whatever green or pink background the last lookup gave it.
            this.textBox_SearchserialNumber.Text = "";
            textBox_SearchserialNumber.Focus();
            textBox_NAV_serialNumber.Text = "";
            textBox_NAV_meterType.Text = "";
            textBox_NAV_AnalogRange.Text = "";
            textBox_NAV_MaxHertz.Text = "";
            textBox_NAV_FullScale.Text = "";
            textBox_NAV_PipeMat.Text = "";
            textBox_NAV_PipeSCH.Text = "";
            textBox_NAV_FlowUnits.Text = "";
            textBox_NAV_scaledmult.Text = "";
            textBox_NAV_scaledunit.Text = "";
            textBox_NAV_PipeOD.Text = "";
            textBox_NAV_PipeID.Text = "";
            textBox_NAV_meterLength.Text = "";
            textBox_NAV_MeterFactor.Text = "";
            textBox_NAV_MeterFactorUnits.Text = "";
            textBox_NAV_TagDescription.Text = "";
        }

    }  // END OF PUBLIC PARTIAL CLASS MAINWINDOW ....
}
