/*
 * Plugin that adds one tab for loading a single DESFire key into the selected crypto device. The
 * host calls Register, which builds DESFireKeysConfigView, adds it to the tab list and to the
 * host, and subscribes it to device-change notifications. The view gathers the inputs and calls
 * DeriveKey. DeriveKey builds a DESFireKey and passes it to the device through SetDESfireKeys. All
 * logging goes through Result, which writes to the host log; for errors the PrintStackTrace app
 * setting decides whether the exception is logged as text or passed as an exception.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Reflection;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    public class DESFireKeysConfigPlugin : IPlugin
    {
        #region Private Fields
        /// <summary>
        /// The backslash makes T a literal, so dates come out as eight date digits, a T, then six
        /// time digits on a 24-hour clock.
        /// </summary>
        private const string MA_DATE_FORMAT = "yyyyMMdd\\THHmmss";
        private IPluginHost mPluginHost;
        private string _name;
        private TabItem mTabItem;
        /// <summary>
        /// View to get diversified keys inputs
        /// </summary>
        private DESFireKeysConfigView diversifiedKeysView;
        /// <summary>
        /// Read once in the constructor. It decides how Result logs an exception that comes with an
        /// ERROR message.
        /// </summary>
        private bool isStackTraceLogged = false;
        private ResourceManager mResourceManager;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;

        #endregion

        public DESFireKeysConfigPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME");
            // The setting must exist and parse as "True" or "False". A missing setting throws at
            // ToString and any other text throws in Boolean.Parse, so construction fails.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mPluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        #region IPlugin Members
        public IPluginHost PluginHost
        {
            get
            {
                return mPluginHost;
            }
            set
            {
                mPluginHost = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<IButtonFeature> ButtonFeatureList
        {

            get
            {
                return _buttonItemFeatures;
            }
        }

        public List<ITabItemFeature> TabItemFeatureList
        {
            get
            {
                return _tabItemFeatures;
            }

        }

        public TabItem TabFeatureItem
        {

            get { return mTabItem; }
        }

        /// <summary>
        /// The interface is looked up by its simple name through reflection, so any device type
        /// that implements an interface named ICryptoDevice is accepted. A null device throws.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            //plugin handles only crypto devices
            Type deviceType = ralsalioDevice.GetType();
            Type cryptoInterface = deviceType.GetInterface("ICryptoDevice");
            if (cryptoInterface == null)
            {
                return false;
            }
            return true;
        }


        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before IntializeForms runs, because that method calls
            // through PluginHost and mPluginHost.
            mPluginHost = pluginHost;
            IntializeForms();
        }

        #endregion

        /// <summary>
        /// The view is built with this plugin and the shared resource manager. It is added to
        /// TabItemFeatureList and to the host, then its SelectedDeviceChanged is subscribed for
        /// later changes. The direct call at the end sets the enabled state for whatever device is
        /// already selected.
        /// </summary>
        private void IntializeForms()
        {
            diversifiedKeysView = new DESFireKeysConfigView(this, mResourceManager);

            this.TabItemFeatureList.Add(diversifiedKeysView);
            PluginHost.AddFeature(diversifiedKeysView);
            mPluginHost.AttachSelectedDeviceChangedObserver(diversifiedKeysView.SelectedDeviceChanged);
            // Check right now if we should enable the UI
            diversifiedKeysView.SelectedDeviceChanged();
        }
        #region Log Message

        /// <summary>
        /// An ERROR with an exception produces two host log entries: first the exception, either as
        /// message plus stack trace text or handed to the host with an empty message; then data at
        /// the given level. Every other call produces only the second entry.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);    
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
           
            mPluginHost.Log(level, data);
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Get the device to compute Diversified keys
        /// </summary>
        /// <returns>ICryptoDevice</returns>
        public ICryptoDevice GetCryptoDevice()
        {
            // Returns null, after logging the not-compatible warning, when the selected device is
            // missing or does not implement ICryptoDevice.
            ICryptoDevice requestnum = PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (requestnum == null)
            {
                LogMessage(EnumLogLevel.ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"));
            }
            return requestnum;
        }
 
        /// <summary>
        /// Log the messages
        /// </summary>
        /// <param name="logLevel">Log level.</param>
        /// <param name="device">selected device</param>
        /// <param name="message">log message.</param>
        /// <param name="ex">The exception.</param>
        private void LogMessage(EnumLogLevel logLevel, RalsalioDevice device, string message, Exception ex = null)
        {
            // Prefixes the message with the device name and serial number, e.g. "Name Serial :
            // message".
            string msg = device.Name + " " + device.SerialNumber + " : " + message;
            Result(logLevel, msg, ex);
        }

        public void LogMessage(EnumLogLevel level, string data, Exception ex = null)
        {
            Result(level, data, ex);
        }

        /// <summary>
        /// Load a key based on key type, key id, key value, version and validity period into the selected crypto device. 
        /// </summary>
        /// <param name="selectedKeyType">Key type.</param>
        /// <param name="selectedKey">Key ID.</param>
        /// <param name="passphraseValue">Key value.</param>
        /// <param name="Version">Version.</param>
        /// <param name="startDate">Start of validity.</param>
        /// <param name="validityDuration">Validity duration in days.</param>

        public bool DeriveKey(string selectedKeyType, string selectedKey,byte[] passphraseValue,
            string Version, DateTime startDate,string validityDuration)
        {
            ICryptoDevice cryptoDevice = null;

            // This call is outside the try. When it returns null, the later SetDESfireKeys call
            // throws NullReferenceException inside the try, so that case also ends in the failure
            // message box and false.
            cryptoDevice = GetCryptoDevice();

            try
            {

                DESFireKey desfireKey = new DESFireKey();
                List<DESFireKey> _keyList1 = new List<DESFireKey>();

                // Only an exact match with the localized DES label selects DES. Any other text,
                // including null, selects AES.
                if (selectedKeyType == mResourceManager.GetString("DESFIRE_DES"))
                {
                    desfireKey.cipherAlgo = ContactlessCipherAlgo.DESFIRE_DES;
                }
                else
                {
                    desfireKey.cipherAlgo = ContactlessCipherAlgo.DESFIRE_AES;
                }
                // The key id text must parse as a UInt16, e.g. "5" gives id 5. Non-numeric or
                // out-of-range text throws, which leads to the catch.
                desfireKey.keyId = (DESFireKeyId)Convert.ToUInt16(selectedKey);
                desfireKey.keyValue = passphraseValue;
                desfireKey.version = Convert.ToUInt32(Version);
                desfireKey.startValidityDate = startDate.ToString(MA_DATE_FORMAT);
                // A duration of 0 gives an empty end date. A duration of 30 gives startDate plus
                // 30 days in the same format. Non-numeric text throws and is handled by the catch.
                desfireKey.endValidityDate = (Convert.ToUInt16(validityDuration)== 0 ? "" :startDate.AddDays(Convert.ToUInt16(validityDuration)).ToString(MA_DATE_FORMAT));
                _keyList1.Add(desfireKey);
                // The device gets a list holding exactly one key.
                cryptoDevice.SetDESfireKeys(_keyList1);

                return true;

            }
            catch (System.Exception ex)
            {
                // The failure is both logged, with the exception, and shown to the user in a modal
                // error box, then false is returned.
                string strMessage = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.ERROR, strMessage, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;

            }
        }
        #endregion
    }
}
