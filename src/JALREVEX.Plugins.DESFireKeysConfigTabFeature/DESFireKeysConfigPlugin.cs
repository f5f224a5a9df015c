using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    /// <summary>
    /// Configuration for generation of DESFire (Dual) diversified keys
    /// </summary>
    public class DESFireKeysConfigPlugin : IPlugin
    {
        #region private atttributs
        /// <summary>
        /// _diversifiedKeysView attribute.
        /// </summary>
        private DESFireKeysConfigView diversifiedKeysView;
        /// <summary>
        /// date format for agreement.
        /// </summary>
        private const string MA_DATE_FORMAT = "yyyyMMdd\\THHmmss";

        /// <summary>
        /// Plugin host instance
        /// </summary>
        private IPluginHost mPluginHost;

        // Configuration value to log stack trace
        private bool isStackTraceLogged;
        /// <summary>
        /// The feature name
        /// </summary>
        private string _name;

        /// <summary>
        /// Tab item
        /// </summary>
        private TabItem mTabItem;

        /// <summary>
        /// Resources reader
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// Tab item features
        /// </summary>
        private List<ITabItemFeature> _tabItemFeatures;

        /// <summary>
        /// Button features
        /// </summary>
        private List<IButtonFeature> _buttonItemFeatures;
        #endregion private atttributs

        #region constructor
        /// <summary>
        /// DESFireKeysConfigPlugin constructor
        /// </summary>
        public DESFireKeysConfigPlugin()
        {
            mResourceManager =
                    new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources"
                        , System.Reflection.Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME");
            // The PrintStackTrace app setting must exist and hold a value Boolean.Parse accepts,
            // such as "true" or "false". Otherwise the plugin cannot be constructed.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());

            mPluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }
        #endregion constructor

        #region property
        /// <summary>
        /// Return the plugin host
        /// </summary>
        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }
        /// <summary>
        /// Return the feature name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Button feature list
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }
        /// <summary>
        /// Tab Item feature list
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }
        /// <summary>
        /// Tab feature
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return mTabItem; }
        }
        #endregion property

        #region method

        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The interface is matched by simple name only, so any device type implementing an
            // interface called ICryptoDevice is accepted.
            if (ralsalioDevice.GetType().GetInterface("ICryptoDevice") == null)
                return false;
            return true;
        }

        /// <summary>
        /// Start the plugin
        /// </summary>
        /// <param name="pluginHost">Plugin host</param>
        public void Register(IPluginHost pluginHost)
        {
            mPluginHost = pluginHost;
            // The host must be stored before the forms are built, because building them registers
            // the view with PluginHost.
            IntializeForms();
        }

        /// <summary>
        /// Initializes the forms.
        /// </summary>
        private void IntializeForms()
        {
            // The order matters. The view is registered, then it observes device changes, then it
            // is updated once. This way its enabled state matches the device already selected,
            // without waiting for the first change event.
            diversifiedKeysView = new DESFireKeysConfigView(this, mResourceManager);

            TabItemFeatureList.Add(diversifiedKeysView);
            PluginHost.AddFeature(diversifiedKeysView);

            // Attach selected device changed handler
            mPluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(diversifiedKeysView.SelectedDeviceChanged));
            // Update the view for the currently selected device
            diversifiedKeysView.SelectedDeviceChanged();
        }

        /// <summary>
        /// log to file and observers
        /// </summary>
        /// <param name="level">Log level</param>
        /// <param name="data">Data to log</param>
        /// <param name="ex">exception optional</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // log exception details
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                // With PrintStackTrace on, the message and stack are logged as text. Otherwise the
                // exception object goes to the host with an empty message.
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // The data is always logged after any exception entry, so an error with an exception
            // produces two log entries.
            mPluginHost.Log(level, data);
        }

        /// <summary>
        /// Shortcut to device
        /// </summary>
        /// <returns></returns>
        public ICryptoDevice GetCryptoDevice()
        {
            // Returns null for a device without ICryptoDevice. The error is logged here, and
            // callers must handle the null.
            ICryptoDevice device = PluginHost.GiveSelectedDevice() as ICryptoDevice;

            if (device == null)
                LogMessage(EnumLogLevel.ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"));

            return device;
        }

        /// <summary>
        /// Log message from plugin on device
        /// </summary>
        /// <param name="logLevel">Log Level</param>
        /// <param name="device">Device</param>
        /// <param name="message">Message</param>
        /// <param name="ex">exception optional</param>
        private void LogMessage(EnumLogLevel logLevel, RalsalioDevice device, string message, Exception ex = null)
        {
            // format message like "SAM : 8585469345856 : Communication with the device failed"
            string sMessage = device.Name + " " + device.SerialNumber + " : " + message;
            Result(logLevel, sMessage, ex);
        }

        /// <summary>
        /// Log message
        /// </summary>
        /// <param name="level">Log Level</param>
        /// <param name="data">Message</param>
        /// <param name="ex">exception optional</param>
        public void LogMessage(EnumLogLevel level, string data, Exception ex = null)
        {
            Result(level, data, ex);
        }

        /// <summary>
        /// Load the DESFire key on the selected device
        /// </summary>
        /// <param name="selectedKeyType">Key type (DES or AES)</param>
        /// <param name="selectedKey">Key index</param>
        /// <param name="passphraseValue">Key value</param>
        /// <param name="Version">Key version</param>
        /// <param name="startDate">Start of validity</param>
        /// <param name="validityDuration">Validity in days, 0 for indefinite</param>
        /// <returns></returns>
        public bool DeriveKey(string selectedKeyType, ushort selectedKey, byte[] passphraseValue, string Version, DateTime startDate, string validityDuration)
        {
            // Get the selected device
            ICryptoDevice device = null;
            // A null device only fails at SetDESfireKeys. That failure is reported through the
            // catch below, like every other load failure.
            device = GetCryptoDevice();
            try
            {
                DESFireKey desFireKey = new DESFireKey();
                List<DESFireKey> desFireKeys = new List<DESFireKey>();
                // Any key type text other than the DES resource string, including null, selects
                // AES.
                if (selectedKeyType == mResourceManager.GetString("DESFIRE_DES"))
                {
                    desFireKey.cipherAlgo = ContactlessCipherAlgo.LEGACY3DES;
                }
                else
                {
                    desFireKey.cipherAlgo = ContactlessCipherAlgo.AES128;
                }
                // The view maps master, write and read to 0, 1 and 2.
                desFireKey.keyId = (DESFireKeyId)selectedKey;
                desFireKey.keyValue = passphraseValue;
                // A null version converts to 0. Empty, non-numeric or negative text throws and
                // ends in the catch below.
                desFireKey.version = Convert.ToUInt32(Version);
                // The date has eight digits, then a literal T, then six 24-hour time digits. The
                // time of day of startDate is kept.
                desFireKey.startValidityDate = startDate.ToString(MA_DATE_FORMAT);
                // A duration of 0, or null, leaves the end date empty, which the tooltip treats as
                // indefinite validity. Otherwise the end keeps the start time, so 30 gives exactly
                // 30 days later. Values above 65535 or below 0 throw.
                desFireKey.endValidityDate = (Convert.ToUInt16(validityDuration) == 0) ? "" : startDate.AddDays(Convert.ToUInt16(validityDuration)).ToString(MA_DATE_FORMAT);
                desFireKeys.Add(desFireKey);
                device.SetDESfireKeys(desFireKeys);
                return true;
            }
            catch (Exception ex)
            {
                // The error is logged with its exception and shown in a dialog. Returning false
                // then makes the view add its own failure entry.
                string log = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.ERROR, log, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }
        #endregion method
    }
}
