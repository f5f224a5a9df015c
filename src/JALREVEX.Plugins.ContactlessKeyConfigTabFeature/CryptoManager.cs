/*
 * Backs a contactless key configuration tab. It builds the tab around its view, tracks the host's
 * selected device, and sets view flags for the key families that device accepts. Most key families
 * follow the same three steps: an Is…Configurable check, a Get… call in which KeyManager turns
 * user input into key material, and a Load…ToTerminal call that checks sizes, adds validity dates
 * where the type has them, and sends the keys to the ICryptoDevice. Failures show a modal
 * MessageBox and are logged through the plugin's Result callback, and the key methods usually
 * return false instead of rethrowing. mDevice is refreshed only by SelectedDeviceChanged, which
 * also runs at construction.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Security.Cryptography;
using System.Text;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    /// <summary>
    /// Tab feature that connects the configuration view, the KeyManager that derives keys, and the
    /// device the host has selected. The view calls back into this object, so the instance must
    /// exist before the view does.
    /// </summary>
    public class CryptoManager : ITabItemFeature
    {
        #region Properties

        /// <summary>
        /// Feature name read from the PLUGIN_FEATURE resource once, in the constructor.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Tab shown by the host. Its header comes from PLUGIN_TAB_NAME and its content is the view
        /// created in the constructor.
        /// </summary>
        public TabItem TabFeatureItem { get; }

        #endregion Properties

        #region Private static variables

        /// <summary>
        /// Supplies every user-facing and logged text in this class, looked up by key, as well as
        /// the feature and tab names.
        /// </summary>
        private readonly System.Resources.ResourceManager mResourceManager;
        /// <summary>
        /// View whose enable and visibility flags are driven by SelectedDeviceChanged.
        /// </summary>
        private readonly ContactlessKeyConfigView mContactlessKeyConfigView;
        /// <summary>
        /// Does the actual key derivation and the capability checks. The Get… and Is…Configurable
        /// methods here add UI and logging around its results.
        /// </summary>
        internal KeyManager mKeyManager;

        #endregion Private static variables

        #region Internal variables

        /// <summary>
        /// Owning plugin. It gives access to PluginHost, which supplies the selected device, to
        /// IsSimplified, which chooses the USB script layout, and to Result, which receives every
        /// log line.
        /// </summary>
        internal ContactlessKeyConfigPlugin mContactlessKeyConfigPlugin;

        private static readonly byte[] OSDP_SCBK_BASETEXT = new byte[]
        {
            0x00, // 1. constant
            0x00,
            0x00,
            0x00,
            0x00, // 5. constant
            0x00,
            0x00,
            0x00,
            0x00, // 9. constant
            0x00,
            0x00,
            0x00,
            0x00, //13. constant
            0x00,
            0x00,
            0x00
        };

        #endregion Internal variables

        #region Private variables

        /// <summary>
        /// Selected device cast to ICryptoDevice, or null when CanProcess rejects it. It is set
        /// only in SelectedDeviceChanged and read by SetHIDConfigurations.
        /// </summary>
        private ICryptoDevice mDevice;

        #endregion Private variables

        /// <summary>
        /// Order matters here. KeyManager and the resources must be ready before the view is built,
        /// and the view must exist before SelectedDeviceChanged runs, because that call writes the
        /// view's flags.
        /// </summary>
        public CryptoManager(ContactlessKeyConfigPlugin cryptoPlugin, System.Resources.ResourceManager resourceManager)
        {
            mContactlessKeyConfigPlugin = cryptoPlugin;
            mResourceManager = resourceManager;
            mKeyManager = new KeyManager(mResourceManager);
            Name = mResourceManager.GetString("PLUGIN_FEATURE");
            mContactlessKeyConfigView = new ContactlessKeyConfigView(this);
            TabFeatureItem = new System.Windows.Controls.TabItem
            {
                Header = mResourceManager.GetString("PLUGIN_TAB_NAME"),
                Content = mContactlessKeyConfigView
            };
            // Initialises the view flags for whatever device is already selected when the tab is
            // created.
            SelectedDeviceChanged();
        }

        /// <summary>
        /// Returns the host's selected device through an 'as' cast, so a device that does not
        /// implement ICryptoDevice gives null. Unlike CanProcess, this does not exclude border
        /// control devices.
        /// </summary>
        public ICryptoDevice GetCryptoDevice()
        {
            return mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
        }

        #region private methods

        /// <summary>
        /// Adds device context to a log line. A device named "R" with serial "42" and the message
        /// "m" produces "R 42 : m". The device fields are read directly.
        /// </summary>
        private void LogMessage(EnumLogLevel logLevel, RalsalioDevice device, string message, Exception ex = null)
        {
            var log = device.Name + " " + device.SerialNumber + " : " + message;
            mContactlessKeyConfigPlugin.Result(logLevel, log, ex);
        }

        /// <summary>
        /// Sends the text unchanged to the plugin's Result callback, without device context.
        /// </summary>
        public void LogMessage(EnumLogLevel level, string data, Exception ex = null)
        {
            mContactlessKeyConfigPlugin.Result(level, data, ex);
        }

        #endregion private methods

        #region ITabItemFeature implementation

        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The tab handles a device only if it supports the crypto interface and is not a
            // border control device.
            return ralsalioDevice is ICryptoDevice
                   && !ralsalioDevice.IsBorderControlDevice;
        }

        /// <summary>
        /// Recomputes which key panels the view offers for the current selection. It first
        /// re-enables the view and stores the device in mDevice only if CanProcess accepts it.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();

            mContactlessKeyConfigView.IsEnabled = true;

            mDevice = CanProcess(dev) ? dev as ICryptoDevice : null;

            // The legacy test is on the raw selected device, so a crypto-capable device that also
            // implements ILegacyDevice is treated the same as an unsupported one.
            if (mDevice == null || dev is ILegacyDevice)
            {
                mContactlessKeyConfigView.IsSupportedMiFareClassicDevice = false;
                mContactlessKeyConfigView.IsSupportedMiFarePlusDevice = false;
                mContactlessKeyConfigView.IsSupportedDESFireDevice = false;
                mContactlessKeyConfigView.IsMASigmaiClassDevice = false;
                mContactlessKeyConfigView.IsMASigmaiClassDeviceConfigurationUSBScript = false;
                // The two USB script flags come only from IsSimplified, not from the device, so
                // exactly one of them is true in both branches.
                mContactlessKeyConfigView.IsConfigurationUSBScript = mContactlessKeyConfigPlugin.IsSimplified;
                mContactlessKeyConfigView.IsConfigurationUSBScriptGroup = !mContactlessKeyConfigPlugin.IsSimplified;
                mContactlessKeyConfigView.IsSupportedL1Key = false;
                mContactlessKeyConfigView.IsSupportedCardDataKey = false;
                mContactlessKeyConfigView.IsSupportedUSBKey = false;
                return;
            }

            // Each flag reflects one capability query on the device. The controls bound to these
            // flags decide which key panels the user can reach.
            mContactlessKeyConfigView.IsSupportedMiFareClassicDevice = mDevice.isMifareClassicConfigurable();
            mContactlessKeyConfigView.IsSupportedMiFarePlusDevice = mDevice.isMifarePlusConfigurable();
            mContactlessKeyConfigView.IsSupportedDESFireDevice = mDevice.isDESFireConfigurable();
            mContactlessKeyConfigView.IsMASigmaiClassDevice = mDevice.isIClassConfigurable();
            // The iClass USB script option appears only when the device supports iClass and the
            // plugin is not in simplified mode.
            mContactlessKeyConfigView.IsMASigmaiClassDeviceConfigurationUSBScript = mDevice.isIClassConfigurable() && !mContactlessKeyConfigPlugin.IsSimplified;
            mContactlessKeyConfigView.IsConfigurationUSBScript = mContactlessKeyConfigPlugin.IsSimplified;
            mContactlessKeyConfigView.IsConfigurationUSBScriptGroup = !mContactlessKeyConfigPlugin.IsSimplified;
            mContactlessKeyConfigView.IsSupportedL1Key = mDevice.IsL1KeyConfigurable();
            mContactlessKeyConfigView.IsSupportedCardDataKey = mDevice.IsCardDataKeyConfigurable();
            mContactlessKeyConfigView.IsSupportedUSBKey = mDevice.isUSBKeyConfigurable();
        }

        #endregion ITabItemFeature implementation

        #region DESFire

        /// <summary>
        /// Asks KeyManager to derive the DESFire 3DES keys from the pass phrase into entity. Any
        /// exception is caught, shown and logged as a key-generation failure, and the method
        /// returns false.
        /// </summary>
        internal bool GetDESFire3DESKeys(string passPhrase, out DESFireKeyEntity entity)
        {
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            entity = new DESFireKeyEntity();
            try
            {
                // When derivation reports false, the method shows and logs the wrong-length
                // message but does not return here. It goes on to the next line.
                if (!mKeyManager.GetDESFire3DESKeysConfig(passPhrase, out entity))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                }

                // KeyManager is called again with the same pass phrase. This second result, and
                // the entity it writes, is what the caller receives.
                return mKeyManager.GetDESFire3DESKeysConfig(passPhrase, out entity);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, dev, msg, ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps KeyManager's DESFire capability check for the host's selected device. On false it
        /// shows and logs the incompatible-device message.
        /// </summary>
        public bool IsDESFireConfigurable()
        {
            if (!mKeyManager.IsDESFireConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends three legacy 3DES DESFire keys to the device: the PICC master key, application key
        /// 0 from the app master key, and application key 1 from the read key. All three share the
        /// same version and validity window.
        /// </summary>
        internal bool LoadDESFire3DESKeysToTerminal(DateTime date, uint version, uint duration,
            ICryptoDevice cryptoDevice,
            byte[] DESFIRE_3DES_PICC_MASTERKEY, byte[] DESFIRE_3DES_APP_MASTERKEY, byte[] DESFIRE_3DES_APP_READKEY)
        {
            // All three keys must be exactly 16 bytes. Otherwise nothing is sent and only a log
            // entry is written, with no message box. The lengths are read before the try, so a
            // null array throws to the caller.
            if (DESFIRE_3DES_PICC_MASTERKEY.Length != 16 || DESFIRE_3DES_APP_MASTERKEY.Length != 16 ||
                DESFIRE_3DES_APP_READKEY.Length != 16)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                    new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                return false;
            }

            try
            {
                var key_list = new List<DESFireKey>();
                // Start validity is formatted as yyyyMMdd'T'HHmmss: eight date digits, a literal
                // T, then six time digits. With a duration of 30, the end is the same time of day
                // 30 days later. A duration of 0 leaves the end as an empty string.
                var desfire1 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.LEGACY3DES,
                    keyId = DESFireKeyId.PICC_MASTER_KEY,
                    keyValue = DESFIRE_3DES_PICC_MASTERKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration). ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire1);
                var desfire2 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.LEGACY3DES,
                    keyId = DESFireKeyId.APP_KEY_0,
                    keyValue = DESFIRE_3DES_APP_MASTERKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire2);
                var desfire3 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.LEGACY3DES,
                    keyId = DESFireKeyId.APP_KEY_1,
                    keyValue = DESFIRE_3DES_APP_READKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire3);
                // All three keys go to the device in one call. Any exception it throws is shown
                // and logged as a load failure and turns into false.
                cryptoDevice.SetDESfireKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same flow as the 3DES variant, but for the AES DESFire keys. KeyManager's result is
        /// reported as a wrong-length error when false, and the second call's result is returned.
        /// </summary>
        internal bool GetDESFireAESKeys(string passPhrase, out DESFireKeyEntity entity)
        {
            entity = new DESFireKeyEntity();
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            var PICC_MASTERKEY = new byte[16];
            var DESFIRE_AES_APP_MASTERKEY = new byte[16];
            var DESFIRE_AES_APP_READKEY = new byte[16];

            try
            {
                if (!mKeyManager.GetDESFireAESKeysConfig(passPhrase, out entity))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                                mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                }
                // These assignments go into the entity from the first call. The next line's out
                // parameter then replaces entity with a new value.
                entity.APP_MasterKey = DESFIRE_AES_APP_MASTERKEY;
                entity.APP_ReadKey = DESFIRE_AES_APP_READKEY;
                entity.PICC_MasterKey = PICC_MASTERKEY;

                return mKeyManager.GetDESFireAESKeysConfig(passPhrase, out entity);
            }
            catch (Exception ex)
            {
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, dev, msg, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Sends three AES128 DESFire keys, for the PICC master, application key 0 and application
        /// key 1. The validity handling matches LoadDESFire3DESKeysToTerminal.
        /// </summary>
        internal bool LoadDESFireAESKeysToTerminal(DateTime date, uint version, uint duration,
                ICryptoDevice cryptoDevice,
                  byte[] DESFIRE_AES_PICC_MASTERKEY, byte[] DESFIRE_AES_APP_MASTERKEY, byte[] DESFIRE_AES_APP_READKEY)
        {
            // A wrong key length is only logged, with no exception attached and no message box.
            if (DESFIRE_AES_PICC_MASTERKEY.Length != 16 || DESFIRE_AES_APP_MASTERKEY.Length != 16 ||
                DESFIRE_AES_APP_READKEY.Length != 16)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"), null);
                return false;
            }

            try
            {

                var key_list = new List<DESFireKey>();
                var desfire1 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.AES128,
                    keyId = DESFireKeyId.PICC_MASTER_KEY,
                    keyValue = DESFIRE_AES_PICC_MASTERKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire1);
                var desfire2 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.AES128,
                    keyId = DESFireKeyId.APP_KEY_0,
                    keyValue = DESFIRE_AES_APP_MASTERKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire2);
                var desfire3 = new DESFireKey
                {
                    cipherAlgo = ContactlessCipherAlgo.AES128,
                    keyId = DESFireKeyId.APP_KEY_1,
                    keyValue = DESFIRE_AES_APP_READKEY,
                    version = version,
                    startValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(desfire3);

                cryptoDevice.SetDESfireKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion DESFire

        #region OSDP

        /// <summary>
        /// Sends the three AES128 SEOS keys (ENC, MAC and AUTH) in one SetSEOSKeys call. Unlike the
        /// DESFire keys, these carry a validity window but no version.
        /// </summary>
        internal bool LoadSEOSKeysToTerminal(DateTime date, uint duration, ICryptoDevice cryptoDevice,
                    byte[] ENC_SEOSKey, byte[] MAC_SEOSKey, byte[] AUTH_SEOSKey)
        {
            // Each key must be 16 bytes. A mismatch stops before any device call and is only
            // logged.
            if (ENC_SEOSKey.Length != 16 || MAC_SEOSKey.Length != 16 ||
                AUTH_SEOSKey.Length != 16)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"), null);
                return false;
            }

            try
            {
                var key_list = new List<SeosKey>();
                var ENCKey = new SeosKey
                {
                    CipherAlgo = ContactlessCipherAlgo.AES128,
                    KeyId = SeosKeyId.ENC_SEOSKey,
                    KeyValue = ENC_SEOSKey,
                    StartValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    EndValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(ENCKey);
                var MACKey = new SeosKey
                {
                    CipherAlgo = ContactlessCipherAlgo.AES128,
                    KeyId = SeosKeyId.MAC_SEOSKey,
                    KeyValue = MAC_SEOSKey,
                    StartValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    EndValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(MACKey);
                var AUTHKey = new SeosKey
                {
                    CipherAlgo = ContactlessCipherAlgo.AES128,
                    KeyId = SeosKeyId.AUTH_SEOSKey,
                    KeyValue = AUTH_SEOSKey,
                    StartValidityDate = date.ToString("yyyyMMdd'T'HHmmss"),
                    EndValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss")
                };
                key_list.Add(AUTHKey);

                cryptoDevice.SetSEOSKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                                mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion OSDP

        #region IClass

        /// <summary>
        /// Derives the iClass key list through KeyManager. KeyManager also receives the plugin host
        /// and sets cryptoDevice itself.
        /// </summary>
        internal bool GetIClassKeys(string passPhrase, DateTime date, out ICryptoDevice cryptoDevice, out List<IClassKey> key_list)
        {
            // This value is replaced by the out parameter of the KeyManager call on the next line
            // whenever that call returns normally.
            cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            try
            {
                // Unlike the MIFARE and DESFire getters, a false result here is passed straight
                // back with no message box or log entry.
                return mKeyManager.GetIClassKeysConfig(mContactlessKeyConfigPlugin.PluginHost, passPhrase, date, out cryptoDevice, out key_list); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, msg, ex);
                // On an exception key_list is set to null, so callers must check the return value
                // before using it. cryptoDevice keeps the value assigned before the try.
                key_list = null;
                return false;
            }
        }

        /// <summary>
        /// Same capability wrapper as the others, except that the log entry here also carries an
        /// exception built from the incompatible-device text.
        /// </summary>
        public bool IsIClassConfigurable()
        {
            if (!mKeyManager.IsIClassConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), new Exception(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE")));
                return false;
            }

            return true;
        }
        /// <summary>
        /// Passes the iClass key list to the device as it is, after checking its size.
        /// </summary>
        internal bool LoadIClassKeysToTerminal(ICryptoDevice cryptoDevice, List<IClassKey> key_list)
        {
            // The list must hold exactly 9 entries. Any other count is logged under the
            // wrong-length message and nothing is sent. A null list throws before the try.
            if (key_list.Count != 9)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetIClassKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion IClass

        #region MifareClassic

        /// <summary>
        /// Derives the MIFARE Classic key list from the pass phrase and date. A false first result
        /// is shown and logged, and the second call's result is returned.
        /// </summary>
        internal bool GetMifareClassicKeys(string passPhrase, DateTime date, out List<MifareKey> key_list)
        {
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                if (!mKeyManager.GetMifareClassicKeysConfig(passPhrase, date, out key_list))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                }

                return mKeyManager.GetMifareClassicKeysConfig(passPhrase, date, out key_list);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, msg, ex);
                // An exception leaves key_list null and the method returns false.
                key_list = null;
                return false;
            }
        }

        /// <summary>
        /// Wraps KeyManager's MIFARE Classic capability check. On false it shows the
        /// incompatible-device message and logs it without an exception.
        /// </summary>
        public bool IsMifareClassicConfigurable()
        {
            if (!mKeyManager.IsMifareClassicConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a MIFARE Classic key list through SetMifareKeys, the same device call the MIFARE
        /// Plus loader uses.
        /// </summary>
        internal bool LoadMifareClassicKeysToTerminal(ICryptoDevice cryptoDevice, List<MifareKey> key_list)
        {
            // Exactly 40 keys are required. Any other count is logged and nothing is sent.
            if (key_list.Count != 40)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetMifareKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion MifareClassic

        #region MifarePlus

        /// <summary>
        /// MIFARE Plus counterpart of GetMifareClassicKeys. It follows the same double call and the
        /// same error reporting.
        /// </summary>
        internal bool GetMifarePlusKeys(string passPhrase, DateTime date, out List<MifareKey> key_list)
        {
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                if (!mKeyManager.GetMifarePlusKeysConfig(passPhrase, date, out key_list))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                }

                return mKeyManager.GetMifarePlusKeysConfig(passPhrase, date, out key_list);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, msg, ex);
                key_list = null;
                return false;
            }
        }

        /// <summary>
        /// Wraps KeyManager's MIFARE Plus capability check, with the same error reporting as the
        /// other wrappers.
        /// </summary>
        public bool IsMifarePlusConfigurable()
        {
            if (!mKeyManager.IsMifarePlusConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// MIFARE Plus lists go through the same SetMifareKeys call and the same 40-entry size
        /// check as MIFARE Classic.
        /// </summary>
        internal bool LoadMifarePlusKeysToTerminal(ICryptoDevice cryptoDevice, List<MifareKey> key_list)
        {
            if (key_list.Count != 40)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetMifareKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion MifarePlus

        #region L1Key

        /// <summary>
        /// Wraps KeyManager's L1 key capability check for the selected device. On false it shows
        /// and logs the incompatible-device message.
        /// </summary>
        public bool IsL1KeysConfigurable()
        {
            if (!mKeyManager.IsL1KeysConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the primary and secondary key strings into byte arrays through KeyManager. Here
        /// a false result is shown, logged and returned immediately. There is no second call.
        /// </summary>
        internal bool GetL1Keys(string primaryKey, string secondaryKey, out byte[] L1_PRIMARY, out byte[] L1_SECONDARY)
        {
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                if (!mKeyManager.GetL1KeysConfig(primaryKey, secondaryKey, out L1_PRIMARY, out L1_SECONDARY))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, dev, msg, ex);
                // Both outputs are nulled on an exception, so they are only meaningful when the
                // method returns true.
                L1_PRIMARY = null;
                L1_SECONDARY = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the primary and secondary L1 keys to the device in one call. Each must be 16
        /// bytes.
        /// </summary>
        internal bool LoadL1ContactlessKeysToTerminal(ICryptoDevice cryptoDevice, byte[] L1_PRIMARY, byte[] L1_SECONDARY)
        {
            // Length errors are logged with an attached exception but no message box. The check
            // runs before the try, so a null array throws to the caller.
            if (L1_PRIMARY.Length != 16 || L1_SECONDARY.Length != 16)
            {
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                    new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                return false;
            }

            try
            {
                cryptoDevice.SetL1ContactlessKey(L1_PRIMARY, L1_SECONDARY);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion L1Key

        #region USBKey

        /// <summary>
        /// Wraps KeyManager's USB key capability check for the selected device. On false it shows
        /// and logs the incompatible-device message.
        /// </summary>
        public bool IsUSBKeysConfigurable()
        {
            if (!mKeyManager.IsUSBKeysConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the USB key string into bytes through KeyManager. A false result is shown,
        /// logged and returned.
        /// </summary>
        internal bool GetUSBKeys(string usbKeyString, out byte[] usbKeyByte)
		{
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            // This array is replaced by KeyManager's out parameter once the call returns, and set
            // to null if an exception is thrown.
            usbKeyByte = new byte[16];
            try
            {
                if (!mKeyManager.GetUSBKeysConfig(usbKeyString, out usbKeyByte))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, dev, msg, ex);
                usbKeyByte = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends one 16-byte USB key. This is the only loader here that also logs a success message
        /// after the device call.
        /// </summary>
        internal bool LoadUSBKeyContactlessKeysToTerminal(ICryptoDevice cryptoDevice, byte[] usbKeyByte)
        {
			if (usbKeyByte.Length != 16)
			{
				LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
					   new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
				return false;
			}

			try
			{
                cryptoDevice.SetUSBKeys(usbKeyByte);
                // The success line is logged only if SetUSBKeys returns without throwing.
                LogMessage(EnumLogLevel.INFO, mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), null);
            }
			catch (Exception ex)
			{
				var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
				LogMessage(EnumLogLevel.WARN, log, ex);
				MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
					mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			return true;
        }
        #endregion USBKey

        #region AESKey

        /// <summary>
        /// Wraps KeyManager's IsAESKeyConfigurable check for the selected device, with the same
        /// message box and log on false.
        /// </summary>
        public bool IsAESKeysConfigurable()
		{
            if (!mKeyManager.IsAESKeyConfigurable(mContactlessKeyConfigPlugin.PluginHost))
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"),
                   mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }

            return true;
		}

        /// <summary>
        /// Builds an AESKeyEntity for the given key id from the input string through KeyManager. A
        /// false result is shown, logged and returned. An exception nulls entity.
        /// </summary>
        internal bool GetAESKey(string aesKeyString, AesKeyId id, out AESKeyEntity entity)
        {
            entity = new AESKeyEntity();
            var dev = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                if (!mKeyManager.GetAESKeyConfig(aesKeyString, id, out entity))
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.WARN, dev,
                        mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                        new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEYGENERATION"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string msg = mResourceManager.GetString("ERRMSG_KEYGENERATION");
                LogMessage(EnumLogLevel.WARN, dev, msg, ex);
                entity = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns each dictionary entry into an AESKey with the shared version and validity window,
        /// then sends the whole list in one SetAESKeys call. An empty dictionary sends an empty
        /// list.
        /// </summary>
        internal bool LoadAESKeysToTerminal(DateTime date, uint version, uint duration, ICryptoDevice cryptoDevice,
            IDictionary<AESKeyId, byte[]> aesKeys)
        {
            try
            {
                var key_list = new List<AESKey>();
                foreach (var keyId in aesKeys.Keys)
                {
                    byte[] val;
                    // The first entry that is not 16 bytes aborts the whole load before anything
                    // is sent, so no partial list reaches the device. A null value throws here and
                    // is handled by the catch below as a load failure.
                    if (aesKeys.TryGetValue(keyId, out val)  && val.Length == 16)
                    {
                        AESKey key = new AESKey {keyId = keyId, keyValue = val};
                        key.version = version;
                        key.startValidityDate = date.ToString("yyyyMMdd'T'HHmmss");
                        key.endValidityDate = (duration == 0) ? "" : date.AddDays(duration).ToString("yyyyMMdd'T'HHmmss");
                        key_list.Add(key);
                    }
                    else
                    {
                        LogMessage(EnumLogLevel.WARN, mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH"),
                          new Exception(mResourceManager.GetString("ERRMSG_WRONG_KEY_LENGTH")));
                        // This early return is inside the try and only logs; the load-failure
                        // message box is not shown for this case.
                        return false;
                    }
                }

                cryptoDevice.SetAESKeys(key_list);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
                MessageBox.Show(mResourceManager.GetString("ERRMSG_KEY_LOAD_FAILED"),
                    mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion AESKey

        #region HIDFormat

        /// <summary>
        /// Sends the special card type value to mDevice while showing a wait cursor. The result is
        /// reported only through the log and not through a message box, and the method has no
        /// return value.
        /// </summary>
        public void SetHIDConfigurations(string specialCardTypeValue)
        {
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // Uses the device stored by SelectedDeviceChanged, not a fresh lookup from the
                // host.
                mDevice.SetSpecialCardTypeValue(specialCardTypeValue);
                // Success and failure lines join the operation text and the outcome with ";",
                // giving the format "<operation>;<SUCCESS or FAILED>".
                LogMessage(EnumLogLevel.INFO,
                    mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" + 
                    mResourceManager.GetString("SUCCESS"));
            }
            catch (DeviceException ex)
            {
                var log = mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" +
                          mResourceManager.GetString("FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
            }
            catch (Exception ex)
            {
                var log = mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" +
                          mResourceManager.GetString("FAILED");
                LogMessage(EnumLogLevel.WARN, log, ex);
            }
            finally
            {
                // Runs on every path, so the cursor returns to normal even after a failure.
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        #endregion
    }
}
