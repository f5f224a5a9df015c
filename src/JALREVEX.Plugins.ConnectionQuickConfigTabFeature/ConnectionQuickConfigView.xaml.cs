/*
 * Reads and writes the selected device's IP, serial, Wi-Fi, mobile network and TLS settings
 * through the owning plugin, inside a WPF tab. The constructor wraps the control in a TabItem.
 * SelectedDeviceChanged runs only while the tab is selected and the control is loaded; it stores
 * the device's capabilities in the shared DataContext and then reads each configurable section
 * into the controls. Button handlers show a wait cursor, call a Read or Write method and log any
 * exception through the plugin. Write methods first validate the controls, marking bad fields with
 * error styles and tooltips, then build a settings object and report the result in a message box.
 */
using JALREVEX.Common;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Extensions = JALREVEX.Common.Extensions;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature {
  /// <summary>
  /// ConnectionQuickConfigView class
  /// </summary>
  public partial class ConnectionQuickConfigView : BaseUserControl, ITabItemFeature {

    #region Private readonly DataContext myDataContext;
    /// <summary>
    /// Stores the data to render to the UI
    /// </summary>
    private readonly DataContext myDataContext;
    /// <summary>
    /// Every IPlugin must be linked top the root instance
    /// </summary>
    private readonly ConnectionQuickConfigPlugin myPlugin;
    #endregion

    #region private field used to verify user control is loaded
    /// <summary>
    /// Set only by UserControl_Loaded. SelectedDeviceChanged returns early while this is false, so
    /// device reads wait until the control has loaded.
    /// </summary>
    private bool isUserControlLoaded = false;
    #endregion

    /// <summary>
    /// Filled by SetConfigurableLinks from IConfigCommLayersDevice and false for devices without
    /// that interface. It enables the mobile network tab and decides whether that section is read.
    /// </summary>
    private bool isMobileNetworkConfigurable = false;
    /// <summary>
    /// Created in InitializeTabItemFeature before InitializeComponent and never replaced.
    /// UserControl_Loaded and SelectedDeviceChanged read its IsSelected to skip device work while
    /// the tab is not selected.
    /// </summary>
    private TabItem _tabItem = null;
    /// <summary>
    /// Result of the last successful scan, in the same order as the access point combo box items.
    /// Any combo SelectedIndex below the final OTHER_NETWORK entry therefore indexes straight into
    /// this list. Null until a scan has run.
    /// </summary>
    private List<WifiNetworkInfo> wifiNetworks = null;

    #region private methods used to validate IP Setting Parameter
    /// <summary>
    /// get the version of IP for the user control
    /// </summary>
    /// <returns>version of IP</returns>
    private IPVersion getIPVersion() {
      // IsChecked is a nullable bool, so comparing with true treats both false and null as
      // unchecked. With neither radio checked the result is NO_VERSION, which getIPSettingsInGui
      // handles like IPv4 by reading the IP boxes.
      if (radiobutton_ipsettings_version_4.IsChecked == true) {
        return IPVersion.IPv4;
      } else if (radiobutton_ipsettings_version_6.IsChecked == true) {
        return IPVersion.IPv6;
      } else {
        return IPVersion.NO_VERSION;
      }
    }

    /// <summary>
    /// To set the IP version for user control
    /// </summary>
    /// <param name="version">version</param>
    private void setIPVersion(IPVersion version) {
      // Any value other than IPv4 or IPv6 unchecks both radios. getIPVersion then returns
      // NO_VERSION, and setIpSettingsInGui fills the IPv4 IP boxes.
      switch (version) {
        case IPVersion.IPv4:
          this.radiobutton_ipsettings_version_4.IsChecked = true;
          break;

        case IPVersion.IPv6:
          this.radiobutton_ipsettings_version_6.IsChecked = true;
          break;

        default: {
            this.radiobutton_ipsettings_version_4.IsChecked = false;
            this.radiobutton_ipsettings_version_6.IsChecked = false;
            break;
          }
      }
    }

    /// <summary>
    /// whether the dhcp is configured or not
    /// </summary>
    /// <returns>true if DHCP is selected</returns>
    private bool getDHCP() {
      // Returns false both when static mode is chosen and when neither mode radio is checked.
      return this.radiobutton_ipsettings_mode_dhcp.IsChecked == true;
    }

    /// <summary>
    /// The method to set the dhcp value
    /// </summary>
    /// <param name="dhcp">dhcp value</param>
    private void setDHCP(bool dhcp) {
      if (dhcp) {
        this.radiobutton_ipsettings_mode_dhcp.IsChecked = true;
      } else {
        this.radiobutton_ipsettings_mode_static.IsChecked = true;
      }
    }

    /// <summary>
    /// Get the IP settings
    /// </summary>
    /// <returns>our defined IP settings</returns>
    private IPSettings getIPSettingsInGui() {
      // Channel, version and DHCP come from the radio groups. The address fields below come from
      // one of two control sets, chosen by the IPv6 radio.
      IPSettings networkSetting = new IPSettings() {
        Channel = getIPChannel(),
        Version = getIPVersion(),
        DHCP = getDHCP()
      };

      // IPv6 values come from plain text boxes, and every other state reads the IPBox controls
      // that ValidateIPv4InputBox checks, including when no version is selected. The host name
      // text box is shared by both branches.
      if (this.radiobutton_ipsettings_version_6.IsChecked == true) {
        networkSetting.IPAddress = this.textbox_ipsettings_ipaddress.Text;
        networkSetting.NetworkMaskOrPrefixLength = this.textbox_ipsettings_mask.Text;
        networkSetting.GatewayAddress = this.textbox_ipsettings_gateway.Text;
        networkSetting.HostName = this.textbox_ipsettings_hostname.Text;
        networkSetting.PreferredDNS = this.textbox_ipsettings_dns_preferred.Text;
        networkSetting.AlternateDNS = this.textbox_ipsettings_dns_alternate.Text;
      } else {
        networkSetting.IPAddress = this.ipBox_ipsettings_ipaddress.IPAddress;
        networkSetting.NetworkMaskOrPrefixLength = this.ipBox_ipsettings_mask.IPAddress;
        networkSetting.GatewayAddress = this.ipBox_ipsettings_gateway.IPAddress;
        networkSetting.HostName = this.textbox_ipsettings_hostname.Text;
        networkSetting.PreferredDNS = this.ipBox_ipsettings_dns_preferred.IPAddress;
        networkSetting.AlternateDNS = this.ipBox_ipsettings_dns_alternate.IPAddress;
      }

      return networkSetting;
    }

    /// <summary>
    /// transform the netowrking settings into user settings
    /// </summary>
    /// <param name="settings">network settings</param>
    private void setIpSettingsInGui(IPSettings settings) {
      // The radio groups are set first because the IPv6 check below reads the version radio that
      // this call has just updated, so the device's reported version decides which controls
      // receive the addresses. A null DHCP becomes false through GetValueOrDefault and checks the
      // static radio.
      this.setIPChannel(settings.Channel.GetValueOrDefault());
      this.setIPVersion(settings.Version.GetValueOrDefault());
      this.setDHCP(settings.DHCP.GetValueOrDefault());

      if (this.radiobutton_ipsettings_version_6.IsChecked.GetValueOrDefault()) {
        this.textbox_ipsettings_ipaddress.Text = settings.IPAddress;
        this.textbox_ipsettings_mask.Text = settings.NetworkMaskOrPrefixLength;
        this.textbox_ipsettings_gateway.Text = settings.GatewayAddress;
        this.textbox_ipsettings_hostname.Text = settings.HostName;
        this.textbox_ipsettings_dns_preferred.Text = settings.PreferredDNS;
        this.textbox_ipsettings_dns_alternate.Text = settings.AlternateDNS;
      } else {
        // The IPv4 boxes are cleared and then filled from the settings, so each read starts from
        // empty boxes.
        this.ipBox_ipsettings_ipaddress.ClearIPBox();
        this.ipBox_ipsettings_mask.ClearIPBox();
        this.ipBox_ipsettings_gateway.ClearIPBox();
        this.ipBox_ipsettings_dns_preferred.ClearIPBox();
        this.ipBox_ipsettings_dns_alternate.ClearIPBox();
        this.ipBox_ipsettings_ipaddress.IPAddress = settings.IPAddress;
        this.ipBox_ipsettings_mask.IPAddress = settings.NetworkMaskOrPrefixLength;
        this.ipBox_ipsettings_gateway.IPAddress = settings.GatewayAddress;
        this.textbox_ipsettings_hostname.Text = settings.HostName;
        this.ipBox_ipsettings_dns_preferred.IPAddress = settings.PreferredDNS;
        this.ipBox_ipsettings_dns_alternate.IPAddress = settings.AlternateDNS;
      }
    }

    /// <summary>
    /// Validates the Ip settings
    /// </summary>
    /// <returns> true if all
    /// the Ip settings are valid otherwise false</returns>
    private bool ValidateIPSettings() {
      // success is only ever set to false. Every check still runs after a failure, so each invalid
      // field gets its error style in one pass rather than one field per click.
      bool success = true;

      // A host name is required only in DHCP mode; in static mode the host name box is not checked
      // here.
      if (this.radiobutton_ipsettings_mode_dhcp.IsChecked == true
        && !this.ValidateTextBox(this.textbox_ipsettings_hostname)) {
        success = false;
      }

      // For IPv6 only the static address text box is validated; the mask, gateway and DNS text
      // boxes are not checked. IPv6 with DHCP needs only the host name.
      if (this.radiobutton_ipsettings_version_6.IsChecked == true) {
        if (this.radiobutton_ipsettings_mode_static.IsChecked == true) {
          if (!ValidateIPv6InputBox(textbox_ipsettings_ipaddress)) {
            success = false;
          }
        }
      } else {
        bool isStatic = this.radiobutton_ipsettings_mode_static.IsChecked == true;

        // The DNS boxes are checked in both modes, but they may be empty only when not static. In
        // DHCP mode an empty preferred DNS passes; in static mode both DNS boxes must hold a valid
        // IPv4 address.
        if (!this.ValidateIPv4InputBox(this.ipBox_ipsettings_dns_alternate, !isStatic)) {
          success = false;
        }
        if (!this.ValidateIPv4InputBox(this.ipBox_ipsettings_dns_preferred, !isStatic)) {
          success = false;
        }

        // Address, gateway and mask are required only for a static IPv4 setup, and allowEmpty
        // defaults to false, so they cannot be empty then.
        if (isStatic) {
          if (!this.ValidateIPv4InputBox(this.ipBox_ipsettings_ipaddress)) {
            success = false;
          }
          if (!this.ValidateIPv4InputBox(this.ipBox_ipsettings_gateway)) {
            success = false;
          }
          if (!this.ValidateIPv4InputBox(this.ipBox_ipsettings_mask)) {
            success = false;
          }
        }
      }

      return success;
    }

    /// <summary>
    /// To validate the IP of  IPv6 input fields
    /// </summary>
    /// <param name="textbox">TextBox fields to check the validation</param>
    /// <param name="allowEmpty">if allowEmpty IP Address is empty</param>
    /// <returns>true if all the IPv6 addresses are valid
    /// otherwise false</returns>
    private bool ValidateIPv6InputBox(TextBox textbox, bool allowEmpty = false) {
      // An empty box passes only when allowEmpty is true. Otherwise the text always goes to
      // RegxValidation.IsValidIP6, which alone decides whether an empty box passes.
      var valid = (allowEmpty && string.IsNullOrEmpty(textbox.Text)) || RegxValidation.IsValidIP6(textbox.Text);

      if (valid) {
        // A valid box gets the application's implicit TextBox style back and a neutral tooltip,
        // which removes any error look left by an earlier failed validation.
        textbox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        textbox.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      } else {
        textbox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        textbox.ToolTip = ConnectionQuickConfigResource.INVALID_IPADDRESS;
      }

      return valid;
    }

    /// <summary>
    /// To validates the IP Address of IPv4 input fields
    /// </summary>
    /// <param name="ipBox">ipBox used to check the validattion</param>
    /// <param name="allowEmpty">if allowEmpty IP Address is empty</param>
    /// <returns>true if all the IPv4 addresses are valid
    /// otherwise false</returns>
    private bool ValidateIPv4InputBox(IPBox ipBox, bool allowEmpty = false) {
      // Same rule as ValidateIPv6InputBox, applied to the IPBox.IPAddress string with the IPv4
      // check. For example, with allowEmpty true an empty DNS box passes without RegxValidation
      // being called.
      var valid = (allowEmpty && String.IsNullOrEmpty(ipBox.IPAddress)) || RegxValidation.IsValidIP4(ipBox.IPAddress);

      if (valid) {
        ipBox.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
        ipBox.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      } else {
        ipBox.Style = Application.Current.Resources["ErrorIPBoxStyle"] as Style;
        ipBox.ToolTip = ConnectionQuickConfigResource.INVALID_IPADDRESS;
      }

      return valid;
    }

    /// <summary>
    /// To read the ip setting from UI
    /// </summary>
    private void ReadIPSettings() {
      // Returns silently when the selected device lacks IConfigCommLayersDevice or the Ethernet
      // flag from SetConfigurableLinks is false, so calling this before SelectedDeviceChanged has
      // run does nothing.
      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      IConfigCommLayersDevice device = ralsalioDevice as IConfigCommLayersDevice;

      if (device == null || !this.myDataContext.CanConfigureDeviceEthernet) {
        return;
      }

      try {
        // The channel and version sent to the device come from the current radio buttons, so the
        // user picks Ethernet or Wi-Fi and IPv4 or IPv6 before pressing Read. The reply then
        // replaces the IP fields through setIpSettingsInGui.
        bool successFullyRetrivedCongiguration = myPlugin.GetDeviceIPConfig(device, this.getIPChannel(), this.getIPVersion(), out IPSettings ipsettings);
        myPlugin.LogFormattedResult(ralsalioDevice, "IPSETTINGS_RETRIEVE_CONFIG", successFullyRetrivedCongiguration);
        // The GUI is left as it was when the call fails or returns null settings; the outcome is
        // logged in either case.
        if (ipsettings != null && successFullyRetrivedCongiguration) {
          this.setIpSettingsInGui(ipsettings);
        }
      } catch (Exception exception) {
        // Exceptions from the device call are logged under the same key and not rethrown, so the
        // read button's own catch does not see them.
        myPlugin.LogFormattedResult(ralsalioDevice, "IPSETTINGS_RETRIEVE_CONFIG", exception);
      }
    }

    /// <summary>
    /// To Write the ip setttings to the device
    /// </summary>
    private void WriteIPSettings() {
      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      IConfigCommLayersDevice device = ralsalioDevice as IConfigCommLayersDevice;

      if (device == null || !this.myDataContext.CanConfigureDeviceEthernet) {
        return;
      }

      // Validation failures return without a message box; ValidateIPSettings has already marked
      // the invalid fields with error styles and tooltips.
      if (!this.ValidateIPSettings()) {
        return;
      }

      try {
        var messageHeader = ConnectionQuickConfigResource.MESSAGE_HEADER;
        var success = ConnectionQuickConfigResource.IPSETTINGS_WRITE_SUCCESS;
        var failed = ConnectionQuickConfigResource.IPSETTINGS_WRITE_FAIL;

        IPSettings setup = this.getIPSettingsInGui();

        // SetDeviceIPConfig reports success as a bool. The same log key is written in both
        // branches; only the message box text and icon differ.
        var successFullyWriteCongiguration = myPlugin.SetDeviceIPConfig(device, setup);
        if (successFullyWriteCongiguration) {
          myPlugin.LogFormattedResult(ralsalioDevice, "IPSETTINGS_LOAD_CONFIG", successFullyWriteCongiguration);
          System.Windows.MessageBox.Show(success, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        } else {
          myPlugin.LogFormattedResult(ralsalioDevice, "IPSETTINGS_LOAD_CONFIG", successFullyWriteCongiguration);
          System.Windows.MessageBox.Show(failed, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
      } catch (Exception exception) {
        // An exception here, for example from the device call, is logged and no message box is
        // shown.
        myPlugin.LogFormattedResult(ralsalioDevice, "IPSETTINGS_LOAD_CONFIG", exception);
      }
    }

    /// <summary>
    /// To get IP channle
    /// </summary>
    /// <returns>IP channel based on radio button</returns>
    private IPChannel getIPChannel() {
      // Mirrors getIPVersion: with neither link radio checked the result is NO_CHANNEL, which is
      // passed unchanged to the device calls.
      if (this.radiobutton_ipsettings_link_ethernet.IsChecked == true) {
        return IPChannel.ETHERNET;
      } else if (this.radiobutton_ipsettings_link_wifi.IsChecked == true) {
        return IPChannel.WIFI;
      } else {
        return IPChannel.NO_CHANNEL;
      }
    }

    /// <summary>
    /// set the IP Channel
    /// </summary>
    /// <param name="channel">options</param>
    private void setIPChannel(IPChannel channel) {
      switch (channel) {
        case IPChannel.ETHERNET:
          this.radiobutton_ipsettings_link_ethernet.IsChecked = true;
          break;

        case IPChannel.WIFI:
          this.radiobutton_ipsettings_link_wifi.IsChecked = true;
          break;

        default: {
            this.radiobutton_ipsettings_link_ethernet.IsChecked = false;
            this.radiobutton_ipsettings_link_wifi.IsChecked = false;
            break;
          }
      }
    }

    /// <summary>
    /// To validate the hostname in IP setting fields
    /// </summary>
    /// <param name="textBox">TextBox for hostname</param>
    /// <returns>true if valid otheriwse false</returns>
    private bool ValidateTextBox(System.Windows.Controls.TextBox textBox) {
      // Only null or empty text fails, so a host name made only of spaces passes this check.
      bool valid = !System.String.IsNullOrEmpty(textBox.Text);

      if (valid) {
        textBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        textBox.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_HOSTNAME;
      } else {
        textBox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        textBox.ToolTip = ConnectionQuickConfigResource.INVALID_HOSTNAME;
      }

      return valid;
    }

    /// <summary>
    /// To remove the error templaete for control
    /// </summary>
    private void RemoveErrorTemplates() {
      // Resets each validated control to its default style and neutral tooltip so that markers
      // from earlier validations disappear. The Wi-Fi and serial text boxes get only their style
      // reset, so their tooltips stay as they were.
      this.ipBox_ipsettings_dns_alternate.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
      this.ipBox_ipsettings_dns_alternate.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.ipBox_ipsettings_dns_preferred.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
      this.ipBox_ipsettings_dns_preferred.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.ipBox_ipsettings_ipaddress.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
      this.ipBox_ipsettings_ipaddress.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.ipBox_ipsettings_gateway.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
      this.ipBox_ipsettings_gateway.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.ipBox_ipsettings_mask.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
      this.ipBox_ipsettings_mask.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.textbox_ipsettings_ipaddress.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_ipsettings_ipaddress.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.textbox_ipsettings_hostname.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_ipsettings_hostname.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_HOSTNAME;
      this.textbox_ipsettings_ipaddress.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_ipsettings_ipaddress.ToolTip = ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS;
      this.textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_wifisettings_encryption_key.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_wifisettings_ssid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_wifisettings_signal_level.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      this.textbox_wifisettings_frequency.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;

    }
    #endregion

    #region Public Constructor and Events  
    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionQuickConfigView" /> class.
    /// </summary>
    /// <param name="connectionQuickConfigPlugin">The inject plugin host.</param>
    internal ConnectionQuickConfigView(ConnectionQuickConfigPlugin connectionQuickConfigPlugin) {
      // The view model is kept in a readonly field as well as in the DataContext property, so code
      // here can change its properties without casting.
      this.myDataContext = new DataContext();
      this.DataContext = this.myDataContext;
      this.myPlugin = connectionQuickConfigPlugin;

      // The TabItem is created before InitializeComponent, so _tabItem is already set when any
      // XAML event handler runs.
      this.InitializeTabItemFeature();
      this.InitializeComponent();

      // This must follow InitializeComponent because tabTLSConfiguration is a named XAML element
      // assigned there. In simplified mode the TLS tab stays disabled.
      this.tabTLSConfiguration.IsEnabled = !connectionQuickConfigPlugin.IsSimplified;
    }

    /// <summary>
    /// Occurs when this instance is loaded.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e) {
      // The flag is set before the selection check. Even when the tab is not selected at load
      // time, a later SelectedDeviceChanged call can then pass its loaded guard.
      this.isUserControlLoaded = true;
      if (!_tabItem.IsSelected) {
        return;
      }
      SelectedDeviceChanged();
    }

    /// <summary>
    /// Enables or disables TabItems depending upon the capabilities of the device
    /// </summary>
    /// <param name="ralsalioDevice">The RalsalioDevice object</param>
    /// <param name="legacyDevice">The ILegacyDevice interface object</param>
    /// <param name="configDevice">The IConfigCommLayersDevice interface object</param>
    private void SetConfigurableLinks(RalsalioDevice ralsalioDevice, ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice) {
      // Ethernet and serial can only be configured through IConfigCommLayersDevice. Wi-Fi falls
      // back to ILegacyDevice when that interface is absent: a device with only ILegacyDevice gets
      // its Wi-Fi flag from the legacy check and false for Ethernet and serial.
      this.myDataContext.CanConfigureDeviceEthernet = configDevice != null ? configDevice.isEthernetConfigurable() : false;
      this.myDataContext.CanConfigureDeviceWifi = configDevice != null ? configDevice.isWifiConfigurable() : legacyDevice != null ? legacyDevice.isWifiConfigurable() : false;
      this.myDataContext.CanConfigureDeviceSerial = configDevice != null ? configDevice.isSerialConfigurable() : false;
      this.isMobileNetworkConfigurable = configDevice != null ? configDevice.isMobileNetworkConfigurable() : false;
      // Full duplex serial support depends on IsSigmaLiteSeries alone: any device in that series
      // is marked as not supporting it.
      this.myDataContext.DeviceSupportsFullDuplexSerial = !ralsalioDevice.IsSigmaLiteSeries;
      this.tabMobileNetworkConfiguration.IsEnabled = isMobileNetworkConfigurable;

      // Each section is read only when its flag is set. Wi-Fi is scanned before its saved
      // configuration is read, because the scan fills the access point list that
      // setWifiNetworkInGUI searches to select the configured network.
      if (isMobileNetworkConfigurable) {
        this.ReadMobileNetworkSettings();
      }

      if (this.myDataContext.CanConfigureDeviceEthernet) {
        this.ReadIPSettings();
      }

      if (this.myDataContext.CanConfigureDeviceSerial) {
        this.ReadSerialSettings();
      }

      if (this.myDataContext.CanConfigureDeviceWifi) {
        this.ScanWifiNetworks();
        this.ReadWifiSettings();
      }
    }

    /// <summary>
    /// Enables or disables TLS Configuration elements depending upon the capabilities of the device
    /// </summary>
    /// <param name="ralsalioDevice">The RalsalioDevice object</param>
    /// <param name="legacyDevice">The ILegacyDevice interface object</param>
    /// <param name="configDevice">The IConfigCommLayersDevice interface object</param>
    private void SetTlsConfiguration(RalsalioDevice ralsalioDevice, ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice) {
      // With SSL running, the TLS configuration cannot be changed, and the clear text port may be
      // disabled only when the device is not an ISecuredDevice or reports SECURED. Without SSL the
      // configuration can be changed, but the clear text port cannot be disabled.
      if (ralsalioDevice.IsSSLUsed) {
        // Device has SSL firmware installed, so SSL is running
        var sslDevice = ralsalioDevice as ISecuredDevice;
        this.myDataContext.CanDisableCleartextPort = sslDevice == null || sslDevice.SecurityState == SecurityState.SECURED;
        this.myDataContext.CanChangeTlsConfiguration = false;
      } else {
        this.myDataContext.CanDisableCleartextPort = false;
        this.myDataContext.CanChangeTlsConfiguration = true;
      }

      // Without ILegacyDevice the file type is always TlsProfileFile. With it, LegacyTlsFiles is
      // chosen when isNewterminalInLegacyModeDevice returns false.
      var isLegacyTlsModeDevice = legacyDevice != null ? !legacyDevice.isNewterminalInLegacyModeDevice() : false;
      this.myDataContext.TlsFileType = isLegacyTlsModeDevice ? TlsFileType.LegacyTlsFiles : TlsFileType.TlsProfileFile;

      // MA-3500/50 has DigiDoor 'like' profiles that cannot be read reliably, so just use index 1 if not 'readable'
      var securedDevice = ralsalioDevice as ISecuredDevice;
      if (securedDevice != null) {
        this.myDataContext.SupportsSecuredTlsRotation = securedDevice.SupportsSecuredTlsRotation;
        this.myDataContext.ActiveTlsProfile = securedDevice.ActiveInChannelTlsProfile.ToProfileIndex();
        // defaultIndex is a profile other than the active one: active 0 gives 1, and any other
        // active index gives 0. It is used only when the device neither supports rotation nor
        // allows TLS changes; otherwise the active profile is preselected.
        var defaultIndex = this.myDataContext.ActiveTlsProfile == 0 ? 1 : 0;
        this.myDataContext.SelectedTlsProfile = this.myDataContext.SupportsSecuredTlsRotation || this.myDataContext.CanChangeTlsConfiguration ? this.myDataContext.ActiveTlsProfile : defaultIndex;
      } else {
        this.myDataContext.SupportsSecuredTlsRotation = false;
        this.myDataContext.ActiveTlsProfile = 0;
        this.myDataContext.SelectedTlsProfile = 0;
      }

      // Get TCP/TLS ports
      this.myDataContext.RequestedTlsPort = myPlugin.GetCurrentTlsPort(legacyDevice, configDevice);
      // The TCP port comes from IConfigCommLayersDevice only, while the TLS port lookup also
      // receives the legacy interface. RequestedTlsPort is the string that
      // ValidateRequestedTlsPortUI later checks before TLS is enabled.
      this.myDataContext.CurrentTcpPort = myPlugin.GetCurrentTcpPort(configDevice);

      // The profile list is filled last, after the active and selected profile indexes have been
      // set.
      this.FillSupportedProfilesList(ralsalioDevice);
    }

    /// <summary>
    /// Occurs when selected device changes.
    /// </summary>
    public void SelectedDeviceChanged() {
      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();

      // IsEnabled and IsDeviceConnected are updated before the early returns, so the control
      // reflects the current device even while the tab is not selected. A null device fails
      // CanProcess and disables the view.
      this.IsEnabled = this.CanProcess(ralsalioDevice);
      this.myDataContext.IsDeviceConnected = ralsalioDevice != null;

      if (!this.IsEnabled) {
        return;
      }

      // Device reads run only when all three guards pass: a device that can be processed, a
      // selected tab and a loaded control. UserControl_Loaded calls this method again, so a tab
      // that was already selected still gets its data.
      if (_tabItem.IsSelected != true) {
        return;
      }

      if (isUserControlLoaded == false) {
        return;
      }

      ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
      IConfigCommLayersDevice configDevice = ralsalioDevice as IConfigCommLayersDevice;

      // SetConfigurableLinks runs first because the Read methods it calls check the capability
      // flags it has just stored. Nothing is read when the connection probe throws.
      if (IsDeviceConnected(ralsalioDevice)) {
        this.SetConfigurableLinks(ralsalioDevice, legacyDevice, configDevice);
        this.SetTlsConfiguration(ralsalioDevice, legacyDevice, configDevice);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_ipsettings_write_Click(object sender, RoutedEventArgs e) {
      // Each button handler follows the same pattern: wait cursor, one call, any exception logged
      // with no device or key. The cursor is restored in finally, so it resets even when the call
      // throws or returns early.
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.WriteIPSettings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_ipsettings_read_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // Error markers are cleared before reading, so fields filled from the device do not keep
        // the error look from a failed write.
        this.RemoveErrorTemplates();
        this.ReadIPSettings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_serialsettings_write_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // The ArgumentException for a bad net ID and parse errors are caught inside
        // WriteSerialSettings; this catch covers the code outside that try block.
        this.WriteSerialSettings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_serialsettings_read_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.ReadSerialSettings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_wifisettings_scan_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // A successful rescan replaces the access point items and selects the first entry. That
        // raises the access point SelectionChanged handler, which fills the Wi-Fi fields.
        this.ScanWifiNetworks();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_wifisettings_read_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // Reading does not rescan, so the configured network is selected in the combo box only if
        // it appears in the list from the last scan.
        this.ReadWifiSettings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_wifisettings_write_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // WriteWifiSetings validates first and returns without a message box when any field is
        // invalid.
        this.WriteWifiSetings();
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void combobox_wifisettings_encryption_type_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      // Changing the encryption type reruns the enable logic, so the key box becomes editable as
      // soon as an index above 0 is chosen.
      this.SetWifiUIControlVisibility();
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void combobox_wifisettings_accesspoints_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      // Does nothing when the device cannot configure Wi-Fi or implements neither device
      // interface.
      if (!this.myDataContext.CanConfigureDeviceWifi) {
        return;
      }

      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
      IConfigCommLayersDevice configDevice = ralsalioDevice as IConfigCommLayersDevice;

      if (legacyDevice == null && configDevice == null) {
        return;
      }

      try {
        GeneralMethods.CursorAnimation(CusorState.Wait);

        // With SelectedIndex -1, as after Items.Clear during a rescan, the fields are left as they
        // are. Visibility is still recomputed, and it returns early because SelectedItem is null.
        if (this.combobox_wifisettings_accesspoints.SelectedIndex > -1) {
          // Every item other than OTHER_NETWORK was added by the scan loop and shares its index
          // with wifiNetworks, so the index lookup is direct.
          if (this.combobox_wifisettings_accesspoints.SelectedValue.ToString() != ConnectionQuickConfigResource.OTHER_NETWORK) {
            WifiNetworkInfo network = this.wifiNetworks[this.combobox_wifisettings_accesspoints.SelectedIndex];
            this.setWifiNetworkInGUI(network);
          } else {
            // Choosing OTHER_NETWORK clears the fields for manual entry. Frequency, signal level
            // and WEP key index are set to "0" so that the later uint parsing in
            // ValidateWifiSettings and getWifiNetworkInGUI succeeds.
            this.textbox_wifisettings_ssid.Text = string.Empty;
            this.textbox_wifisettings_bssid.Text = string.Empty;
            this.textbox_wifisettings_frequency.Text = "0";
            this.textbox_wifisettings_signal_level.Text = "0";
            this.combobox_wifisettings_encryption_type.SelectedIndex = 0;
            this.textbox_wifisettings_wep_key_index.Text = "0";
            this.textbox_wifisettings_encryption_key.Text = string.Empty;
          }
        }
        this.SetWifiUIControlVisibility();

        myPlugin.LogFormattedResult(ralsalioDevice, "DATETIMESETTINGS_SET_DATETIMEFORMAT", true);
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(ralsalioDevice, "DATETIMESETTINGS_SET_DATETIMEFORMAT", exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_mobilenetworksettings_write_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // The pattern tests and casts in one step. When no device is selected or it lacks
        // IConfigCommLayersDevice, the handler returns and finally still restores the cursor.
        if (!(this.myPlugin.PluginHost.GiveSelectedDevice() is IConfigCommLayersDevice device)) {
          return;
        }

        EnumLogLevel resultLogLevel;
        // The cast assumes the device object is also a RalsalioDevice, which holds because it came
        // from GiveSelectedDevice.
        var resultMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + ConnectionQuickConfigResource.MOBILENETWORKSETTINGS_LOAD_CONFIG + ";";

        // Access number, access point name and user name come from the bound DataContext. The PIN
        // is read straight from the PasswordBox because PasswordBox.Password cannot be data bound.
        MobileNetworkConfig mobileNetworkConfig = new MobileNetworkConfig {
          AccessNumber = this.myDataContext.AccessNumber,
          AccessPointName = this.myDataContext.AccessPointName,
          Username = this.myDataContext.UserName,
          PinCode = this.textbox_mobilenetworksettings_pincode.Password
        };

        // The log line is device name, serial number, the load text and SUCCESS or FAILED,
        // separated by semicolons. It is logged at INFO or ERROR to match the message box shown.
        if (myPlugin.SetMobileNetworkConfig(device, mobileNetworkConfig)) {
          MessageBox.Show(ConnectionQuickConfigResource.MOBILENETWORK_WRITE_SUCCESS, ConnectionQuickConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Asterisk);
          resultMessage += ConnectionQuickConfigResource.SUCCESS;
          resultLogLevel = EnumLogLevel.INFO;
        } else {
          MessageBox.Show(ConnectionQuickConfigResource.MOBILENETWORK_WRITE_FAIL, ConnectionQuickConfigResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
          resultMessage += ConnectionQuickConfigResource.FAILED;
          resultLogLevel = EnumLogLevel.ERROR;
        }

        myPlugin.Result(resultLogLevel, resultMessage, null);
      } catch (Exception exc) {
        myPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Click event after invoke block method
    /// </summary>
    /// <param name="sender">sender control</param>
    /// <param name="e">event</param>
    private void button_mobilenetworksettings_read_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.ReadMobileNetworkSettings();
      } catch (Exception exc) {
        myPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Read the mobile network settings
    /// </summary>
    private void ReadMobileNetworkSettings() {
      // Called from SetConfigurableLinks and from the read button. Returns without logging when
      // the device lacks IConfigCommLayersDevice.
      if (!(this.myPlugin.PluginHost.GiveSelectedDevice() is IConfigCommLayersDevice device)) {
        return;
      }

      EnumLogLevel resultLogLevel;
      var resultMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + ConnectionQuickConfigResource.MOBILENETWORKSETTINGS_RETRIEVE_CONFIG + ";";

      if (myPlugin.GetMobileNetworkConfig(device, out MobileNetworkConfig mobileNetworkConfig)) {
        resultMessage += ConnectionQuickConfigResource.SUCCESS;
        resultLogLevel = EnumLogLevel.INFO;

        // On success the three text values go into the DataContext, which updates the bound
        // fields, and the PIN is written into the PasswordBox directly. On failure the fields keep
        // their values and only the failure is logged.
        this.myDataContext.AccessNumber = mobileNetworkConfig.AccessNumber;
        this.myDataContext.AccessPointName = mobileNetworkConfig.AccessPointName;
        this.myDataContext.UserName = mobileNetworkConfig.Username;
        this.textbox_mobilenetworksettings_pincode.Password = mobileNetworkConfig.PinCode;
      } else {
        resultMessage += ConnectionQuickConfigResource.FAILED;
        resultLogLevel = EnumLogLevel.ERROR;
      }
      myPlugin.Result(resultLogLevel, resultMessage, null);
    }

    /// <summary>
    /// To Check whether the device is connected or not
    /// </summary>
    /// <param name="device">device to check the connectivity</param>
    /// <returns>true if device is connected, otherwise false</returns>
    private bool IsDeviceConnected(RalsalioDevice device) {
      // A device that is not an IDevice, including null, counts as not connected and nothing is
      // logged.
      IDevice iDevice = device as IDevice;

      if (iDevice == null) {
        return false;
      }

      try {
        // The boolean returned by IsConnected is not checked. The device counts as connected
        // whenever the call returns without throwing; an exception is logged with the device name
        // and serial number.
        iDevice.IsConnected();

        return true;
      } catch (Exception exception) {
        var resultMessage = device.Name + " " + device.SerialNumber + "; " + ConnectionQuickConfigResource.DEVICE_CONNECTION_FAILED + ";";
        myPlugin.Result(EnumLogLevel.ERROR, resultMessage, exception);

        return false;
      }
    }

    /// <summary>
    /// Fills in the collection of supported TLS profiles based upon capability
    /// </summary>
    /// <param name="ralsalioDevice">The RalsalioDevice object</param>
    private void FillSupportedProfilesList(RalsalioDevice ralsalioDevice) {
      // Builds a new list and assigns it to the DataContext at the end. When listing the files
      // fails, the method returns before that and the previous list stays in place.
      List<string> profiles = new List<string>();

      var configFilesDevice = ralsalioDevice as IConfigFilesDevice;

      if (configFilesDevice is null) {
        // Unfortunately there is no way to determine how many more profiles are supported on a clear text port and it depends
        // upon what is installed. So the worst that can happen is that a profile is uploaded but cannot be activated which is 
        // better than not supporting this and having the upload not allowed even though it would have worked.
        profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_0);
        profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_1);
      } else {
        List<JALREVEXFile> files;
        try {
          // Only files of type SSL_COMPONENT are listed. An exception is logged with the device
          // name, serial number and FAILED.
          configFilesDevice.GetFileList(FileType.SSL_COMPONENT, out files);
        } catch (Exception exc) {
          var resultMessage = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + "; " + ConnectionQuickConfigResource.FAILED + ";";
          myPlugin.Result(EnumLogLevel.ERROR, resultMessage, exc);
          return;
        }
        foreach (JALREVEXFile file in files) {
          var profileType = file.SubType.ToString();
          // Files whose subtype name does not contain the profile prefix are ignored.
          if (profileType.Contains(ConnectionQuickConfigResource.SSL_PROFILE_SUBTYPE_PREFIX)) {
            // The last character of the subtype name is turned into a number by subtracting '0': a
            // name ending in '2' gives 2 and adds the profile 2 label. Endings that give anything
            // other than 0 to 3 match no case and add nothing.
            switch (profileType[profileType.Length - 1] - '0') {
              case 0:
                profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_0);
                continue;
              case 1:
                profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_1);
                continue;
              case 2:
                profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_2);
                continue;
              case 3:
                profiles.Add(ConnectionQuickConfigResource.TLS_LABEL_PROFILE_3);
                break;
            }
          }
        }
      }

      this.myDataContext.SupportedTlsProfilesList = profiles;
    }
    #endregion
    #region Serial Settings region

    /// <summary>
    /// To read the serial settings from device
    /// </summary>
    private void ReadSerialSettings() {
      // Returns silently unless the device has IConfigCommLayersDevice and the serial flag is set.
      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      IConfigCommLayersDevice device = ralsalioDevice as IConfigCommLayersDevice;

      if (device == null || !this.myDataContext.CanConfigureDeviceSerial) {
        return;
      }

      try {
        bool successFullyRetriveCongiguration = myPlugin.GetDeviceSerialConfig(device, out SerialSettings serialSettings);
        myPlugin.LogFormattedResult(ralsalioDevice, "SERIALSETTINGS_RETRIEVE_CONFIG", successFullyRetriveCongiguration);
        // The controls are updated only when the device read succeeds.
        if (successFullyRetriveCongiguration) {
          this.setSerialSettingsInGui(serialSettings);
        }
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(ralsalioDevice, "SERIALSETTINGS_RETRIEVE_CONFIG", exception);
      }
    }

    /// <summary>
    /// To set the serial settings fro GUI
    /// </summary>
    /// <param name="settings">serial settings</param>
    private void setSerialSettingsInGui(SerialSettings settings) {
      // Enum values are cast to uint and shown as numbers, the reverse of getSerialSettingsInGui,
      // which parses the same text back into the enums. Parity is stored as the combo index, so
      // the combo order must follow the ParityBit values.
      this.textbox_serialsettings_netid.Text = settings.netID.ToString();
      this.combobox_serialsettings_baudrate.Text = ((uint)settings.baudRate).ToString();
      this.combobox_serialsettings_databits.Text = ((uint)settings.dataBits).ToString();
      this.combobox_serialsettings_stopbits.Text = ((uint)settings.stopBits).ToString();
      this.combobox_serialsettings_paritybit.SelectedIndex = (int)settings.parityBit;
      // Any communication type other than HALF_DUPLEX checks the full duplex radio.
      if (settings.communicationSystemType == SerialCommunicationSystemType.HALF_DUPLEX) {
        this.radiobutton_serialsettings_type_half.IsChecked = true;
      } else {
        this.radiobutton_serialsettings_type_full.IsChecked = true;
      }
    }

    /// <summary>
    /// To write the serial settings to the device
    /// </summary>
    private void WriteSerialSettings() {
      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      IConfigCommLayersDevice device = ralsalioDevice as IConfigCommLayersDevice;

      if (device == null || !this.myDataContext.CanConfigureDeviceSerial) {
        return;
      }

      try {
        var messageHeader = ConnectionQuickConfigResource.MESSAGE_HEADER;
        var success = ConnectionQuickConfigResource.SERIAL_WRITE_SUCCESS;
        var failed = ConnectionQuickConfigResource.SERIAL_WRITE_FAIL;

        // getSerialSettingsInGui throws ArgumentException for an invalid net ID. The catch below
        // logs it, so no message box appears and the net ID box keeps its error style.
        SerialSettings setup = this.getSerialSettingsInGui();

        var successFullyWriteCongiguration = myPlugin.SetDeviceSerialConfig(device, setup);
        myPlugin.LogFormattedResult(ralsalioDevice, "SERIALSETTINGS_LOAD_CONFIG", successFullyWriteCongiguration);

        if (successFullyWriteCongiguration) {
          System.Windows.MessageBox.Show(success, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        } else {
          System.Windows.MessageBox.Show(failed, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(ralsalioDevice, "SERIALSETTINGS_LOAD_CONFIG", exception);
      }
    }

    /// <summary>
    /// Get the serial setting from GUI
    /// </summary>
    /// <returns>new serial settings from GUI</returns>
    /// <exception cref="ArgumentException">if NETID is not valid</exception>
    private SerialSettings getSerialSettingsInGui() {
      uint netID;
      // The net ID must parse as an unsigned integer no larger than 0xFFFE: 65534 is accepted,
      // while 65535, a negative value or non-numeric text is rejected.
      if (!uint.TryParse(this.textbox_serialsettings_netid.Text, out netID) || 0xFFFE < netID) {
        this.textbox_serialsettings_netid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        var message = ConnectionQuickConfigResource.INVALID_TERMINAL_IDENTIFIER;
        this.textbox_serialsettings_netid.ToolTip = message;
        throw new ArgumentException(message);
      } else {
        this.textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        this.textbox_serialsettings_netid.ToolTip = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_NETID;
      }

      SerialSettings setup = new SerialSettings();
      setup.netID = netID;
      // uint.Parse throws when a combo text is not a number; WriteSerialSettings catches and logs
      // that in the same way as the net ID error.
      setup.baudRate = (BaudRate)uint.Parse(this.combobox_serialsettings_baudrate.Text);
      setup.dataBits = (DataBits)uint.Parse(this.combobox_serialsettings_databits.Text);
      setup.stopBits = (StopBits)uint.Parse(this.combobox_serialsettings_stopbits.Text);
      setup.parityBit = (ParityBit)this.combobox_serialsettings_paritybit.SelectedIndex;

      if (this.radiobutton_serialsettings_type_half.IsChecked == true) {
        setup.communicationSystemType = SerialCommunicationSystemType.HALF_DUPLEX;
      } else {
        // default
        setup.communicationSystemType = SerialCommunicationSystemType.FULL_DUPLEX;
      }

      return setup;
    }
    #endregion

    #region TLS Configuration region
    /// <summary>
    /// Browse handlers clear error markers, pass the current path by ref to TlsConfiguration and
    /// store whatever path comes back in the DataContext.
    /// </summary>
    private void buttonBrowseTlsProfileFile_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.RemoveErrorTemplates();
        var myFilename = myDataContext.TlsProfilePath;
        TlsConfiguration.BrowseP12File(ref myFilename);
        myDataContext.TlsProfilePath = myFilename;
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Failed validation stops the upload and leaves error styles on the missing fields. The
    /// passphrase is read from the PasswordBox directly.
    /// </summary>
    private void buttonUploadTlsProfile_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        if (!this.ValidateTlsProfileUI()) {
          return;
        }
        TlsConfiguration.UploadTlsProfileFile(myPlugin, myDataContext, pwdPassphrase.Password);
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    private void buttonBrowseTerminalCertificateFile_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.RemoveErrorTemplates();
        var myFilename = myDataContext.TerminalCertificatePath;
        TlsConfiguration.BrowseP12File(ref myFilename);
        myDataContext.TerminalCertificatePath = myFilename;
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// The peer authority path uses BrowsePemFile, while the TLS profile and terminal certificate
    /// paths use BrowseP12File.
    /// </summary>
    private void buttonBrowsePeerCertificateAuthorityFile_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.RemoveErrorTemplates();
        var myFilename = myDataContext.PeerCertificateAuthorityPath;
        TlsConfiguration.BrowsePemFile(ref myFilename);
        myDataContext.PeerCertificateAuthorityPath = myFilename;
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Both legacy files must exist on disk before UploadLegacyTlsFiles runs;
    /// ValidateLegacyTlsFilesUI checks this.
    /// </summary>
    private void buttonUploadLegacyTlsFiles_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        if (!this.ValidateLegacyTlsFilesUI()) {
          return;
        }
        TlsConfiguration.UploadLegacyTlsFiles(myPlugin, myDataContext);
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// The requested TLS port is validated before EnableTls, which returns the resulting TCP and
    /// TLS ports as strings.
    /// </summary>
    private void buttonEnableTls_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        if (!this.ValidateRequestedTlsPortUI()) {
          return;
        }
        TlsConfiguration.EnableTls(myPlugin, myDataContext, out string tcpPort, out string tlsPort);
        // The confirmation appears only when both the TCP and the TLS port came back non-empty.
        if (!string.IsNullOrEmpty(tcpPort) && !string.IsNullOrEmpty(tlsPort)) {
          var title = ConnectionQuickConfigResource.MESSAGE_HEADER;
          System.Windows.MessageBox.Show(string.Format(ConnectionQuickConfigResource.INFOMSG_TLS_ENABLED, tlsPort, tcpPort), title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        }

      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    private void buttonDisableTcp_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // This flag is computed in SetTlsConfiguration; when disabling is not allowed, the click
        // does nothing apart from the cursor change.
        if (!myDataContext.CanDisableCleartextPort) {
          return;
        }
        // The false argument selects disabling. The message appears only when a port string comes
        // back.
        TlsConfiguration.EnableTcp(myPlugin, myDataContext, false, out string tcpPort);
        if (!string.IsNullOrEmpty(tcpPort)) {
          var title = ConnectionQuickConfigResource.MESSAGE_HEADER;
          System.Windows.MessageBox.Show(string.Format(ConnectionQuickConfigResource.INFOMSG_TCP_DISABLED, tcpPort), title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        }
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    private void buttonEnableTcp_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        // Unlike disabling, enabling TCP has no capability check before the call.
        TlsConfiguration.EnableTcp(myPlugin, myDataContext, true, out string tcpPort);
        if (!string.IsNullOrEmpty(tcpPort)) {
          var title = ConnectionQuickConfigResource.MESSAGE_HEADER;
          System.Windows.MessageBox.Show(string.Format(ConnectionQuickConfigResource.INFOMSG_TCP_ENABLED, tcpPort), title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        }
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    private void ButtonBrowseTlsConnectTerminalAuthorityPath_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.RemoveErrorTemplates();
        var myFilename = myDataContext.TlsConnectTerminalCaPath;
        // Each filter entry pairs a label with patterns: the first accepts .pem and .crt files,
        // the second any file. ".pem" is passed as the extension argument.
        TlsConfiguration.BrowseCertificateFile(ref myFilename, 
          ConnectionQuickConfigResource.BROWSE_TERMINAL_AUTHORITY, 
          ".pem", 
          ConnectionQuickConfigResource.AUTHORITY_CHAIN + " (*.pem, *.crt)|*.pem;*.crt|" + ConnectionQuickConfigResource.ALL_FILES + " (*.*)|*.*");
        myDataContext.TlsConnectTerminalCaPath = myFilename;
      } catch (Exception exception) {
        // Failures here are logged under the browse key instead of a null key.
        myPlugin.LogFormattedResult(null, "BROWSE_TERMINAL_AUTHORITY", exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    private void ButtonBrowseTlsConnectClientCertificatePath_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        this.RemoveErrorTemplates();
        var myFilename = myDataContext.TlsConnectClientCertificatePath;
        // Apart from the all-files entry, the client certificate filter accepts only .pem files.
        TlsConfiguration.BrowseCertificateFile(ref myFilename, 
          ConnectionQuickConfigResource.BROWSE_CLIENT_CERTIFICATE, 
          ".pem", 
          ConnectionQuickConfigResource.CLIENT_CERTIFICATE + " (*.pem)|*.pem|" + ConnectionQuickConfigResource.ALL_FILES + " (*.*)|*.*");
        myDataContext.TlsConnectClientCertificatePath = myFilename;
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, "BROWSE_CLIENT_CERTIFICATE", exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    /// <summary>
    /// Differs from buttonUploadTlsProfile_Click: it calls UploadAndCommitTlsProfile and also
    /// passes the client passphrase from TextTlsConnectClientPassphrase.
    /// </summary>
    private void ButtonUploadTlsProfile_Click(object sender, RoutedEventArgs e) {
      GeneralMethods.CursorAnimation(CusorState.Wait);

      try {
        if (!this.ValidateTlsProfileUI()) {
          return;
        }
        TlsConfiguration.UploadAndCommitTlsProfile(myPlugin, myDataContext, pwdPassphrase.Password, TextTlsConnectClientPassphrase.Password);
      } catch (Exception exception) {
        myPlugin.LogFormattedResult(null, null, exception);
      } finally {
        GeneralMethods.CursorAnimation(CusorState.Normal);
      }
    }

    public bool ValidateTlsProfileUI() {
      // Every check runs and sets either an error or a normal style, so all missing fields show at
      // once. A profile must be chosen, a file path set and a passphrase entered; the three commit
      // fields are checked only when CommitRequired is set.
      var valid = true;
      if (this.comboProfile.SelectedIndex < 0) {
        valid = false;
        this.comboProfile.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
      } else {
        this.comboProfile.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
      }
      if (string.IsNullOrEmpty(myDataContext.TlsProfilePath)) {
        valid = false;
        this.txtTLSFileName.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
      } else {
        this.txtTLSFileName.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }
      // Password boxes switch between two named styles, not the implicit TextBox style.
      if (string.IsNullOrEmpty(pwdPassphrase.Password)) {
        valid = false;
        this.pwdPassphrase.Style = Application.Current.Resources["ErrorPasswordbox"] as Style;
      } else {
        this.pwdPassphrase.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
      }

      if (myDataContext.CommitRequired) {
        // CA is requird for initial authentication
        if (string.IsNullOrEmpty(myDataContext.TlsConnectTerminalCaPath)) {
          valid = false;
          this.TextTlsConnectTerminalCA.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        } else {
          this.TextTlsConnectTerminalCA.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        // Client Certificate and Pass Phrase are only required after profile commit and first client authentication
        if (string.IsNullOrEmpty(myDataContext.TlsConnectClientCertificatePath)) {
          valid = false;
          this.TextTlsConnectClientCertificate.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        } else {
          this.TextTlsConnectClientCertificate.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }
        if (string.IsNullOrEmpty(TextTlsConnectClientPassphrase.Password)) {
          valid = false;
          this.TextTlsConnectClientPassphrase.Style = Application.Current.Resources["ErrorPasswordbox"] as Style;
        } else {
          this.TextTlsConnectClientPassphrase.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
        }
      }

      return valid;
    }

    public bool ValidateLegacyTlsFilesUI() {
      var valid = true;

      var terminalCertificatePath = myDataContext.TerminalCertificatePath;
      var terminalAuthorityPath = myDataContext.PeerCertificateAuthorityPath;

      // Each path must be non-blank and name a file that exists when the check runs. A path to a
      // file deleted after browsing fails here even though it is still shown.
      if (string.IsNullOrWhiteSpace(terminalCertificatePath) || !System.IO.File.Exists(terminalCertificatePath)) {
        valid = false;
        this.txtTerminalCertificatePath.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
      } else {
        this.txtTerminalCertificatePath.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      if (string.IsNullOrWhiteSpace(terminalAuthorityPath) || !System.IO.File.Exists(terminalAuthorityPath)) {
        valid = false;
        this.txtPeerCertificateAuthorityPath.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
      } else {
        this.txtPeerCertificateAuthorityPath.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      return valid;
    }

    public bool ValidateRequestedTlsPortUI() {
      var valid = true;

      // The port must parse as an int from 1024 to 65535 inclusive: "8443" passes, while "443",
      // "70000" and "abc" fail.
      if (!int.TryParse(myDataContext.RequestedTlsPort, out int value) || value < 1024 || value > 65535) {
        this.txtRequestedTlsPort.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
        valid = false;
      } else {
        this.txtRequestedTlsPort.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      return valid;
    }
    #endregion

    private void InitializeTabItemFeature() {
      // The TabItem hosts this control as its content and starts unselected, so no device read
      // runs until the host selects the tab.
      this._tabItem = new TabItem() {
        Header = ConnectionQuickConfigResource.CONFIG_COMM_LAYERS_FEATURE_NAME,
        Content = this,
        IsSelected = false
      };
    }

    #region ITabItemFeature Members
    /// <summary>
    /// Gets the name.
    /// </summary>
    string IFeature.Name {
      get { return ConnectionQuickConfigResource.CONFIG_COMM_LAYERS_FEATURE_NAME; }
    }

    /// <summary>
    /// Gets the tab feature item.
    /// </summary>
    TabItem ITabItemFeature.TabFeatureItem {
      get { return this._tabItem; }
    }

    /// <summary>
    /// Determines whether this instance can process the specified morhpo device.
    /// </summary>
    /// <param name="ralsalioDevice">The ralsalio device.</param>
    /// <returns>
    /// 	<c>true</c> if this instance can process the specified ralsalio device; otherwise, <c>false</c>.
    /// </returns>
    public bool CanProcess(RalsalioDevice ralsalioDevice) {
      // A device with IConfigCommLayersDevice or an ILegacyDevice is accepted.
      if (ralsalioDevice is IConfigCommLayersDevice) {
        return true;
      }

      if (ralsalioDevice is ILegacyDevice) {
        return true;
      }

      // A null device matches neither type test and gets false, which SelectedDeviceChanged uses
      // to disable the view.
      return false;
    }
    #endregion

    /// <summary>
    /// Validates the wi fi settings.
    /// </summary>
    /// <returns>Returns true if valid otherwise false</returns>
    private bool ValidateWifiSettings() {

      // Checks the access point choice, SSID, encryption key, frequency and signal level, and
      // marks each failing control.
      var valid = true;

      if (this.combobox_wifisettings_accesspoints.SelectedValue == null) {
        this.combobox_wifisettings_accesspoints.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
        valid = false;
      } else {
        this.combobox_wifisettings_accesspoints.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
      }

      // Any encryption type index above 0 counts as encrypted and requires a key.
      bool wifiEncrypt = this.combobox_wifisettings_encryption_type.SelectedIndex > 0;
      if (System.String.IsNullOrEmpty(this.textbox_wifisettings_ssid.Text)) {
        this.textbox_wifisettings_ssid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;

        valid = false;
      } else {
        this.textbox_wifisettings_ssid.Style = Application.Current.TryFindResource(typeof(TextBox)) as System.Windows.Style;
      }

      // The key is trimmed before the check, so a key made only of spaces counts as missing.
      if (wifiEncrypt && System.String.IsNullOrEmpty(this.textbox_wifisettings_encryption_key.Text.Trim())) {
        this.textbox_wifisettings_encryption_key.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;

        valid = false;
      } else {
        // When no encryption is chosen but the key box is still enabled, the key box is marked and
        // frequency and signal level are disabled. The method then returns false at once and skips
        // the numeric checks below.
        if (!wifiEncrypt && this.textbox_wifisettings_encryption_key.IsEnabled == true) {
          this.textbox_wifisettings_encryption_key.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
          this.textbox_wifisettings_frequency.IsEnabled = false;
          this.textbox_wifisettings_signal_level.IsEnabled = false;

          return false;
        }
        this.textbox_wifisettings_encryption_key.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      uint val;
      // Frequency and signal level must parse as unsigned integers because getWifiNetworkInGUI
      // parses them with uint.Parse. val is only a scratch value.
      if (!uint.TryParse(this.textbox_wifisettings_frequency.Text, out val)) {
        this.textbox_wifisettings_frequency.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;

        valid = false;
      } else {
        this.textbox_wifisettings_frequency.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      if (!uint.TryParse(this.textbox_wifisettings_signal_level.Text, out val)) {
        this.textbox_wifisettings_signal_level.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;

        valid = false;
      } else {
        this.textbox_wifisettings_signal_level.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
      }

      return valid;
    }

    /// <summary>
    /// Sets the wi fi network in gui.
    /// </summary>
    /// <param name="network">The network.</param>
    private void setWifiNetworkInGUI(WifiNetworkInfo network) {

      // The key must match the text built in ScanWifiNetworks. For a network missing from the
      // list, IndexOf returns -1 and the selection is cleared.
      string id = network.SSID + " (" + network.BSSID + ")";
      int index = this.combobox_wifisettings_accesspoints.Items.IndexOf(id);

      // Setting SelectedIndex can raise the access point SelectionChanged handler, which fills the
      // fields from the scanned entry. The assignments below then overwrite them with this
      // network's values, including its password.
      this.combobox_wifisettings_accesspoints.SelectedIndex = index;

      this.textbox_wifisettings_ssid.Text = network.SSID;
      this.textbox_wifisettings_bssid.Text = network.BSSID;
      this.textbox_wifisettings_frequency.Text = network.frequency.ToString();
      this.textbox_wifisettings_signal_level.Text = network.signalLevel.ToString();
      // A negative encryption value falls back to index 0. Otherwise the enum value is used
      // directly as the combo index, so the combo order must match WifiEncryptionType.
      this.combobox_wifisettings_encryption_type.SelectedIndex = ((int)network.encryption < 0) ? 0 : (int)network.encryption;

      if (network.encryption == WifiEncryptionType.WEP) {
        this.textbox_wifisettings_wep_key_index.Text = network.wepKeyIndex.ToString();
      } else {
        // Non-WEP networks show key index 0, so the field always holds a number that parses.
        this.textbox_wifisettings_wep_key_index.Text = "0";
      }

      this.textbox_wifisettings_encryption_key.Text = network.password;
    }

    /// <summary>
    /// Gets the wi fi network in gui.
    /// </summary>
    /// <param name="network">The network.</param>
    private void getWifiNetworkInGUI(out WifiNetworkInfo network) {

      network = new WifiNetworkInfo();

      network.SSID = this.textbox_wifisettings_ssid.Text;
      network.BSSID = this.textbox_wifisettings_bssid.Text;
      // These parses rely on ValidateWifiSettings having passed. The WEP key index is not
      // validated there, so text that does not parse throws and is logged by WriteWifiSetings.
      network.frequency = uint.Parse(this.textbox_wifisettings_frequency.Text);
      network.signalLevel = uint.Parse(this.textbox_wifisettings_signal_level.Text);
      // The combo index is cast straight back to WifiEncryptionType, the reverse of
      // setWifiNetworkInGUI.
      network.encryption = (WifiEncryptionType)this.combobox_wifisettings_encryption_type.SelectedIndex;

      if (network.encryption == WifiEncryptionType.WEP) {
        network.wepKeyIndex = uint.Parse(this.textbox_wifisettings_wep_key_index.Text);
      }
      network.password = this.textbox_wifisettings_encryption_key.Text;
    }

    /// <summary>
    /// Scans the wi fi networks.
    /// </summary>
    private void ScanWifiNetworks() {
      if (!this.myDataContext.CanConfigureDeviceWifi) {
        return;
      }

      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
      IConfigCommLayersDevice configDevice = ralsalioDevice as IConfigCommLayersDevice;

      if (legacyDevice == null && configDevice == null) {
        return;
      }

      try {
        // The combo items are rebuilt only when the scan succeeds. They follow the order of
        // wifiNetworks, and OTHER_NETWORK is appended last.
        var successScan = this.myPlugin.ScanWifiNetworks(legacyDevice, configDevice, out this.wifiNetworks);
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_SCAN", successScan);

        if (successScan) {
          this.combobox_wifisettings_accesspoints.Items.Clear();
          foreach (WifiNetworkInfo network in this.wifiNetworks) {
            this.combobox_wifisettings_accesspoints.Items.Add(network.SSID + " (" + network.BSSID + ")");
          }
          this.combobox_wifisettings_accesspoints.Items.Add(ConnectionQuickConfigResource.OTHER_NETWORK);
          // The count is at least one here because OTHER_NETWORK has just been added, so the first
          // item is always selected. After an empty scan that first item is OTHER_NETWORK itself.
          if (this.combobox_wifisettings_accesspoints.Items.Count > 0) {
            this.combobox_wifisettings_accesspoints.SelectedIndex = 0;
          }
        }
      } catch (Exception exc) {
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_SCAN", exc);
      }
    }

    /// <summary>
    /// Reads the wi fi settings.
    /// </summary>
    private void ReadWifiSettings() {
      if (!this.myDataContext.CanConfigureDeviceWifi) {
        return;
      }

      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
      IConfigCommLayersDevice configDevice = ralsalioDevice as IConfigCommLayersDevice;

      if (legacyDevice == null && configDevice == null) {
        return;
      }

      try {
        var successWifiConfigRetrieval = myPlugin.GetDeviceWifiConfig(legacyDevice, configDevice, out WifiNetworkInfo wifiConfig, out bool isWifiConnected);
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_READ_CONFIG", successWifiConfigRetrieval);

        // The view is updated only on success. The isWifiConnected result is not used here.
        if (successWifiConfigRetrieval) {
          this.setWifiNetworkInGUI(wifiConfig);
        }
      } catch (Exception exc) {
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_READ_CONFIG", exc);
      }
    }

    /// <summary>
    /// Writes the wi feti settigns.
    /// </summary>
    private void WriteWifiSetings() {
      // Checks run in this order: capability, field validation, then device type. Only after all
      // three pass are the fields parsed and written.
      if (!this.myDataContext.CanConfigureDeviceWifi) {
        return;
      }

      if (!this.ValidateWifiSettings()) {
        return;
      }

      RalsalioDevice ralsalioDevice = this.myPlugin.PluginHost.GiveSelectedDevice();
      ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
      IConfigCommLayersDevice configDevice = ralsalioDevice as IConfigCommLayersDevice;

      if (legacyDevice == null && configDevice == null) {
        return;
      }

      try {
        var messageHeader = ConnectionQuickConfigResource.MESSAGE_HEADER;
        var success = ConnectionQuickConfigResource.WIFI_WRITE_SUCCESS;
        var failed = ConnectionQuickConfigResource.WIFI_WRITE_FAIL;

        WifiNetworkInfo network;
        this.getWifiNetworkInGUI(out network);

        var successWifiWrite = myPlugin.SetDeviceWifiConfig(legacyDevice, configDevice, network);
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_WRITE_CONFIG", successWifiWrite);

        if (successWifiWrite) {
          System.Windows.MessageBox.Show(success, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
        } else {
          System.Windows.MessageBox.Show(failed, messageHeader, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
      } catch (Exception exc) {
        myPlugin.LogFormattedResult(ralsalioDevice, "WIFISETTINGS_WRITE_CONFIG", exc);
      }
    }

    /// <summary>
    /// Sets the wi fi UI control visibility.
    /// </summary>
    private void SetWifiUIControlVisibility() {
      // Returns without changes while any control is null or nothing is selected, for example
      // right after the access point items are cleared. In that case RemoveErrorTemplates is not
      // called either.
      if (this.combobox_wifisettings_accesspoints == null ||
          this.combobox_wifisettings_accesspoints.SelectedItem == null ||
          this.combobox_wifisettings_encryption_type == null ||
          this.textbox_wifisettings_ssid == null ||
          this.combobox_wifisettings_encryption_type == null ||
          this.textbox_wifisettings_encryption_key == null) {
        return;
      } else {
        // For a scanned network, SSID and encryption type are locked to the scanned values; only
        // OTHER_NETWORK lets the user edit them. In both cases the key box is editable only for an
        // encryption index above 0, and frequency and signal level stay read-only.
        bool selectManually = this.combobox_wifisettings_accesspoints.SelectedItem.ToString().Equals(ConnectionQuickConfigResource.OTHER_NETWORK);

        bool wifiEncryption = this.combobox_wifisettings_encryption_type.SelectedIndex > 0;

        if (!selectManually) {
          this.textbox_wifisettings_ssid.IsEnabled = false;
          this.combobox_wifisettings_encryption_type.IsEnabled = false;
          this.textbox_wifisettings_encryption_key.IsEnabled = wifiEncryption;
          this.textbox_wifisettings_frequency.IsEnabled = false;
          this.textbox_wifisettings_signal_level.IsEnabled = false;
        } else {
          this.textbox_wifisettings_ssid.IsEnabled = true;
          this.textbox_wifisettings_frequency.IsEnabled = false;
          this.textbox_wifisettings_signal_level.IsEnabled = false;
          this.combobox_wifisettings_encryption_type.IsEnabled = true;
          this.textbox_wifisettings_encryption_key.IsEnabled = wifiEncryption;
        }
      }

      // Any change of access point or encryption type clears the error markers on every validated
      // field, including the IP fields.
      this.RemoveErrorTemplates();
    }
  }
}
