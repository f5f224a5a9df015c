/*
 * Lets the user read, add and delete single authorized IP addresses and IP ranges on the selected
 * device when it supports IP restriction, as a WPF tab. SelectedDeviceChanged enables the control
 * and caches that device in the device field; the set, delete and read paths do nothing while it
 * is null. The set and delete handlers validate the input boxes (an IPBox for IPv4, a plain
 * TextBox otherwise, chosen by radiobutton_v4), call the plugin, reread the affected list on
 * success, show a message box and pass a log line to the plugin's Result. ReadAll checks the
 * connection and reloads both lists; it runs from the get button and on load when this tab is
 * selected.
 */
using JALREVEX.Common;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    /// <summary>
    /// Interaction logic for AuthorizedIPView.xaml
    /// </summary>
    public partial class AuthorizedIPView : BaseUserControl , ITabItemFeature
    {
        /// <summary>
        /// Tab that hosts this control as its content and is handed to the host through
        /// TabFeatureItem.
        /// </summary>
        TabItem _tabItem;
        AuthorizedIPPlugin mAuthorizedIPPlugin;
        ResourceManager mResourceManager;
        /// <summary>
        /// Same object as the selected device, cast to the restriction interface; null whenever the
        /// selected device does not qualify, and only SelectedDeviceChanged assigns it.
        /// </summary>
        IConfigIPRestrictionDevice device;

        /// <summary>
        /// Separates the fields of log entries passed to Result; it is not applied to IP address
        /// text.
        /// </summary>
        private const char IP_SEPARATOR = ';';

        public AuthorizedIPView(AuthorizedIPPlugin authorizedIPPlugin, ResourceManager resourceManager)
        {
            mAuthorizedIPPlugin = authorizedIPPlugin;
            mResourceManager = resourceManager;
            // Both input objects exist before DataContext is set below, so bindings to their
            // fields resolve against real objects.
            mNewAuthorizeIP = new AuthorizeIP();
            mNewAuthorizeIPRange = new AuthorizeIP();
            _tabItem = new TabItem
            {
                Header = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_FEATURE_NAME"),
                Content = this
            };
            // The control stays disabled until SelectedDeviceChanged finds a device that passes
            // CanProcess.
            IsEnabled = false;
            InitializeComponent();
            DataContext = this;
        }

        public void SelectedDeviceChanged()
        {
            // IsEnabled and device are derived from the same check, so an enabled control always
            // has a non-null device.
            RalsalioDevice ralsalioDevice = mAuthorizedIPPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(ralsalioDevice);
            device = IsEnabled ? ralsalioDevice as IConfigIPRestrictionDevice : null;
        }

        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// A device qualifies only if it supports IP restriction.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            return ralsalioDevice is IConfigIPRestrictionDevice;
        }

        private AuthorizeIP mNewAuthorizeIP;
        public AuthorizeIP NewAuthorizeIP
        {
            get { return mNewAuthorizeIP; }
            set
            {
                // Only a different reference raises a change notification; changing fields of the
                // current object does not go through this setter.
                if (value == mNewAuthorizeIP)
                    return;
                mNewAuthorizeIP = value;
                NotifyPropertyChange("NewAuthorizeIP");
            }
        }

        private AuthorizeIP mNewAuthorizeIPRange;
        public AuthorizeIP NewAuthorizeIPRange
        {
            get { return mNewAuthorizeIPRange; }
            set
            {
                if (value == mNewAuthorizeIPRange)
                    return;
                mNewAuthorizeIPRange = value;
                NotifyPropertyChange("NewAuthorizeIPRange");
            }
        }

        private List<AuthorizeIP> mAuthorizeIPRange;
        /// <summary>
        /// Readers assign a new empty list and then Add to it; List&lt;T&gt; raises no collection
        /// events, so each reader calls Items.Refresh on its grid afterwards.
        /// </summary>
        public List<AuthorizeIP> AuthorizeIPRange
        {
            get { return mAuthorizeIPRange; }
            set
            {
                if (value == mAuthorizeIPRange)
                    return;
                mAuthorizeIPRange = value;
                NotifyPropertyChange("AuthorizeIPRange");
            }
        }

        private List<AuthorizeIP> mAuthorizedIPs;
        public List<AuthorizeIP> AuthorizedIPs
        {
            get { return mAuthorizedIPs; }
            set
            {
                if (value == mAuthorizedIPs)
                    return;
                mAuthorizedIPs = value;
                NotifyPropertyChange("AuthorizedIPs");
            }
        }

        private void button_set_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is restored in finally, including on the early returns below.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (device == null)
                    return;

                EnumLogLevel logLevel;
                // Log entry shape is name, space, serial, separator, action text, separator, then
                // the SUCCESS or FAILED text appended later; for name "A" and serial "7" it starts
                // "A 7;".
                string logEntry = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + IP_SEPARATOR + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET") + IP_SEPARATOR;

                if (NewAuthorizeIP == null)
                {
                    MessageBox.Show(mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                // Group-level validation runs first; on failure the method returns without a
                // message box.
                if (!Validate(grpAuthorizeIPs))
                    return;

                // Only the box for the selected IP version is checked: IPv4 uses the IPBox and the
                // IPv4 regex, otherwise the TextBox and the IPv6 regex.
                if (!(radiobutton_v4.IsChecked == true ? ValidateIPBox(textboxIp4Address) : ValidateTextBox(textbox_set_ip)))
                    return;

                // Only FromIpAddress is sent, as a single address.
                if (mAuthorizedIPPlugin.SetAuthorizedIP(device, NewAuthorizeIP.FromIpAddress))
                {
                    logEntry += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    // On success only the single-address list is reread; the range list is left as
                    // it was.
                    GetAuthorizeIP();

                    MessageBox.Show(mResourceManager.GetString("IP_SET_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    logEntry += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                    MessageBox.Show(mResourceManager.GetString("IP_SET_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                mAuthorizedIPPlugin.Result(logLevel, logEntry, null);

                // Inputs are reset after both success and failure, so the user retypes after a
                // failed set.
                NewAuthorizeIP = new AuthorizeIP();
                textboxIp4Address.ClearIPBox();
                textbox_set_ip.Clear();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void button_get_Click(object sender, RoutedEventArgs e)
        {
            ReadAll();
        }

        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || device == null)
                return;

            // The delete button's CommandParameter is expected to be the row's ListViewItem; if
            // its Content is not an AuthorizeIP the method returns.
            AuthorizeIP ipToDelete = ((sender as Button).CommandParameter as ListViewItem).Content as AuthorizeIP;
            if (ipToDelete == null)
                return;

            EnumLogLevel logLevel;
            string logEntry = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + IP_SEPARATOR + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_DELETE") + IP_SEPARATOR;

            bool isOk;
            // An empty ToIpAddress marks a single address, as GetAuthorizeIP builds its entries;
            // ranges carry both ends.
            if (string.IsNullOrEmpty(ipToDelete.ToIpAddress))
                isOk = mAuthorizedIPPlugin.DeleteAuthorizedIP(device, ipToDelete.FromIpAddress);
            else
                isOk = mAuthorizedIPPlugin.DeleteAuthorizedIPRange(device, ipToDelete.FromIpAddress, ipToDelete.ToIpAddress);

            if (isOk)
            {
                logEntry += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                // Only the list the deleted entry came from is reread.
                if (string.IsNullOrEmpty(ipToDelete.ToIpAddress))
                    GetAuthorizeIP();
                else
                    GetAuthorizeIPRange();

                MessageBox.Show(mResourceManager.GetString("IP_DELETE_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                logEntry += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;

                MessageBox.Show(mResourceManager.GetString("IP_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            mAuthorizedIPPlugin.Result(logLevel, logEntry, null);

            // Fresh objects replace both inputs, raising change notifications for the bound
            // fields.
            NewAuthorizeIPRange = new AuthorizeIP();
            NewAuthorizeIP = new AuthorizeIP();
        }

        private void button_set_range_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Here the wait cursor is set inside try, and finally restores it as in the
                // single-address handler.
                GeneralMethods.CursorAnimation(CusorState.Wait);

                if (device == null)
                    return;

                EnumLogLevel logLevel;
                string logEntry = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + IP_SEPARATOR + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET") + IP_SEPARATOR;

                if (NewAuthorizeIPRange == null)
                {
                    MessageBox.Show(mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                if (!Validate(grpAuthorizeIPRange))
                    return;

                // The non-short-circuit & validates and styles both boxes even when the first
                // fails, so both show their error state at once.
                if (!(radiobutton_v4.IsChecked == true
                    ? ValidateIPBox(Ipbox_Set_from_ip) & ValidateIPBox(Ipbox_Set_To_ip)
                    : ValidateTextBox(textbox_set_from_ip) & ValidateTextBox(textbox_set_To_ip)))
                    return;

                // Both ends of the range are sent in one call.
                if (mAuthorizedIPPlugin.SetAuthorizedIPRange(device, NewAuthorizeIPRange.FromIpAddress, NewAuthorizeIPRange.ToIpAddress))
                {
                    logEntry += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    GetAuthorizeIPRange();

                    MessageBox.Show(mResourceManager.GetString("IP_RANGE_SET_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    logEntry += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;

                    MessageBox.Show(mResourceManager.GetString("IP_RANGE_SET_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                mAuthorizedIPPlugin.Result(logLevel, logEntry, null);

                // As with single addresses, the range inputs are cleared on success and on
                // failure.
                NewAuthorizeIPRange = new AuthorizeIP();
                Ipbox_Set_from_ip.ClearIPBox();
                Ipbox_Set_To_ip.ClearIPBox();
                textbox_set_from_ip.Clear();
                textbox_set_To_ip.Clear();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Reading on load happens only when this tab is the selected one and a qualifying
            // device is cached.
            if (_tabItem.IsSelected && device != null)
                ReadAll();
        }

        private void GetAuthorizeIP()
        {
            if (device == null)
                return;

            EnumLogLevel logLevel;
            string logEntry = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + IP_SEPARATOR + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_GET") + IP_SEPARATOR;

            // Only addresses of the version chosen by the radio button are requested, so the list
            // shows one version at a time.
            IPVersion version = radiobutton_v4.IsChecked == true ? IPVersion.IPv4 : IPVersion.IPv6;
            List<string> ipAddresses;
            if (mAuthorizedIPPlugin.GetAuthorizedIP(device, version, out ipAddresses))
            {
                logEntry += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                AuthorizedIPs = new List<AuthorizeIP>();

                foreach (var ipAddress in ipAddresses)
                {
                    // ToIpAddress is set to empty so the delete handler treats these entries as
                    // single addresses.
                    AuthorizedIPs.Add(new AuthorizeIP() { FromIpAddress = ipAddress, IsSelected = false, ToIpAddress = string.Empty });
                }

                grdAuthorizedIPs.Items.Refresh();
            }
            else
            {
                logEntry += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
            }

            mAuthorizedIPPlugin.Result(logLevel, logEntry, null);
        }

        private void GetAuthorizeIPRange()
        {
            if (device == null)
                return;

            EnumLogLevel logLevel;
            string logEntry = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + IP_SEPARATOR + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_GET_RANGE") + IP_SEPARATOR;

            IPVersion version = radiobutton_v4.IsChecked == true ? IPVersion.IPv4 : IPVersion.IPv6;
            List<string> fromIPs;
            List<string> toIPs;
            if (mAuthorizedIPPlugin.GetAuthorizedIPRange(device, version, out fromIPs, out toIPs))
            {
                logEntry += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                AuthorizeIPRange = new List<AuthorizeIP>();

                // Start and end addresses are paired by index. This expects toIPs to hold at least
                // as many entries as fromIPs, or toIPs[i] throws.
                for (int i = 0; i < fromIPs.Count; i++)
                {
                    AuthorizeIPRange.Add(new AuthorizeIP() { FromIpAddress = fromIPs[i], ToIpAddress = toIPs[i], IsSelected = false });
                }

                grdAuthorizedIPRange.Items.Refresh();
            }
            else
            {
                logEntry += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
            }

            mAuthorizedIPPlugin.Result(logLevel, logEntry, null);
        }

        private bool ValidateTextBox(TextBox textbox)
        {
            // Empty text or text failing the IPv6 check gets the error style and error tooltip;
            // valid text gets the type's implicit style back via TryFindResource(typeof(TextBox)).
            if (string.IsNullOrEmpty(textbox.Text) || !RegxValidation.IsValidIP6(textbox.Text))
            {
                textbox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER");

                return false;
            }
            else
            {
                textbox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_TOOLTIP_IP_TO_SET");
            }

            return true;
        }

        private bool ValidateIPBox(IPBox textbox)
        {
            // Same rule as ValidateTextBox, but for IPBox input checked against the IPv4 pattern
            // with the IPBox styles.
            if (string.IsNullOrEmpty(textbox.IPAddress) || !RegxValidation.IsValidIP4(textbox.IPAddress))
            {
                textbox.Style = Application.Current.Resources["ErrorIPBoxStyle"] as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER");

                return false;
            }
            else
            {
                textbox.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_TOOLTIP_IP_TO_SET");
            }

            return true;
        }

        private void ReadAll()
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // When the connection check fails, neither list is reread, so the grids keep their
                // previous contents.
                if (IsDeviceConnected(device as RalsalioDevice))
                {
                    // Validation marks are cleared before reloading so stale error styles do not
                    // remain.
                    RemoveErrorTemplates();
                    GetAuthorizeIP();
                    GetAuthorizeIPRange();
                }
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void RemoveErrorTemplates()
        {
            ClearValidation();
        }

        private void radiobutton_v4_Click(object sender, RoutedEventArgs e)
        {
            // Switching IP version clears any typed addresses, since they were entered for the
            // other version.
            ClearIPAddressValue();
        }

        private void ClearIPAddressValue()
        {
            if (NewAuthorizeIP != null)
            {
                // The bound value and the IPBox display are both cleared; any exception from
                // ClearIPBox is swallowed.
                NewAuthorizeIP.FromIpAddress = string.Empty;
                try
                {
                    textboxIp4Address.ClearIPBox();
                }
                catch
                { }
            }

            if (NewAuthorizeIPRange != null)
            {
                NewAuthorizeIPRange.FromIpAddress = string.Empty;
                NewAuthorizeIPRange.ToIpAddress = string.Empty;

                try
                {
                    Ipbox_Set_from_ip.ClearIPBox();
                    Ipbox_Set_To_ip.ClearIPBox();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// return true if the device is connected
        /// </summary>
        /// <param name="device"></param>
        private bool IsDeviceConnected(RalsalioDevice device)
        {
            IDevice idevice = device as IDevice;
            if (idevice != null)
            {
                try
                {
                    // The check fails only when IsConnected throws; its return value does not
                    // decide the result.
                    idevice.IsConnected();
                }
                catch (Exception e)
                {
                    // The exception is passed to Result with the log line; this entry uses "; " as
                    // its first separator.
                    string logEntry = device.Name + " " + device.SerialNumber + "; " + mResourceManager.GetString("DEVICE_CONNECTION_FAILED") + IP_SEPARATOR;
                    mAuthorizedIPPlugin.Result(EnumLogLevel.ERROR, logEntry, e);

                    return false;
                }

                return true;
            }

            // A null device or one that does not implement IDevice counts as not connected, so
            // ReadAll does nothing without a qualifying device.
            return false;
        }
    }
}
