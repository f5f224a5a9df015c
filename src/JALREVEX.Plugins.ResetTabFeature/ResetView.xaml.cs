/*
 * Implements a WPF tab that lets the user factory-reset parts of the selected device:
 * configuration areas, cryptographic key sets and, where supported, a hard reset.
 * SelectedDeviceChanged asks the plugin host for the current device and rebuilds the bound lists
 * of ResetEntity items from what that device reports it supports. The checkbox handlers keep the
 * selections consistent, including the ethernet/authorized-IP pair and the "select all" boxes. The
 * Reset, SelectiveReset and HardReset buttons collect the selected entries, pass them to
 * ResetPlugin, show the outcome in a message box and log it through ResetPlugin.Result.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ResetTabFeature.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.ResetTabFeature
{
    /// <summary>
    /// Interaktionslogik für ResetView.xaml
    /// </summary>
    public partial class ResetView : BaseUserControl, ITabItemFeature
    {
        #region Local Fields
        /// <summary>
        /// Name of the ResetView
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Reset Plugin Object
        /// </summary>
        private readonly ResetPlugin mResetPlugin;

        /// <summary>
        /// The device currently shown; it is assigned only in SelectedDeviceChanged, so it stays
        /// null until the host first reports a selection. Every handler that reaches the device
        /// first checks ConfigDevice, which is null in that state.
        /// </summary>
        private RalsalioDevice ralsalioDevice;

        /// <summary>
        /// Backing list for the configuration checkboxes; replaced as a whole on each device
        /// change, never cleared in place.
        /// </summary>
        private List<ResetEntity> mResetConfigurationList;
        /// <summary>
        /// Backing list for the key checkboxes; border-control devices do not rebuild it, so it can
        /// still hold the previous device's entries.
        /// </summary>
        private List<ResetEntity> mResetCryptographicKeyList;
        #endregion

        #region Properties
        /// <summary>
        /// Views the same device through its configuration interface; null when no device is
        /// selected or the device does not implement IConfigDevice, and every handler that checks
        /// for a usable device tests this.
        /// </summary>
        private IConfigDevice ConfigDevice
        {
            get
            {
                return ralsalioDevice as IConfigDevice;
            }
        }

        /// <summary>
        /// Views the same device through the reset interface; only HardReset_Click passes it on,
        /// without checking it for null.
        /// </summary>
        private IConfigResetSettingsDevice ResetDevice
        {
            get
            {
                return ralsalioDevice as IConfigResetSettingsDevice;
            }
        }

        /// <summary>
        /// Reset List
        /// </summary>
        public List<ResetEntity> ResetConfigurationList
        {
            get
            {
                return mResetConfigurationList;
            }
            set
            {
                // Assigning the same list instance again raises no change notification.
                if (value != mResetConfigurationList)
                {
                    mResetConfigurationList = value;
                    NotifyPropertyChange("ResetConfigurationList");
                }
            }
        }

        /// <summary>
        /// List of the reset-able cryptographic keys.
        /// </summary>
        public List<ResetEntity> ResetCryptographicKeyList
        {
            get
            {
                return mResetCryptographicKeyList;
            }
            set
            {
                // Same reference check as ResetConfigurationList: only a new list instance
                // notifies the bindings.
                if (value != mResetCryptographicKeyList)
                {
                    mResetCryptographicKeyList = value;
                    NotifyPropertyChange("ResetCryptographicKeyList");
                }
            }
        }

        /// <summary>
        /// Bound to the hard-reset controls; false when no device is selected or the device lacks
        /// the reset interface, so the check happens on every read rather than once.
        /// </summary>
        public bool SupportsHardReset
        {
            get
            {
                IConfigResetSettingsDevice device = ralsalioDevice as IConfigResetSettingsDevice;
                return device != null && device.SupportsHardReset;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize a new instance of the ResetView class.
        /// </summary>
        /// <param name="resetPlugin">ResetPlugin instance</param>
        public ResetView(ResetPlugin resetPlugin)
        {
            // The tab header reuses the reset button caption from the resources.
            _name = ResetConfigurationResource.RESET_BUTTON;
            // The TabItem exists before InitializeComponent runs, and the control sets itself as
            // the tab's content, so the host can show the tab as soon as the constructor returns.
            TabFeatureItem = new TabItem()
            {
                Header = _name,
                Content = this,
                IsSelected = true
            };
            mResetPlugin = resetPlugin;
            InitializeComponent();
            // XAML bindings resolve against this control, which is how the checkboxes reach
            // ResetConfigurationList, ResetCryptographicKeyList and SupportsHardReset.
            DataContext = this;
        }
        #endregion

        #region Methods
        /// <summary>
        /// CanProcess Method
        /// </summary>
        /// <param name="ralsalioDevice"></param>
        /// <returns></returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The tab is offered only for devices with the reset-settings interface; a null device
            // fails the type test and yields false.
            return ralsalioDevice is IConfigResetSettingsDevice;
        }
        #endregion

        #region ITabFeatureItem Members

        /// <summary>
        /// Get the TabItem
        /// </summary>
        public TabItem TabFeatureItem
        {
            get;
        }

        /// <summary>
        /// Selected Devcie Changed
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Each change of selection fetches the device again from the host instead of relying
            // on a passed-in value.
            ralsalioDevice = mResetPlugin.PluginHost.GiveSelectedDevice();

            // Without a configuration interface the whole view is disabled and the lists are left
            // as they were, so stale entries stay visible but cannot be used.
            if (ConfigDevice == null)
            {
                IsEnabled = false;
                return;
            }

            // Border-control devices get no key reset. The key list is then not
            // rebuilt and keeps whatever it held before, and only the group is disabled.
            if (!ralsalioDevice.IsBorderControlDevice)
            {
                FillResetCryptographicKeyList();
            }
            else
            {
                grp_resetCryptographicKeys.IsEnabled = false;   // deactivate whole reset cryptographic keys group for border-control devices
            }

            // The configuration list is rebuilt for every usable device, after the key list, and
            // the view is enabled only once both are filled.
            FillResetConfigurationList();
            IsEnabled = true;
            // SupportsHardReset is computed rather than stored, so it must be announced explicitly
            // to make the hard-reset controls re-read it for the new device.
            NotifyPropertyChange("SupportsHardReset");
        }

        #endregion

        #region Events
        private void SelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (ConfigDevice == null)
            {
                return;
            }

            try
            {
                // Disabled entries keep their current selection; only enabled ones follow the
                // "select all" box.
                foreach (ResetEntity item in mResetConfigurationList)
                {
                    if (item.IsEnabled == true)
                    {
                        // An indeterminate checkbox (IsChecked null) counts as unchecked here.
                        item.IsSelected = SelectAll.IsChecked == true ? true : false;
                    }
                }
            }
            catch (Exception exception)
            {
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
        }

        /// <summary>
        /// Select Generate Check Box Check-Event Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenerateCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (ConfigDevice == null)
            {
                return;
            }

            // The handler is shared by every configuration checkbox; the entity is found through
            // the checkbox's DataContext.
            if (!(sender is CheckBox checkBox)) { return; }
            try
            {
                // If one key setting is selected, then the other one have to be selected too 
                if (checkBox.DataContext is ResetEntity selectedConfiguration)
                {
                    // Ethernet and the authorized IP list are always added as a pair by
                    // FillResetConfigurationListMa5gDevice, so when either is checked the Find
                    // call locates the partner and checks it as well.
                    switch (selectedConfiguration.FactoryResetSetting)
                    {
                        case FactoryResetSettings.FACTORY_ETHERNET:
                            mResetConfigurationList.Find(li => li.FactoryResetSetting == FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST).IsSelected = true;
                            break;
                        case FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST:
                            mResetConfigurationList.Find(li => li.FactoryResetSetting == FactoryResetSettings.FACTORY_ETHERNET).IsSelected = true;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception while linking the pair is logged as an error, and the checkbox
                // state is left as the user set it.
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
        }

        private void GenerateCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ConfigDevice == null)
            {
                return;
            }

            if (!(sender is CheckBox checkBox)) { return; }
            try
            {
                // Mirror of GenerateCheckBox_Checked: unchecking either member of the
                // ethernet/authorized-IP pair unchecks the other.
                if (checkBox.DataContext is ResetEntity selectedConfiguration)
                {
                    // If one key setting is deselected, then the other one have to be deselected too 
                    switch (selectedConfiguration.FactoryResetSetting)
                    {
                        case FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST:
                            mResetConfigurationList.Find(li => li.FactoryResetSetting == FactoryResetSettings.FACTORY_ETHERNET).IsSelected = false;
                            break;
                        case FactoryResetSettings.FACTORY_ETHERNET:
                            mResetConfigurationList.Find(li => li.FactoryResetSetting == FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST).IsSelected = false;
                            break;
                    }
                }
                // Any uncheck clears "select all", because a full reset no longer applies.
                SelectAll.IsChecked = false;
            }
            catch (Exception exception)
            {
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
        }

        /// <summary>
        /// Generate Check Box Unchecked-Event Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CryptoKeyCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking any single key clears "select all keys"; checking one never sets it
            // again.
            SelectAllKeys.IsChecked = false;
        }

        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            if (ConfigDevice == null)
            {
                return;
            }

            // The wait cursor is restored in the finally block, so it resets on every path through
            // this method, including early failures.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                EnumLogLevel result;

                // The log line is built in fields separated by semicolons, with the outcome
                // appended at the end; for a device named "R1" with serial "123" a success gives
                // "R1 123;" then the RESET_PARAMETER text, ";" and the SUCCESS text.
                string logMessageDevice = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";"
                    + ResetConfigurationResource.RESET_PARAMETER + ";";

                List<FactoryResetSettings> parameterToReset = new List<FactoryResetSettings>();

                // Settings are sent in list order, which is the order FillResetConfigurationList
                // added them.
                foreach (var item in mResetConfigurationList)
                {
                    if (item.IsSelected)
                    {
                        parameterToReset.Add(item.FactoryResetSetting);
                    }
                }

                // With nothing selected the device is not contacted; the user gets an error box,
                // but the event is logged only at INFO level.
                if (parameterToReset.Count > 0)
                {
                    try
                    {
                        if (mResetPlugin.ResetConfigToFactory(ConfigDevice, parameterToReset))
                        {
                            // Selections are cleared only on success, so after a failure the user
                            // can retry with the same choices.
                            ClearSelection();

                            MessageBox.Show(ResetConfigurationResource.RESET_SUCCESS, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            logMessageDevice += ResetConfigurationResource.SUCCESS;
                            result = EnumLogLevel.INFO;
                        }
                        else
                        {
                            MessageBox.Show(ResetConfigurationResource.ERRMSG_RESET_FAILED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                            logMessageDevice += ResetConfigurationResource.FAILED;
                            result = EnumLogLevel.ERROR;
                        }

                        // The outcome is logged in both branches before the connection check
                        // below, which can log further lines of its own.
                        mResetPlugin.Result(result, logMessageDevice);

                        // On SSL connections the reset may have changed the connection settings,
                        // so the link is probed right away whether the reset succeeded or not.
                        if (ralsalioDevice.IsSSLUsed)
                        {
                            try
                            {
                                ((IDevice)ralsalioDevice).IsConnected();
                            }
                            catch
                            {
                                MessageBox.Show(ResetConfigurationResource.ERRMSG_DEVICE_CONNECTION_FAILED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                                // The connection-failure log line is built from scratch rather
                                // than appended, so it does not repeat the reset outcome logged
                                // above.
                                logMessageDevice = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + ResetConfigurationResource.ERRMSG_DEVICE_CONNECTION_FAILED + ";" + ResetConfigurationResource.FAILED;
                                mResetPlugin.Result(EnumLogLevel.ERROR, logMessageDevice);
                                mResetPlugin.Result(EnumLogLevel.WARN, ResetConfigurationResource.FORCED_DISCONNECT);
                                // After a failed probe the host is told to disconnect, and the
                                // warning logged just before records that this disconnect was
                                // forced.
                                mResetPlugin.PluginHost.Disconnect();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception from the reset call lands here; the log text has no outcome
                        // appended yet, so FAILED is added for this entry.
                        MessageBox.Show(ResetConfigurationResource.ERRMSG_RESET_FAILED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        mResetPlugin.Result(EnumLogLevel.ERROR, logMessageDevice + ResetConfigurationResource.FAILED, exception);
                    }
                }
                else
                {
                    MessageBox.Show(ResetConfigurationResource.ERRMSG_NO_PARAMETER_SELECTED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    logMessageDevice += ResetConfigurationResource.ERRMSG_NO_PARAMETER_SELECTED;
                    result = EnumLogLevel.INFO;
                    mResetPlugin.Result(result, logMessageDevice);
                }
            }
            catch (Exception exception)
            {
                // Outer catch for errors outside the reset call itself, such as reading the device
                // name or serial number; these are logged with no message text.
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void SelectAllKeys_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only enabled key entries follow the "select all keys" box; an indeterminate box
                // compares unequal to true and clears them.
                foreach (ResetEntity entity in mResetCryptographicKeyList.Where(entity => entity.IsEnabled))
                {
                    entity.IsSelected = SelectAllKeys.IsChecked == true;
                }
            }
            catch (Exception exception)
            {
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
        }

        private void SelectiveReset_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is set before the device check, and the early return inside try
            // still passes through finally, which restores it.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (ConfigDevice == null)
                {
                    return;
                }

                EnumLogLevel result;

                string logMessageDevice = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + ResetConfigurationResource.RESET_CRYPTOGRAPHIC_KEY + ";";

                List<CryptographicKeyType> keysToReset = new List<CryptographicKeyType>();

                // Every selected key entry is sent, in the order FillResetCryptographicKeyList
                // added them.
                foreach (ResetEntity entity in mResetCryptographicKeyList.Where(entity => entity.IsSelected))
                {
                    keysToReset.Add(entity.CryptographicKeyTypes);
                }

                // As with the configuration reset, an empty selection shows an error but logs at
                // INFO level and sends nothing to the device.
                if (keysToReset.Count > 0)
                {
                    try
                    {
                        if (mResetPlugin.ResetCryptoKeysToFactory(ConfigDevice, keysToReset))
                        {
                            // Key selections are cleared only after a successful reset, leaving
                            // them in place for a retry after failure.
                            ClearKeySelection();
                            MessageBox.Show(ResetConfigurationResource.RESET_CRYPTOGRAPHIC_KEY_SUCCESS, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            logMessageDevice += ResetConfigurationResource.SUCCESS;
                            result = EnumLogLevel.INFO;
                        }
                        else
                        {
                            MessageBox.Show(ResetConfigurationResource.ERRMSG_RESET_CRYPTOGRAPHIC_KEY_FAILED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                            logMessageDevice += ResetConfigurationResource.FAILED;
                            result = EnumLogLevel.ERROR;
                        }
                        mResetPlugin.Result(result, logMessageDevice);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(ResetConfigurationResource.ERRMSG_RESET_CRYPTOGRAPHIC_KEY_FAILED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                        mResetPlugin.Result(EnumLogLevel.ERROR, logMessageDevice + ResetConfigurationResource.FAILED, exception);
                    }
                }
                else
                {
                    MessageBox.Show(ResetConfigurationResource.ERRMSG_NO_KEY_SELECTED, ResetConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    logMessageDevice += ResetConfigurationResource.ERRMSG_NO_KEY_SELECTED;
                    result = EnumLogLevel.INFO;
                    mResetPlugin.Result(result, logMessageDevice);
                }
            }
            catch (Exception exception)
            {
                mResetPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void HardReset_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);

            // An indeterminate "keep ethernet" checkbox is treated as checked, so network settings
            // are kept unless the user explicitly clears it.
            if (mResetPlugin.HardReset(ResetDevice, CheckKeepEthernet.IsChecked ?? true))
            {
                // Success is logged as a forced-disconnect warning, since a hard reset drops the
                // link to the device.
                mResetPlugin.Result(EnumLogLevel.WARN, ResetConfigurationResource.FORCED_DISCONNECT);
            }
            else
            {
                mResetPlugin.Result(EnumLogLevel.ERROR, ResetConfigurationResource.ERRMSG_RESET_FAILED);
            }

            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// Only enabled entries are cleared; disabled entries keep their IsSelected value.
        /// </summary>
        private void ClearSelection()
        {
            SelectAll.IsChecked = false;
            foreach (ResetEntity entity in mResetConfigurationList.Where(entity => entity.IsEnabled))
            {
                entity.IsSelected = false;
            }
        }

        private void ClearKeySelection()
        {
            SelectAllKeys.IsChecked = false;
            foreach (ResetEntity entity in mResetCryptographicKeyList.Where(entity => entity.IsEnabled))
            {
                entity.IsSelected = false;
            }
        }

        /// <summary>
        /// Appends the feature-dependent configuration entries after the configuration-parameters
        /// entry, each only when the device reports the matching capability. For example, a device
        /// that is not border-control, has Wifi and a screen and nothing else optional yields
        /// configuration parameters, authorized IP list, SSL components, Wifi, serial, ethernet and
        /// multimedia files, in that order.
        /// </summary>
        private void FillResetConfigurationListMa5gDevice()
        {
            // The authorized IP list and ethernet are added unconditionally, which the paired
            // checkbox handlers depend on when they look up one from the other.
            mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST, ralsalioDevice));
            if (ralsalioDevice.SupportsStolenCardsList)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_STOLEN_CARD_LIST, ralsalioDevice));
            }
            // Border-control devices get no SSL, Wifi or serial entries.
            if (!ralsalioDevice.IsBorderControlDevice)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_SSL_COMPONENTS, ralsalioDevice));
                if (ralsalioDevice.SupportsWifi)
                {
                    mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_WIFI, ralsalioDevice));
                }
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_SERIAL, ralsalioDevice));
            }
            mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_ETHERNET, ralsalioDevice));
            if (ralsalioDevice.HasScreen)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_MULTIMEDIA_FILES, ralsalioDevice));
            }
            if (ralsalioDevice.SupportsDynamicMessages)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_DYNAMIC_MSG, ralsalioDevice));
            }
            if (ralsalioDevice.SupportsLanguageFilesReset)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_LANGUAGES, ralsalioDevice));
            }
            if (ralsalioDevice.SupportsJobCode)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_JOB_CODE_LISTS, ralsalioDevice));
            }
            if (ralsalioDevice.SupportsVideophoneConfiguration)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_VIDEO_PHONE, ralsalioDevice));
            }
            if (ralsalioDevice.SupportsMobileNetwork)
            {
                mResetConfigurationList.Add(new ResetEntity(FactoryResetSettings.FACTORY_MOBILE_NETWORK_SETTINGS, ralsalioDevice));
            }
        }

        private void FillResetConfigurationList()
        {
            // The configuration parameters always come first, whatever the device type. A new list
            // replaces the old one on every device change.
            ResetConfigurationList = new List<ResetEntity>
            {
                new ResetEntity(FactoryResetSettings.FACTORY_CONFIGURATION_PARAMETERS, ralsalioDevice)
            };

            // Legacy devices get no further entries.
            if (!(ralsalioDevice is ILegacyDevice))
            {
                FillResetConfigurationListMa5gDevice();
            }
        }
        
        /// <summary>
        /// Rebuilds the key list for a device that is not border-control, adding one entry per key
        /// type the device reports as configurable.
        /// </summary>
        private void FillResetCryptographicKeyList()
        {
            // The property setter installs the new empty list and notifies the bindings; the
            // entries are then added to that same instance through the field.
            ResetCryptographicKeyList = new List<ResetEntity>();
            // The direct cast requires the selected device to implement ICryptoDevice; a device
            // that did not would make the cast throw.
            ICryptoDevice cryptoDevice = (ICryptoDevice)ralsalioDevice;
            if (cryptoDevice.isMifareClassicConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.MIFARE_CLASSIC_KEYS, ralsalioDevice));
            }
            if (cryptoDevice.isMifarePlusConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.MIFARE_PLUS_KEYS, ralsalioDevice));
            }
            // DESFire adds two entries, 3DES and AES keys, so a device configurable for Mifare
            // Classic and DESFire only ends up with three entries.
            if (cryptoDevice.isDESFireConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.MIFARE_DESFIRE_3DES_KEYS, ralsalioDevice));
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.MIFARE_DESFIRE_AES_KEYS, ralsalioDevice));
            }
            if (cryptoDevice.isIClassConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.HID_ICLASS_KEYS, ralsalioDevice));
            }
            if (cryptoDevice.IsL1KeyConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.L1_SITE_KEYS, ralsalioDevice));
            }
            if (cryptoDevice.isUSBKeyConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.USB_SCRIPT_KEY, ralsalioDevice));
            }
            if (cryptoDevice.isOSDPKeyConfigurable())
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.OSDP_KEY, ralsalioDevice));
            }
            if (cryptoDevice.SupportsSSCP)
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.SSCP_KEY, ralsalioDevice));
            }
            if (cryptoDevice.SupportsSEOS)
            {
                mResetCryptographicKeyList.Add(new ResetEntity(CryptographicKeyType.SEOS_KEYS, ralsalioDevice));
            }
        }
        #endregion
    }
}
