/*
 * Builds a USB command script from a tabbed WPF form and reads a response script back into that
 * form, sending every outcome to the plugin's Result log. The constructor creates the tab item and
 * binds the control to itself. On load, InitializeData builds a fresh ConfigurationParameter with
 * one parameter object per command, and the Initialize* helpers fill the combo and list sources
 * from enums, labelled with resource strings. Writing validates the form, trims ConfigParameter in
 * place so that unchecked commands drop out, and passes it to the plugin's WriteUsbScript. The
 * form is then rebuilt. Reset options are enabled per terminal type from an XML map that is
 * reloaded from disk each time the terminal type or the form changes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.ThriftConfiguration;
using Microsoft.Win32;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public partial class UsbScriptConfigurationView : BaseUserControl, ITabItemFeature
    {
        /// <summary>
        /// Supplies every user-visible string: the tab header, command names, log messages, and
        /// labels for enum members, which are looked up by the member's name.
        /// </summary>
        private readonly ResourceManager mResourceManager;
        /// <summary>
        /// Created once in the constructor with this control as its content. Loaded checks its
        /// IsSelected before initializing anything.
        /// </summary>
        private readonly TabItem _tabItem;
        /// <summary>
        /// Receives log output through Result and performs the actual script writing and reading.
        /// </summary>
        private UsbScriptConfigurationPlugin mUsbScriptPlugin;
        /// <summary>
        /// Passphrase passed to WriteUsbScript. The write handler blanks it when
        /// IsPassPhraseConfigurable is false.
        /// </summary>
        private string _encryptionKey;
        /// <summary>
        /// Replaced wholesale by InitializeData. The CreateXFromUI methods null or shrink its
        /// members just before a write.
        /// </summary>
        private ConfigurationParameter _configParameter;
        private CommandResponseResult _responseResult;
        /// <summary>
        /// Built once from Terminal_protocol on load and kept across form resets. ValidateUI
        /// requires exactly one item to be selected when the change-protocol command is on.
        /// </summary>
        private List<ChangeProtocolParameterItems> _changeProtocolParameterItems;
        private List<WiFiEncryptionKeyTypeItem> _wifiEncryptionKeyTypes;
        private WiFiEncryptionKeyTypeItem _selectedWifiEncryptionKey;

        /// <summary>
        /// Built once from TerminalType on load. The selected item decides which reset options are
        /// enabled.
        /// </summary>
        private List<TerminalTypeItem> _terminalTypeItems;
        private TerminalTypeItem _selectedTerminalTypeItem;

        /// <summary>
        /// Built from ErrorLogLevel on load. The selection is copied into the error-log command
        /// only at write time.
        /// </summary>
        private List<ErrorLogLevelTypeItem> _errorLogLevelItems;
        private ErrorLogLevelTypeItem _selectedErrorLogLevel;

        /// <summary>
        /// Bound flags that gate whether the write and read passphrases are used. InitializeData
        /// resets both to false.
        /// </summary>
        private bool _isPassPhraseConfigurable;
        private bool _isReadResultPassPhraseConfigurable;
        private string _readResultEncryptionKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="UsbScriptConfigurationView" /> class.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public UsbScriptConfigurationView(UsbScriptConfigurationPlugin plugin, ResourceManager resourceManager)
        {
            mUsbScriptPlugin = plugin;
            mResourceManager = resourceManager;
            // The tab header comes from the resource file, and the control itself is the tab's
            // content.
            _tabItem = new TabItem
                           {
                               Header = mResourceManager.GetString("USBSCRIPT_CONFIG_FEATURE_NAME"),
                               Content = this
                           };

            InitializeComponent();
            // Points XAML bindings at this instance's properties, so property names raised through
            // NotifyPropertyChange must match the binding paths.
            DataContext = this;
        }

        /// <summary>
        /// Gets the tab feature item.
        /// </summary>
        /// <value>The tab feature item.</value>
        public TabItem TabFeatureItem
        {
            // Returns the same TabItem instance on every call.
            get { return _tabItem; }
        }

        /// <summary>
        /// Selecteds the device changed.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Re-enables the control for any newly selected device without reloading the form.
            IsEnabled = true;
        }

        /// <summary>
        /// Determines whether this instance can process the mentioned ralsalio device.
        /// </summary>
        /// <param name="ralsalioDevice">The ralsalio device.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can process the specified ralsalio device; otherwise, <c>false</c>.
        /// </returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Accepts any device, whatever the argument.
            return true;
        }

        /// <summary>
        /// Gets or sets the encryption key.
        /// </summary>
        /// <value>The encryption key.</value>
        public string EncryptionKey
        {
            get { return _encryptionKey; }
            set
            {
                // This setter has no equality check, so assigning the same value still raises a
                // notification.
                _encryptionKey = value;
                NotifyPropertyChange("EncryptionKey");
            }
        }

        public ConfigurationParameter ConfigParameter
        {
            get { return _configParameter; }
            set
            {
                // A notification is needed because InitializeData swaps in a new object, and
                // bindings to nested paths must re-read from it.
                _configParameter = value;
                NotifyPropertyChange("ConfigParameter");
            }
        }

        public CommandResponseResult ResponseResult
        {
            get { return _responseResult; }
            set
            {
                // InitializeData assigns an empty result, and CreateOutPutFromResponse assigns the
                // one read from disk.
                _responseResult = value;
                NotifyPropertyChange("ResponseResult");
            }
        }

        public List<ChangeProtocolParameterItems> ChangeProtocolParameterItems
        {
            get { return _changeProtocolParameterItems; }
            set
            {
                // The list contents change without notification, so callers refresh the bound
                // ListBox themselves.
                _changeProtocolParameterItems = value;
                NotifyPropertyChange("ChangeProtocolParameterItems");
            }
        }

        /// <summary>
        /// Gets or sets the wifi encryption key types.
        /// </summary>
        /// <value>The wifi encryption key types.</value>
        public List<WiFiEncryptionKeyTypeItem> WifiEncryptionKeyTypes
        {
            get { return _wifiEncryptionKeyTypes; }
            set
            {
                _wifiEncryptionKeyTypes = value;
                NotifyPropertyChange("WifiEncryptionKeyTypes");
            }
        }

        /// <summary>
        /// Gets or sets the selected wifi encryption key.
        /// </summary>
        /// <value>The selected wifi encryption key.</value>
        public WiFiEncryptionKeyTypeItem SelectedWifiEncryptionKey
        {
            get
            {
                return _selectedWifiEncryptionKey;
            }
            set
            {
                // A reference comparison skips the notifications when the same item is assigned
                // again.
                if (_selectedWifiEncryptionKey == value)
                {
                    return;
                }
                _selectedWifiEncryptionKey = value;
                NotifyPropertyChange("SelectedWifiEncryptionKey");
                // IsEncryptionKeyEnabled has no setter and is derived from this selection, so it
                // is notified here as well.
                NotifyPropertyChange("IsEncryptionKeyEnabled");
            }
        }

        public List<TerminalTypeItem> TerminalTypeItems
        {
            get
            {
                return _terminalTypeItems;
            }
            set
            {
                // A reference comparison means a rebuilt list with equal contents still counts as
                // a change.
                if (value == _terminalTypeItems)
                {
                    return;
                }
                _terminalTypeItems = value;
                NotifyPropertyChange("TerminalTypeItems");
            }
        }

        public TerminalTypeItem SelectedTerminalTypeItem
        {
            get
            {
                return _selectedTerminalTypeItem;
            }
            set
            {
                if (value == _selectedTerminalTypeItem)
                {
                    return;
                }
                // Any real change of terminal type clears all reset selections and re-applies the
                // enable rules from the XML map.
                _selectedTerminalTypeItem = value;
                NotifyPropertyChange("SelectedTerminalTypeItem");
                UpdateResetParameterList();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is encryption key enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is encryption key enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEncryptionKeyEnabled
        {
            get
            {
                // Examples: a null selection gives false, enc_none gives false, and any other
                // encryption type gives true.
                if ((null != _selectedWifiEncryptionKey) && (_selectedWifiEncryptionKey.EncType != WIFI_encryption_type.enc_none))
                {
                    return true;
                }
                return false;
            }
        }

        public List<ErrorLogLevelTypeItem> ErrorLogLevelItems
        {
            get
            {
                return _errorLogLevelItems;
            }
            set
            {
                _errorLogLevelItems = value;
                NotifyPropertyChange("ErrorLogLevelItems");
            }
        }

        public ErrorLogLevelTypeItem SelectedErrorLogLevel
        {
            get
            {
                return _selectedErrorLogLevel;
            }
            set
            {
                // The chosen level is only copied into SetErrorLogCommandParameters by
                // CreateSetErrorLogParameterFromUI during a write.
                _selectedErrorLogLevel = value;
                NotifyPropertyChange("SelectedErrorLogLevel");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is pass phrase configurable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is pass phrase configurable; otherwise, <c>false</c>.
        /// </value>
        public bool IsPassPhraseConfigurable
        {
            get
            {
                return _isPassPhraseConfigurable;
            }
            set
            {
                // Reset to false by InitializeData. When false, the write handler clears
                // EncryptionKey before writing.
                _isPassPhraseConfigurable = value;
                NotifyPropertyChange("IsPassPhraseConfigurable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is pass phrase configurable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is pass phrase configurable; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadResultPassPhraseConfigurable
        {
            get
            {
                return _isReadResultPassPhraseConfigurable;
            }
            set
            {
                // Reset to false by InitializeData. When false, the read handler clears
                // ReadResultEncryptionKey before reading.
                _isReadResultPassPhraseConfigurable = value;
                NotifyPropertyChange("IsReadResultPassPhraseConfigurable");
            }
        }

        /// <summary>
        /// Gets or sets the read result encryption key.
        /// </summary>
        /// <value>The read result encryption key.</value>
        public string ReadResultEncryptionKey
        {
            get { return _readResultEncryptionKey; }
            set
            {
                // Passed to ReadUSBresponseScript to read the response script.
                _readResultEncryptionKey = value;
                NotifyPropertyChange("ReadResultEncryptionKey");
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_WriteScript control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btn_WriteScript_Click(object sender, RoutedEventArgs e)
        {
            // Prefix for the final success or failure log line of the write process.
            string messageTemplate = mResourceManager.GetString("WRITE_USB_SCRIPT_PROCESS") + " : ";
            // ValidateUI must pass. The IP group is validated only when set-IP is checked, and the
            // passphrase group only when its box is checked. Example: ValidateUI passes, the IP
            // box is checked and grp_IPParameters is invalid, so the whole expression is false and
            // an error is logged.
            if(((ValidateUI()) && (chk_SetIPConfiguration.IsChecked != true || Validate(grp_IPParameters))
                && (chk_passphraseConfig.IsChecked != true || Validate(grp_passPhraseParameters))) == false)
            {
                mUsbScriptPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_CONFIGURATION_PARAM_NOT_SET") + " : " + mResourceManager.GetString("FAILED"));
                return;
            }
            // Unlike the groups above, the firmware group is validated on every write, whether or
            // not firmware upgrade is chosen.
            if (!Validate(grp_Firmwareupgrade))
            {
                mUsbScriptPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_CONFIGURATION_PARAM_NOT_SET") + " : " + mResourceManager.GetString("FAILED"));
                return;
            }
            // This keeps a passphrase typed earlier from reaching the script when the option is
            // switched off.
            if (IsPassPhraseConfigurable == false)
            {
                EncryptionKey = string.Empty;
            }
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string sourcePath = ConfigParameter.SetFirmwareUpgrade.FileName;
                string outputFile = dialog.SelectedPath + "\\" + Path.GetFileName(sourcePath);
                // An existing file of that name aborts the write and is logged as a failure,
                // without touching ConfigParameter.
                if (File.Exists(outputFile))
                {
                    mUsbScriptPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("FILE_EXIST"));
                    mUsbScriptPlugin.Result(EnumLogLevel.ERROR, messageTemplate + mResourceManager.GetString("FAILED"));
                    return;
                }
                // This trims ConfigParameter in place: unchecked commands become null and
                // unselected reset options are removed. It must therefore run after validation,
                // and the form must be rebuilt afterwards, which InitializeData does after the write.
                this.CreateConfigParameterformUI();
                // The plugin receives the folder, not outputFile, together with the trimmed
                // ConfigParameter.
                bool isScriptWritten = mUsbScriptPlugin.WriteUsbScript(dialog.SelectedPath, EncryptionKey, ConfigParameter);
                if (isScriptWritten)
                {
                    mUsbScriptPlugin.Result(EnumLogLevel.INFO, messageTemplate + mResourceManager.GetString("SUCCESS"));
                }
                else
                {
                    mUsbScriptPlugin.Result(EnumLogLevel.ERROR, messageTemplate + mResourceManager.GetString("FAILED"));
                }
                // After the write, whether it succeeded or not, the form is reset. UpdateResetParameterList is
                // needed because InitializeData builds fresh reset options that carry no
                // terminal rules yet.
                ClearIPBox();
                InitializeData();
                // Re-enables the groups that a firmware-upgrade choice had disabled.
                setEnableDisable(true);
                UpdateResetParameterList();
                // Restores the cursor set before the write began.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_ShowResult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btn_ShowResult_Click(object sender, RoutedEventArgs e)
        {
            // Prefix for the final success or failure log line of the read process.
            string messageTemplate = mResourceManager.GetString("READ_RESULT_PROCESS") + " : ";
            // The read passphrase group is validated only when its checkbox is checked.
            if(chk_ReadResult_passphraseConfig.IsChecked == true && Validate(grp_ReadResult_PassPhraseParameters) == false )
            {
                mUsbScriptPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_CONFIGURATION_PARAM_NOT_SET") + " : " + mResourceManager.GetString("FAILED"));
                return;
            }
            // Clearing the key here means an unused passphrase is not passed to the plugin.
            if (IsReadResultPassPhraseConfigurable == false)
            {
                ReadResultEncryptionKey = string.Empty;
            }
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A null result means the plugin could not read a response, and the form is left
                // unchanged.
                var result = mUsbScriptPlugin.ReadUSBresponseScript(dialog.SelectedPath,ReadResultEncryptionKey);
                if(null == result)
                {
                    mUsbScriptPlugin.Result(EnumLogLevel.ERROR, messageTemplate + mResourceManager.GetString("FAILED"));
                    return;
                }
                CreateOutPutFromResponse(result);
                // Forces the bound response list to re-read its items after ResponseResult was
                // replaced.
                lst_responceResult.Items.Refresh();
                mUsbScriptPlugin.Result(EnumLogLevel.INFO, messageTemplate + mResourceManager.GetString("SUCCESS"));
            }
        } 
        
        /// <summary>
        /// Creates the output from response.
        /// </summary>
        /// <param name="result">The result.</param>
        private void CreateOutPutFromResponse(CommandResponseResult result)
        {
            // The form is reset first, which discards any unsaved input, before response data is
            // loaded into it.
            ClearIPBox();
            InitializeData();
            UpdateResetParameterList();
            // Assigned after InitializeData, because InitializeData overwrites ResponseResult with
            // an empty result.
            ResponseResult = result;
            // Only the IP and WiFi parts of the response are copied into the editable form. The
            // rest is shown only through ResponseResult.
            if (null != ResponseResult.GetIPConfigResult)
            {
                if (null != ResponseResult.GetIPConfigResult.IPConfig)
                {
                    ConfigParameter.SetIPCommandParameters.IPConfig = ResponseResult.GetIPConfigResult.IPConfig;
                }
                else
                {
                    // A response without IP data still leaves an empty IPConfiguration, so the IP
                    // bindings have an object to read.
                    ConfigParameter.SetIPCommandParameters.IPConfig = new IPConfiguration();
                }
                if (null != ResponseResult.GetIPConfigResult.WiFiConfig)
                {
                    ConfigParameter.SetIPCommandParameters.WiFiConfig = ResponseResult.GetIPConfigResult.WiFiConfig;
                    // WifiEncryptionKeyTypes exists only after a load with the tab selected, so it
                    // is checked here.
                    if (null != ConfigParameter.SetIPCommandParameters.WiFiConfig && null != WifiEncryptionKeyTypes)
                    {
                        // FirstOrDefault gives null when no listed type matches, which makes
                        // IsEncryptionKeyEnabled false.
                        SelectedWifiEncryptionKey =
                            WifiEncryptionKeyTypes.FirstOrDefault(
                                c => c.EncType == ConfigParameter.SetIPCommandParameters.WiFiConfig.EncType);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_ClearAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btn_ClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same reset order as after a write. InitializeData must come before
            // UpdateResetParameterList, which works on the fresh reset items.
            ClearIPBox();
            InitializeData();
            UpdateResetParameterList();
            setEnableDisable(true);
        }

        /// <summary>
        /// Clears the IP box.
        /// </summary>
        private void ClearIPBox()
        {
            // Clears the five IP input controls. The values bound in IPConfig are replaced by
            // InitializeData in the callers.
            ipBox_ipsettings_ipaddress.ClearIPBox();
            ipBox_ipsettings_mask.ClearIPBox();
            ipBox_ipsettings_gateway.ClearIPBox();
            ipBox_ipsettings_dns_preferred.ClearIPBox();
            ipBox_ipsettings_dns_alternate.ClearIPBox();
        }

        private void radiobutton_ipsettings_mode_static_Click(object sender, RoutedEventArgs e)
        {
            // Runs after the click. If SetStatic is true at that point, the host name is blanked.
            if(ConfigParameter.SetIPCommandParameters.IPConfig.SetStatic)
            {
                ConfigParameter.SetIPCommandParameters.IPConfig.HostName = string.Empty;
            }
        }

        private void resetParamMainCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // ConfigParameter is null until the form has been initialized, which Loaded does only
            // when the tab is selected.
            if(null == ConfigParameter || null == ConfigParameter.ResetCommandPerameter)
            {
              return;
            }
            if(resetParamMainCheckBox.IsChecked == true)
            {
                // Only enabled items are selected, so "select all" never ticks a reset option that
                // the current terminal type does not support.
                ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c =>
                                                                                              {
                                                                                                  if (c.IsEnabled)
                                                                                                  {
                                                                                                      c.IsSelected = true;
                                                                                                  }
                                                                                              });
            }
            else
            {
                 // Unchecking clears every item, including disabled ones.
                 ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c =>
                                                                                              {
                                                                                                  c.IsSelected = false;
                                                                                              });
            }
            // The items' flags change without rebinding the list, so the ListBox is refreshed
            // explicitly.
            lst_resetParameter.Items.Refresh();
        }

        /// <summary>
        /// Handles the Loaded event of the BaseUserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Nothing is initialized when the tab is not selected at load time. InitializeData
            // must run first, because selecting a terminal type in InitializeTerminalType calls
            // UpdateResetParameterList, which reads ConfigParameter.ResetCommandPerameter.
            if (_tabItem.IsSelected)
            {
                InitializeData();
                InitializeTerminalType();
                InitializeChangeProtocolConfigParam();
                InitializeSetErrorLogConfigParam();
                InitializeEncryptionKeys();
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_Browse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btn_Browse_Click(object sender, RoutedEventArgs e)
        {

            // This is the WPF dialog from Microsoft.Win32, whose ShowDialog returns a nullable
            // bool, hence the comparison with true.
            var dlg = new OpenFileDialog();
            dlg.DefaultExt = "bin"; // Default file extension 
            dlg.Filter = "bin(*.bin)|*.bin|rec(*.rec)|*.rec"; // Filter files by extension 

            // Show open file dialog box 
            var result = dlg.ShowDialog();
            if (result == true)
            {
                // The full path is kept. The write handler later uses only its file name to check
                // for an existing file in the chosen folder.
                ConfigParameter.SetFirmwareUpgrade.FileName = dlg.FileName;


            }
        }

        /// <summary>
        /// Handles the Click event of the chk_Firmwareupgrade control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void chk_Firmwareupgrade_Checked(object sender, RoutedEventArgs e)
        {
            bool enableOtherGroups;
            // Checking the box asks for confirmation. Yes disables the other groups and clears
            // their write flags, and No unchecks the box again.
            if (chk_Firmwareupgrade.IsChecked == true)
            {
                if (System.Windows.Forms.MessageBox.Show(mResourceManager.GetString("MSG_TEXT"), "JALREVEX", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    enableOtherGroups = false;
                }
                else
                {
                    chk_Firmwareupgrade.IsChecked = false;
                    enableOtherGroups = true;
                }
            }
            else
            {
                // Unchecking firmware upgrade re-enables the other groups, but their write flags
                // stay off until the user sets them again.
                enableOtherGroups = true;
            }
            setEnableDisable(enableOtherGroups);
        }

        /// <summary>
        /// Setting UIs while firmware is selected.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void setEnableDisable(bool isEnabled)
        {
            // With false, every command write flag and the error-log sub-flags are turned off, so
            // disabled groups add nothing to the script. With true, ConfigParameter is not read,
            // which is why InitializeData can call this before ConfigParameter exists.
            if (!isEnabled)
            { 
                ConfigParameter.WriteUnsecureSSLCommand = isEnabled;
                ConfigParameter.WriteDiagnosticsFileCommand = isEnabled;
                ConfigParameter.WriteGetIPCommand = isEnabled;
                ConfigParameter.SetErrorLogCommandParameters.SetErrorLogLevel = isEnabled;
                ConfigParameter.SetErrorLogCommandParameters.IsErrorLogEnable = isEnabled;
                ConfigParameter.SetErrorLogCommandParameters.SetErrorLogMode = isEnabled;
                ConfigParameter.WriteSetErrorLogCommand = isEnabled;
                ConfigParameter.WriteResetCommand = isEnabled;
                ConfigParameter.WriteChangeProtocolCommand = isEnabled;
                ConfigParameter.WriteSetIPCommand = isEnabled;
            }
            // Group enablement is applied in both cases.
            grp_Cofigurations.IsEnabled = isEnabled;
            grp_GetIPConfigParameters.IsEnabled = isEnabled;
            grp_GetIPConfigParameters.IsEnabled = isEnabled;
            grp_ErrorLogLevelParameters.IsEnabled = isEnabled;
            grp_ErrorLogModeParameters.IsEnabled = isEnabled;
            grp_ErrorLogEnableParameters.IsEnabled = isEnabled;
            grp_IPParameters.IsEnabled = isEnabled;
            grp_ResetParameters.IsEnabled = isEnabled;
            grp_ChangeProtocolParameters.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        private void InitializeData()
        {
            // Both passphrases and their flags are reset on every form rebuild. The terminal,
            // protocol, error-level and encryption lists are not rebuilt here and keep their
            // selections.
            EncryptionKey = string.Empty;
            ReadResultEncryptionKey = string.Empty;
            IsPassPhraseConfigurable = false;
            IsReadResultPassPhraseConfigurable = false;
            setEnableDisable(true);

            // Each rebuild uses a new object, so references to the previous ConfigParameter no
            // longer reflect the form.
            ConfigParameter = new ConfigurationParameter();

            // Each command's display name comes from the resource file.
            ConfigParameter.DiagnosticsFileCommandParameters = new CommandParameter
                                                                   {CommandName = mResourceManager.GetString("COMMAND_GET_DIAGNOSTICS_FILE")};

            ConfigParameter.UnsecureSSLCommandParameters = new CommandParameter
                                                               {CommandName = mResourceManager.GetString("COMMAND_UNSECURE_SSL")};

            ConfigParameter.ChangeProtocolCommandParameters = new ChangeProtocolCommandParameter
                                                                  {CommandName = mResourceManager.GetString("COMMAND_CHANGE_PROTOCOL")};
            ConfigParameter.SetErrorLogCommandParameters = new ErrorLogCommandParameter
                                                               {CommandName = mResourceManager.GetString("COMMAND_SET_ERROR_LOG")};
            ConfigParameter.GetIPCommandParameters = new GetIPCommandParameter();
            ConfigParameter.GetIPCommandParameters.CommandName = mResourceManager.GetString("COMMAND_GET_IP");
            // The reset items built here carry no terminal rules until UpdateResetParameterList
            // runs.
            InitializeResetConfigParam();
            InitializeSetIPConfigParam();
            InitializeSetFirmwareUpgradeParam();
            // An empty result clears any response shown from an earlier read.
            ResponseResult = new CommandResponseResult();
        }

        /// <summary>
        /// Initializes the firmware upgrade param.
        /// </summary>
        private void InitializeSetFirmwareUpgradeParam()
        {
            // The firmware file name starts unset until btn_Browse_Click fills it.
            ConfigParameter.SetFirmwareUpgrade = new GetFirmwareUpgradeParameter();
            ConfigParameter.SetFirmwareUpgrade.CommandName = mResourceManager.GetString("COMMAND_FIRMWARE_UPGRADE");
        }

        /// <summary>
        /// Initializes the set error log config param.
        /// </summary>
        private void InitializeSetErrorLogConfigParam()
        {
            var logStatus = new List<ErrorLogLevelTypeItem>();
            // Adds one item per ErrorLogLevel member in enum order. Each label is looked up by the
            // member's name, for example the key "Debug" for ErrorLogLevel.Debug.
            foreach(ErrorLogLevel logLevel in Enum.GetValues(typeof(ErrorLogLevel)))
            {
                logStatus.Add(new ErrorLogLevelTypeItem(logLevel, mResourceManager.GetString(logLevel.ToString())));
            }
            ErrorLogLevelItems = logStatus;
            // Debug is preselected. If that member were absent, the selection would be null.
            SelectedErrorLogLevel = ErrorLogLevelItems.FirstOrDefault(c => c.ErrorLogLevelItem == ErrorLogLevel.Debug);
        }

        /// <summary>
        /// Initializes the set IP config param.
        /// </summary>
        private void InitializeSetIPConfigParam()
        {
            ConfigParameter.SetIPCommandParameters = new SetIPCommandParameter();
            ConfigParameter.SetIPCommandParameters.CommandName = mResourceManager.GetString("COMMAND_SET_IP");
            ConfigParameter.SetIPCommandParameters.IPConfig = new IPConfiguration();
            ConfigParameter.SetIPCommandParameters.WiFiConfig = new WiFiConfiguration();
        }

        /// <summary>
        /// Initializes the encryption keys.
        /// </summary>
        private void InitializeEncryptionKeys()
        {
            var encryptionKeyTypes = new List<WiFiEncryptionKeyTypeItem>();
            // Adds one item per WIFI_encryption_type member in enum order, and the first declared
            // member becomes the default selection.
            foreach(WIFI_encryption_type enc_Type in Enum.GetValues(typeof(WIFI_encryption_type)))
            {
                encryptionKeyTypes.Add(new WiFiEncryptionKeyTypeItem(enc_Type, mResourceManager.GetString(enc_Type.ToString())));
            }
            WifiEncryptionKeyTypes = encryptionKeyTypes;
            SelectedWifiEncryptionKey = WifiEncryptionKeyTypes.FirstOrDefault();
        }

        /// <summary>
        /// Initializes the change protocol config param.
        /// </summary>
        private void InitializeChangeProtocolConfigParam()
        {
            var changeProtocolParameterList = new List<ChangeProtocolParameterItems>();
            foreach (Terminal_protocol protocolType in Enum.GetValues(typeof(Terminal_protocol)))
            {
                // Adds one item per Terminal_protocol member, labelled by member name.
                changeProtocolParameterList.Add(new ChangeProtocolParameterItems(protocolType ,mResourceManager.GetString(protocolType.ToString())));
            }
            ChangeProtocolParameterItems = changeProtocolParameterList;
            // The first protocol is preselected, so ValidateUI's exactly-one rule holds until the
            // user changes it.
            ChangeProtocolParameterItems.FirstOrDefault().IsSelected = true;
            lst_changeProtocolParameter.Items.Refresh();
        }

        /// <summary>
        /// Initializes the reset config param.
        /// </summary>
        private void InitializeResetConfigParam()
        {
           var resetParameterList = new List<ResetParameterItems>();
            // Adds one option per Terminal_reset_settings_type member. Whether each is enabled is
            // decided later by SetResetParamsAsTerminal.
            foreach(Terminal_reset_settings_type resettype in Enum.GetValues(typeof(Terminal_reset_settings_type)))
            {
                resetParameterList.Add(new ResetParameterItems(resettype, mResourceManager.GetString(resettype.ToString())));
            }
            ConfigParameter.ResetCommandPerameter = new ResetCommandPerameter
                                                        {
                                                            ResetCommandParameterItems = resetParameterList,
                                                            CommandName = mResourceManager.GetString("COMMAND_RESET")
                                                        };
        }
        /// <summary>
        /// Initializes the terminal type.
        /// </summary>
        private void InitializeTerminalType()
        {
            var terminalTypes = new List<TerminalTypeItem>();
            foreach (TerminalType terminalType in Enum.GetValues(typeof(TerminalType)))
            {
                // Adds one item per TerminalType member, labelled by member name.
                terminalTypes.Add(new TerminalTypeItem(terminalType, mResourceManager.GetString(terminalType.ToString())));
            }
            TerminalTypeItems = terminalTypes;
            // The combo box is refreshed before the selection is set, so the new item can be
            // shown.
            cmb_terminalTypes.Items.Refresh();
            // Assigning through the property, rather than the field, triggers
            // UpdateResetParameterList to apply the first type's reset rules.
            SelectedTerminalTypeItem = TerminalTypeItems.FirstOrDefault();
        }

        /// <summary>
        /// Creates the config parameterform UI.
        /// </summary>
        private void CreateConfigParameterformUI()
        {
            // Each step nulls its command's parameter object when that command's write flag is
            // off. This only makes sense after ValidateUI, which expects these objects to exist.
            CreateResetParameterFromUI();
            CreateChangeProtocolParameterFromUI();
            CreateSetIPParameterFromUI();
            CreateSetErrorLogParameterFromUI();
            // Each of the following commands is dropped from ConfigParameter when its write flag
            // is false.
            if (ConfigParameter.WriteGetIPCommand == false)
            {
                ConfigParameter.GetIPCommandParameters = null;
            }
            if (ConfigParameter.WriteUnsecureSSLCommand == false)
            {
                ConfigParameter.UnsecureSSLCommandParameters = null;
            }
            if (ConfigParameter.WriteDiagnosticsFileCommand == false)
            {
                ConfigParameter.DiagnosticsFileCommandParameters = null;
            }
            if (ConfigParameter.WriteFirmwareUpgrade == false)
            {
                ConfigParameter.SetFirmwareUpgrade = null;
            }
        }

        /// <summary>
        /// Creates the set IP parameter from UI.
        /// </summary>
        private void CreateSetIPParameterFromUI()
        {
            // When set-IP is off, the whole parameter object is dropped, along with its IP and
            // WiFi configuration.
            if(ConfigParameter.WriteSetIPCommand == false)
            {
                ConfigParameter.SetIPCommandParameters = null;
            }
            else
            {
                // WiFi settings are kept only when the set-WiFi box and the WiFi link radio button
                // are both checked. Otherwise they are removed from the script.
                if(chk_SetWIFI.IsChecked == false || radiobutton_ipsettings_link_wifi.IsChecked == false)
                {
                    ConfigParameter.SetIPCommandParameters.WiFiConfig = null;
                }
                if (ConfigParameter.WriteSetIPCommand)
                {
                    if (radiobutton_ipsettings_link_wifi.IsChecked == true && chk_SetWIFI.IsChecked == true)
                    {
                        // The encryption type comes from the combo selection, and falls back to
                        // enc_none when nothing is selected.
                        if (null != SelectedWifiEncryptionKey)
                        {
                            ConfigParameter.SetIPCommandParameters.WiFiConfig.EncType = SelectedWifiEncryptionKey.EncType;
                        }
                        else
                        {
                            ConfigParameter.SetIPCommandParameters.WiFiConfig.EncType = WIFI_encryption_type.enc_none;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the set error log parameter from UI.
        /// </summary>
        private void CreateSetErrorLogParameterFromUI()
        {
            if(ConfigParameter.WriteSetErrorLogCommand)
            {
                // Only the level is taken from the form. The enable, level and mode flags are
                // already bound on SetErrorLogCommandParameters.
                ConfigParameter.SetErrorLogCommandParameters.SelectedErrorLogLevel = SelectedErrorLogLevel.ErrorLogLevelItem;
            }
            else
            {
                ConfigParameter.SetErrorLogCommandParameters = null;
            }
        }

        /// <summary>
        /// Creates the change protocol parameter from UI.
        /// </summary>
        private void CreateChangeProtocolParameterFromUI()
        {
            if (ConfigParameter.WriteChangeProtocolCommand)
            {
                // Stores the first selected protocol item, which ValidateUI has required to be the
                // only selected one.
                ConfigParameter.ChangeProtocolCommandParameters.SelectedChangeProtocolParameter =
                    ChangeProtocolParameterItems.FirstOrDefault(c => c.IsSelected);
            }
            else
            {
                ConfigParameter.ChangeProtocolCommandParameters = null;
            }
        }

        /// <summary>
        /// Creates the reset parameter from UI.
        /// </summary>
        private void CreateResetParameterFromUI()
        {
            if (ConfigParameter.WriteResetCommand)
            {
                // Unselected options are removed from the list itself. The form therefore has to
                // be rebuilt afterwards to show all options again.
                ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.RemoveAll(c => !c.IsSelected);
            }
            else
            {
                // With the reset command off, the whole reset parameter is dropped from the
                // script.
                ConfigParameter.ResetCommandPerameter = null;
            }
        }

        /// <summary>
        /// Validates the UI.
        /// </summary>
        private bool ValidateUI()
        {
            //Verify that atleast one command is enabled
            if (null == ConfigParameter)
            {
                // ConfigParameter is null when the tab was never initialized.
                return false;
            }
            // At least one of the eight command write flags must be on, or there is nothing to
            // write.
            if (!ConfigParameter.WriteChangeProtocolCommand && !ConfigParameter.WriteGetIPCommand && !ConfigParameter.WriteResetCommand && !ConfigParameter.WriteSetIPCommand && !ConfigParameter.WriteUnsecureSSLCommand && !ConfigParameter.WriteDiagnosticsFileCommand && !ConfigParameter.WriteSetErrorLogCommand && !ConfigParameter.WriteFirmwareUpgrade)
            {
                return false;
            }

            //Verify Atleast one Reset Parameter is enabled
            if (null == ConfigParameter.ResetCommandPerameter)
            {
                return false;
            }
            // Example: reset is on and all options are unticked, so the count is 0 and validation
            // fails.
            int selectedResetItems = ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.Count(c => c.IsSelected);
            if (ConfigParameter.WriteResetCommand && selectedResetItems == 0)
            {
                return false;
            }

            //Verify at least one Changeprotocol option is enabled
            int selectedChangeProtocolItems = ChangeProtocolParameterItems.Count(c => c.IsSelected);
            // Exactly one protocol must be selected. Zero or two selected protocols both fail when
            // the change-protocol command is on.
            if(ConfigParameter.WriteChangeProtocolCommand && selectedChangeProtocolItems != 1)
            {
                return false;
            }

            if(ConfigParameter.WriteSetErrorLogCommand)
            {
                if(null == ConfigParameter.SetErrorLogCommandParameters)
                {
                    return false;
                }
                // Error logging needs either the enable flag or the level flag. Example: only
                // SetErrorLogMode set still fails.
                if(ConfigParameter.SetErrorLogCommandParameters.IsErrorLogEnable == false && ConfigParameter.SetErrorLogCommandParameters.SetErrorLogLevel ==false )
                {
                    return false;
                }
                // Setting a level needs a chosen level item.
                if(ConfigParameter.SetErrorLogCommandParameters.SetErrorLogLevel && null == SelectedErrorLogLevel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates the reset parameter list.
        /// </summary>
        private void UpdateResetParameterList()
        {
            // The map is reloaded from disk on every call, so edits to the file take effect on the
            // next terminal change or form reset.
            var resetAndTerminalMapItems = new List<ResetParamAndTerminalMap>();
            var doc = new System.Xml.XmlDocument();
            // With a null resolver, external resources referenced by the XML file are not fetched
            // while loading.
            doc.XmlResolver = null;
            // The path is the application base directory joined by plain concatenation with the
            // USBScriptResetParameters app setting.
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + ConfigurationManager.AppSettings["USBScriptResetParameters"]);
            System.Xml.XmlNode rootNode = doc.FirstChild;
            // Only children of the document's first node are scanned. A child named
            // ArrayOfResetParamAndTerminalMap is deserialized through ConvertNode, and if several
            // match, the last one wins.
            foreach (System.Xml.XmlNode node in rootNode)
            {
                if (node.Name == "ArrayOfResetParamAndTerminalMap")
                {
                    resetAndTerminalMapItems = GeneralMethods.ConvertNode<List<ResetParamAndTerminalMap>>(node);
                }
            }
            // With no usable map, an error is logged and every reset option is enabled. The field
            // is set directly so the selection setter does not call this method again.
            if(null == resetAndTerminalMapItems || resetAndTerminalMapItems.Count <= 0)
            {
                mUsbScriptPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_INVALIDXML"));
                _selectedTerminalTypeItem = TerminalTypeItems.FirstOrDefault();
                NotifyPropertyChange("SelectedTerminalTypeItem");
                ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c =>{c.IsEnabled = true;});
                return;
            }
            // The field is assigned directly for the same reason. All options stay enabled because
            // there is no terminal type to apply rules for.
            if (null == SelectedTerminalTypeItem)
            {
                _selectedTerminalTypeItem = TerminalTypeItems.FirstOrDefault();
                NotifyPropertyChange("SelectedTerminalTypeItem");
                ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c => { c.IsEnabled = true; });
                return;
            }
            // Selections are cleared so options ticked under the previous terminal type are not
            // carried over.
            ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c =>
                                                                                         {
                                                                                             c.IsSelected = false;
                                                                                         }); 
            SetResetParamsAsTerminal(resetAndTerminalMapItems, SelectedTerminalTypeItem.TerminalType);
        }

        /// <summary>
        /// set enable option as configured in xmlFile
        /// </summary>
        /// <param name="resetAndTerminalMapItems">The reset and terminal map items.</param>
        /// <param name="terminalType">Type of the terminal.</param>
        private void SetResetParamsAsTerminal(List<ResetParamAndTerminalMap> resetAndTerminalMapItems, TerminalType terminalType)
        {
            // For each reset option, every map entry with the same reset type sets IsEnabled from
            // the flag matching the terminal type. Options without a matching entry keep their
            // current IsEnabled. Example: for MA_SIGMA_Lite and an entry with IsMALiteSupported
            // false, the option is disabled, and terminal types other than the three tested here
            // always disable matched options.
            ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems.ForEach(c =>
                                                                                         {
                                                                                             foreach(var item in resetAndTerminalMapItems)
                                                                                             {
                                                                                                 if(c.ResetParameter == item.TerminalResetSettingsType)
                                                                                                 {
                                                                                                     if(terminalType == TerminalType.MA_SIGMA && item.IsMASigmaSupported)
                                                                                                     {
                                                                                                         c.IsEnabled = true;
                                                                                                     }
                                                                                                     else if(terminalType == TerminalType.MA_SIGMA_Lite && item.IsMALiteSupported)
                                                                                                     {
                                                                                                         c.IsEnabled = true;
                                                                                                     }
                                                                                                     else if(terminalType == TerminalType.MA_SIGMA_Lite_Plus && item.IsMALiteSSupported)
                                                                                                     {
                                                                                                         c.IsEnabled = true;
                                                                                                     }
                                                                                                     else
                                                                                                     {
                                                                                                         c.IsEnabled = false;
                                                                                                     }
                                                                                                 }
                                                                                             }
                                                                                         });
        }

        private void radiobutton_ipsettings_version_6_Click(object sender, RoutedEventArgs e)
        {
            // This handler does nothing before the form is initialized, or after a write has
            // nulled the set-IP parameters.
            if (null != ConfigParameter && null != ConfigParameter.SetIPCommandParameters && null != ConfigParameter.SetIPCommandParameters.IPConfig)
            {
                // Exceptions from clearing the IP controls are discarded, so the stored addresses
                // below are cleared anyway.
                try
                {
                    ipBox_ipsettings_mask.ClearIPBox();
                    ipBox_ipsettings_ipaddress.ClearIPBox();
                    ipBox_ipsettings_gateway.ClearIPBox();
                    ipBox_ipsettings_dns_preferred.ClearIPBox();
                    ipBox_ipsettings_dns_alternate.ClearIPBox();
                }
                catch
                {
                }
                // Address fields entered for the previous IP version are blanked when switching to
                // version 6. The host name and the other IP settings are not changed.
                ConfigParameter.SetIPCommandParameters.IPConfig.IpAddress = string.Empty;
                ConfigParameter.SetIPCommandParameters.IPConfig.AlternetDNS = string.Empty;
                ConfigParameter.SetIPCommandParameters.IPConfig.GatewayAddress = string.Empty;
                ConfigParameter.SetIPCommandParameters.IPConfig.NetMask = string.Empty;
                ConfigParameter.SetIPCommandParameters.IPConfig.PreferredDNS = string.Empty;
            }
        }
    }
}
