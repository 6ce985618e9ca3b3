using System.Windows;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Shows that a connection to the last meter is being made. BluetoothConnect closes it once
    /// the meter is connected.
    /// </summary>
    public partial class Bluetooth_animation : Window
    {
        public Bluetooth_animation()
        {
            InitializeComponent();
        }
    }
}
