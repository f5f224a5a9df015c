/*
 * A WPF tab page that reads, adds and deletes single authorized addresses and address ranges on
 * the selected device. It works only with devices implementing IConfigIPRestrictionDevice.
 * SelectedDeviceChanged stores that device and enables the page. The Loaded event or the get
 * button call ReadAll, which fetches both lists through the plugin. The set and delete handlers
 * send one change, log the result through the plugin's Result, show a message and re-read the
 * affected list. The control is its own DataContext, so the XAML binds to the two new-entry
 * objects and the two lists, and the radio button picks IPv4 or IPv6 for every read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Device;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common;
using JALREVEX.Common.Log;
using JALREVEX.Common.ErrorProvider;
namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    /// <summary>
    /// Interaction logic for AuthorizedIPView.xaml
    /// </summary>
    /// 
    public partial class AuthorizedIPView : BaseUserControl, ITabItemFeature 
    {
        #region Define Variables
        private const char IP_SEPARATOR = ';';
        /// <summary>
        /// The tabl item variable
        /// </summary>
        private TabItem _tabItem;
        /// <summary>
        /// The AuthorizedIPPlugin variable
        /// </summary>
        private AuthorizedIPPlugin mAuthorizedIPPlugin;
        /// <summary>
        /// The resource manager variable
        /// </summary>
        private ResourceManager mResourceManager;
        /// <summary>
        /// The device variable
        /// </summary>
        private IConfigIPRestrictionDevice device;
        /// <summary>
        /// The new authorize IP variable
        /// </summary>
        private AuthorizeIP mNewAuthorizeIP;
        /// <summary>
        /// The new authorize IP range variable
        /// </summary>
        private AuthorizeIP mNewAuthorizeIPRange;
        /// <summary>
        /// The authorize IP range list variable
        /// </summary>
        private List<AuthorizeIP> mAuthorizeIPRange;
        /// <summary>
        /// The authorized IP list variable
        /// </summary>
        private List<AuthorizeIP> mAuthorizedIPs;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizedIPView" /> class.
        /// </summary>
        public AuthorizedIPView(AuthorizedIPPlugin authorizedIPPlugin, ResourceManager resourceManager)
        {
            mAuthorizedIPPlugin = authorizedIPPlugin;
            mResourceManager = resourceManager;
            this.mNewAuthorizeIP = new AuthorizeIP();
            this.mNewAuthorizeIPRange = new AuthorizeIP();
            // The host shows this control inside its own TabItem, whose header comes from the
            // resource file.
            this._tabItem = new TabItem();
            this._tabItem.Header = this.mResourceManager.GetString("AUTHORIZEDIPSETTINGS_FEATURE_NAME");
            this._tabItem.Content = this;
            // The page stays disabled until SelectedDeviceChanged finds a device that implements
            // the restriction interface.
            IsEnabled = false;
            this.InitializeComponent();
            // Both new-entry objects already exist at this point, so the input bindings have
            // non-null targets from the start.
            this.DataContext = this;
        }
        #endregion Constructor

        #region SelectedDeviceChanged

        /// <summary>
        /// Selecteds the device changed.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // The cast gives null for a device without the interface. The page is then disabled,
            // and the null device makes every handler and read method return early.
            device = mAuthorizedIPPlugin.PluginHost.GiveSelectedDevice() as IConfigIPRestrictionDevice;
            if (device == null)
            {
                IsEnabled = false;
                return;
            }
            IsEnabled = true;
        }

        #endregion SelectedDeviceChanged

        #region ITabItemFeature Members

        /// <summary>
        /// Gets the tab feature item.
        /// </summary>
        /// <value>The tab feature item.</value>
        public TabItem TabFeatureItem
        {
            get 
            {
                return this._tabItem;
            }
        }

        #endregion ITabItemFeature Members

        #region IFeature Members

        /// <summary>
        /// Determines whether this instance [can process] the specified ralsalio device.
        /// </summary>
        /// <param name="ralsalioDevice">The ralsalio device.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can process] the specified ralsalio device; otherwise, <c>false</c>.
        /// </returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Matching is by the interface's simple name through reflection, so any type that
            // implements an interface named IConfigIPRestrictionDevice passes. A null argument
            // throws on GetType.
            Type deviceType = ralsalioDevice.GetType();
            Type deviceInterface = deviceType.GetInterface("IConfigIPRestrictionDevice");
            if (deviceInterface == null)
            {
                return false;
            }
            return true;
        }

        #endregion IFeature Members

        #region Properties
        /// <summary>
        /// Each setter ignores the same instance and otherwise raises the control's
        /// NotifyPropertyChange. Handlers reset the input fields by assigning a fresh empty
        /// AuthorizeIP, which the bindings then follow.
        /// </summary>
        public AuthorizeIP NewAuthorizeIP
        {
            get { return this.mNewAuthorizeIP; }
            set
            {
                if (value == this.mNewAuthorizeIP) return;
                this.mNewAuthorizeIP = value;
                NotifyPropertyChange("NewAuthorizeIP");
            }
        }
        public AuthorizeIP NewAuthorizeIPRange
        {
            get { return this.mNewAuthorizeIPRange; }
            set
            {
                if (value == this.mNewAuthorizeIPRange) return;
                this.mNewAuthorizeIPRange = value;
                NotifyPropertyChange("NewAuthorizeIPRange");
            }
        }
        /// <summary>
        /// Both lists are replaced with a new instance on each successful read. Items added to a
        /// List afterwards raise no change notification, which is why the read methods call
        /// Items.Refresh on the grids.
        /// </summary>
        public List<AuthorizeIP> AuthorizeIPRange
        {
            get { return this.mAuthorizeIPRange; }
            set
            {
                if (value == this.mAuthorizeIPRange) return;
                this.mAuthorizeIPRange = value;
                NotifyPropertyChange("AuthorizeIPRange");
            }
        }
        public List<AuthorizeIP> AuthorizedIPs
        {
            get { return this.mAuthorizedIPs; }
            set
            {
                if (value == this.mAuthorizedIPs) return;
                this.mAuthorizedIPs = value;
                NotifyPropertyChange("AuthorizedIPs");
            }
        }
        #endregion Properties
        #region Implement Functions

        #region Button_Click

        /// <summary>
        /// Handles the Click event of the button_set control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void button_set_Click(object sender, RoutedEventArgs e)
        {
            // Shows the busy cursor. The finally block restores it on every exit, including the
            // early returns below.
            GeneralMethods.CursorAnimation(CusorState.NoStation);
            try
            {
                if (device == null) return;
                EnumLogLevel logLevel;
                // The log entry has the form "name serial;action;". The localized SUCCESS or
                // FAILED word is appended later, so every path that reaches Result has set both
                // the entry and the level.
                String logEntry = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET") + ";";
                if (NewAuthorizeIP == null)
                {
                    MessageBox.Show(mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER"),
                                mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Validate checks the controls in the single-address group. If it fails, nothing
                // is sent and the typed value stays for correction.
                if (!Validate(grpAuthorizeIPs)) return;
                // Only FromIpAddress goes to the device for a single address; ToIpAddress is
                // ignored here.
                bool deviceQueryResult = mAuthorizedIPPlugin.SetAuthorizedIP(device, NewAuthorizeIP.FromIpAddress);
                if (deviceQueryResult)
                {
                    logEntry = logEntry + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Success;
                    // On success only the single-address list is re-read, so the grid reflects
                    // what the device now holds rather than what was typed.
                    GetAuthorizeIP();
                    MessageBox.Show(mResourceManager.GetString("IP_SET_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    logEntry = logEntry + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Warning;
                    MessageBox.Show(mResourceManager.GetString("IP_SET_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // Whatever the outcome, the result is logged, the bound entry is replaced with an
                // empty one, and both the IPv4 box and the IPv6 text box are cleared.
                mAuthorizedIPPlugin.Result(logLevel, logEntry,null);
                NewAuthorizeIP = new AuthorizeIP();
                textboxIp4Address.ClearIPBox();
                textbox_set_ip.Clear();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.RefreshComplete);
            }
            
        }

        /// <summary>
        /// Handles the Click event of the button_get control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void button_get_Click(object sender, RoutedEventArgs e)
        {
            ReadAll();
        }

        /// <summary>
        /// Handles the Click event of the button_delete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            // The button's CommandParameter must be the row's ListViewItem, and the row's Content
            // is the entry to delete. A row whose content is not an AuthorizeIP stops the handler
            // here.
            if (sender == null || device == null) return;
            AuthorizeIP ipItem = ((sender as Button).CommandParameter as ListViewItem).Content as AuthorizeIP;
            if (ipItem == null) return;
            EnumLogLevel logLevel;
            String logEntry = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_DELETE") + ";";
            // An empty ToIpAddress marks a single address, the form GetAuthorizeIP builds. Any
            // other value is treated as a range and removed with both ends, and only the range
            // list is re-read.
            if (string.IsNullOrEmpty(ipItem.ToIpAddress))
            {
                if (mAuthorizedIPPlugin.DeleteAuthorizedIP(device, ipItem.FromIpAddress))
                {
                    logEntry = logEntry + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Success;

                    GetAuthorizeIP();
                    MessageBox.Show(mResourceManager.GetString("IP_DELETE_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    logEntry = logEntry + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Warning;
                    MessageBox.Show(mResourceManager.GetString("IP_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                if (mAuthorizedIPPlugin.DeleteAuthorizedIPRange(device, ipItem.FromIpAddress, ipItem.ToIpAddress))
                {
                    logEntry = logEntry + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Success;

                    GetAuthorizeIPRange();
                    MessageBox.Show(mResourceManager.GetString("IP_DELETE_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    logEntry = logEntry + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Warning;
                    MessageBox.Show(mResourceManager.GetString("IP_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            // After any delete, both new-entry objects are replaced. This also discards anything
            // typed in the set fields, and no busy cursor is shown for a delete.
            mAuthorizedIPPlugin.Result(logLevel, logEntry,null);
            NewAuthorizeIPRange = new AuthorizeIP();
            NewAuthorizeIP = new AuthorizeIP();
        }

        /// <summary>
        /// Handles the Click event of the button_set_range control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void button_set_range_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cursor is set inside the try here, which has the same effect as in
                // button_set_Click because finally still restores it.
                GeneralMethods.CursorAnimation(CusorState.NoStation);
                if (device == null) return;
                EnumLogLevel logLevel;
                String logEntry = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET") + ";";
                if (NewAuthorizeIPRange == null)
                {
                    MessageBox.Show(mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER"),
                                mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Validation covers the range group only. It must pass before both ends are sent
                // together.
                if (!Validate(grpAuthorizeIPRange)) return;
                bool deviceQueryResult = mAuthorizedIPPlugin.SetAuthorizedIPRange(device, NewAuthorizeIPRange.FromIpAddress, NewAuthorizeIPRange.ToIpAddress);
                if (deviceQueryResult)
                {
                    logEntry = logEntry + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Success;
                    GetAuthorizeIPRange();
                    MessageBox.Show(mResourceManager.GetString("IP_RANGE_SET_SUCCESSFULLY"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    logEntry = logEntry + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Warning;
                    MessageBox.Show(mResourceManager.GetString("IP_RANGE_SET_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                mAuthorizedIPPlugin.Result(logLevel, logEntry,null);
                // All four range inputs are cleared, IPv4 and IPv6 alike, whichever version was
                // used.
                NewAuthorizeIPRange = new AuthorizeIP();
                Ipbox_Set_from_ip.ClearIPBox();
                Ipbox_Set_To_ip.ClearIPBox();
                textbox_set_from_ip.Clear();
                textbox_set_To_ip.Clear();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.RefreshComplete);
            }

        }

        #endregion Button_Click

        #region UserControl_Loaded

        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Lists are read on load only when this tab is the selected one and a device is set.
            // Otherwise they keep their previous contents until the get button is pressed.
            if (_tabItem.IsSelected && device != null)
            {
                ReadAll();
            }
        }

        #endregion UserControl_Loaded

        #region Get Authorized IPs

        /// <summary>
        /// Gets the authorize IP.
        /// </summary>
        private void GetAuthorizeIP()
        {
            if (device == null) return;
            EnumLogLevel logLevel;
            String logEntry = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_GET") + ";";
            // IsChecked is a nullable bool, so both unchecked and indeterminate select IPv6.
            IPVersion IPversion = (radiobutton_v4.IsChecked == true) ? IPVersion.IPVersion4 : IPVersion.IPVersion6;
            List<String> IPs;
            // On success the list is rebuilt from the returned strings, each with an empty
            // ToIpAddress. On failure the old list stays and only a warning is logged, with no
            // message box.
            if (mAuthorizedIPPlugin.GetAuthorizedIP(device, IPversion, out IPs))
            {
                logEntry = logEntry + mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.Success;
                AuthorizedIPs = new List<AuthorizeIP>();
                foreach (String item in IPs)
                {
                    AuthorizedIPs.Add(new AuthorizeIP() { FromIpAddress = item, IsSelected=false, ToIpAddress=string.Empty });
                }
                // Needed because items were added after the new list was assigned and bound.
                grdAuthorizedIPs.Items.Refresh();
            }
            else
            {
                logEntry = logEntry + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.Warning;
            }
            mAuthorizedIPPlugin.Result(logLevel, logEntry,null);
        }

        /// <summary>
        /// Gets the authorize IP range.
        /// </summary>
        private void GetAuthorizeIPRange()
        {
            if (device == null) return;
            EnumLogLevel logLevel;
            String logEntry = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("AUTHORIZEDIPSETTINGS_GET_RANGE") + ";";
            IPVersion IPversion = (radiobutton_v4.IsChecked == true) ? IPVersion.IPVersion4 : IPVersion.IPVersion6;
            List<String> fromIPs;
            List<String> toIPs;
            // Ranges come back as two parallel lists, where entry i of fromIPs pairs with entry i
            // of toIPs.
            if (mAuthorizedIPPlugin.GetAuthorizedIPRange(device, IPversion, out fromIPs, out toIPs))
            {
                logEntry = logEntry + mResourceManager.GetString("SUCCESS");

                logLevel = EnumLogLevel.Success;
                AuthorizeIPRange = new List<AuthorizeIP>();
                // The loop runs over fromIPs.Count, so toIPs must hold at least as many entries or
                // the indexer throws. For example, two starts with one end fails at i = 1.
                for (int i = 0; i < fromIPs.Count; i++)
                {
                    AuthorizeIPRange.Add(new AuthorizeIP() { FromIpAddress = fromIPs[i], ToIpAddress = toIPs[i], IsSelected=false});
                }
                grdAuthorizedIPRange.Items.Refresh();
            }
            else
            {
                logEntry = logEntry + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.Warning;
            }
            mAuthorizedIPPlugin.Result(logLevel, logEntry,null);
        }
        #endregion Get Authorized IPs

        #region Validation

        /// <summary>
        /// Validates the text box.
        /// </summary>
        /// <param name="textbox">The textbox.</param>
        /// <returns></returns>
        private bool ValidateTextBox(TextBox textbox)
        {
            // Text boxes are validated as IPv6. An empty or invalid value applies
            // ErrorTextBoxStyle and the bad-parameter tooltip and returns false. A valid value
            // restores the default TextBox style and the normal tooltip.
            if (String.IsNullOrEmpty(textbox.Text) || !RegxValidation.IsValidIP6(textbox.Text))
            {
                textbox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER");
                return false;
            }
            else
            {
                textbox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_TOOLTIP_IP_TO_SET");
                return true;
            }
        }

        /// <summary>
        /// Validates the IP box.
        /// </summary>
        /// <param name="textbox">The textbox.</param>
        /// <returns></returns>
        private bool ValidateIPBox(IPBox textbox)
        {
            // The IPBox counterpart validates as IPv4 with ErrorIPBoxStyle. A valid value resets
            // the style to the implicit IPBox style.
            if (String.IsNullOrEmpty(textbox.IPAddress) || !RegxValidation.IsValidIP4(textbox.IPAddress))
            {
                textbox.Style = Application.Current.Resources["ErrorIPBoxStyle"] as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_SET_BAD_PARAMETER");
                return false;
            }
            else
            {
                textbox.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
                textbox.ToolTip = mResourceManager.GetString("AUTHORIZEDIPSETTINGS_TOOLTIP_IP_TO_SET");
                return true;
            }
        }

        #endregion Validation

        #region Other Function

        /// <summary>
        /// Reads all.
        /// </summary>
        private void ReadAll()
        {
            // Validation marks are cleared first, then singles and ranges are read in that order.
            // Each read logs its own outcome, so a failed single-address read does not prevent the
            // range read.
            GeneralMethods.CursorAnimation(CusorState.NoStation);
            try
            {
                RemoveErrorTemplates();
                GetAuthorizeIP();
                GetAuthorizeIPRange();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.RefreshComplete);
            }
        }

        /// <summary>
        /// Removes the error templates.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            // ClearValidation is the control's own reset of validation state.
            ClearValidation();
        }

        #endregion Other Function

        #region Radiobutton_Click

        /// <summary>
        /// Handles the Click event of the radiobutton_v4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void radiobutton_v4_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the v4 radio button empties every pending entry, both the bound values and
            // the IPv4 boxes.
            ClearIPAddressValue();
        }

        /// <summary>
        /// Clear IP address box
        /// </summary>
        private void ClearIPAddressValue()
        {
            // Bound values are emptied before the boxes are cleared. The empty catch blocks let
            // the values stay empty even if ClearIPBox throws.
            if (NewAuthorizeIP != null)
            {
                NewAuthorizeIP.FromIpAddress = String.Empty;
                try
                {
                    textboxIp4Address.ClearIPBox();
                }
                catch
                {
                }
            }
            if (NewAuthorizeIPRange != null)
            {
                // Both range ends are emptied. The range text boxes are not touched here, only the
                // two IPv4 boxes.
                NewAuthorizeIPRange.FromIpAddress = String.Empty;
                NewAuthorizeIPRange.ToIpAddress = String.Empty;
                try
                {
                    Ipbox_Set_from_ip.ClearIPBox();
                    Ipbox_Set_To_ip.ClearIPBox();
                }
                catch
                {
 
                }
            }
        }
        #endregion Radiobutton_Click

        #endregion Implement Functions
    }
}
