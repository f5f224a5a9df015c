/*
 * Provides a device-settings tab with two jobs: changing a terminal password, and producing
 * encryption keys that are written to an XML file, loaded into the terminal, or both. Key work
 * starts in button_GenerateKeys_Click. It validates the form and then dispatches on the selected
 * key type to GenerateUSBKeys, GenerateAESKey or GenerateCustomKey. Each of these takes key
 * material either from CryptoManager, derived from a passphrase, or from an XML file read by the
 * matching Read*FromFile method. The bound Load* flags decide the source and the destinations.
 * OnSecurityKeySelect resets those flags for each key type and device, and the Loaded handler
 * calls it once the key type list is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common.UserHandling;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;
using JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;
using JALREVEX.Plugins.SecurityConfigurationTabFeature.Utility;
using Microsoft.Win32;
using JALREVEX.PluginLoader;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using JALREVEX.Common.UserHandling;
using System;
using System.Linq.Expressions;
using System.Windows.Controls.Primitives;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;
using JALREVEX.Plugins.SecurityConfigurationTabFeature.Utility;
using System.Xml;
namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using JALREVEX.Common;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Common.UserHandling;
    using JALREVEX.Device;
    using JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;
    using JALREVEX.Plugins.SecurityConfigurationTabFeature.Utility;
    using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;

    /// <summary>
    /// Interaction logic for SecurityConfigurationView.xaml
    /// </summary>
    public partial class SecurityConfigurationView : BaseUserControl, IComponentConnector
    {
        /// <summary>
        /// Every device query, key derivation, terminal load and log entry goes through this
        /// manager; the view keeps no device state of its own.
        /// </summary>
        private readonly CryptoManager mCryptoManager;
        /// <summary>
        /// Bound model of the key form: selected key type, passphrase, file name, validity start,
        /// version, duration and the list of offered key types.
        /// </summary>
        private EncryptionKey encryptionKey;
        private readonly TabItem mTabItem;
        private readonly String mName;
        /// <summary>
        /// Bound model of the password form: the selected password type and its id, plus the list
        /// of password types.
        /// </summary>
        private PasswordEntity passwordEntity;
        /// <summary>
        /// Starts true because LoadKeyFromFile starts false; the LoadKeyFromFile setter keeps this
        /// flag as its opposite.
        /// </summary>
        private Boolean mInputRequired = true;

        /// <summary>
        /// Defaults to true, but OnSecurityKeySelect, run from the Loaded handler, overwrites it to
        /// suit the device and the key type.
        /// </summary>
        private Boolean mLoadKeyToDevice = true;
        /// <summary>
        /// Unlike the other two enable flags this one starts false, so loading to the device stays
        /// locked until OnSecurityKeySelect unlocks it for a configurable USB or OSDP key.
        /// </summary>
        private bool mLoadkeyToDeviceEnable;
        private bool mLoadKeyFromFileEnable = true;
        private bool mLoadKeyToFileEnable = true;

        /// <summary>
        /// Notifies only when a different instance is assigned; changes to the members of the
        /// current instance raise nothing here.
        /// </summary>
        public EncryptionKey EncryptionKey
        {
            get { return encryptionKey; }
            set
            {
                if (value != encryptionKey)
                {
                    encryptionKey = value;
                    NotifyPropertyChange("EncryptionKey");
                }
            }
        }
        /// <summary>
        /// Same reference check as EncryptionKey: reassigning the current object raises no
        /// notification.
        /// </summary>
        public PasswordEntity PasswordEntity
        {
            get { return passwordEntity; }
            set
            {
                if (value != passwordEntity)
                {
                    passwordEntity = value;
                    NotifyPropertyChange("PasswordEntity");
                }
            }
        }
        /// <summary>
        /// Both models are assigned before InitializeComponent, and DataContext is set last, so the
        /// bindings resolve against fully initialised objects. The TabItem holds this view as its
        /// Content, and its header uses the same resource string as Name.
        /// </summary>
        public SecurityConfigurationView(CryptoManager cryptoManager)
        {
            this.mCryptoManager = cryptoManager;
            EncryptionKey = new EncryptionKey();
            PasswordEntity = new PasswordEntity();
            this.mName = SecurityConfigurationResource.CONFIG_TERMINAL_SECURITY_FEATURE_NAME;
            this.mTabItem = new TabItem() { Header = SecurityConfigurationResource.CONFIG_TERMINAL_SECURITY_FEATURE_NAME, Content = this };

            this.IsEnabled = true;
            // Must run before the panel fields are touched below, because those named elements are
            // only created by InitializeComponent.
            InitializeComponent();
            // In simplified mode the plain password panel is hidden and the USB-script password
            // panel is shown instead; otherwise it is the other way round.
            if (this.mCryptoManager.mSecurityConfigurationPlugin.IsSimplified)
            {
                this.panelPassword.Visibility = Visibility.Collapsed;
                panelPasswordConfigurationUSBScript.Visibility = Visibility.Visible;
            }
            else
            {
                this.panelPassword.Visibility = Visibility.Visible;
                panelPasswordConfigurationUSBScript.Visibility = Visibility.Collapsed;

            }
            // Default form state: validity starts at the current local time, USB keys are
            // selected, and the admin-menu password type is selected.
            EncryptionKey.ValidityStartDate = DateTime.Now;
            EncryptionKey.SelectedKeyType = SecurityConfigurationResource.USB_KEY;
            PasswordEntity.SelectedPasswordType = SecurityConfigurationResource.ADMIN_MENU_PASSWORD_TYPE;
            // The view is its own binding source, so XAML paths such as LoadKeyFromFile or
            // EncryptionKey.Passphrase resolve to the properties of this class.
            this.DataContext = this;
        }

        public String Name
        {
            get { return mName; }
        }
        /// <summary>
        /// Returns the same TabItem instance as TabFeatureItem.
        /// </summary>
        public TabItem tabItem
        {
            get { return mTabItem; }
        }

        /// <summary>
        /// This tab only handles crypto devices that report a configurable password.
        /// </summary>
        public Boolean CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The as-cast yields null for any device that does not implement ICryptoDevice, and
            // such a device is rejected without calling it.
            ICryptoDevice device = ralsalioDevice as ICryptoDevice;
            return device != null && device.isPasswordConfigurable();
        }

        public TabItem TabFeatureItem
        {
            get { return this.mTabItem; }
        }

        /// <summary>
        /// Both default to false, so a new view neither reads the key from a file nor saves it to
        /// one.
        /// </summary>
        Boolean mLoadKeyFromFile;
        Boolean mLoadKeyToFile;

        /// <summary>
        /// Keeps reading from a file and saving to a file exclusive. Turning reading on disables
        /// and clears saving and drops InputRequired, because the key then comes from the file and
        /// not from the typed values. Turning it off re-enables the save option but leaves
        /// LoadKeyToFile off.
        /// </summary>
        public Boolean LoadKeyFromFile
        {
            get { return mLoadKeyFromFile; }
            set
            {
                if (value == mLoadKeyFromFile)
                {
                    return;
                }

                mLoadKeyFromFile = value;
                NotifyPropertyChange("LoadKeyFromFile");
                // IsLocalValueAccessible is computed from this flag, so it has to be notified by
                // hand whenever the flag changes.
                NotifyPropertyChange("IsLocalValueAccessible");
                NotifyPropertyChange("InputRequired");

                if (value)
                {
                    // There is no recursion here: the LoadKeyToFile setter only writes back to
                    // LoadKeyFromFile when it is set to true.
                    LoadKeyToFileEnable = false;
                    LoadKeyToFile = false;
                    InputRequired = false;
                }
                else
                {
                    LoadKeyToFileEnable = true;
                    InputRequired = true;
                }
            }
        }

        /// <summary>
        /// Has no equality check, so every assignment notifies, even one that repeats the current
        /// value.
        /// </summary>
        public Boolean InputRequired
        {
            get { return mInputRequired; }
            set
            {
                mInputRequired = value;
                NotifyPropertyChange("InputRequired");
            }
        }

        /// <summary>
        /// Inverse of LoadKeyFromFile; typed values are usable only when the key is not taken from
        /// a file.
        /// </summary>
        public Boolean IsLocalValueAccessible
        {
            get { return !LoadKeyFromFile; }
        }

        /// <summary>
        /// Read by GenerateUSBKeys, LoadAESkey and GenerateCustomKey to decide whether the key is
        /// pushed to the terminal after any file step.
        /// </summary>
        public Boolean LoadKeyToDevice
        {
            get { return mLoadKeyToDevice; }
            set
            {
                if (value == mLoadKeyToDevice)
                {
                    return;
                }

                mLoadKeyToDevice = value;
                NotifyPropertyChange("LoadKeyToDevice");
            }
        }

        /// <summary>
        /// Setting this true clears LoadKeyFromFile. That setter then re-enables the save option
        /// and sets InputRequired back to true. Through these setters the two file flags never end
        /// up true together.
        /// </summary>
        public Boolean LoadKeyToFile
        {
            get { return mLoadKeyToFile; }
            set
            {
                if (value == mLoadKeyToFile)
                {
                    return;
                }

                mLoadKeyToFile = value;
                NotifyPropertyChange("LoadKeyToFile");

                if (value)
                {
                    LoadKeyFromFile = false;
                }
            }
        }

        /// <summary>
        /// This enable flag and the two below have no equality check and notify on every
        /// assignment. OnSecurityKeySelect sets them each time a key type is chosen.
        /// </summary>
        public bool LoadkeyToDeviceEnable
        {
            get { return mLoadkeyToDeviceEnable; }
            set
            {
                mLoadkeyToDeviceEnable = value;
                this.NotifyPropertyChange("LoadkeyToDeviceEnable");
            }
        }

        public bool LoadKeyFromFileEnable
        {
            get { return mLoadKeyFromFileEnable; }
            set
            {
                mLoadKeyFromFileEnable = value;
                this.NotifyPropertyChange("LoadKeyFromFileEnable");
            }
        }

        public bool LoadKeyToFileEnable
        {
            get { return mLoadKeyToFileEnable; }
            set
            {
                mLoadKeyToFileEnable = value;
                this.NotifyPropertyChange("LoadKeyToFileEnable");
            }
        }
        /// <summary>
        /// Runs only when all three boxes pass validation and a device is attached. The confirm box
        /// is checked inside Password_ValidateUI, so only the old and new passwords are sent. The
        /// boxes are cleared after the call returns, without looking at any outcome. If validation
        /// fails, the entries stay in place except on a confirm mismatch, which clears them.
        /// </summary>
        private void button_change_password_Click(object sender, RoutedEventArgs e)
        {
            if (Password_ValidateUI() && this.mCryptoManager.mDevice != null)
            {
                mCryptoManager.ChangeTerminalPassword(PasswordEntity.SelectedPasswordId, passwordbox_password_old.Password, passwordbox_password_new.Password);

                ClearPasswordBox();
            }
        }

        /// <summary>
        /// Cancel empties all three boxes and resets their error styling.
        /// </summary>
        private void button_cancel_password_Click(object sender, RoutedEventArgs e)
        {
            ClearPasswordBox();
        }

        /// <summary>
        /// CheckFileExists is off, so the dialog accepts a path that does not exist yet; existence
        /// is checked later in the Read*FromFile methods. FileName changes only when the dialog
        /// returns OK.
        /// </summary>
        private void browsePasswordFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.DefaultExt = ".xml";
            openFileDlg.Filter = "XML Files (.xml)|*.xml";
            openFileDlg.CheckFileExists = false;
            bool? result = openFileDlg.ShowDialog();
            if (result == true)
            {
                EncryptionKey.FileName = openFileDlg.FileName;
            }
        }

        /// <summary>
        /// The wait cursor is reset in the finally block, so it is restored on the early validation
        /// returns as well. A key type that matches none of the four branches leaves result false,
        /// and nothing is cleared.
        /// </summary>
        private void button_GenerateKeys_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            bool result = false;
            try
            {
                // Earlier error marks are cleared first, so only the failures of this attempt stay
                // highlighted.
                base.ClearValidation();
                RemoveErrorTemplate();
                // Loading from a file needs only a file name; otherwise the base Validate checks
                // the whole form.
                if (LoadKeyFromFile && (!ValidateUI("LoadFromFile")))
                {
                    return;
                }

                if (!LoadKeyFromFile && !Validate(this))
                {
                    return;
                }

                // At least one destination is required. Generating a key that is neither saved nor
                // loaded does nothing.
                if (!LoadKeyToDevice && !LoadKeyToFile)
                {
                    MessageBox.Show(SecurityConfigurationResource.VALIDATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }


                if (EncryptionKey.SelectedKeyType == SecurityConfigurationResource.USB_KEY)
                {
                    result = GenerateUSBKeys();
                }
                else if (EncryptionKey.SelectedKeyType == SecurityConfigurationResource.OSDP_SCBK)
                {
                    result = GenerateAESKey(AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY);
                }
                else if (EncryptionKey.SelectedKeyType == SecurityConfigurationResource.SSCP_KEY)
                {
                    result = GenerateAESKey(AesKeyId.SSCP_KEY);
                }
                else if (EncryptionKey.SelectedKeyType == SecurityConfigurationResource.CUSTOM_KEYS)
                {
                    result = GenerateCustomKey();
                }
                // The passphrase and file name are cleared only on success, so after a failure the
                // user can retry without typing them again.
                if (result)
                {
                    ClearUI();
                }
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Resets the source and destination flags and their enable states for the selected key
        /// type and the attached device. The custom and SSCP tests are computed before the device
        /// check, because the no-device branch also uses isCustomKey. Each flag setter acts only
        /// when its value changes, so the order of the assignments below matters.
        /// </summary>
        private void OnSecurityKeySelect(object sender, RoutedEventArgs e)
        {
            ICryptoDevice cryptoDevice = this.mCryptoManager.GetCryptoDevice();
            bool isCustomKey = encryptionKey.SelectedKeyType.Equals(SecurityConfigurationResource.CUSTOM_KEYS);
            bool isSSCPKey = encryptionKey.SelectedKeyType.Equals(SecurityConfigurationResource.SSCP_KEY);

            if (cryptoDevice != null)
            {
                // A USB or OSDP key on a device that supports it can be loaded to the device or
                // read from a file. LoadKeyToFile and LoadKeyToFileEnable are left as they were.
                if (encryptionKey.SelectedKeyType.Equals(SecurityConfigurationResource.USB_KEY) && cryptoDevice.isUSBKeyConfigurable()
                    || encryptionKey.SelectedKeyType.Equals(SecurityConfigurationResource.OSDP_SCBK) && cryptoDevice.isOSDPKeyConfigurable())
                {
                    LoadkeyToDeviceEnable = true;
                    LoadKeyToDevice = true;
                    LoadKeyFromFileEnable = true;
                }
                else if (isCustomKey)
                {
                    // Custom keys can only come from a file and go to the device. Both flags
                    // follow the device's custom-key support, and every option is locked.
                    LoadkeyToDeviceEnable = false;
                    LoadKeyToDevice = cryptoDevice.isCustomKeyConfigurable();
                    LoadKeyFromFileEnable = false;
                    LoadKeyFromFile = cryptoDevice.isCustomKeyConfigurable();
                    // Needed even though LoadKeyFromFile = true already disables saving. When the
                    // device lacks custom-key support, LoadKeyFromFile = false re-enables saving,
                    // and this line locks it again.
                    LoadKeyToFileEnable = false;
                    LoadKeyToFile = false;

                }
                else if (isSSCPKey)
                {
                    // SSCP is fixed to read from a file and load to the device. This branch does
                    // not query the device; the Loaded handler offers SSCP only when the device
                    // reports SupportsSSCP.
                    LoadkeyToDeviceEnable = false;
                    LoadKeyToDevice = true;
                    LoadKeyFromFileEnable = false;
                    LoadKeyFromFile = true;
                    LoadKeyToFileEnable = false;
                    LoadKeyToFile = false;
                }
                else
                {
                    // Covers USB or OSDP on a device that cannot take that key, so only saving to
                    // a file remains possible. The save flags are not set here, so they keep
                    // whatever the LoadKeyFromFile setter leaves them.
                    LoadkeyToDeviceEnable = false;
                    LoadKeyToDevice = false;
                    LoadKeyFromFileEnable = false;
                    LoadKeyFromFile = false;
                }
            }
            else
            {
                // With no device only saving to a file is possible. A custom key cannot be saved
                // to a file, so for custom keys the generate button itself is disabled.
                LoadkeyToDeviceEnable = false;
                LoadKeyToDevice = false;
                LoadKeyFromFileEnable = false;
                LoadKeyFromFile = false;
                LoadKeyToFileEnable = !isCustomKey;
                LoadKeyToFile = !isCustomKey;
                button_GenerateKeys.IsEnabled = !isCustomKey;
            }
        }
        /// <summary>
        /// Compares the selected item's text with the web-server type. For the web server the old
        /// box gets the "not set" tooltip and the other two get the web-server rule; every other
        /// type puts the same invalid-password tooltip on all three boxes.
        /// </summary>
        private void OnPasswordTypeSelect(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem.ToString() == SecurityConfigurationResource.WEBSERVER_PASSWORD_TYPE)
            {
                passwordbox_password_old.ToolTip = SecurityConfigurationResource.TOOLTIP_WEBSERVERPWDNOTSET;
                passwordbox_password_new.ToolTip = passwordbox_Confirm_password.ToolTip =
                    SecurityConfigurationResource.TOOLTIP_INVALIDWEBSERVERPWD;
            }
            else
            {
                passwordbox_password_old.ToolTip = passwordbox_password_new.ToolTip =
                    passwordbox_Confirm_password.ToolTip = SecurityConfigurationResource.TOOLTIP_INVALIDPWD;
            }
        }

        /// <summary>
        /// Gets the USB key bytes from a file only when a device is attached and LoadKeyFromFile is
        /// on; otherwise CryptoManager derives them from the passphrase. The chosen destinations
        /// then run in order: file first, then device. The method returns true only if every chosen
        /// step succeeds. Exceptions are logged and shown here and end in false.
        /// </summary>
        private bool GenerateUSBKeys()
        {
            byte[] usbKeyByte;

            try
            {
                ICryptoDevice cryptoDevice = this.mCryptoManager.GetCryptoDevice();
                String passphrase = this.EncryptionKey.Passphrase;

                bool result;
                if (cryptoDevice != null && LoadKeyFromFile)
                {
                    result = ReadUSBKeysFromFile(this.EncryptionKey.FileName, out usbKeyByte);
                }
                else
                {
                    result = this.mCryptoManager.GetUSBKeys(passphrase, out usbKeyByte);
                }

                if (result)
                {
                    // A cancelled save dialog counts as a failure and stops before the device
                    // step. A device failure after a successful save still returns false, and the
                    // written file stays.
                    if (LoadKeyToFile)
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "XML XML|*.xml" };
                        bool? dialogSuccess = saveFileDialog.ShowDialog();
                        if (dialogSuccess == true && !String.IsNullOrEmpty(saveFileDialog.FileName))
                        {
                            if (!SaveUSBKeysToFile(saveFileDialog.FileName, usbKeyByte))
                            {
                                return false;
                            }
                            this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.SUCCESS_KEYLOADED_TO_FILE, null);
                            MessageBox.Show(SecurityConfigurationResource.FILE_WRITE_SUCCESSFUL, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                    }

                    if (LoadKeyToDevice)
                    {
                        // A false result ends the method here; this method shows no dialog or log
                        // for it.
                        if (!mCryptoManager.LoadUSBKeyContactlessKeysToTerminal(cryptoDevice, usbKeyByte))
                        {
                            return false;
                        }
                        this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                        MessageBox.Show(SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    return true;
                }
            }
            catch (Exception exp)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, exp);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads a USB key file written by SaveUSBKeysToFile: an XML-serialized List&lt;byte[]&gt;,
        /// of which only the first entry is used and any further entries are ignored. If the device
        /// manager reports that USB keys are not configurable, the method returns false without any
        /// message. A missing file is logged but shows no dialog. The reader is closed in finally
        /// on every path.
        /// </summary>
        private bool ReadUSBKeysFromFile(String fileFullName, out Byte[] usbKeyByte)
        {
            usbKeyByte = null;
            StreamReader reader = null;

            if (!mCryptoManager.IsUSBKeysConfigurable())
            {
                return false;
            }

            var fileInfo = new FileInfo(fileFullName);

            if (String.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_FILE_NOT_FOUND, null);
                return false;
            }

            try
            {
                var xmlSerializer = new XmlSerializer(typeof(List<Byte[]>));
                reader = new StreamReader(fileFullName);
                // An empty file is rejected before deserializing, with the not-loaded dialog and a
                // key-count log entry.
                if (!reader.EndOfStream)
                {
                    var usbKeyList = (List<Byte[]>)xmlSerializer.Deserialize(reader);
                    // FirstOrDefault gives null for an empty list, so a list with no entries and a
                    // list whose first entry is null fail the same way.
                    usbKeyByte = usbKeyList.FirstOrDefault();
                    if (usbKeyList.Count == 0 || usbKeyByte == null)
                    {
                        MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, new Exception(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE));
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, new Exception(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE));
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, exception);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            return true;
        }
        /// <summary>
        /// Wraps the single key in a one-element List&lt;byte[]&gt;, the same type
        /// ReadUSBKeysFromFile deserializes before taking its first entry. Failures are logged and
        /// shown, and return false.
        /// </summary>
        private bool SaveUSBKeysToFile(String fileFullName, Byte[] usbKeyByte)
        {
            try
            {
                var usbKeyList = new List<byte[]> { usbKeyByte };
                var doc = new XmlDocument();
                // Serializes into an in-memory XmlDocument through a navigator writer. The using
                // block must close before InnerXml is read, so the written nodes are complete.
                using (XmlWriter writer = doc.CreateNavigator().AppendChild())
                {
                    var xmlSerializer = new XmlSerializer(typeof(List<Byte[]>), new XmlRootAttribute());
                    xmlSerializer.Serialize(writer, usbKeyList);
                }
                // WriteAllText replaces any existing file at the chosen path.
                File.WriteAllText(fileFullName, doc.InnerXml);
            }
            catch (Exception ex)
            {
                var exceptionErrorMessage = SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED;
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, exceptionErrorMessage, ex);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes the whole entity, not just the key bytes. In the file path of GenerateAESKey,
        /// the identifier check and the LoadAESkey call use the entity as read back, so the key and
        /// its validity data come from the file. A null entity returns false without a message.
        /// </summary>
        private bool SaveAESKeysToFile(String fileFullName, AESKeyEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            try
            {
                var doc = new XmlDocument();
                using (XmlWriter writer = doc.CreateNavigator().AppendChild())
                {
                    var xmlSerializer = new XmlSerializer(typeof(AESKeyEntity), new XmlRootAttribute());
                    xmlSerializer.Serialize(writer, entity);
                }

                File.WriteAllText(fileFullName, doc.InnerXml);
            }
            catch (Exception ex)
            {
                var exceptionErrorMessage = SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED;
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, exceptionErrorMessage, ex);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the USB and custom readers, this one shows a dialog when the device supports
        /// neither OSDP keys nor SSCP. The out entity starts as a new object, so the early returns
        /// never hand back null; only the catch sets it to null.
        /// </summary>
        private bool ReadAESKeyFromFile(String fileFullName, out AESKeyEntity entity)
        {
            entity = new AESKeyEntity();

            if (!mCryptoManager.IsOSDPKeysConfigurable() && !mCryptoManager.SupportsSSCP)
            {
                MessageBox.Show(SecurityConfigurationResource.WARN_NOTCOMPATIBLEDEVICE, SecurityConfigurationResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.WARN_NOTCOMPATIBLEDEVICE, null);
                return false;
            }

            var fileInfo = new FileInfo(fileFullName);

            if (String.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_FILE_NOT_FOUND, null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(AESKeyEntity));
                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    entity = (AESKeyEntity)xmlSerializer.Deserialize(reader);
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }

                // A file whose key element is missing deserializes to an entity with a null
                // AESKey, and it is rejected here.
                if (entity == null || entity.AESKey == null)
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }
                // Only 16-byte keys are accepted; a 32-byte key, for example, is rejected with the
                // same dialog. The identifier is not checked here; GenerateAESKey compares it with
                // the selected type.
                if (entity.AESKey.Length != 16)
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, new Exception(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE));
                    return false;
                }
            }
            catch (Exception exception)
            {
                entity = null;
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, exception);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Callers pass OSDP_SECURE_CHANNEL_BASE_KEY or SSCP_KEY. From a file, the stored
        /// identifier must match: a file saved for SSCP_KEY is refused while OSDP is selected.
        /// Otherwise the key is derived from the passphrase for this id.
        /// </summary>
        private bool GenerateAESKey(AesKeyId id = AesKeyId.UNDEFINED)
        {
            try
            {
                ICryptoDevice cryptoDevice = this.mCryptoManager.GetCryptoDevice();
                String passphrase = this.EncryptionKey.Passphrase;

                bool result;
                AESKeyEntity entity;
                if (cryptoDevice != null && LoadKeyFromFile)
                {
                    result = ReadAESKeyFromFile(this.EncryptionKey.FileName, out entity);
                    // The check runs only after a successful read, because a failed read may have
                    // left entity null.
                    if (result && id != entity.Identifier)
                    {
                        result = false;
                        this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_INVALID_KEY_ID, null);
                        MessageBox.Show(SecurityConfigurationResource.ERRMSG_INVALID_KEY_ID, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    result = this.mCryptoManager.GetAESKey(passphrase, id, out entity);
                    // On the derived path the entity is stamped with the id and the form's
                    // validity start, version and duration. On the file path the form's values are
                    // not used.
                    entity.Identifier = id;
                    entity.SelectedStartDate = this.EncryptionKey.ValidityStartDate;
                    entity.Version = this.EncryptionKey.Version;
                    entity.Duration = this.EncryptionKey.ValidityDuration;
                }

                if (result)
                {
                    return LoadAESkey(cryptoDevice, entity);
                }
            }
            catch (Exception exp)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, exp);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }
        /// <summary>
        /// Saves the entity to a file when chosen, then loads it to the terminal when chosen. The
        /// dictionary holds a single entry keyed by Interfaces.AESKeyId, the type
        /// LoadAESKeyToTerminal takes. When device loading is off, the identifier is never checked.
        /// </summary>
        private bool LoadAESkey(ICryptoDevice cryptoDevice, AESKeyEntity entity)
        {
            IDictionary<AESKeyId, Byte[]> keys = new Dictionary<AESKeyId, Byte[]>(1);
            if (LoadKeyToFile)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "XML XML|*.xml" };
                bool? dialogSuccess = saveFileDialog.ShowDialog();
                if (dialogSuccess == true && !String.IsNullOrEmpty(saveFileDialog.FileName))
                {
                    if (!SaveAESKeysToFile(saveFileDialog.FileName, entity))
                    {
                        return false;
                    }
                    this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.SUCCESS_KEYLOADED_TO_FILE, null);
                    MessageBox.Show(SecurityConfigurationResource.FILE_WRITE_SUCCESSFUL, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_WRITE_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
            }

            if (LoadKeyToDevice)
            {
                // Maps the local AesKeyId onto Interfaces.AESKeyId. Any other identifier,
                // UNDEFINED included, returns false with no message.
                switch (entity.Identifier)
                {
                    case AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY:
                        keys.Add(Interfaces.AESKeyId.OSDP_SECURE_CHANNEL_BASE_KEY, entity.AESKey);
                        break;
                    case AesKeyId.SSCP_KEY:
                        keys.Add(Interfaces.AESKeyId.SSCP_KEY, entity.AESKey);
                        break;
                    default:
                        return false;
                }

                // The validity start, version and duration passed here come from the entity, so
                // for a key read from a file they are the file's values.
                if (!mCryptoManager.LoadAESKeyToTerminal(entity.SelectedStartDate, entity.Version, entity.Duration, cryptoDevice, keys))
                {
                    return false;
                }
                this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                MessageBox.Show(SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            return true;
        }

        /// <summary>
        /// The file must have a root element named CustomKeyEntity, set by the XmlRootAttribute
        /// override, with CustomKey items under it. An empty or missing list is rejected. If custom
        /// keys are not configurable, the method returns false without a message.
        /// </summary>
        private bool ReadCustomKeyFromFile(String fileFullName, out List<CustomKey> customkeyList)
        {
            customkeyList = null;

            if (!mCryptoManager.IsCustomKeysConfigurable())
            {
                return false;
            }

            var fileInfo = new FileInfo(fileFullName);

            if (String.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_FILE_NOT_FOUND, null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(List<CustomKey>), new XmlRootAttribute() { ElementName = "CustomKeyEntity" });
                reader = new StreamReader(fileFullName);
                if (!reader.EndOfStream)
                {
                    customkeyList = (List<CustomKey>)xmlSerializer.Deserialize(reader);
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }

                if (customkeyList == null || customkeyList.Count == 0)
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_NOT_LOADED_FROM_FILE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_COUNT_NOT_CORRECT, null);
                    return false;
                }
            }
            catch (Exception exception)
            {
                customkeyList = null;
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, exception);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_FILE_COULD_NOT_BE_READ, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Custom keys have no passphrase path and no save-to-file step. They must come from a file
        /// and need an attached device; any other combination fails at once with the generic
        /// generation error.
        /// </summary>
        private bool GenerateCustomKey()
        {
            try
            {

                ICryptoDevice cryptoDevice;
                List<CustomKey> customKeyList = null;
                cryptoDevice = this.mCryptoManager.GetCryptoDevice();

                bool result;
                if (cryptoDevice != null && LoadKeyFromFile)
                {
                    result = ReadCustomKeyFromFile(this.EncryptionKey.FileName, out customKeyList);
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, null);
                    return false;
                }

                // A failed read or device loading switched off both lead to the generic failure
                // dialog below. After a failed read, that dialog may follow the reader's own.
                if (result && LoadKeyToDevice)
                {
                    if (this.mCryptoManager.LoadCustomKeyToTerminal(cryptoDevice, customKeyList))
                    {
                        this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, null);
                        MessageBox.Show(SecurityConfigurationResource.KEY_LOAD_SUCCESSFUL_DEVICE, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return true;
                    }
                    else
                    {
                        this.mCryptoManager.LogMessage(EnumLogLevel.INFO, SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED, null);
                        MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_LOAD_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, null);
                }

            }
            catch (Exception exp)
            {
                this.mCryptoManager.LogMessage(EnumLogLevel.ERROR, SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, exp);
                MessageBox.Show(SecurityConfigurationResource.ERRMSG_KEY_GENERATION_FAILED, SecurityConfigurationResource.MESSAGEBOX_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Each PasswordBox_Validate call is the left operand of &amp;&amp;, so all three boxes are
        /// always checked and styled, even after one fails. For the web server only the old
        /// password's length is limited, while the new and confirm boxes must meet the full rule.
        /// Admin passwords apply one rule to all three boxes.
        /// </summary>
        private Boolean Password_ValidateUI()
        {
            Boolean isPasswordValid;
            if (PasswordEntity.SelectedPasswordId.Equals(PasswordId.WEBSERVER))
            {
                isPasswordValid = PasswordBox_Validate(passwordbox_password_old,
                        PasswordValidation.IsWebserverPasswordUnderMaxLength);
                isPasswordValid = PasswordBox_Validate(passwordbox_password_new,
                        PasswordValidation.IsWebserverPasswordValid) && isPasswordValid;
                isPasswordValid = PasswordBox_Validate(passwordbox_Confirm_password,
                        PasswordValidation.IsWebserverPasswordValid) && isPasswordValid;
            }
            else
            {
                isPasswordValid = PasswordBox_Validate(passwordbox_password_old,
                        PasswordValidation.IsAdminMenuPasswordValid);
                isPasswordValid = PasswordBox_Validate(passwordbox_password_new,
                        PasswordValidation.IsAdminMenuPasswordValid) && isPasswordValid;
                isPasswordValid = PasswordBox_Validate(passwordbox_Confirm_password,
                        PasswordValidation.IsAdminMenuPasswordValid) && isPasswordValid;
            }
            // Validation trims the passwords but this comparison does not. For example, "abc " and
            // "abc" both pass their checks and are still reported as a mismatch.
            if (passwordbox_password_new.Password != passwordbox_Confirm_password.Password)
            {
                MessageBox.Show(SecurityConfigurationResource.CONFIRM_PASSWORD_NOT_MATCH,
                   SecurityConfigurationResource.MESSAGE_HEADER, MessageBoxButton.OK, MessageBoxImage.Error);

                // Clearing also resets the styles, so the red marks from the checks above
                // disappear along with the entries.
                ClearPasswordBox();
                isPasswordValid = false;
            }
            return isPasswordValid;
        }
        /// <summary>
        /// The predicate sees the trimmed password. The box is restyled on every call, so a box
        /// that failed before gets its normal style back once it passes.
        /// </summary>
        private Boolean PasswordBox_Validate(PasswordBox passwordBox, Func<string, Boolean> isPasswordValid)
        {
            if (!isPasswordValid(passwordBox.Password.Trim()))
            {
                passwordBox.Style = Application.Current.Resources["ErrorPasswordbox"] as Style;
                return false;
            }
            else
            {
                passwordBox.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
            }
            return true;
        }
        private void ClearPasswordBox()
        {
            passwordbox_password_old.Clear();
            passwordbox_password_old.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
            passwordbox_password_new.Clear();
            passwordbox_password_new.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
            passwordbox_Confirm_password.Clear();
            passwordbox_Confirm_password.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
        }
        /// <summary>
        /// Only the "LoadFromFile" case is checked, and it checks only that a file name is present.
        /// Any other string passes and resets the file-name box to its normal style.
        /// </summary>
        private Boolean ValidateUI(String evnt)
        {
            Boolean result = true;


            if (evnt.Equals("LoadFromFile") && String.IsNullOrEmpty(this.EncryptionKey.FileName))
            {
                FileNameTextBox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                result = false;
            }
            else
            {
                // TryFindResource with the TextBox type looks up the application's implicit
                // TextBox style, which is how the error look is removed.
                FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }

            return result;
        }

        private void RemoveErrorTemplate()
        {
            FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        /// <summary>
        /// Empties the passphrase and file-name boxes after a successful generation.
        /// </summary>
        private void ClearUI()
        {
            this.passphraseTextBox.Text = "";
            this.FileNameTextBox.Text = "";
        }



        /// <summary>
        /// Runs on each Loaded event and rebuilds both type lists every time. The password tab is
        /// enabled and selected only for a device with a configurable password that is not a
        /// border-control RalsalioDevice; otherwise the key tab is selected.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //show default password changing feature 
            var cryptoDevice = mCryptoManager.GetCryptoDevice();
            if (cryptoDevice?.isPasswordConfigurable() ?? false)
            {
                // A device that is not a RalsalioDevice yields null here, which counts like a
                // border-control device.
                if ((mCryptoManager.mDevice as RalsalioDevice)?.IsBorderControlDevice == false)
                {
                    this.tabItemPasswordManagement.IsEnabled = true;
                    this.tabItemPasswordManagement.IsSelected = true;
                }
                else
                {
                    this.tabItemPasswordManagement.IsEnabled = false;
                    this.tabItemEncryptionKey.IsSelected = true;
                }
            }
            else
            {
                this.tabItemPasswordManagement.IsEnabled = false;
                this.tabItemEncryptionKey.IsSelected = true;
            }

            List<string> passwordTypeList = new List<String>
            {
                SecurityConfigurationResource.ADMIN_MENU_PASSWORD_TYPE,
                SecurityConfigurationResource.WEBSERVER_PASSWORD_TYPE
            };

            this.PasswordEntity.PasswordTypeList = passwordTypeList;

            List<String> keyTypeList = new List<string>();
            keyTypeList.Add(SecurityConfigurationResource.USB_KEY);
            keyTypeList.Add(SecurityConfigurationResource.OSDP_SCBK);
            // A null device counts as not supporting SSCP, so SSCP is offered only by a device
            // that reports support for it. Custom keys are always last in the list.
            if (cryptoDevice?.SupportsSSCP ?? false)
            {
                keyTypeList.Add(SecurityConfigurationResource.SSCP_KEY);
            }
            keyTypeList.Add(SecurityConfigurationResource.CUSTOM_KEYS);

            this.EncryptionKey.KeyTypeList = keyTypeList;

            // Applies the flag rules for the current key type, USB by default, because no
            // selection event has run yet at this point.
            OnSecurityKeySelect(sender, e);
        }
    }
}
