/*
 * Shows the selected device's configuration keys in a WPF tab, with two values per key: the one
 * read from the device and a local value that can be edited. A read fetches a Hashtable from the
 * plugin and converts it twice, into mDeviceConfiguration and mLocalConfiguration. DisplayKeys
 * then rebuilds the bound ConfigKeys rows from the local list, pairing each entry with the device
 * entry of the same name. A write sends only the keys whose local value differs and then reads the
 * device values again; a single row can also be applied at once. The local list can be saved to
 * and loaded from XML. Once filtering has run, the list view shows a separate filtered copy, so
 * every step that rebuilds ConfigKeys runs the filter again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    /// <summary>
    /// Interaction logic for ConfigurationKeyView.xaml
    /// </summary>
    public partial class ConfigurationKeyView : BaseUserControl, ITabItemFeature
    {
        /// <summary>
        /// The tab created in the constructor, with this control as its content; hosts get it
        /// through TabFeatureItem.
        /// </summary>
        private TabItem _tabItem;
        private ConfigurationKeyPlugin mConfigurationKeyPlugin;
        /// <summary>
        /// The filtered copy built by FilterKeys. Once it is the list view's ItemsSource,
        /// keysListView.ItemsSource no longer equals ConfigKeys, and callers test exactly that to
        /// decide whether to filter again.
        /// </summary>
        private BindingList<ConfigKey> resultkeys;
        /// <summary>
        /// The full row list, bound at construction and cleared and refilled by each DisplayKeys
        /// call.
        /// </summary>
        private BindingList<ConfigKey> _ConfigKeys = new BindingList<ConfigKey>();
        /// <summary>
        /// Null when no device is selected or the selected one does not implement IConfigDevice.
        /// The log messages cast it to RalsalioDevice to read Name and SerialNumber.
        /// </summary>
        private IConfigDevice mDevice;
        private ResourceManager mResourceManager;
        /// <summary>
        /// Values last read from the device, keyed by name with ConfigurationKeyAttributes values;
        /// null until the first successful read.
        /// </summary>
        private SortedList mDeviceConfiguration = null;
        /// <summary>
        /// The editable copy that is written, saved and loaded. It is built by a separate
        /// conversion, so its attribute objects are not shared with mDeviceConfiguration.
        /// </summary>
        private SortedList mLocalConfiguration = null;
        /// <summary>
        /// Matched as a case-insensitive substring of key names. The empty default matches every
        /// name, because IndexOf with an empty string returns the start index 0.
        /// </summary>
        private string mKeyFilter = string.Empty;

        public ConfigurationKeyView(ConfigurationKeyPlugin configurationKeyPlugin, ResourceManager resourceManager)
        {
            mConfigurationKeyPlugin = configurationKeyPlugin;

            mResourceManager = resourceManager;

            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIGURATION_FEATURE_NAME");
            _tabItem.Content = this;

            // The control stays disabled until SelectedDeviceChanged finds an IConfigDevice.
            this.IsEnabled = false;

            InitializeComponent();

            this.SelectedDeviceChanged();

            // Lets the UserControl know about the DataSource it should use.
            this.DataContext = this;

            // The view starts bound to the full list; FilterKeys later swaps in the filtered copy.
            keysListView.ItemsSource = ConfigKeys;
        }

        public TabItem TabFeatureItem
        {
            get
            {
                return _tabItem;
            }
        }

        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            //Interface as IConfigDevice.cs is here, do we have a feature which can handle it?

            Type t = ralsalioDevice.GetType();
            // The interface is looked up by its name string on the device's runtime type, so any
            // implemented interface with that simple name makes the device count as processable.
            Type i = t.GetInterface("IConfigDevice");
            if (i == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selected device has changed. Let's update to the new device.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // The as-cast gives null both for no selection and for a device without IConfigDevice,
            // and both disable the control. Previously shown rows are not cleared here; they stay
            // until the next read.
            mDevice = mConfigurationKeyPlugin.PluginHost.GiveSelectedDevice() as IConfigDevice;
            if (mDevice == null)
            {
                this.IsEnabled = false;
                return;
            }

            this.IsEnabled = true;
        }

        #region Properties

        /// <summary>
        /// Expose ConfigKeys to external code
        /// </summary>
        public BindingList<ConfigKey> ConfigKeys
        {
            get
            {
                return _ConfigKeys;
            }
        }

        /// <summary>
        /// Associated string to filter the list with a cotains function
        /// </summary>
        public string KeyFilter
        {
            get
            {
                return mKeyFilter;
            }
            set
            {
                mKeyFilter = value;
                // Only raises the change notification. Filtering runs from the text box's
                // TextChanged handler, not from this setter.
                NotifyPropertyChange("KeyFilter");
            }
        }

        #endregion

        #region Event Handlers

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            EnumLogLevel enumLogLevel = EnumLogLevel.Success;
            // The log line has the form "Name Serial;<action text>;", and SUCCESS or FAILED is
            // appended later. The same pattern is used by every device action below.
            string logMessage = ((RalsalioDevice)mDevice).Name + ' ' + ((RalsalioDevice)mDevice).SerialNumber + ';' + mResourceManager.GetString("SAVE_CONFIGURATION") + ';';
            try
            {
                // The current directory is captured before the dialog and set back afterwards,
                // because the WinForms file dialogs can change it when the user browses.
                string path = Environment.CurrentDirectory;
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.AddExtension = true;
                dlg.Filter = mResourceManager.GetString("XMLFILES_TEXT") + " (*.xml)|*.xml";
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    GeneralMethods.CursorAnimation(CusorState.Work);
                    SaveConfig(dlg.FileName);
                    logMessage += mResourceManager.GetString("SUCCESS");
                    enumLogLevel = EnumLogLevel.Success;
                    ShowMSG(mResourceManager.GetString("MSG_FILE_SAVE"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

                Environment.CurrentDirectory = path;
            }
            catch (Exception ex)
            {
                logMessage += mResourceManager.GetString("FAILED");
                enumLogLevel = EnumLogLevel.Error;
                ShowMSG(mResourceManager.GetString("MSG_FILE_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                // On an exception the plugin gets two reports: this one with the exception detail,
                // then the summary from the finally block.
                mConfigurationKeyPlugin.Result(EnumLogLevel.Error, string.Empty, ex);
            }
            finally
            {
                // The finally block sends exactly one summary report per click and resets the
                // cursor, even when the dialog was cancelled.
                mConfigurationKeyPlugin.Result(enumLogLevel, logMessage);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void loadButton_Click(object sender, RoutedEventArgs e)
        {
            EnumLogLevel enumLogLevel = EnumLogLevel.Success;
            string logMessage = ((RalsalioDevice)mDevice).Name + ' ' + ((RalsalioDevice)mDevice).SerialNumber + ';' + mResourceManager.GetString("LOAD_CONFIGURATION") + ';';
            try
            {
                string path = Environment.CurrentDirectory;
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Filter = mResourceManager.GetString("XMLFILES_TEXT") + " (*.xml)|*.xml| " + mResourceManager.GetString("ALLFILES_TEXT") + " (*.*)|*.*";
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    GeneralMethods.CursorAnimation(CusorState.Work);
                    // Failure is detected by reference. LoadLocalConfiguration replaces
                    // mLocalConfiguration only when the file held keys and the device has been
                    // read. For example, loading before any device read leaves the reference
                    // unchanged, so the load is reported as failed.
                    SortedList previousConfiguration = mLocalConfiguration;
                    LoadLocalConfiguration(dlg.FileName);
                    if (mLocalConfiguration == previousConfiguration)
                    {
                        logMessage += mResourceManager.GetString("FAILED");
                        enumLogLevel = EnumLogLevel.Error;
                        ShowMSG(mResourceManager.GetString("MSG_LOAD_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        // Both lists were merged to the same key set, so every local row has a
                        // device entry, possibly an empty placeholder.
                        DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                        if (keysListView.ItemsSource != ConfigKeys)
                        {
                            FilterKeys();
                        }
                        logMessage += mResourceManager.GetString("SUCCESS");
                        enumLogLevel = EnumLogLevel.Success;
                        ShowMSG(mResourceManager.GetString("MSG_LOAD_SAVE"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                    Environment.CurrentDirectory = path;
                }
            }
            catch (Exception ex)
            {
                logMessage += mResourceManager.GetString("FAILED");
                enumLogLevel = EnumLogLevel.Error;
                ShowMSG(mResourceManager.GetString("MSG_LOAD_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                mConfigurationKeyPlugin.Result(EnumLogLevel.Error, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                mConfigurationKeyPlugin.Result(enumLogLevel, logMessage);
            }
        }

        private void keyfilterTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Marking Space as handled keeps spaces out of the filter text.
                e.Handled = true;
            }
            base.OnPreviewKeyDown(e);
        }

        private void keyfilterTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter is reapplied on every keystroke, so the view always matches the current
            // text.
            FilterKeys();
        }

        private void readConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            GetDeviceConfiguration();
        }

        private void writeConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            // The check box decides whether SendNewConfig restarts the device after a successful
            // write.
            SendNewConfig((bool)rebootCheckBox.IsChecked);
        }

        private void button_applyNow_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null) return;

            // CommandParameter is expected to hold the row's ListViewItem, whose Content is that
            // row's ConfigKey.
            ConfigKey item = ((sender as Button).CommandParameter as ListViewItem).Content as ConfigKey;
            if (item != null)
            {
                GeneralMethods.CursorAnimation(CusorState.Work);
                // Sends the row's local value right away and reads it back from the device to
                // confirm it.
                ChangeConfigurationKey(item.Name, item.LocalValue, true);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null) return;

            ConfigKey item = ((sender as Button).CommandParameter as ListViewItem).Content as ConfigKey;
            if (item != null)
            {
                // Only this key is removed from the local list. The device is not changed until
                // a write.
                DeleteConfiguration(item.Name);
            }
            // Removing the row from ConfigKeys does not touch the filtered copy, so the filter is
            // rebuilt when it is the one shown.
            ConfigKeys.Remove(item);
            if (keysListView.ItemsSource != ConfigKeys)
            {
                FilterKeys();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The automatic read happens only when this tab is the selected one and a configurable
            // device is present; otherwise the user reads with the button.
            if (_tabItem.IsSelected && mDevice != null)
            {
                GetDeviceConfiguration();
            }
        }

        #endregion

        private void ShowMSG(string msg, MessageBoxButton messageBoxButton, MessageBoxImage messageBoxImage)
        {
            MessageBox.Show(msg, mResourceManager.GetString("MSG_HEADER"), messageBoxButton, messageBoxImage);
        }

        /// <summary>
        /// Rows follow the local list's sorted key order. A key that is missing from the device
        /// list gives a null RemoteKeyAttr, because the non-generic SortedList indexer returns null
        /// for an absent key. If either list is still null, the exception is caught and logged as
        /// ERROR_GET_CONFIG_KEY.
        /// </summary>
        private void DisplayKeys(SortedList configuration, SortedList localConfiguration)
        {
            try
            {
                ConfigKeys.Clear();

                IDictionaryEnumerator e = localConfiguration.GetEnumerator();
                while (e.MoveNext())
                {
                    // key and value pair have to be transferred in one variable -> use temp config key
                    ConfigKeys.Add(new ConfigKey() { Name = e.Key.ToString(), RemoteKeyAttr = configuration[e.Key] as ConfigurationKeyAttributes, LocalKeyAttr = localConfiguration[e.Key] as ConfigurationKeyAttributes });
                }
            }
            catch (Exception exception)
            {
                mConfigurationKeyPlugin.Result(EnumLogLevel.Error, mResourceManager.GetString("ERROR_GET_CONFIG_KEY"), exception);
            }
        }

        /// <summary>
        /// Builds a new list on every call, holding the same ConfigKey objects and not copies. For
        /// example, the filter "net" keeps both "NetMask" and "ethernet".
        /// </summary>
        private void FilterKeys()
        {
            //Filter
            var keys = (from ckeys in ConfigKeys
                        where ckeys.Name.IndexOf(KeyFilter, 0, StringComparison.OrdinalIgnoreCase) != -1
                        select ckeys);
            resultkeys = new BindingList<ConfigKey>();
            foreach (ConfigKey key in keys)
            {
                resultkeys.Add(key);
            }
            // From here on ItemsSource differs from ConfigKeys, which tells later rebuilds to call
            // this method again.
            keysListView.ItemsSource = resultkeys;
        }

        /// <summary>
        /// Does nothing without a device. There is no catch block, so exceptions from the plugin
        /// pass to the caller after the finally block has logged and reset the cursor.
        /// </summary>
        internal void GetDeviceConfiguration()
        {
            if (mDevice == null)
                return;

            EnumLogLevel enumLogLevel = EnumLogLevel.Success;
            string logMessage = ((RalsalioDevice)mDevice).Name + ' ' + ((RalsalioDevice)mDevice).SerialNumber + ';' + mResourceManager.GetString("GET_DEVICE_CONFIGURATION") + ';';
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Work);
                Hashtable configuration = mConfigurationKeyPlugin.GetDeviceConfiguration(mDevice);
                // A null or empty result counts as failure and keeps the lists from the previous
                // read.
                if (configuration != null && configuration.Count > 0)
                {
                    // The conversion is done twice to get independent attribute objects. If both
                    // fields held one list, local edits would also change the device values and
                    // SendNewConfig would find no differences to send.
                    mDeviceConfiguration = ConvertHashTableToConfigKeysSortedList(configuration);
                    mLocalConfiguration = ConvertHashTableToConfigKeysSortedList(configuration);
                    DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                    if (keysListView.ItemsSource != ConfigKeys)
                    {
                        FilterKeys();
                    }
                    logMessage += mResourceManager.GetString("SUCCESS");
                    enumLogLevel = EnumLogLevel.Success;
                }
                else
                {
                    logMessage += mResourceManager.GetString("FAILED");
                    enumLogLevel = EnumLogLevel.Error;
                    ShowMSG(mResourceManager.GetString("MSG_GET_CONFIGURATION_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                mConfigurationKeyPlugin.Result(enumLogLevel, logMessage);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Converting to sorted list
        /// </summary>
        /// <param name="table">Hash table</param>
        /// <returns>Returns sorted list</returns>
        internal SortedList ConvertHashTableToConfigKeysSortedList(Hashtable table)
        {
            // Keys are sorted by SortedList's default comparer. A null or empty table yields an
            // empty list.
            SortedList sortedList = new SortedList();
            if (table != null && table.Count > 0)
            {
                foreach (string key in table.Keys)
                {
                    ConfigurationKeyAttributes attributes = new ConfigurationKeyAttributes();
                    attributes.present = true;
                    attributes.IsValuePresent = true;
                    // A non-string value becomes null through the as-cast, while IsValuePresent is
                    // still set to true.
                    attributes.value = table[key] as string;
                    sortedList.Add(key, attributes);
                }
            }
            return sortedList;
        }

        /// <summary>
        /// Compares the two lists key by key, based on the device list's keys. A key is sent only
        /// if both lists hold it, the local entry has IsValuePresent, and the strings differ. For
        /// example, device A="1" and local A="2" sends {A:"2"}, while a key deleted locally is
        /// skipped. If nothing has been read yet, the exception is caught and logged.
        /// </summary>
        internal void SendNewConfig(bool reboot)
        {
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Work);
                Hashtable modification = new Hashtable();
                foreach (string key in mDeviceConfiguration.Keys)
                {
                    ConfigurationKeyAttributes remoteAttributes = mDeviceConfiguration[key] as ConfigurationKeyAttributes;
                    ConfigurationKeyAttributes localAttributes = mLocalConfiguration[key] as ConfigurationKeyAttributes;
                    if (remoteAttributes != null && localAttributes != null && localAttributes.IsValuePresent)
                    {
                        if (remoteAttributes.value != localAttributes.value)
                        {
                            modification.Add(key, localAttributes.value);
                        }
                    }
                }

                string logMessage = ((RalsalioDevice)mDevice).Name + ' ' + ((RalsalioDevice)mDevice).SerialNumber + ';' + mResourceManager.GetString("SET_DEVICE_CONFIGURATION") + ';';
                if (modification.Count!=0)
                {
                    if (mConfigurationKeyPlugin.SetDeviceConfiguration(mDevice, modification))
                    {
                        logMessage += mResourceManager.GetString("SUCCESS");
                        mConfigurationKeyPlugin.Result(EnumLogLevel.Success, logMessage);

                        // The reboot runs only after a successful write, and before the values are
                        // read again.
                        if (reboot)
                        {
                            Reboot((RalsalioDevice)mDevice);
                        }

                        // Only the device list is refreshed. The local list keeps its values, so
                        // each row then shows whether the device accepted its value.
                        mDeviceConfiguration = ConvertHashTableToConfigKeysSortedList(mConfigurationKeyPlugin.GetDeviceConfiguration(mDevice));
                        DisplayKeys(mDeviceConfiguration, mLocalConfiguration);
                        if (keysListView.ItemsSource != ConfigKeys)
                        {
                            FilterKeys();
                        }
                    }
                    else
                    {
                        logMessage += mResourceManager.GetString("FAILED");
                        mConfigurationKeyPlugin.Result(EnumLogLevel.Error, logMessage);
                        ShowMSG(mResourceManager.GetString("MSG_SET_CONFIGURATION_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    // With no differences nothing is sent, and the result is logged as a success.
                    logMessage += mResourceManager.GetString("NO_CONFIGURATIONUPDATE_REQUIRED");
                    mConfigurationKeyPlugin.Result(EnumLogLevel.Success, logMessage);
                }
            }
            catch (Exception exception)
            {
                mConfigurationKeyPlugin.Result(EnumLogLevel.Error, string.Empty, exception);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Sets the local value first and returns without a report if the key is not in the local
        /// list. With instantTransfer it writes that single key, reads it back into the device
        /// entry, and compares the read value with the requested one. On success the list selection
        /// is cleared; otherwise an error box is shown.
        /// </summary>
        internal void ChangeConfigurationKey(string key, string value, bool instantTransfer)
        {
            ConfigurationKeyAttributes keyAttributes = mLocalConfiguration[key] as ConfigurationKeyAttributes;
            if (keyAttributes == null)
            {
                return;
            }
            keyAttributes.value = value;
            if (instantTransfer)
            {
                EnumLogLevel enumLogLevel = EnumLogLevel.Success;
                // The localized CONFIGURATION_MODIFICATION text gets the key name inserted through
                // string.Format.
                string logMessage = ((RalsalioDevice)mDevice).Name + ' ' + ((RalsalioDevice)mDevice).SerialNumber + ';' + string.Format(mResourceManager.GetString("CONFIGURATION_MODIFICATION"), key) + ';';
                IConfigDevice device = mDevice as IConfigDevice;
                mConfigurationKeyPlugin.SetDeviceKey(device, key, value);
                keyAttributes = mDeviceConfiguration[key] as ConfigurationKeyAttributes;
                // The device entry stores the value actually read back, not the requested one, so
                // the row shows what the device holds.
                keyAttributes.value = mConfigurationKeyPlugin.GetDeviceKey(device, key);
                if (keyAttributes.value == value)
                {
                    logMessage += mResourceManager.GetString("SUCCESS");
                    enumLogLevel = EnumLogLevel.Success;
                    this.keysListView.SelectedIndex = -1;
                }
                else
                {
                    logMessage += mResourceManager.GetString("FAILED");
                    enumLogLevel = EnumLogLevel.Error;
                    ShowMSG(mResourceManager.GetString("MSG_SET_CONFIGURATION_ERR"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                mConfigurationKeyPlugin.Result(enumLogLevel, logMessage);
            }
        }

        /// <summary>
        /// Removes the key from the local list only. The device list keeps it, so SendNewConfig
        /// finds no local entry for that key and does not send it.
        /// </summary>
        internal void DeleteConfiguration(string configKey)
        {
            List<object> keys = new List<object>();
            IDictionaryEnumerator e = mLocalConfiguration.GetEnumerator();
            while (e.MoveNext())
            {
                // This is an exact match, so only the named key is removed. The matching key is
                // collected first and removed afterwards because a SortedList cannot be changed
                // while it is being enumerated.
                if (e.Key.ToString() == configKey)
                {
                    keys.Add(e.Key);
                }
            }
            foreach (object key in keys)
            {
                mLocalConfiguration.Remove(key);
            }
        }

        /// <summary>
        /// Reports the reboot result as its own log entry, separate from the write that came before
        /// it.
        /// </summary>
        private void Reboot(RalsalioDevice ralsalioDevice)
        {
            EnumLogLevel enumLogLevel;
            IDevice device = (IDevice)ralsalioDevice;
            string logMessage = ralsalioDevice.Name + ' ' + ralsalioDevice.SerialNumber + ';' + mResourceManager.GetString("REBOOT") + ';';
            if (mConfigurationKeyPlugin.RebootDevice(device))
            {
                logMessage += mResourceManager.GetString("SUCCESS");
                enumLogLevel = EnumLogLevel.Success;
            }
            else
            {
                logMessage += mResourceManager.GetString("FAILED");
                enumLogLevel = EnumLogLevel.Error;
                ShowMSG(mResourceManager.GetString("MSG_RESTART"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            mConfigurationKeyPlugin.Result(enumLogLevel, logMessage);
        }
        /// <summary>
        /// Saves the config
        /// </summary>
        /// <param name="fileName">File name</param>
        internal void SaveConfig(string fileName)
        {
            // Saves the local list, including edits that were never sent to the device.
            mConfigurationKeyPlugin.SaveConfigurationKeys(fileName, mLocalConfiguration);
        }

        /// <summary>
        /// Replaces the local list only when the file gave at least one key and the device has been
        /// read; otherwise mLocalConfiguration keeps the same reference, which loadButton_Click
        /// relies on.
        /// </summary>
        internal void LoadLocalConfiguration(string fileName)
        {
            SortedList loadedConfiguration = mConfigurationKeyPlugin.LoadConfigurationKeys(fileName);
            if (loadedConfiguration.Count != 0 && mDeviceConfiguration != null)
            {
                //Add items contained in the reader which are not in the file
                foreach (string configkey in mDeviceConfiguration.Keys)
                {
                    if (!loadedConfiguration.Contains(configkey))
                    {
                        loadedConfiguration.Add(configkey, new ConfigurationKeyAttributes());
                    }
                }

                //Add items contained in file that are not in the reader
                foreach (string configKey in loadedConfiguration.Keys)
                {
                    if (!mDeviceConfiguration.Contains(configKey))
                    {
                        mDeviceConfiguration.Add(configKey, new ConfigurationKeyAttributes());
                    }
                }
                // The loaded list becomes the local list, so the file's values are the ones
                // compared and sent on the next write.
                mLocalConfiguration = loadedConfiguration;
            }
        }
    }
}
