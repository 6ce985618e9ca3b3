using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Timers;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// The serial link to the meter. A timer keeps DataModel.COMPortsAvailable current and opens
    /// DataModel.COMPort at DataModel.BaudRate whenever no port, or another port, is open. Every
    /// byte received goes to TurbineMeterProtocol.receiveMessage, and frames leave through Send.
    /// After a silence the port is closed and opened again on a later tick. DataModel is the
    /// window's view model, so it is only changed on the UI thread.
    /// </summary>
    class ComPort
    {
        private const double PORT_TIMER_MS = 500;
        /// <summary>
        /// Longer than the 7.5 s the boot loader may take to erase the flash, so a boot load is
        /// not cut off while it waits for that ACK.
        /// </summary>
        private const double SILENCE_TIMEOUT_MS = 8000;

        /// <summary>
        /// While true, a silence does not close the port. MainWindow and DataModel set it around
        /// modal dialogs and file work.
        /// </summary>
        public bool timeoutPaused = false;

        private DataModel dataModel;
        private MainWindow mainWindow;
        private TurbineMeterProtocol turbineMeterProtocol;
        private SerialPort serialPort;
        private System.Timers.Timer portTimer;
        private DateTime lastReceived;
        private bool shuttingDown = false;
        // portLock guards the port itself and is never held across a call to the UI thread;
        // receiveLock keeps the reads, and so receiveMessage, one at a time.
        private readonly object portLock = new object();
        private readonly object receiveLock = new object();

        public ComPort(DataModel _dataModel, MainWindow _mainWindow)
        {
            dataModel = _dataModel;
            mainWindow = _mainWindow;
            lastReceived = DateTime.Now;
            // Listed at once, on the UI thread, so that the port picker can select the port that
            // MainWindow names next.
            updatePortsAvailable(SerialPort.GetPortNames());

            // Each tick restarts the timer when it is done, so ticks never overlap.
            portTimer = new System.Timers.Timer(PORT_TIMER_MS);
            portTimer.AutoReset = false;
            portTimer.Elapsed += new ElapsedEventHandler(portTimer_Elapsed);
            portTimer.Start();
        }

        public void setProtocol(TurbineMeterProtocol _turbineMeterProtocol)
        {
            turbineMeterProtocol = _turbineMeterProtocol;
        }

        /// <summary>
        /// Writes a frame to the open port. With no port open nothing is written.
        /// </summary>
        public void Send(byte[] message)
        {
            lock (portLock)
            {
                if (serialPort == null || !serialPort.IsOpen)
                {
                    return;
                }
                serialPort.Write(message, 0, message.Length);
            }
            String sentText = BitConverter.ToString(message);
            mainWindow.Dispatcher.BeginInvoke(new Action(() => dataModel.SentMessage = sentText));
        }

        /// <summary>
        /// Back to Initializing with the silence clock restarted: the next frame shows Connected,
        /// a silence shows Missing.
        /// </summary>
        public void resetConnectionStatus()
        {
            lastReceived = DateTime.Now;
            setConnectionStatus(DataModel.STATUS_INITIALIZING);
        }

        public void shutDown()
        {
            shuttingDown = true;
            portTimer.Stop();
            lock (portLock)
            {
                closePort();
            }
        }

        private void portTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                String[] portNames = SerialPort.GetPortNames();
                ObservableCollection<String> available = dataModel.COMPortsAvailable;
                if (available == null || !new HashSet<String>(portNames).SetEquals(available))
                {
                    mainWindow.Dispatcher.Invoke(new Action(() => updatePortsAvailable(portNames)));
                }

                String portName = dataModel.COMPort;
                int newStatus = 0;
                lock (portLock)
                {
                    if (serialPort == null || !serialPort.IsOpen || serialPort.PortName != portName)
                    {
                        closePort();
                        try
                        {
                            serialPort = new SerialPort(portName, dataModel.BaudRate, Parity.None, 8, StopBits.One);
                            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                            serialPort.Open();
                            lastReceived = DateTime.Now;
                            // A Bluetooth connection keeps its own status until the first frame.
                            if (dataModel.ConnectionStatus != DataModel.STATUS_BLUETOOTH)
                            {
                                newStatus = DataModel.STATUS_INITIALIZING;
                            }
                        }
                        catch (Exception)
                        {
                            closePort();
                            newStatus = DataModel.STATUS_DISCONNECTED;
                        }
                    }
                    else if (timeoutPaused)
                    {
                        // The silence clock stands still while the timeout is paused.
                        lastReceived = DateTime.Now;
                    }
                    else if ((DateTime.Now - lastReceived).TotalMilliseconds > SILENCE_TIMEOUT_MS)
                    {
                        closePort();
                        newStatus = DataModel.STATUS_DISCONNECTED;
                    }
                }
                if (newStatus != 0)
                {
                    setConnectionStatus(newStatus);
                }
            }
            catch (Exception)
            {
                // The window may be closing; the next tick tries again.
            }
            finally
            {
                if (!shuttingDown)
                {
                    portTimer.Start();
                }
            }
        }

        /// <summary>
        /// Brings the list up to date in place, so that the port picker keeps its selection while
        /// the selected port is there.
        /// </summary>
        private void updatePortsAvailable(String[] portNames)
        {
            if (dataModel.COMPortsAvailable == null)
            {
                dataModel.COMPortsAvailable = new ObservableCollection<String>();
            }
            foreach (String gone in dataModel.COMPortsAvailable.Except(portNames).ToList())
            {
                dataModel.COMPortsAvailable.Remove(gone);
            }
            foreach (String added in portNames.Except(dataModel.COMPortsAvailable).ToList())
            {
                dataModel.COMPortsAvailable.Add(added);
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (receiveLock)
            {
                try
                {
                    SerialPort port = (SerialPort)sender;
                    byte[] received = new byte[port.BytesToRead];
                    int count = port.Read(received, 0, received.Length);
                    Array.Resize(ref received, count);
                    if (count == 0)
                    {
                        return;
                    }
                    lastReceived = DateTime.Now;

                    // receiveMessage puts a status frame onto the UI thread and waits for it, so
                    // the frame's operating mode is in place before Connected is shown.
                    turbineMeterProtocol.receiveMessage(received);

                    String receivedText = BitConverter.ToString(received);
                    mainWindow.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        dataModel.RawMessage = receivedText;
                        dataModel.ConnectionStatus = DataModel.STATUS_CONNECTED;
                    }));
                }
                catch (Exception)
                {
                    // The port was closed or lost while reading; the timer opens it again.
                }
            }
        }

        private void setConnectionStatus(int status)
        {
            mainWindow.Dispatcher.Invoke(new Action(() => dataModel.ConnectionStatus = status));
        }

        /// <summary>
        /// Callers hold portLock.
        /// </summary>
        private void closePort()
        {
            if (serialPort != null)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                try
                {
                    serialPort.Close();
                }
                catch (Exception)
                {
                    // A port whose device is gone may fail to close; it is dropped all the same.
                }
                serialPort = null;
            }
        }
    }
}
