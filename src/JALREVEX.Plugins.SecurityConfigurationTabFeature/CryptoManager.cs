/*
 * Builds the terminal security tab for a crypto device and carries out its USB key, AES key,
 * custom key and password operations. The constructor creates the view with this manager as its
 * argument, wraps the view in the tab item and caches the current selection in mDevice, which
 * SelectedDeviceChanged later refreshes. The capability checks and key parsing ask the plugin host
 * for the selected device on each call. The load methods act on the device passed to them, and the
 * password change uses the cached device. Failures are shown in message boxes and logged through
 * the plugin's Result method, and the key methods return false instead of passing the exception
 * on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;
using Resources = JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;



namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    [SuppressMessage("Microsoft.MSInternal","CA903:InternalNamespaceShouldNotContainPublicTypes",   Justification = "Internal only used in DLL")]
    public class CryptoManager:ITabItemFeature
    {
        /// <summary>
        /// Plugin that gives access to the host's device selection and receives every log entry
        /// through Result.
        /// </summary>
        internal readonly SecurityConfigurationPlugin mSecurityConfigurationPlugin;
        /// <summary>
        /// Cached selection, set by SelectedDeviceChanged and null when the selected device is not
        /// a crypto device. Only ChangeTerminalPassword reads it; the other members ask the host
        /// again.
        /// </summary>
        internal ICryptoDevice mDevice;

        public CryptoManager(SecurityConfigurationPlugin cryptoPlugin)
        {
            mSecurityConfigurationPlugin = cryptoPlugin;

            // The view gets this manager so that it can call back into the key and password
            // operations.
            var securityConfigurationView = new SecurityConfigurationView(this);  
            TabFeatureItem = new TabItem
                                 { Header = Resources.SecurityConfigurationResource.CONFIG_TERMINAL_SECURITY_FEATURE_NAME, Content = securityConfigurationView };
            // Fills mDevice right away, so the cache is valid before the host reports its first
            // selection change.
            SelectedDeviceChanged();
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selection does not implement
        /// ICryptoDevice, because CanProcess rejects both cases.
        /// </summary>
        public ICryptoDevice GetCryptoDevice()
        {
            RalsalioDevice device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice();
            if (!CanProcess(device))
            {
                return null;
            }
            return device as ICryptoDevice;
        }

        /// <summary>
        /// Prefixes the entry with the device name and serial number, for example "Dev1 123 :
        /// message". The public overload below logs the text unchanged.
        /// </summary>
        private void LogMessage(EnumLogLevel logLevel, RalsalioDevice device, string message, Exception ex = null)
        {
            string data = device.Name + " " + device.SerialNumber + " : " + message;
            mSecurityConfigurationPlugin.Result(logLevel, data, ex);
        }
        public void LogMessage(EnumLogLevel level, string data, Exception ex = null)
        {
            mSecurityConfigurationPlugin.Result(level, data, ex);
        }

        #region ITabItemFeature Members

        public string Name
        {
            get { return Resources.SecurityConfigurationResource.CONFIG_TERMINAL_SECURITY_FEATURE_NAME; }
        }

        public TabItem TabFeatureItem { get; private set; }
        #endregion

        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The is test is false for null, so an empty selection is rejected without a separate
            // null check.
            return ralsalioDevice is ICryptoDevice;
        }

        public void SelectedDeviceChanged()
        {
            RalsalioDevice device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice();
            // Runs on every selection change. An unsupported device or an empty selection clears
            // the cache.
            mDevice = CanProcess(device) ? device as ICryptoDevice : null;
        }

        public bool IsUSBKeysConfigurable()
        {
            var device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            // The null-conditional call yields null for a missing or non-crypto device, and that
            // null fails the comparison with true, so both cases fall through to the warning.
            if (device?.isUSBKeyConfigurable() == true)
            {
                return true;
            }

            System.Windows.MessageBox.Show(
                JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.
                    WARN_NOTCOMPATIBLEDEVICE,
                JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.MESSAGE_HEADER,
                MessageBoxButton.OK, MessageBoxImage.Error);
            // With null as the third argument this resolves to the public overload, so the entry
            // has no device prefix.
            LogMessage (EnumLogLevel.ERROR,      JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.WARN_NOTCOMPATIBLEDEVICE, null);
            return false;
        }

        /// <summary>
        /// Always returns 16 bytes. Byte i takes the code of character i, and positions past the
        /// end of the text stay zero. For example, "abc" gives 0x61, 0x62, 0x63 followed by 13 zero
        /// bytes, and any characters after the sixteenth are ignored.
        /// </summary>
        internal byte[] GenerateKey(string passPhrase)
        {
            int passPhraseLength = passPhrase.Length;
            int charIndex = 0;
            byte[] key = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                if (charIndex < passPhraseLength)
                {
                    // Convert.ToByte throws OverflowException for a character code above 255. The
                    // caller's catch handles that as a key generation error.
                    key[i] = Convert.ToByte(passPhrase[charIndex]);
                    charIndex++;
                }
            }
            return key;
        }

        /// <summary>
        /// On success usbKeyByte holds the 16-byte key. On an exception, such as a null string or a
        /// character code above 255, it is set to null after a message box and a log entry with the
        /// device prefix.
        /// </summary>
        internal bool GetUSBKeys(string usbKeyString, out byte[] usbKeyByte)
        {
            var ralsalioDevice = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                usbKeyByte = GenerateKey(usbKeyString);
                if (usbKeyByte.Length != 16)
                {
                    MessageBox.Show(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                                    Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.ERROR, ralsalioDevice, Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                               new Exception(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH));
                    return false;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_KEYGENERATION,
                                Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                string data = Resources.SecurityConfigurationResource.ERRMSG_KEYGENERATION;
                LogMessage(EnumLogLevel.ERROR, ralsalioDevice,data, exception);
                usbKeyByte = null;
                return false;
            }

            return true;
        }

        internal bool LoadUSBKeyContactlessKeysToTerminal(ICryptoDevice cryptoDevice, byte[] usbKeyByte)
        {
            // Rejects a key of the wrong size before it reaches the device, logging without a
            // message box. Device errors, by contrast, get both a log entry and a message box.
            if (usbKeyByte.Length != 16)
            {
                LogMessage(EnumLogLevel.ERROR, Resources.SecurityConfigurationResource.WRONG_KEY_SIZE,
                           new Exception(Resources.SecurityConfigurationResource.WRONG_KEY_SIZE));
                return false;
            }
            try
            {
                cryptoDevice.SetUSBKeys(usbKeyByte);
            }
            catch ( Exception exception)
            {
                string resultString = Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED;
                LogMessage(EnumLogLevel.ERROR, resultString, exception);
                MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED,
                                Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Shows the outcome to the user, then logs "Name Serial;button text;" followed by the
        /// success or failure word. The log level is INFO on success and ERROR on failure.
        /// </summary>
        internal void ChangeTerminalPassword(PasswordId id, string oldPassword, string newPassword)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                EnumLogLevel level; 
                // When no crypto device is cached, mDevice is null, so reading Name throws. The
                // catch then logs the exception with an empty message, and no message box is
                // shown.
                var ralsalioDevice = mDevice as RalsalioDevice;
                string resultMsg = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + Resources.SecurityConfigurationResource.PASSWORD_CHANGE_BUTTON_TEXT + ";";
                if (mSecurityConfigurationPlugin.UpdatePassword(mDevice, id, oldPassword, newPassword))
                {
                    MessageBox.Show(Resources.SecurityConfigurationResource.PASSWORD_CHANGE_SUCCESSFUL, Resources.SecurityConfigurationResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                    resultMsg+=Resources.SecurityConfigurationResource.SUCCESS;
                    level = EnumLogLevel.INFO;
                }
                else
                {
                    MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_PASSWORD_CHANGE_FAILED, Resources.SecurityConfigurationResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    resultMsg+=Resources.SecurityConfigurationResource.FAILED;
                    level = EnumLogLevel.ERROR;
                }
                mSecurityConfigurationPlugin.Result(level, resultMsg);
            }
            catch (Exception exception)
            {
                mSecurityConfigurationPlugin.Result(EnumLogLevel.ERROR, String.Empty, exception);
            }
            finally
            {
                // Restores the cursor after every path, including the exception path.
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
    
        /// <summary>
        /// Unlike the USB and custom key checks, this check returns false without showing a warning
        /// or logging.
        /// </summary>
        public bool IsOSDPKeysConfigurable()
        {
            var device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;

            if (device?.isOSDPKeyConfigurable() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// KeyManager does the parsing with this plugin's resources. A false result is reported to
        /// the user as a wrong key length, and an exception as a key generation error, in which
        /// case entity is set to null.
        /// </summary>
        internal bool GetAESKey(string aesKeyString, AesKeyId id, out AESKeyEntity entity)
        {
            var manager = new KeyManager(Resources.SecurityConfigurationResource.ResourceManager);
            RalsalioDevice device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice();
            try
            {
                if (!manager.GetAESKeyConfig(aesKeyString, id, out entity))
                {
                    MessageBox.Show(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                                    Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    LogMessage(EnumLogLevel.ERROR, device, Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                               new Exception(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH));
                    return false;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_KEYGENERATION,
                                Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                string data = Resources.SecurityConfigurationResource.ERRMSG_KEYGENERATION;
                LogMessage(EnumLogLevel.ERROR, device, data, exception);
                entity = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// All keys in the batch share one version, start time and duration. Each key is checked
        /// first, and a single wrong-length value stops the load before SetAESKeys runs, so the
        /// device receives all of the keys or none of them.
        /// </summary>
        internal bool LoadAESKeyToTerminal(DateTime date, uint version, uint duration, ICryptoDevice cryptoDevice, System.Collections.Generic.IDictionary<AESKeyId, byte[]> aesKeys)
        {
            try
            {
               
                var keyArray = new System.Collections.Generic.List<AESKey>();
                
                foreach (AESKeyId keyId in aesKeys.Keys)
                {
                    // TryGetValue for a key taken from the same dictionary succeeds, so in
                    // practice this test checks the length. A null value throws inside the try and
                    // goes to the catch.
                    if (!aesKeys.TryGetValue(keyId, out byte[] value) || value.Length != 16)
                    {
                        LogMessage(EnumLogLevel.ERROR, Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                       new Exception(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH));
                        return false;
                    }
                    var key = new AESKey
                    {
                        keyId = keyId,
                        keyValue = value
                    };

                    key.version = version;
                    // In the custom format "yyyyMMddTHHmmss" the T is not a format specifier, so
                    // it is copied literally between the date and the time, for example
                    // "20240305T143000" for 14:30:00.
                    key.startValidityDate = date.ToString("yyyyMMddTHHmmss");
                    // A duration of 0 leaves the end date empty. Any other value adds that many
                    // days to the start, so a duration of 30 gives an end exactly 30 days after
                    // the start, at the same time of day.
                    key.endValidityDate = duration == 0
                                ? ""
                                : date.AddDays(duration).ToString("yyyyMMddTHHmmss");
                    keyArray.Add(key);
                }
                cryptoDevice.SetAESKeys(keyArray);
            }
            catch (Exception exception)
            {
                
                string resultString = Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED;
                LogMessage(EnumLogLevel.ERROR, resultString, exception);
                MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED,
                                Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the host on each read, so the value follows the current selection. It is false when
        /// nothing is selected or the device is not a crypto device.
        /// </summary>
        public bool SupportsSSCP {
        get {
            var device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            return device != null && device.SupportsSSCP;
            }
        }

    public bool IsCustomKeysConfigurable()
        {
            var device = mSecurityConfigurationPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (device?.isCustomKeyConfigurable() == true)
            {
                return true;
            }

            MessageBox.Show(
                JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.
                    WARN_NOTCOMPATIBLEDEVICE,
                JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.MESSAGE_HEADER,
                MessageBoxButton.OK, MessageBoxImage.Error);
            LogMessage(EnumLogLevel.ERROR, JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource.WARN_NOTCOMPATIBLEDEVICE, null);
           return false;
        }

        /// <summary>
        /// Sends the custom keys to the device in one SetAESKeys call, each with its own version,
        /// start date and duration. As with the AES batch, a single wrong-length key stops the load
        /// before anything is sent.
        /// </summary>
        internal bool LoadCustomKeyToTerminal( ICryptoDevice cryptoDevice, System.Collections.Generic.List<CustomKey> customkeys)
        {
            try
            {
               
                var keyArray = new System.Collections.Generic.List<AESKey>();

                foreach (CustomKey customKey in customkeys)
                {
                    if (customKey.Key.Length != 16)
                    {
                        LogMessage(EnumLogLevel.ERROR, Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH,
                       new Exception(Resources.SecurityConfigurationResource.WRONG_KEY_LENGTH));
                        return false;
                    }
                    var key = new AESKey
                    {
                        keyId =  (AESKeyId)(int)customKey.Identifier,
                        keyValue = customKey.Key,
                        version=customKey.Version,
                        startValidityDate = customKey.SelectedStartDate.ToString("yyyyMMddTHHmmss"),
                        endValidityDate = customKey.Duration == 0
                                ? ""
                                : customKey.SelectedStartDate.AddDays(customKey.Duration).ToString("yyyyMMddTHHmmss")
                    };

                    keyArray.Add(key);
                }
                cryptoDevice.SetAESKeys(keyArray);
            }
            catch (Exception exception)
            {
                string resultString = Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED;
                LogMessage(EnumLogLevel.ERROR, resultString, exception);
                MessageBox.Show(Resources.SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED,
                                Resources.SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return false;
            }
            return true;
        }
    }
}
