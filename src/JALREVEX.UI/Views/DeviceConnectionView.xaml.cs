/*
 * Lets the user describe how to reach a terminal (TCP with optional TLS certificates, a serial
 * port, or USB by serial number), checks what was entered and hands it to the controller's connect
 * calls. The constructor builds a default device from app settings when none is given, binds the
 * view to itself and, for a TCP device, picks the address-kind radio button from the stored
 * address. On connect, ValidateUI fills the shared deviceIp, port and timeout fields, and
 * connectButton_Click then reads them, turns the timeout from seconds into milliseconds and stores
 * the chosen values in user settings for the next session. The radio-button handlers reload the
 * COM-port or USB lists, or clear the address when the address kind changes.
 */
using JALREVEX.AccessDevice;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.UI.Controller;
using JALREVEX.UI.Model;
using JALREVEX.UI.Properties;
using JALREVEX.UI.Resources;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace JALREVEX.UI.Views
{
    /// <summary>
    ///     This class manages the connection between the Device and the JALREVEX
    /// </summary>
    public partial class DeviceConnectionView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        ///     This is the reference on the Controller managing the communication between the devices and the MBTBUI
        /// </summary>
        private readonly JALREVEXController mController;

        /// <summary>
        ///     This field records the current device selected using the UI
        /// </summary>
        private ConnectedDevice mCurrentConnectedDevice;

        /// <summary>
        ///     This field tells whether the connection is a new one (the device has no known serial number yet)
        /// </summary>
        private readonly bool isNewConnection;

        /// <summary>
        ///     This field contains the port number associated to the connection
        /// </summary>
        private ushort port;

        /// <summary>
        ///     This field contains the timeout associated to the connection
        /// </summary>
        private uint timeout;

        /// <summary>
        ///     This field contains the IP address associated to the connection
        /// </summary>
        private string deviceIp;

        private readonly uint databits;

        /// <summary>
        ///     This field is bound to datacontext.
        /// </summary>
        public ConnectedDevice CurrentConnectedDevice
        {
            get { return mCurrentConnectedDevice; }
            // The setter reacts only to a different instance. ChangeDeviceType runs before the
            // notification, so the terminal-type combo box already matches the new device when
            // bindings refresh.
            set { if (value != mCurrentConnectedDevice) { mCurrentConnectedDevice = value; ChangeDeviceType(); NotifyPropertyChanged("CurrentConnectedDevice"); } }
        }

        private void ChangeDeviceType()
        {
            if (CurrentConnectedDevice != null)
            {
                // MA2G maps to index 0 and every other type maps to index 1. connectButton_Click
                // and terminalTypeComboBox_SelectionChanged use this mapping in reverse.
                terminalTypeComboBox.SelectedIndex = mCurrentConnectedDevice.TerminalType == DeviceType.MA2G ? 0 : 1;
            }
        }

        /// <summary>
        ///     Create a connectionview
        /// </summary>
        public DeviceConnectionView(JALREVEXController controller) : this(controller, null)
        {
        }

        /// <summary>
        ///     Create a connectionview using a given connected device
        /// </summary>
        public DeviceConnectionView(JALREVEXController controller, ConnectedDevice currentConnectedDevice)
        {
            // This must run first because the CurrentConnectedDevice setter below touches
            // terminalTypeComboBox, which exists only after the XAML is loaded.
            InitializeComponent();

            if (currentConnectedDevice == null)
            {
                // With no device supplied, port and timeout come from the DefaultPortNumber and
                // DefaultTimeOut app settings. Convert.ToUInt16 turns a missing (null) setting
                // into 0 and throws on non-numeric text.
                currentConnectedDevice = new ConnectedDevice
                {
                    PortNumber = Convert.ToUInt16(ConfigurationManager.AppSettings["DefaultPortNumber"]),
                    Timeout = Convert.ToUInt16(ConfigurationManager.AppSettings["DefaultTimeOut"])
                };
            }
            // A null or empty serial number marks the connection as new, and this flag is passed
            // to every ConnectMA overload.
            isNewConnection = string.IsNullOrEmpty(currentConnectedDevice.SerialNumber);
            mController = controller;
            // Assigning through the property rather than the field also syncs the terminal-type
            // combo box with the device.
            CurrentConnectedDevice = currentConnectedDevice;

            // The address type is only inferred for a TCP device; otherwise the IPv4 default
            // from the XAML stays checked.
            if (CurrentConnectedDevice.ConnectionLink == EnumConnectionLink.TCP)
            {
                CheckIpAddressType();
            }

            // Bindings resolve against the view itself, so XAML paths start at
            // CurrentConnectedDevice.
            DataContext = this;
        }

        private void CheckIpAddressType()
        {
            if (string.IsNullOrEmpty(CurrentConnectedDevice?.Address))
            {
                return;
            }

            if (!IPAddress.TryParse(CurrentConnectedDevice.Address, out IPAddress ipAddress))
            {
                hostnameRadioButton.IsChecked = true;
                return;
            }

            if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
            {
                ip6RadioButton.IsChecked = true;
                return;
            }

            ip4RadioButton.IsChecked = true;
        }

        #region Event Handler

        /// <summary>
        /// Index 0 forces TCP and hides the serial and USB options. Index 1 shows USB. The serial
        /// option is hidden in every branch. Both known indices also write the type back to the
        /// bound device.
        /// </summary>
        private void terminalTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (terminalTypeComboBox.SelectedIndex)
            {
                case 0:
                    tcpRadioButton.IsChecked = true;
                    serialRadioButton.Visibility = Visibility.Hidden;
                    usbRadioButton.Visibility = Visibility.Hidden;
                    CurrentConnectedDevice.TerminalType = DeviceType.MA2G;
                    break;
                case 1:
                    serialRadioButton.Visibility = Visibility.Hidden;
                    usbRadioButton.Visibility = Visibility.Visible;
                    CurrentConnectedDevice.TerminalType = DeviceType.MA5G;
                    break;
                default:
                    serialRadioButton.Visibility = Visibility.Hidden;
                    break;
            }
        }

        private void browseCACertButton_Click(object sender, RoutedEventArgs e)
        {
            // BrowseFile returns an empty string on cancel, so cancelling clears the stored path.
            // Only the text before the first '|' of PEMFILE_TEXT is kept as the description: for
            // "A|B" the filter becomes "A (*.pem;*.crt)|*.pem;*.crt".
            CurrentConnectedDevice.CACertificatePath = BrowseFile(MBTBUI.PEMFILE_TEXT.Split('|')[0] + @" (*.pem;*.crt)|*.pem;*.crt");
        }

        private void browseClientCertButton_Click(object sender, RoutedEventArgs e)
        {
            // The client certificate filter offers only .pem files, unlike the CA filter, which
            // also accepts .crt.
            CurrentConnectedDevice.ClientCertificatePath = BrowseFile(MBTBUI.PEMFILE_TEXT.Split('|')[0] + @" (*.pem)|*.pem");
        }

        /// <summary>
        /// Checks the fields of whichever link is checked (TCP, then USB, otherwise serial) and
        /// copies the parsed values into deviceIp, port and timeout for connectButton_Click.
        /// Failing controls get an error style and passing ones get their default style back, so a
        /// corrected field loses its highlight on the next attempt. It returns false if any checked
        /// field fails.
        /// </summary>
        private bool ValidateUI()
        {
            bool isValid = true;

            if (tcpRadioButton.IsChecked == true)
            {
                if (ip4RadioButton.IsChecked == true)
                {
                    // deviceIp changes only when the text parses; otherwise it keeps whatever
                    // value it held before.
                    if (IPAddress.TryParse(textboxIp4Address.IPAddress, out _))
                    {
                        deviceIp = textboxIp4Address.IPAddress;
                    }
                }
                else if (ip6RadioButton.IsChecked == true)
                {
                    if (IPAddress.TryParse(addressTextBox.Text, out _))
                    {
                        deviceIp = addressTextBox.Text;
                    }
                }
                else
                    deviceIp = textboxHostname.Text;

                // TryParse yields 0 on failure, so "70000", which overflows ushort, gives port 0,
                // and "abc" as timeout gives 0.
                ushort.TryParse(portTextBox.Text, out port);
                uint.TryParse(timeoutTextBox.Text, out timeout);

                if (RadioUserTLS.IsChecked == true)
                {
                    // The password is required only when user-supplied TLS certificates are
                    // chosen. Factory or no TLS resets the box to its default style.
                    if (string.IsNullOrEmpty(certPassPasswordBox.Password) == true)
                    {
                        certPassPasswordBox.Style = Application.Current.Resources["ErrorPasswordbox"] as Style;
                        isValid = false;
                    }
                    else
                    {
                        certPassPasswordBox.Style = Application.Current.TryFindResource(typeof(PasswordBox)) as Style;
                    }
                }
                else
                {
                    certPassPasswordBox.Style = Application.Current.TryFindResource(typeof(PasswordBox)) as Style;
                }
            }
            else if (usbRadioButton.IsChecked == true)
            {
                if (combobox_usbsettings_SERIAL_NUMBER.SelectedIndex < 0)
                {
                    combobox_usbsettings_SERIAL_NUMBER.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
                    isValid = false;
                }
                else
                {
                    combobox_usbsettings_SERIAL_NUMBER.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                }

                uint.TryParse(textbox_usbsettings_timeout.Text, out timeout);
            }
            else
            {
                // The bounds come from localised resource strings. An unparsable minimum falls
                // back to 0 and an unparsable maximum to uint.MaxValue, so that side of the range
                // is then unrestricted.
                if (!uint.TryParse(MBTBUI.MIN_CONNECTION_TIMEOUT, out uint minTimeout))
                {
                    minTimeout = 0;
                }
                if (!uint.TryParse(MBTBUI.MAX_CONNECTION_TIMEOUT, out uint maxTimeout))
                {
                    maxTimeout = uint.MaxValue;
                }

                if (combobox_serialsettings_COMPort.SelectedIndex < 0)
                {
                    combobox_serialsettings_COMPort.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
                    isValid = false;
                }
                else
                {
                    combobox_serialsettings_COMPort.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                }

                // With bounds 1 and 60, the entries "0", "61" and "abc" all fail, while "30"
                // passes and sets timeout to 30.
                if (!uint.TryParse(textbox_serialsettings_timeout.Text, out timeout) || timeout < minTimeout || timeout > maxTimeout)
                {
                    textbox_serialsettings_timeout.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    isValid = false;
                }
                else
                {
                    textbox_serialsettings_timeout.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                }
            }
            return isValid;
        }

        /// <summary>
        /// The steps run in this order: the TCP validator group, ValidateUI, the wait cursor, one
        /// ConnectMA overload chosen by link, then saving settings. Either validation failure
        /// returns before the cursor changes.
        /// </summary>
        private void connectButton_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 means MA2G. Any other index, including -1 for no selection, means MA5G.
            DeviceType deviceType = terminalTypeComboBox.SelectedIndex == 0 ? DeviceType.MA2G : DeviceType.MA5G;
            string serialNumber = string.Empty;
            // For TCP, the validator defined on the TCP controls must pass before ValidateUI runs.
            if (tcpRadioButton.IsChecked.GetValueOrDefault() && tcpConnectionValidator.Validate() == false)
            {
                return;
            }

            if (!ValidateUI())
                return;

            GeneralMethods.CursorAnimation(CusorState.Wait);
            // The timeout is entered in seconds and passed on in milliseconds, so 30 becomes
            // 30000.
            uint timeoutInMs = 1000 * timeout;
            if (tcpRadioButton.IsChecked.GetValueOrDefault())
            {
                CertificateSource source = GetSelectedCertificateSource();

                // The device's serial number comes back through the out parameter. The empty check
                // below treats an empty value as a failed connection.
                mController.ConnectMA(deviceType, deviceIp, port, timeoutInMs, source, caPathTextBox.Text, certPathTextBox.Text, certPassPasswordBox.Password, out serialNumber, isNewConnection);
                // The controller's selected device is updated with the returned serial number
                // before success is judged.
                mController.SelectedDeviceChanged(serialNumber);
                {
                    if (!string.IsNullOrEmpty(serialNumber))
                    {
                        mController.Log(EnumLogLevel.INFO, MBTBUI.STR_CONN_SUCCESSFUL + deviceIp, null);
                        // On success, the hosting MainWindow is found in the visual tree and told
                        // to hide its network tab.
                        FindVisualParent<MainWindow>(this).ShowNetworkTab(false);
                    }
                    else
                    {
                        mController.Log(EnumLogLevel.ERROR, MBTBUI.STR_CONN_ERROR + deviceIp, null);
                    }
                }
                // The saved link codes are 0 for TCP, 1 for serial and 2 for USB. LAST_USE_TLS is
                // true when the certificate source converts to a nonzero number.
                Settings.Default.LAST_CONNECTION_LINK = 0;
                Settings.Default.LAST_PERIPH_IPADDRESS = deviceIp;
                Settings.Default.LAST_PERIPH_PORT = port;
                Settings.Default.LAST_USE_TLS = Convert.ToUInt32(source) != 0;
                Settings.Default.LAST_TLS_CA_CERT_PATH = caPathTextBox.Text;
                Settings.Default.LAST_TLS_CLIENT_CERT_PATH = certPathTextBox.Text;
            }
            else if (serialRadioButton.IsChecked.GetValueOrDefault())
            {
                SerialPortBaudRate baudRate = GetSelectedBaudRate();
                SerialPortParity parity = GetSelectedParity();
                SerialPortStopBits stopBits = GetSelectedStopBits();

                // The COM port comes from the selected value and the data bits from the combo box
                // text. uint.Parse throws if that text is not a number.
                mController.ConnectMA(deviceType, combobox_serialsettings_COMPort.SelectedValue.ToString(), baudRate, parity, stopBits, uint.Parse(combobox_serialsettings_databits.Text), timeoutInMs, out serialNumber, isNewConnection);
                Settings.Default.LAST_CONNECTION_LINK = 1;
            }
            else if (usbRadioButton.IsChecked.GetValueOrDefault())
            {
                string usbSerialNumber = combobox_usbsettings_SERIAL_NUMBER.SelectedValue.ToString();
                mController.ConnectMA(deviceType, usbSerialNumber, timeoutInMs, out serialNumber, isNewConnection);
                mController.SelectedDeviceChanged(serialNumber);
                {
                    if (!string.IsNullOrEmpty(serialNumber))
                    {
                        mController.Log(EnumLogLevel.INFO, MBTBUI.STR_CONN_SUCCESSFUL + usbSerialNumber, null);
                        FindVisualParent<MainWindow>(this).ShowNetworkTab(false);
                    }
                    else
                    {
                        mController.Log(EnumLogLevel.ERROR, MBTBUI.STR_CONN_ERROR + usbSerialNumber, null);
                    }
                }
                Settings.Default.LAST_CONNECTION_LINK = 2;
            }

            // Save settings for next app connection
            Settings.Default.LAST_PERIPH_TYPE = terminalTypeComboBox.SelectedIndex;
            Settings.Default.LAST_PERIPH_TIMEOUT = timeout.ToString();
            Settings.Default.LAST_SERIAL_NUMBER = serialNumber;
            Settings.Default.Save();
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        #endregion Event Handler

        #region Private Members

        /// <summary>
        /// The combo box index is turned into text and parsed as the enum's numeric value: index 1
        /// gives the member whose value is 1. The list order must therefore match the enum's
        /// numbering.
        /// </summary>
        private SerialPortStopBits GetSelectedStopBits()
        {
            int stopBits = int.Parse(combobox_serialsettings_stopbits.SelectedIndex.ToString());
            return (SerialPortStopBits)Enum.Parse(typeof(SerialPortStopBits), stopBits.ToString());
        }

        private SerialPortParity GetSelectedParity()
        {
            // As with stop bits, the parity enum value equals the combo box index.
            int parity = combobox_serialsettings_paritybit.SelectedIndex;
            return (SerialPortParity)Enum.Parse(typeof(SerialPortParity), parity.ToString());
        }

        private SerialPortBaudRate GetSelectedBaudRate()
        {
            // Any text other than the four listed rates, including empty text, maps to 115200.
            return (combobox_serialsettings_baudrate.Text) switch
            {
                "9600" => SerialPortBaudRate.Serial_9600_baud_rate,
                "19200" => SerialPortBaudRate.Serial_19200_baud_rate,
                "38400" => SerialPortBaudRate.Serial_38400_baud_rate,
                "57600" => SerialPortBaudRate.Serial_57600_baud_rate,
                _ => SerialPortBaudRate.Serial_115200_baud_rate,
            };
        }

        /// <summary>
        /// User certificates take precedence over factory ones, and with neither checked the source
        /// is None.
        /// </summary>
        private CertificateSource GetSelectedCertificateSource()
        {
            if (RadioUserTLS.IsChecked == true)
            {
                return CertificateSource.User;
            }
            else if (RadioFactoryTLS.IsChecked == true)
            {
                return CertificateSource.Factory;
            }
            else
            {
                return CertificateSource.None;
            }
        }
        #endregion Private Members

        #region NotifyPropertyChanged

        /// <summary>
        ///     This is used to notify any change on the terminal type to rebing the UI with the datacontext
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion NotifyPropertyChanged

        /// <summary>
        /// Returns the chosen path, or an empty string on cancel. The current directory is restored
        /// afterwards because the file dialog can change it, and relative paths elsewhere depend on
        /// it. CheckFileExists is off, so a typed name that does not exist is accepted.
        /// </summary>
        private string BrowseFile(string files_filter)
        {
            string backup_dir = Environment.CurrentDirectory;
            string filename = string.Empty;
            OpenFileDialog dialog = new()
            {
                Filter = files_filter,
                CheckFileExists = false
            };

            if (dialog.ShowDialog() == true)
            {
                filename = dialog.FileName;
            }
            Environment.CurrentDirectory = backup_dir;

            return filename;
        }

        /// <summary>
        /// Rebuilds the list every time serial is checked and preselects the first port, so
        /// ValidateUI's COM-port check passes whenever any port exists.
        /// </summary>
        private void GetAllCOMPorts()
        {
            List<string> portList = new();
            string[] portNames = SerialPort.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                portList.Add(portNames[i]);
            }
            combobox_serialsettings_COMPort.ItemsSource = portList;
            if (portList.Count > 0)
            {
                combobox_serialsettings_COMPort.SelectedIndex = 0;
            }
        }

        #region Find ParentWindow

        /// <summary>
        /// Walks up the visual tree one parent at a time and returns the first ancestor of type T,
        /// or null at the root. Callers that dereference the result rely on the view being hosted
        /// in a MainWindow.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = System.Windows.Media.VisualTreeHelper.GetParent(child);

            if (parentObject == null)
                return null;

            if (parentObject is T parent)
            {
                return parent;
            }

            return FindVisualParent<T>(parentObject);
        }

        #endregion Find ParentWindow

        /// <summary>
        /// A click in the scroll area collapses the main window's device list, and also its bottom
        /// panel unless the log-pin toggle is checked.
        /// </summary>
        private void Scroll_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow parentWindow = FindVisualParent<MainWindow>(this);
            parentWindow.grdDeviceList.Visibility = Visibility.Collapsed;

            if(parentWindow.BtnLogPIN.IsChecked == false)
            {
                parentWindow.bottamPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void serialRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            GetAllCOMPorts();
        }

        /// <summary>
        /// The USB list is reloaded on every check of the USB option, binding whatever
        /// EnumerateUsbDevice returns.
        /// </summary>
        private void GetAllSerialNumbers()
        {
            EnumerateDevice enumerateDevice = new();
            combobox_usbsettings_SERIAL_NUMBER.ItemsSource = enumerateDevice.EnumerateUsbDevice();
        }

        private void usbRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            GetAllSerialNumbers();
        }

        private void textboxIp4Address_LostFocus(object sender, RoutedEventArgs e)
        {
            var control = (Control)sender;
            // Pushes the control's current value into its bound source when focus leaves, so the
            // bound device holds the typed address.
            control.GetBindingExpression(IPBox.IPAddressProperty).UpdateSource();
        }

        private void addressTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var control = (Control)sender;
            control.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void ip4RadioButton_Click(object sender, RoutedEventArgs e)
        {
            ClearIPAddressValue();
        }

        /// <summary>
        /// Runs only when an address is stored. It empties both the bound address and the IPv4 box,
        /// so text typed for one address kind is not carried into the other, and any exception from
        /// ClearIPBox is swallowed.
        /// </summary>
        private void ClearIPAddressValue()
        {
            if (CurrentConnectedDevice != null && !string.IsNullOrEmpty(CurrentConnectedDevice.Address))
            {
                CurrentConnectedDevice.Address = string.Empty;

                try
                {
                    textboxIp4Address.ClearIPBox();
                }
                catch
                {
                }
            }
        }

        private void ip6RadioButton_Click(object sender, RoutedEventArgs e)
        {
            ClearIPAddressValue();
        }

        /// <summary>
        /// Swaps only between these two exact values and leaves any other port the user typed
        /// unchanged. For example, "11011" becomes "11010" when no-TLS is checked, and it switches
        /// back when that option is unchecked.
        /// </summary>
        private void RadioNoTLS_Checked(object sender, RoutedEventArgs e)
        {
            if (portTextBox.Text == "11011")
            {
                portTextBox.Text = "11010";
            }
        }

        private void RadioNoTLS_unchecked(object sender, RoutedEventArgs e)
        {
            if (portTextBox.Text == "11010")
            {
                portTextBox.Text = "11011";
            }
        }
    }
}
