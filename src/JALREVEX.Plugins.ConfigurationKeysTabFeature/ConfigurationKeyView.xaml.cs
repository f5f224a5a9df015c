/*
 * Provides a WPF tab that shows the selected device's configuration keys and lets the user edit,
 * delete, filter, save and load them, then write the changes back to the device. Two sorted lists
 * keyed by key name hold the state: the device values as last read, and a local working copy that
 * edits, deletions and loaded files change. DisplayKeys turns the local list into ConfigKey rows,
 * pairing each one with the device entry of the same name, and FilterKeys puts a filtered copy of
 * those rows in the list view. Writing sends only the keys whose local value differs from the
 * device value and then reads the device again, while a single key can also be sent at once and
 * checked by reading it back. Writing, sending one key and loading a file all index both lists,
 * which a device read fills first. A second small class supplies a group header name and image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Input;
using System.Resources;
using System.Reflection;
using Microsoft.Win32;
using JALREVEX.Device;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ConfigurationKeysTabFeature.Resources;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    public partial class ConfigurationKeyView : BaseUserControl, ITabItemFeature
    {
        #region Fields

        /// <summary>
        /// The tab that the host shows; its content is this control and its header text comes from
        /// the resources.
        /// </summary>
        private TabItem _tabItem;
        private ConfigurationKeyPlugin mConfigurationKeyPlugin;
        /// <summary>
        /// Rows bound to the list view; DisplayKeys clears and refills it in place, so the same
        /// object stays bound whenever no filtered copy is shown.
        /// </summary>
        private readonly BindingList<ConfigKey> _ConfigKeys = new BindingList<ConfigKey>();
        /// <summary>
        /// Snapshot of the rows that match KeyFilter; it is a separate list, so it must be rebuilt
        /// whenever the rows change while it is the list view's source.
        /// </summary>
        private BindingList<ConfigKey> resultkeys;

        /* These keys require an exception in the prefilling procedure. */
        internal Dictionary<KeyValuePair<String, String>, String> SpecialCasesDictionary = new Dictionary<KeyValuePair<String, String>, String> { { new KeyValuePair<string, string>("tamper.state", "2"), "1" } };
        /// <summary>
        /// Set only when the selected device can be processed and null otherwise, which also stops
        /// the automatic read on load.
        /// </summary>
        private IConfigDevice mDevice;
        private ResourceManager mResourceManager;
        /// <summary>
        /// Device values keyed by name, as last read; SendNewConfig compares against it and
        /// LoadLocalConfiguration adds file-only keys to it with empty attributes.
        /// </summary>
        private SortedList mDeviceConfiguration;
        /// <summary>
        /// Working copy keyed by name; edits, deletions and loaded files change it, and DisplayKeys
        /// builds one row for each key it holds.
        /// </summary>
        private SortedList mLocalConfiguration;
        /// <summary>
        /// The empty starting value matches every key, because IndexOf of an empty string returns
        /// 0.
        /// </summary>
        private string mKeyFilter = string.Empty;
        #endregion Fields

        #region ctor

        public ConfigurationKeyView(ConfigurationKeyPlugin configurationKeyPlugin, ResourceManager resourceManager)
        {
            mConfigurationKeyPlugin = configurationKeyPlugin;
            mResourceManager = resourceManager;

            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIGURATION_FEATURE_NAME");
            _tabItem.Content = this;

            //Init
            IsEnabled = false;
            InitializeComponent();
            // SelectedDeviceChanged may call FilterKeys, which sets keysListView.ItemsSource, so
            // it must run after InitializeComponent; the binding set just below then replaces any
            // filtered source with the full rows.
            SelectedDeviceChanged();

            // Makes this control the source for the bindings declared in XAML.
            DataContext = this;

            // Bind List to GridView
            keysListView.ItemsSource = ConfigKeys;


        }
        #endregion ctor

        #region Properties
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// A null device also fails the type test, so having no selection disables the tab.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            if (ralsalioDevice is IConfigDevice)
                return true;

            return false;
        }

        /// <summary>
        /// The tab is enabled and mDevice set only for a device that implements IConfigDevice. When
        /// disabled, the rows are cleared and the filtered view is rebuilt empty. The sorted lists
        /// are not reset here, and a newly selected capable device only gets fresh values from the
        /// next read.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            RalsalioDevice ralsalioDevice = mConfigurationKeyPlugin.PluginHost.GiveSelectedDevice();
            this.IsEnabled = CanProcess(ralsalioDevice);

            mDevice = this.IsEnabled ? ralsalioDevice as IConfigDevice : null;

            if (!IsEnabled)
            {
                ConfigKeys.Clear();
                FilterKeys();
            }
        }

        public BindingList<ConfigKey> ConfigKeys
        {
            get { return _ConfigKeys; }
        }

        /// <summary>
        /// Raises the change notification for bindings; the filter itself is applied by the text
        /// box's TextChanged handler, not by this setter.
        /// </summary>
        public string KeyFilter
        {
            get { return mKeyFilter; }
            set
            {
                mKeyFilter = value;
                this.NotifyPropertyChange("KeyFilter");
            }
        }
        #endregion Methods

        #region Events Handler
        // save current configuration
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // The log line joins name and serial, the operation text and the outcome with
            // semicolons; for name "Dev" and serial "7" it starts "Dev 7;", then the save text, a
            // semicolon, and the success or failure text appended below.
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("SAVE_CONFIGURATION") + ";";

            try
            {
                // The file dialog may change the process working directory, so it is saved here
                // and put back after the dialog, including when the user cancels.
                string currentDirectory = System.Environment.CurrentDirectory;

                SaveFileDialog sfd = new SaveFileDialog
                {
                    AddExtension = true,
                    Filter = mResourceManager.GetString("XMLFILES_TEXT") + " (*.xml)|*.xml"
                };

                if (sfd.ShowDialog() == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);
                    // Only the local working copy is written, including edits that were never
                    // sent, not the device values.
                    SaveConfig(sfd.FileName);
                    result += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    ShowMSG(mResourceManager.GetString("MSG_FILE_SAVE"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                System.Environment.CurrentDirectory = currentDirectory;
            }
            catch (Exception ex)
            {
                result += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                ShowMSG(mResourceManager.GetString("MSG_FILE_ERR"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                // On failure the exception is logged on its own with an empty message, and the
                // finally block then logs the summary line with the failure text.
                mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                mConfigurationKeyPlugin.Result(logLevel, result, null);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        // Load Previously Savedd configuration
        private void loadButton_Click(object sender, RoutedEventArgs e)
        {
            // Same log line format as saving; a cancelled dialog keeps the INFO level and logs the
            // line with no outcome.
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("LOAD_CONFIGURATION") + ";";

            try
            {
                string currentDirectory = System.Environment.CurrentDirectory;

                // CheckFileExists is off, so a name that doesn't exist reaches the loader instead
                // of being refused by the dialog.
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = mResourceManager.GetString("XMLFILES_TEXT") + " (*.xml)|*.xml| " + mResourceManager.GetString("ALLFILES_TEXT") + " (*.*)|*.*",
                    CheckFileExists = false
                };

                if (ofd.ShowDialog() == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);
                    // LoadLocalConfiguration replaces mLocalConfiguration, so the old list is kept
                    // to be put back if the file gives no keys.
                    SortedList previousLocalConfiguration = mLocalConfiguration;
                    LoadLocalConfiguration(ofd.FileName);
                    // An empty result counts as a failed load; nothing has been merged into the
                    // device list in that case, so restoring the old local list is enough.
                    if (mLocalConfiguration.Count == 0)
                    {
                        mLocalConfiguration = previousLocalConfiguration;
                        result += mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;
                        ShowMSG(mResourceManager.GetString("MSG_LOAD_ERR"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                    else
                    {
                        // Rows are rebuilt from the merged lists, and keys found only in the file
                        // appear with empty device attributes.
                        DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                        // The filtered list is a copy, so when it is the list view's source it
                        // must be rebuilt after the rows change, or the view would keep showing
                        // the old rows.
                        if (keysListView.ItemsSource != ConfigKeys)
                        {
                            FilterKeys();
                        }
                        result += mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;
                        ShowMSG(mResourceManager.GetString("MSG_LOAD_SAVE"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }

                    // Unlike saving, the directory is restored only when the dialog returned a
                    // file.
                    System.Environment.CurrentDirectory = currentDirectory;
                }
            }
            catch (Exception ex)
            {
                result += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                ShowMSG(mResourceManager.GetString("MSG_LOAD_ERR"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                mConfigurationKeyPlugin.Result(logLevel, result, null);
            }
        }

        private void keyfilterTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
            base.OnPreviewKeyDown(e);
        }

        #region TextBox Events

        /// <summary>
        /// Every text change rebuilds the filtered copy and makes it the list view's source, so
        /// from then on the view shows the copy, even for an empty filter.
        /// </summary>
        private void keyfilterTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            FilterKeys();
        }
        #endregion TextBox Events


        //read configuration from current device
        private void readConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            GetDeviceConfiguration();
        }

        //send new configuration to current device
        private void writeConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool and Value is read directly, so the check box must hold
            // true or false here.
            SendNewConfig(rebootCheckBox.IsChecked.Value);
        }

        //send specific configuration key to current device
        private void button_applyNow_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button carries its list row in CommandParameter, and that row's Content
            // is the ConfigKey to send.
            if (sender == null)
                return;
            Button button = sender as Button;
            ListViewItem lvItem = button.CommandParameter as ListViewItem;
            ConfigKey ck = lvItem.Content as ConfigKey;

            //send
            if (ck != null)
            {
                // Sends the row's local value at once and checks it by reading it back; the wait
                // cursor covers that round trip.
                GeneralMethods.CursorAnimation(CusorState.Wait);
                ChangeConfigurationKey(ck, instantTransfer: true);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        //delete selected entries from configuration set
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            // The key is removed from the local list and from the rows, but mDeviceConfiguration
            // keeps it; SendNewConfig then skips it because it has no local entry, and the next
            // device read brings it back.
            if (sender == null)
                return;

            //get config key
            Button button = sender as Button;
            ListViewItem lvItem = button.CommandParameter as ListViewItem;
            ConfigKey ck = lvItem.Content as ConfigKey;

            if (ck != null)
            {
                //persist on key to delete
                DeleteConfiguration(ck.Name);

            }
            //delete the entry by ref
            ConfigKeys.Remove(ck);

            //refresh if contents are filtered
            if (keysListView.ItemsSource != ConfigKeys)
            {
                FilterKeys();
            }



        }

        /// <summary>
        /// The read runs only when this tab is selected and a capable device is set, and it
        /// replaces both lists, so local edits and loaded values are dropped.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //autoread when tab is shown if device is available
            if (_tabItem.IsSelected && mDevice != null)
            {
                GetDeviceConfiguration();
            }
        }
        #endregion Events Handler

        #region Help Methods

        /// <summary>
        /// Every dialog uses the same resource text as its caption.
        /// </summary>
        private void ShowMSG(string msg, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage)
        {
            MessageBox.Show(msg, mResourceManager.GetString("MSG_HEADER"), messageBoxButton, messageBoxImage);
        }

        // insert configuration key into ui lists
        private void DisplayKeys(SortedList configuration, SortedList localConfiguration)
        {
            // Rows follow the local list's sorted key order. The device entry is looked up by the
            // same key and is null when the device list lacks it, since a SortedList indexer
            // returns null for a missing key. If an exception occurs, it is logged with the
            // resource error text and the rows added before it stay.
            try
            {
                ConfigKeys.Clear();

                IDictionaryEnumerator enumerator = localConfiguration.GetEnumerator();

                // create configuration keys
                while (enumerator.MoveNext())
                {
                    ConfigKeys.Add(new ConfigKey()
                    {
                        Name = enumerator.Key.ToString(),
                        RemoteKeyAttr = configuration[enumerator.Key] as ConfigurationKeyAttributes,
                        LocalKeyAttr = localConfiguration[enumerator.Key] as ConfigurationKeyAttributes
                    });
                }
            }
            catch (Exception ex)
            {
                mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERROR_GET_CONFIG_KEY"), ex);
            }
        }

        // filter for keyname
        private void FilterKeys()
        {
            // Matching is a case-insensitive substring test on the name; for example, the filter
            // "STATE" matches "tamper.state".
            IEnumerable<ConfigKey> resultset = ConfigKeys.Where(keys => keys.Name.IndexOf(KeyFilter, 0, StringComparison.OrdinalIgnoreCase) != -1);
            resultkeys = new BindingList<ConfigKey>();
            foreach (ConfigKey ck in resultset)
            {
                resultkeys.Add(ck);
            }
            // A new list is created on each call, so the view's source changes every time.
            keysListView.ItemsSource = resultkeys;
        }

        // read config from device
        internal void GetDeviceConfiguration()
        {
            // Does nothing without a capable device. A null or empty result counts as a failure
            // and leaves both lists and the rows unchanged. There is no catch: if the plugin call
            // throws, the finally block still logs the line without an outcome at INFO and
            // restores the cursor, and the exception goes to the caller.
            if (mDevice != null)
            {
                EnumLogLevel logLevel = EnumLogLevel.INFO;
                string result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("GET_DEVICE_CONFIGURATION") + ";";

                try
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);
                    Hashtable configuration = mConfigurationKeyPlugin.GetDeviceConfiguration(mDevice);
                    if (configuration != null && configuration.Count > 0)
                    {
                        // The table is converted twice so the two lists hold separate attribute
                        // objects; changing a local value then leaves untouched the device value
                        // that SendNewConfig compares against.
                        mDeviceConfiguration = ConvertHashTableToConfigKeysSortedList(configuration);
                        mLocalConfiguration = ConvertHashTableToConfigKeysSortedList(configuration);

                        DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                        if (keysListView.ItemsSource != ConfigKeys)
                        {
                            FilterKeys();
                        }
                        result += mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;
                    }
                    else
                    {
                        result += mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;
                        ShowMSG(mResourceManager.GetString("MSG_GET_CONFIGURATION_ERR"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                }
                finally
                {
                    mConfigurationKeyPlugin.Result(logLevel, result, null);
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                }
            }
        }

        /// <summary>
        /// Wraps each raw value in attributes marked present, with the value set; a value that
        /// isn't a string becomes null, and a key that isn't a string makes the foreach cast throw.
        /// Null or empty input gives an empty list, which SendNewConfig treats as a lost device.
        /// The list is sorted by the default comparer, which sets the row order.
        /// </summary>
        internal SortedList ConvertHashTableToConfigKeysSortedList(Hashtable table)
        {
            SortedList list = new SortedList();
            if (table != null && table.Count > 0)
            {
                foreach (string key in table.Keys)
                {
                    ConfigurationKeyAttributes cka = new ConfigurationKeyAttributes();
                    cka.present = true;
                    cka.IsValuePresent = true;
                    cka.value = table[key] as string;
                    list.Add(key, cka);
                }
            }
            return list;
        }

        // send new config to device
        internal void SendNewConfig(bool reboot)
        {
            // Builds the set of changes from the two lists, sends it, optionally reboots, then
            // reads the device again and shows the local values against the new device values. An
            // empty change set sends nothing and is logged as needing no update. Any exception,
            // for example when no read has filled the lists, is logged at ERROR with no message
            // and no dialog.
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                Hashtable configuration = new Hashtable();
                // The log line uses the host's current selection, while the send itself goes to
                // mDevice.
                RalsalioDevice selectedRalsalioDevice = mConfigurationKeyPlugin.PluginHost.GiveSelectedDevice();

                // Only keys in the device list are considered. A key is sent when its local entry
                // exists, carries a value and differs; for example, device "5" and local "6" sends
                // "6". Deleted keys have no local entry and are skipped.
                foreach (string key in mDeviceConfiguration.Keys)
                {
                    ConfigurationKeyAttributes cka = mDeviceConfiguration[key] as ConfigurationKeyAttributes;
                    ConfigurationKeyAttributes local_cka = mLocalConfiguration[key] as ConfigurationKeyAttributes;
                    if (cka != null && local_cka != null)
                    {
                        if (local_cka.IsValuePresent && cka.value != local_cka.value)
                        {
                            configuration.Add(key, local_cka.value);
                        }
                    }
                }


                string result = selectedRalsalioDevice.Name + " " + selectedRalsalioDevice.SerialNumber + ";" + mResourceManager.GetString("SET_DEVICE_CONFIGURATION") + ";";
                if (configuration.Count != 0)
                {
                    if (mConfigurationKeyPlugin.SetDeviceConfiguration(mDevice, configuration))
                    {
                        mConfigurationKeyPlugin.Result(EnumLogLevel.INFO, result + mResourceManager.GetString("SUCCESS"), null);

                        // Reboot is attempted only after a successful send; if it fails the method
                        // ends here, so the device list is not read again and the rows keep the
                        // values from before the send.
                        if (reboot && !Reboot(selectedRalsalioDevice))
                        {
                            return;
                        }

                        // A null result from this read also converts to an empty list.
                        mDeviceConfiguration = ConvertHashTableToConfigKeysSortedList(mConfigurationKeyPlugin.GetDeviceConfiguration(mDevice));

                        // An empty read is taken as a lost device: the host disconnects, a warning
                        // is logged and the rows are not rebuilt.
                        if (mDeviceConfiguration.Count == 0)
                        {
                            mConfigurationKeyPlugin.PluginHost.Disconnect();
                            mConfigurationKeyPlugin.Result(EnumLogLevel.WARN, ConfigurationKeysResource.FORCED_DISCONNECT, null);
                            return;
                        }

                        // Keys held only in the local list now get a null device attribute in
                        // their rows, since the new device list holds only what the device
                        // returned.
                        DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                        if (keysListView.ItemsSource != ConfigKeys)
                        {
                            FilterKeys();
                        }
                    }
                    else
                    {
                        mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, result + mResourceManager.GetString("FAILED"), null);
                        ShowMSG(mResourceManager.GetString("MSG_SET_CONFIGURATION_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
                else
                {
                    //Nothing to update
                    mConfigurationKeyPlugin.Result(EnumLogLevel.INFO, result + mResourceManager.GetString("NO_CONFIGURATIONUPDATE_REQUIRED"), null);
                }
            }
            catch (Exception ex)
            {
                mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Copies the row's local value into the local list; with instantTransfer it also sends
        /// that one key, reads it back into the device list and compares. The special-case lookup
        /// is keyed on the name together with the requested value, so it matches only when both
        /// strings are equal.
        /// </summary>
        internal void ChangeConfigurationKey(ConfigKey configKey, bool instantTransfer)
        {
            KeyValuePair<String, String> Case = new KeyValuePair<string, string>(configKey.Name, configKey.LocalValue);
            String SpecialResult;

            // Check if the dictionary contains the configKey with it's actual value.
            bool IsSpecialCase = SpecialCasesDictionary.TryGetValue(Case, out SpecialResult);

            // The local attributes are updated whether or not the value is sent, so a later
            // SendNewConfig picks up the change.
            ConfigurationKeyAttributes cka = mLocalConfiguration[configKey.Name] as ConfigurationKeyAttributes;
            cka.value = configKey.LocalValue;
            if (instantTransfer)
            {
                EnumLogLevel logLevel;
                string result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + string.Format(mResourceManager.GetString("CONFIGURATION_MODIFICATION"), configKey.Name) + ";";

                // The result of the write isn't checked here; success is judged only by reading
                // the key back.
                mConfigurationKeyPlugin.SetDeviceKey(mDevice, configKey.Name, configKey.LocalValue);


                //get back updated value
                cka = mDeviceConfiguration[configKey.Name] as ConfigurationKeyAttributes;
                // The read-back value replaces the device entry, so the device list reflects what
                // the device reports even when it differs from what was sent.
                cka.value = mConfigurationKeyPlugin.GetDeviceKey(mDevice, configKey.Name);
                if (cka.value == null)
                {
                    // Disconnect from the device
                    mConfigurationKeyPlugin.PluginHost.Disconnect();
                    // A null read-back is taken as a lost device: the host disconnects, a warning
                    // is logged, and no success or failure line or dialog follows.
                    mConfigurationKeyPlugin.Result(EnumLogLevel.WARN, ConfigurationKeysResource.FORCED_DISCONNECT, null);
                    return;
                }

                // For "tamper.state" sent as "2", the lookup gives "1", so a read-back of "1" is a
                // success and the row's local value becomes "1", while "2" is a failure. Any other
                // key succeeds only when the read-back equals the sent value.
                if ((IsSpecialCase == false && cka.value == configKey.LocalValue) || (IsSpecialCase == true && cka.value == SpecialResult))
                {
                    result += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    if (IsSpecialCase)
                    {
                        configKey.LocalValue = SpecialResult;
                    }

                    // Clears the list view selection after a successful send.
                    keysListView.SelectedIndex = -1;
                }
                else
                {
                    result += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                    ShowMSG(mResourceManager.GetString("MSG_SET_CONFIGURATION_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                mConfigurationKeyPlugin.Result(logLevel, result, null);
            }
        }

        // delete configuration key
        internal void DeleteConfiguration(string configKey)
        {
            //find matching keys				
            List<object> items = new List<object>();
            // Matches are collected first and removed in a second loop, since removing from a
            // SortedList while its enumerator is in use makes the next MoveNext throw.
            IDictionaryEnumerator enumerator = mLocalConfiguration.GetEnumerator();

            while (enumerator.MoveNext())
            {
                // This is an exact match, so only the named key is removed from the local set.
                if (enumerator.Key.ToString() == configKey)
                {
                    items.Add(enumerator.Key);
                }
            }

            //remove matching keys from config
            foreach (string key in items)
            {
                mLocalConfiguration.Remove(key);
            }
        }

        // reboot device
        private bool Reboot(RalsalioDevice ralsalioDevice)
        {
            // Returns false after a dialog and an ERROR line when the plugin reports that the
            // reboot failed, and returns true after an INFO line otherwise.
            string result = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + mResourceManager.GetString("REBOOT") + ";";

            if (!mConfigurationKeyPlugin.RebootDevice(ralsalioDevice as IDevice))
            {
                ShowMSG(mResourceManager.GetString("MSG_RESTART"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                mConfigurationKeyPlugin.Result(EnumLogLevel.ERROR, result + mResourceManager.GetString("FAILED"), null);
                return false;
            }
            mConfigurationKeyPlugin.Result(EnumLogLevel.INFO, result + mResourceManager.GetString("SUCCESS"), null);
            return true;

        }

        // save config to file
        internal void SaveConfig(string fileName)
        {
            // Writes the local working copy, not the device list.
            mConfigurationKeyPlugin.SaveConfigurationKeys(fileName, mLocalConfiguration);
        }

        // load config from file
        internal void LoadLocalConfiguration(string fileName)
        {
            // Replaces the local list with the file's keys and then, only if that list isn't
            // empty, gives both lists the same key set. Device keys missing from the file get
            // empty local attributes, and file keys missing from the device get empty device
            // attributes. For example, device keys a and b with file keys b and c end with a, b
            // and c in both lists.
            mLocalConfiguration = mConfigurationKeyPlugin.LoadConfigurationKeys(fileName);

            if (mLocalConfiguration.Count != 0)
            {
                // add missing key to the local configuration
                foreach (string deviceKey in mDeviceConfiguration.Keys)
                {
                    if (!mLocalConfiguration.Contains(deviceKey))
                    {
                        mLocalConfiguration.Add(deviceKey, new ConfigurationKeyAttributes());
                    }
                }


                // add the new local keys to the device configuration
                foreach (string localKey in mLocalConfiguration.Keys)
                {
                    // This loop runs over the local list after the first loop has grown it, but it
                    // adds only to the device list, so no list is changed while it is being
                    // enumerated.
                    if (!mDeviceConfiguration.Contains(localKey))
                    {
                        mDeviceConfiguration.Add(localKey, new ConfigurationKeyAttributes());
                    }
                }

            }
        }

        #endregion Help Methods
    }




    #region Class DeviceSettingsGroupHeader
    /// <summary>
    /// Supplies a group header name and image through IGroupHeader, taken from this assembly's
    /// resources and the application resources.
    /// </summary>
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        ResourceManager mResourceManager;

        public DeviceSettingsGroupHeader()
        {
            // Loads the resource set embedded in this assembly under this base name.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ConfigurationKeysTabFeature.Resources.ConfigurationKeysResource", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Falls back to the fixed text when the resource lookup returns null or empty.
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string headerName = mResourceManager.GetString("GROUP_BUTTON");
                    return !string.IsNullOrEmpty(headerName) ? headerName : "Device Settings";
                }
                return "Device Settings";
            }
        }

        /// <summary>
        /// Looks the image up by key in the application's resources; a resource of another type
        /// gives null through the as cast.
        /// </summary>
        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    return Application.Current.FindResource("DeviceSettingsLogo") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("DeviceSettingsLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }


    }
    #endregion Class DeviceSettingsGroupHeader
}
