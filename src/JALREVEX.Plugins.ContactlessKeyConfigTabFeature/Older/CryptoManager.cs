/*
 * Derives contactless card keys from user passphrases and sends them to the device selected in the
 * plugin host, as one tab feature of the contactless key plugin. The constructor builds the tab
 * and its view, then syncs the view with the current selection; SelectedDeviceChanged caches that
 * device in mDevice and enables or disables the view. Each card family uses the same two steps: a
 * Get method checks the selected device's capability, derives the keys and hands them back through
 * out parameters, and a matching Load method writes them to an ICryptoDevice. Failures are logged
 * through the plugin's Result, usually also shown in a message box, and reported to the caller as
 * a false return rather than an exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.PluginLoader;
using System.Linq;
using JALREVEX.Interfaces;
using System.Collections.Generic;
using System.Security.Cryptography;
using JALREVEX.Common;
using JALREVEX.Device;
using System.Text;
using System.Configuration;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    /// <summary>
    /// Keeps no derived key in a field: keys exist only in the out parameters returned to the
    /// caller and in the arguments later passed to a Load method. The only device state held is
    /// mDevice, refreshed by SelectedDeviceChanged.
    /// </summary>
    public class CryptoManager : ITabItemFeature
    {
        /// <summary>
        /// Order matters here: mResourceManager must be set before the localized name is read, and
        /// the view must exist before SelectedDeviceChanged runs, because that method sets the
        /// view's IsEnabled and IsMASigmaiClassDevice.
        /// </summary>
        public CryptoManager(ContactlessKeyConfigPlugin cryptoPlugin, System.Resources.ResourceManager resourceManager)
        {
            mContactlessKeyConfigPlugin = cryptoPlugin;
            mResourceManager = resourceManager;
            mName = mResourceManager.GetString("PLUGIN_FEATURE");
            // The PrintStackTrace app setting must exist and hold "True" or "False" in any case.
            // If it is missing, ToString on null throws; other text makes Boolean.Parse throw
            // FormatException, and either way construction fails.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mContactlessKeyConfigView = new ContactlessKeyConfigView(this, resourceManager);
            mTabItem = new TabItem();
            mTabItem.Header = mResourceManager.GetString("PLUGIN_TAB_NAME");
            mTabItem.Content = mContactlessKeyConfigView;
            // Runs once at construction so the view starts enabled or disabled to match whatever
            // device is already selected.
            SelectedDeviceChanged();
        }

        /// <summary>
        /// ASCII salts for the 3DES path, one per key role, so one passphrase yields three
        /// different keys. The card text is 31 bytes, the appli text 32 and the file text 31.
        /// </summary>
        private static readonly byte[] DESFIRE_3DES_PICC_MASTERKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire card key base text");
        private static readonly byte[] DESFIRE_3DES_APP_MASTERKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire appli key base text");
        private static readonly byte[] DESFIRE_3DES_APP_READKEY_BASETEXT = Encoding.ASCII.GetBytes("DES3 DESfire file key base text");
        /// <summary>
        /// 16-byte salts for the AES path, each passed unchanged to PBKDF2 in
        /// GenerateDESFireAESKey.
        /// </summary>
        private static readonly byte[] DESFIRE_AES_PICC_MASTERKEY_BASETEXT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] DESFIRE_AES_APP_MASTERKEY_BASETEXT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] DESFIRE_AES_APP_READKEY_BASETEXT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// 16-byte base for MifarePlus keys; GenerateMifarePlusKey appends four index bytes to it,
        /// giving a 20-byte salt for each key.
        /// </summary>
        private static readonly byte[] MIFARE_PLUS_BASETEXT =  new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Formats a DateTime as eight date digits, a literal T, then six time digits (24-hour
        /// clock), 15 characters in all. The backslash keeps T from being read as a format
        /// specifier.
        /// </summary>
        private const string MA_DATE_FORMAT = @"yyyyMMdd\THHmmss";

        /// <summary>
        /// 16-byte base for iClass keys; GenerateIClassKey appends four index bytes, so every salt
        /// is 20 bytes.
        /// </summary>
        private static readonly byte[] ICLASS_BASETEXT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private string mName;
        private System.Resources.ResourceManager mResourceManager;
        private TabItem mTabItem;
        private ContactlessKeyConfigView mContactlessKeyConfigView;
        private ContactlessKeyConfigPlugin mContactlessKeyConfigPlugin;
        /// <summary>
        /// Cached by SelectedDeviceChanged and used by SetHIDConfigurations. The Is...Configurable
        /// checks query the host again on each call instead of reading this field.
        /// </summary>
        private ICryptoDevice mDevice;
        bool isStackTraceLogged;

        /// <summary>
        /// Returns the selected device cast to ICryptoDevice, or null when the device lacks that
        /// interface. In the null case it only logs an error; unlike the Is...Configurable checks,
        /// it shows no message box.
        /// </summary>
        public ICryptoDevice GetCryptoDevice()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
            }
            return cryptoDevice;
        }
        /// <summary>
        /// Prefixes the message with the device's Name and SerialNumber, separated by a space and
        /// followed by " : ". A null device throws here.
        /// </summary>
        private void LogMessage(EnumLogLevel logLevel, RalsalioDevice device, string message, Exception ex = null)
        {
            string dataToLog;
            dataToLog = device.Name + " " + device.SerialNumber + " : " + message;
            mContactlessKeyConfigPlugin.Result(logLevel, dataToLog, ex);
        }
        /// <summary>
        /// Forwards the text and optional exception unchanged to the plugin's Result, with no
        /// device prefix.
        /// </summary>
        public void LogMessage(EnumLogLevel level, string data, Exception ex = null)
        {
            mContactlessKeyConfigPlugin.Result(level, data, ex);
        }

        #region "IFeature"

        public string Name
        {
            get { return mName; }
        }

        public TabItem TabFeatureItem
        {
            get { return mTabItem; }
        }

        /// <summary>
        /// Matches the interface by its simple name "ICryptoDevice", case-sensitively, against the
        /// runtime type, so any implemented interface with that name counts. A null argument throws
        /// on GetType.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type objectType = ralsalioDevice.GetType();
            Type type = objectType.GetInterface("ICryptoDevice");
            if (type == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called at construction and, per its name, when the host's selection changes. A device
        /// that is not an ICryptoDevice disables the whole view and leaves mDevice null.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            mDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (mDevice == null)
            {
                mContactlessKeyConfigView.IsEnabled = false;
                return;
            }
            mContactlessKeyConfigView.IsEnabled = true;

            // The host is queried again here; only devices that do not also implement
            // ILegacyDevice take part in the iClass view flag below.
            ILegacyDevice legacyDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ILegacyDevice;
            if (mDevice != null && legacyDevice == null)
            {
                // The flag on the view is set only when the device is one of the three listed
                // series and also reports iClass as configurable; this method never clears it.
                if ((mDevice as RalsalioDevice).IsMASigma || (mDevice as RalsalioDevice).IsMALiteSeries || (mDevice as RalsalioDevice).IsMASigmaExtreme)
                {
                    if (mDevice.isIClassConfigurable())
                    mContactlessKeyConfigView.IsMASigmaiClassDevice = true;
                }
            }
        }
        #endregion

        #region "DESFire 3DES Key Methods"
        /// <summary>
        /// Hashes the UTF-8 passphrase followed by the salt. For passphrase "abc" and the 31-byte
        /// card base text, totalBytes is 34 bytes, passphrase first. The same passphrase and salt
        /// always give the same key, so keys can be regenerated rather than stored.
        /// </summary>
        internal void GenerateDESFire3DESKey(string passPhrase, byte[] salt, out byte[] key)
        {

            byte[] passphraseAsBytes = Encoding.UTF8.GetBytes(passPhrase);

            byte[] totalBytes = new byte[salt.Length + passphraseAsBytes.Length];

            System.Buffer.BlockCopy(passphraseAsBytes, 0, totalBytes, 0, passphraseAsBytes.Length);
            System.Buffer.BlockCopy(salt, 0, totalBytes, passphraseAsBytes.Length, salt.Length);

            // SHA-1 yields 20 bytes and only the first 16 are kept, so key is always 16 bytes. The
            // 16-byte array allocated just before is replaced by the result of Take.
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            key = new byte[16];
            key = sha1.ComputeHash(totalBytes).Take(16).ToArray();

        }

        /// <summary>
        /// Returns true with all three 16-byte keys set in entity, or false with a message already
        /// shown to the user. The entity is always non-null on return, even on the early capability
        /// exit.
        /// </summary>
        internal bool GetDESFire3DESKeys(string passPhrase, out DESFireKeyEntity entity)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            entity = new DESFireKeyEntity();
            byte[] PICC_MasterKey_regenerated = new byte[16];
            byte[] APP_MasterKey_regenerated = new byte[16];
            byte[] APP_Readkey_regenerated = new byte[16];
            string message;
            try
            {
                // The capability check shows its own message box and log entry, so this branch
                // returns without reporting anything further.
                if (!IsDESFireConfigurable())
                {
                    return false;
                }

                // Each role gets its own salt, so the PICC master, application master and read
                // keys differ even though the passphrase is the same.
                GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_PICC_MASTERKEY_BASETEXT, out PICC_MasterKey_regenerated);
                GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_APP_MASTERKEY_BASETEXT, out APP_MasterKey_regenerated);
                GenerateDESFire3DESKey(passPhrase, DESFIRE_3DES_APP_READKEY_BASETEXT, out APP_Readkey_regenerated);

                if (PICC_MasterKey_regenerated.Length != 16 || APP_MasterKey_regenerated.Length != 16 || APP_Readkey_regenerated.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                    return false;
                }

                entity.APP_MasterKey = APP_MasterKey_regenerated;
                entity.APP_ReadKey = APP_Readkey_regenerated;
                entity.PICC_MasterKey = PICC_MasterKey_regenerated;
            }
            catch (Exception ex)
            {
                // Any exception during derivation, for example a null passphrase in
                // Encoding.UTF8.GetBytes, ends here. The entity's keys are nulled so a caller
                // cannot use a partial set.
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, message, ex);
                entity.PICC_MasterKey = null;
                entity.APP_MasterKey = null;
                entity.APP_ReadKey = null;
                return false;
            }
            return true;

        }

        public bool IsDESFireConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.isDESFireConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds three DESFireKey records tagged DES and sends them to the device in a single
        /// call. On success it logs SUCCESS_KEYLOADED; on a device exception it logs and shows
        /// KEY_LOAD_FAILED and returns false.
        /// </summary>
        internal bool LoadDESFire3DESKeysToTerminal(DateTime date, uint version, uint duration, ICryptoDevice cryptoDevice, byte[] DESFIRE_3DES_PICC_MASTERKEY, byte[] DESFIRE_3DES_APP_MASTERKEY, byte[] DESFIRE_3DES_APP_READKEY)
        {
            if (DESFIRE_3DES_PICC_MASTERKEY.Length != 16 && DESFIRE_3DES_APP_MASTERKEY.Length != 16 && DESFIRE_3DES_APP_READKEY.Length != 16)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), new Exception(mResourceManager.GetString("WRONG_KEY_SIZE")));
                return false;
            }
            try
            {
                // Order in the list is PICC master, application master, then read key; each entry
                // also carries its role in keyId.
                List<DESFireKey> desFireKeys = new List<DESFireKey>();

                DESFireKey picc_MasterKey = new DESFireKey();
                picc_MasterKey.cipherAlgo = ContactlessCipherAlgo.DES;
                picc_MasterKey.keyId = DESFireKeyId.MasterKey;
                picc_MasterKey.keyValue = DESFIRE_3DES_PICC_MASTERKEY;
                picc_MasterKey.version = version;
                // All three keys share the same version and start time, so they become valid
                // together.
                picc_MasterKey.startValidityDate = date.ToString(MA_DATE_FORMAT);
                // A duration of 0 leaves the end date empty; otherwise the end is the start plus
                // that many whole days. With duration 30 the end string is the start string moved
                // forward 30 days.
                picc_MasterKey.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(picc_MasterKey);

                DESFireKey app_MasterKey = new DESFireKey();
                app_MasterKey.cipherAlgo = ContactlessCipherAlgo.DES;
                app_MasterKey.keyId = DESFireKeyId.AppMasterKey;
                app_MasterKey.keyValue = DESFIRE_3DES_APP_MASTERKEY;
                app_MasterKey.version = version;
                app_MasterKey.startValidityDate = date.ToString(MA_DATE_FORMAT);
                app_MasterKey.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(app_MasterKey);

                DESFireKey read_Key = new DESFireKey();
                read_Key.cipherAlgo = ContactlessCipherAlgo.DES;
                read_Key.keyId = DESFireKeyId.ReadKey;
                read_Key.keyValue = DESFIRE_3DES_APP_READKEY;
                read_Key.version = version;
                read_Key.startValidityDate = date.ToString(MA_DATE_FORMAT);
                read_Key.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(read_Key);

                // One call sends all three keys.
                cryptoDevice.SetDESfireKeys(desFireKeys);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        #endregion

        #region "DESFire AES Key Methods"
        /// <summary>
        /// PBKDF2 (Rfc2898DeriveBytes, HMAC-SHA1 by default) with 4096 iterations, returning 16
        /// bytes. The constructor throws on a null passphrase or a salt shorter than 8 bytes; the
        /// 16-byte salts used here meet that limit.
        /// </summary>
        internal void GenerateDESFireAESKey(string passPhrase, byte[] salt, out byte[] key)
        {
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passPhrase, salt, 4096);
            key = rfc2898DeriveBytes.GetBytes(16);
        }

        /// <summary>
        /// Same contract as GetDESFire3DESKeys, but uses PBKDF2 with its own salts. Here the
        /// capability check sits before the try block, so only key derivation is covered by the
        /// catch.
        /// </summary>
        internal bool GetDESFireAESKeys(string passPhrase, out DESFireKeyEntity entity)
        {
            entity = new DESFireKeyEntity();
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            byte[] PICC_MasterKey_regenerated = new byte[16];
            byte[] APP_MasterKey_regenerated = new byte[16];
            byte[] APP_Readkey_regenerated = new byte[16];

            if (!IsDESFireConfigurable())
            {
                return false;
            }
            try
            {
                GenerateDESFireAESKey(passPhrase, DESFIRE_AES_PICC_MASTERKEY_BASETEXT, out PICC_MasterKey_regenerated);
                GenerateDESFireAESKey(passPhrase, DESFIRE_AES_APP_MASTERKEY_BASETEXT, out APP_MasterKey_regenerated);
                GenerateDESFireAESKey(passPhrase, DESFIRE_AES_APP_READKEY_BASETEXT, out APP_Readkey_regenerated);
                if (PICC_MasterKey_regenerated.Length != 16 || APP_MasterKey_regenerated.Length != 16 || APP_Readkey_regenerated.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                    return false;
                }

                entity.APP_MasterKey = APP_MasterKey_regenerated;
                entity.APP_ReadKey = APP_Readkey_regenerated;
                entity.PICC_MasterKey = PICC_MasterKey_regenerated;
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, message, ex);
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                // These assignments clear only the local arrays; the entity fields remain as they
                // were, which on this path means unset.
                PICC_MasterKey_regenerated = null;
                APP_MasterKey_regenerated = null;
                APP_Readkey_regenerated = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors LoadDESFire3DESKeysToTerminal step for step, except that every entry is tagged
        /// AES128.
        /// </summary>
        internal bool LoadDESFireAESKeysToTerminal(DateTime date, uint version, uint duration, ICryptoDevice cryptoDevice, byte[] DESFIRE_AES_PICC_MASTERKEY, byte[] DESFIRE_AES_APP_MASTERKEY, byte[] DESFIRE_AES_APP_READKEY)
        {
            if (DESFIRE_AES_PICC_MASTERKEY.Length != 16 && DESFIRE_AES_APP_MASTERKEY.Length != 16 && DESFIRE_AES_APP_READKEY.Length != 16)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), null);
                return false;
            }
            try
            {
                List<DESFireKey> desFireKeys = new List<DESFireKey>();

                DESFireKey picc_MasterKey = new DESFireKey();
                picc_MasterKey.cipherAlgo = ContactlessCipherAlgo.AES128;
                picc_MasterKey.keyId = DESFireKeyId.MasterKey;
                picc_MasterKey.keyValue = DESFIRE_AES_PICC_MASTERKEY;
                picc_MasterKey.version = version;
                picc_MasterKey.startValidityDate = date.ToString(MA_DATE_FORMAT);
                picc_MasterKey.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(picc_MasterKey);

                DESFireKey app_MasterKey = new DESFireKey();
                app_MasterKey.cipherAlgo = ContactlessCipherAlgo.AES128;
                app_MasterKey.keyId = DESFireKeyId.AppMasterKey;
                app_MasterKey.keyValue = DESFIRE_AES_APP_MASTERKEY;
                app_MasterKey.version = version;
                app_MasterKey.startValidityDate = date.ToString(MA_DATE_FORMAT);
                app_MasterKey.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(app_MasterKey);

                DESFireKey read_Key = new DESFireKey();
                read_Key.cipherAlgo = ContactlessCipherAlgo.AES128;
                read_Key.keyId = DESFireKeyId.ReadKey;
                read_Key.keyValue = DESFIRE_AES_APP_READKEY;
                read_Key.version = version;
                read_Key.startValidityDate = date.ToString(MA_DATE_FORMAT);
                read_Key.endValidityDate = duration == 0 ? "" : date.AddDays(duration).ToString(MA_DATE_FORMAT);

                desFireKeys.Add(read_Key);

                cryptoDevice.SetDESfireKeys(desFireKeys);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        #endregion

        #region "IClass Key Methods"
        /// <summary>
        /// Produces nine iClass key pairs, indexes 0 through 8, each with a Kd and a Kc derived
        /// from the same passphrase. cryptoDevice is returned so the caller can pass it straight to
        /// LoadIClassKeysToTerminal. When the device check fails, key_list is an empty list, not
        /// null.
        /// </summary>
        internal bool GetIClassKeys(string passPhrase, DateTime date, out ICryptoDevice cryptoDevice, out List<IClassKey> key_list)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            key_list = new List<IClassKey>();


            if (!IsIClassConfigurable())
            {
                return false;
            }
            // Replaces the empty list created above with one sized for the nine entries built
            // below.
            key_list = new List<IClassKey>(9);
            try
            {
                for (int i = 0; i < 9; i++)
                {
                    byte[] IClassKeyKd;
                    GenerateIClassKey(passPhrase, ICLASS_BASETEXT, i, out IClassKeyKd);
                    IClassKeyKd.Reverse();

                    // Setting the top bit separates the Kc salt from the Kd salt for the same
                    // index. For i = 3 the value is 0x80000003; on a little-endian machine
                    // BitConverter writes it as 03 00 00 80.
                    int diversifyingIndex = i | unchecked((int)0x80000000);

                    byte[] IClassKeyKc;
                    GenerateIClassKey(passPhrase, ICLASS_BASETEXT, diversifyingIndex, out IClassKeyKc);
                    IClassKeyKc.Reverse();

                    // Each entry holds its index, the two 8-byte keys, the start time in
                    // MA_DATE_FORMAT, an empty end date and a trailing 0.
                    key_list.Add(new IClassKey((uint)i, IClassKeyKd, IClassKeyKc, date.ToString(MA_DATE_FORMAT), "", 0));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                key_list = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as the other Is...Configurable methods, but the log entry carries an
        /// exception built from the warning text.
        /// </summary>
        public bool IsIClassConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.isIClassConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), new Exception(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE")));
                return false;
            }
            return true;
        }


        /// <summary>
        /// Salt is the base text followed by the four BitConverter bytes of the index. With the
        /// 16-byte ICLASS_BASETEXT the salt is 20 bytes: bytes 0 to 15 are the base and bytes 16 to
        /// 19 the index.
        /// </summary>
        internal void GenerateIClassKey(string passPhrase, byte[] baseText, int diversifyingIndex, out byte[] key)
        {
            byte[] saltText = new byte[baseText.Length + 4];

            byte[] diversifyingIndexBytes = BitConverter.GetBytes(diversifyingIndex);

            System.Buffer.BlockCopy(baseText, 0, saltText, 0, baseText.Length);
            System.Buffer.BlockCopy(diversifyingIndexBytes, 0, saltText, baseText.Length, diversifyingIndexBytes.Length);

            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passPhrase, saltText, 4096);
            // iClass keys are 8 bytes, half the length of the DESFire and MifarePlus keys.
            key = rfc2898DeriveBytes.GetBytes(8);
        }

        /// <summary>
        /// Accepts only a list of exactly nine entries, the count GetIClassKeys builds. A wrong
        /// count is logged without a message box; a device exception is logged and shown.
        /// </summary>
        internal bool LoadIClassKeysToTerminal(ICryptoDevice cryptoDevice, List<IClassKey> key_list)
        {
            if (key_list.Count != 9)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetIClassKeys(key_list);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region "MifareClassic Key Methods"
        /// <summary>
        /// Builds 40 entries, indexes 0 through 39, each holding a 6-byte Ka and Kb. Ka is derived
        /// from the plain index and Kb from the index with its top bit set. The capability check
        /// runs before the try block, and a failed check leaves an empty list.
        /// </summary>
        internal bool GetMifareClassicKeys(string passPhrase, DateTime date, out List<MifareKey> key_list)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            key_list = new List<MifareKey>();
            if (!IsMifareClassicConfigurable())
            {
                return false;
            }
            key_list = new List<MifareKey>(40);
            try
            {
                for (int i = 0; i < 40; i++)
                {
                    byte[] MifareClassicKeyKa;
                    GenerateMifareClassicKey(passPhrase, i, out MifareClassicKeyKa);
                    MifareClassicKeyKa.Reverse();

                    int diversifyingIndex = i | unchecked((int)0x80000000);

                    byte[] MifareClassicKeyKb;
                    GenerateMifareClassicKey(passPhrase, diversifyingIndex, out MifareClassicKeyKb);
                    MifareClassicKeyKb.Reverse();


                    // SHA-1 output cut to six bytes always has length 6. If the check did fail,
                    // the method would return with the entries added so far still in key_list.
                    if (MifareClassicKeyKa.Length != 6 || MifareClassicKeyKb.Length != 6)
                    {
                        MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                        return false;
                    }

                    // Classic entries are tagged ContactlessCipherAlgo.NONE, which is what
                    // separates them from the AES128 MifarePlus entries sent through the same
                    // SetMifareKeys call.
                    key_list.Add(new MifareKey((uint)i, ContactlessCipherAlgo.NONE, MifareClassicKeyKa, MifareClassicKeyKb, date.ToString(MA_DATE_FORMAT), "", 0));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                key_list = null;
                return false;
            }
            return true;
        }

        public bool IsMifareClassicConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.isMifareClassicConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashes the UTF-8 passphrase followed by the four index bytes, with no base text. For
        /// "abc" and index 0, the hashed input is 7 bytes: 61 62 63 00 00 00 00. The first 6 of the
        /// 20 SHA-1 bytes form the key.
        /// </summary>
        internal void GenerateMifareClassicKey(string passPhrase, int diversifyingIndex, out byte[] key)
        {
            byte[] passphraseAsBytes = Encoding.UTF8.GetBytes(passPhrase);

            byte[] diversifyingIndexBytes = BitConverter.GetBytes(diversifyingIndex);
            byte[] totalBytes = new byte[diversifyingIndexBytes.Length + passphraseAsBytes.Length];

            System.Buffer.BlockCopy(passphraseAsBytes, 0, totalBytes, 0, passphraseAsBytes.Length);
            System.Buffer.BlockCopy(diversifyingIndexBytes, 0, totalBytes, passphraseAsBytes.Length, diversifyingIndexBytes.Length);

            SHA1 sha1 = new SHA1CryptoServiceProvider();
            key = new byte[6];
            key = sha1.ComputeHash(totalBytes).Take(6).ToArray();
        }

        /// <summary>
        /// Requires exactly 40 entries, matching GetMifareClassicKeys. Success is logged; a device
        /// exception is logged and shown, and the method returns false.
        /// </summary>
        internal bool LoadMifareClassicKeysToTerminal(ICryptoDevice cryptoDevice, List<MifareKey> key_list)
        {
            if (key_list.Count != 40)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetMifareKeys(key_list);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region "MifarePlus Key Methods"
        /// <summary>
        /// Same shape as GetMifareClassicKeys, but each key is 16 bytes from PBKDF2, salted with
        /// MIFARE_PLUS_BASETEXT plus the index.
        /// </summary>
        internal bool GetMifarePlusKeys(string passPhrase, DateTime date, out List<MifareKey> key_list)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            key_list = new List<MifareKey>();

            if (!IsMifarePlusConfigurable())
            {
                return false;
            }
            key_list = new List<MifareKey>(40);
            try
            {
                for (int i = 0; i < 40; i++)
                {
                    byte[] MifarePlusKeyKa;
                    GenerateMifarePlusKey(passPhrase, MIFARE_PLUS_BASETEXT, i, out MifarePlusKeyKa);
                    MifarePlusKeyKa.Reverse();

                    int diversifyingIndex = i | unchecked((int)0x80000000);

                    byte[] MifarePlusKeyKb;
                    GenerateMifarePlusKey(passPhrase, MIFARE_PLUS_BASETEXT, diversifyingIndex, out MifarePlusKeyKb);
                    MifarePlusKeyKb.Reverse();


                    if (MifarePlusKeyKa.Length != 16 || MifarePlusKeyKb.Length != 16)
                    {
                        MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                        return false;
                    }

                    // Entries are tagged AES128, so the device can tell them from Classic entries
                    // in the same SetMifareKeys call.
                    key_list.Add(new MifareKey((uint)i, ContactlessCipherAlgo.AES128, MifarePlusKeyKa, MifarePlusKeyKb, date.ToString(MA_DATE_FORMAT), "", 0));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                key_list = null;
                return false;
            }
            return true;
        }

        public bool IsMifarePlusConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.isMifarePlusConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same salt layout as GenerateIClassKey (base text plus four index bytes, 20 bytes in all)
        /// but returns 16 bytes instead of 8.
        /// </summary>
        internal void GenerateMifarePlusKey(string passPhrase, byte[] baseText, int diversifyingIndex, out byte[] key)
        {
            byte[] saltText = new byte[baseText.Length + 4];

            byte[] diversifyingIndexBytes = BitConverter.GetBytes(diversifyingIndex);

            System.Buffer.BlockCopy(baseText, 0, saltText, 0, baseText.Length);
            System.Buffer.BlockCopy(diversifyingIndexBytes, 0, saltText, baseText.Length, diversifyingIndexBytes.Length);

            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passPhrase, saltText, 4096);
            key = rfc2898DeriveBytes.GetBytes(16);
        }

        /// <summary>
        /// Uses the same SetMifareKeys call and the same 40-entry count as the Classic path; the
        /// cipher tag on each entry is the only difference in what is sent.
        /// </summary>
        internal bool LoadMifarePlusKeysToTerminal(ICryptoDevice cryptoDevice, List<MifareKey> key_list)
        {
            if (key_list.Count != 40)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), null);
                return false;
            }

            try
            {
                cryptoDevice.SetMifareKeys(key_list);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region "L1Keys Methods"
        /// <summary>
        /// Shows a message box and logs when the selected device is missing, not an ICryptoDevice,
        /// or reports that L1 keys cannot be configured.
        /// </summary>
        public bool IsL1KeysConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.IsL1KeyConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the passphrase characters directly into bytes with no hashing: the first 16
        /// characters are used, and a shorter passphrase leaves the remaining bytes at 0. "ABC"
        /// gives 41 42 43 followed by thirteen zero bytes; a 20-character passphrase loses its last
        /// four characters. The result is always 16 bytes.
        /// </summary>
        internal byte[] GenerateL1Key(string passPhrase)
        {
            int length = passPhrase.Length;
            int i = 0;
            byte[] l1Key = new byte[16];
            for (int j = 0; j < 16; j++)
            {
                if (i < length)
                {
                    // Convert.ToByte on a char above 255 throws OverflowException, and a null
                    // passphrase throws at its Length above. Both callers catch these inside their
                    // try blocks.
                    l1Key[j] = Convert.ToByte(passPhrase[i]);
                    i = i + 1;
                }
            }
            return l1Key;
        }

        /// <summary>
        /// Turns the two user strings into 16-byte L1 keys through GenerateL1Key. On a caught
        /// exception both outputs are nulled; on a failed capability check they remain the zeroed
        /// 16-byte arrays allocated here.
        /// </summary>
        internal bool GetL1Keys(string primaryKey, string secondaryKey, out byte[] L1_PRIMARY, out byte[] L1_SECONDARY)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            L1_PRIMARY = new byte[16];
            L1_SECONDARY = new byte[16];

            try
            {
                if (!IsL1KeysConfigurable())
                {
                    return false;
                }

                L1_PRIMARY = GenerateL1Key(primaryKey);
                L1_SECONDARY = GenerateL1Key(secondaryKey);

                if (L1_SECONDARY.Length != 16 || L1_PRIMARY.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                    return false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, message, ex);
                L1_PRIMARY = null;
                L1_SECONDARY = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the primary and secondary keys together in one SetL1ContactlessKey call, logging
        /// success or logging and showing KEY_LOAD_FAILED.
        /// </summary>
        internal bool LoadL1ContactlessKeysToTerminal(ICryptoDevice cryptoDevice, byte[] L1_PRIMARY, byte[] L1_SECONDARY)
        {
            if (L1_PRIMARY.Length != 16 && L1_SECONDARY.Length != 16)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), new Exception(mResourceManager.GetString("WRONG_KEY_SIZE")));
                return false;
            }

            try
            {
                cryptoDevice.SetL1ContactlessKey(L1_PRIMARY, L1_SECONDARY);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        #endregion

        #region "USB Key Methods"
        /// <summary>
        /// Shows a message box and logs when the selected device is missing, not an ICryptoDevice,
        /// or reports that USB keys cannot be configured.
        /// </summary>
        public bool IsUSBKeysConfigurable()
        {
            ICryptoDevice cryptoDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (cryptoDevice == null || cryptoDevice.isUSBKeyConfigurable() == false)
            {
                MessageBox.Show(mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WARN_NOTCOMPATIBLEDEVICE"), null);
                return false;
            }
            return true;
        }        

        /// <summary>
        /// Builds the USB key with the same character-to-byte copy as the L1 keys, so it is always
        /// 16 bytes, padded with zeros or truncated. A failed capability check returns false with
        /// the output still the 16-byte array allocated here; a caught exception nulls it.
        /// </summary>
        internal bool GetUSBKeys(string usbKeyString, out byte[] usbKeyByte)
        {
            RalsalioDevice ralsalioDevice = mContactlessKeyConfigPlugin.PluginHost.GiveSelectedDevice();
            usbKeyByte = new byte[16];

            try
            {
                if (!IsUSBKeysConfigurable())
                {
                    return false;
                }

                usbKeyByte = GenerateL1Key(usbKeyString);

                if (usbKeyByte.Length != 16 || usbKeyByte.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("WRONG_KEY_LENGTH"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, mResourceManager.GetString("WRONG_KEY_LENGTH"), new Exception(mResourceManager.GetString("WRONG_KEY_LENGTH")));
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_KEYGENERATION"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                string message = mResourceManager.GetString("ERROR_KEYGENERATION");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, ralsalioDevice, message, ex);
                usbKeyByte = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// A key that is not 16 bytes is only logged, with no message box; otherwise SetUSBKeys is
        /// called and the result is logged, with a message box on failure.
        /// </summary>
        internal bool LoadUSBKeyContactlessKeysToTerminal(ICryptoDevice cryptoDevice, byte[] usbKeyByte)
        {
            if (usbKeyByte.Length != 16)
            {
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, mResourceManager.GetString("WRONG_KEY_SIZE"), new Exception(mResourceManager.GetString("WRONG_KEY_SIZE")));
                return false;
            }

            try
            {
                cryptoDevice.SetUSBKeys(usbKeyByte);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SUCCESS_KEYLOADED"), null);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("KEY_LOAD_FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, message, ex);
                MessageBox.Show(mResourceManager.GetString("KEY_LOAD_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        #endregion

        #region "HID Configurations Method"
        /// <summary>
        /// Writes a special card type value to the cached mDevice and logs success or failure under
        /// the SET_HID_CONFIGURATION label. Unlike the key methods, it returns nothing and shows no
        /// message box, so callers learn of failure only through the log.
        /// </summary>
        public void SetHIDConfigurations(string specialCardTypeValue)
        {
            try
            {
                // Shows a wait cursor for the length of the device call; the finally block
                // restores it.
                GeneralMethods.CursorAnimation(CusorState.Wait);
                // Uses the device cached at the last SelectedDeviceChanged, not a new host query.
                // With no crypto device selected, mDevice is null, and the resulting exception is
                // caught and logged by the general handler below.
                mDevice.SetSpecialCardTypeValue(specialCardTypeValue);
                LogMessage(EnumLogLevel.LOGLEVEL_INFO, mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" + mResourceManager.GetString("SUCCESS"));
            }
            catch (DeviceException ex)
            {
                string dataToLog = mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" + mResourceManager.GetString("FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, dataToLog, ex);
            }
            catch (Exception ex)
            {
                string dataToLog = mResourceManager.GetString("SET_HID_CONFIGURATION") + ";" + mResourceManager.GetString("FAILED");
                LogMessage(EnumLogLevel.LOGLEVEL_ERROR, dataToLog, ex);
            }
            finally
            {
                // Runs on success and on both failure paths, so the wait cursor never stays on
                // after the call.
                GeneralMethods.CursorAnimation(CusorState.Browse);
            }
        }
        #endregion
    }
}
