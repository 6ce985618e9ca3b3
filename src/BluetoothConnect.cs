using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Connects to a paired Bluetooth meter through the serial port that Windows gives its link.
    /// A meter is remembered in Properties.Settings.Default.pairedunits as two entries, its name
    /// and then its port, which is the order MainWindow's start lists the names in.
    /// </summary>
    public partial class BluetoothConnect : Window
    {
        private DataModel dataModel;
        private MainWindow mainWindow;

        public BluetoothConnect(DataModel _dataModel, MainWindow _mainWindow)
        {
            InitializeComponent();
            dataModel = _dataModel;
            mainWindow = _mainWindow;
            comboBox_bluetoothPort.ItemsSource = SerialPort.GetPortNames();

            // MainWindow has checked that a meter is selected. Its name is entry 2 * index of the
            // paired list, and its port the entry after it.
            if (mainWindow.Connect_Last_Meter.IsChecked == true)
            {
                int nameIndex = mainWindow.ConnectedDevices.SelectedIndex * 2;
                dataModel.PropertyChanged += dataModel_PropertyChanged;
                Connect(Properties.Settings.Default.pairedunits[nameIndex + 1]);
            }
        }

        private void ButtonConnect_Click(object sender, RoutedEventArgs e)
        {
            String portName = comboBox_bluetoothPort.SelectedItem as String;
            if (portName == null)
            {
                return;
            }
            Properties.Settings.Default.pairedunits.Add(textBox_meterName.Text);
            Properties.Settings.Default.pairedunits.Add(portName);
            Properties.Settings.Default.Save();
            mainWindow.ConnectedDevices.Items.Add(textBox_meterName.Text);
            Connect(portName);
            Close();
        }

        /// <summary>
        /// ComPort opens the port on its next tick; the status shows Bluetooth until the first frame.
        /// </summary>
        private void Connect(String portName)
        {
            dataModel.COMPort = portName;
            dataModel.ConnectionStatus = DataModel.STATUS_BLUETOOTH;
        }

        private void dataModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConnectionStatus" && dataModel.ConnectionStatus == DataModel.STATUS_CONNECTED)
            {
                foreach (Bluetooth_animation animation in Application.Current.Windows.OfType<Bluetooth_animation>().ToList())
                {
                    animation.Close();
                }
                Close();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            dataModel.PropertyChanged -= dataModel_PropertyChanged;
            base.OnClosed(e);
        }
    }
}
