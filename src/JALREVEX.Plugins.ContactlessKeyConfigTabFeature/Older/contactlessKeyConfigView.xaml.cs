/*
 * Provides a WPF tab for creating contactless card keys from user input or from an XML key file,
 * and for sending them to the crypto device obtained from CryptoManager, to an XML file, or to
 * both. The Generate button first validates the form and checks that at least one target is
 * selected. It then compares the selected key type with localized resource strings and calls the
 * matching Generate method. Each Generate method gets its keys either from a CryptoManager
 * derivation call or from its paired Read…FromFile method. It may then prompt for a path and call
 * the paired Save…FromFile writer before loading the keys to the device. Three flag properties,
 * LoadKeyFromFile, LoadKeyToFile and LoadKeyToDevice, are bound to the form and drive every
 * branch. The setters of the first two keep them mutually exclusive and keep InputRequired in step
 * with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Resources;
using JALREVEX.Common;
using JALREVEX.Interfaces;
using Microsoft.Win32;
using System.IO;
using JALREVEX.Device;
using JALREVEX.Common.Infrastructure;
using JALREVEX.PluginLoader;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    /// <summary>
    /// Interaction logic for ContactlessKeyConfigView.xaml
    /// </summary>
    public partial class ContactlessKeyConfigView : JALREVEX.Common.Infrastructure.BaseUserControl
    {
        /// <summary>
        /// Every device lookup, key derivation, device load, configurability check and log write in
        /// this view goes through this instance, so it must be non-null before any handler runs.
        /// </summary>
        private CryptoManager mCryptoManager;
        /// <summary>
        /// Supplies the user-facing messages and also the key type names. The Generate button picks
        /// its branch by comparing the selected key type with these strings, so the list filled in
        /// BaseUserControl_Loaded and that comparison must use the same resource keys.
        /// </summary>
        private System.Resources.ResourceManager mResourceManager;
        private ContactlessKey mContactlessKey;
        /// <summary>
        /// It becomes false while keys are loaded from a file and true again once file loading is
        /// switched off.
        /// </summary>
        private bool mInputRequired = true; // Following the checkbox's functionality
        private bool mIsMASigmaiClassDevice;
        /// <summary>
        /// Selects where keys come from: true reads them from ContactlessKey.FileName through the
        /// Read…FromFile methods, false derives them through CryptoManager from the typed
        /// passphrase or L1 key fields.
        /// </summary>
        private bool mLoadKeyFromFile;
        /// <summary>
        /// Device loading is the default target. Together with LoadKeyToFile it must have at least
        /// one flag set, or the Generate button stops with VALIDATION_FAILED.
        /// </summary>
        private bool mLoadKeyToDevice = true; // Following the checkbox's functionality
        /// <summary>
        /// When true and keys are not being loaded from a file, each Generate method opens a save
        /// dialog and writes the keys in plain form before any device load.
        /// </summary>
        private bool mLoadKeyToFile;

        /// <summary>
        /// Model for the form fields (passphrase, file name, validity dates, version, L1 keys,
        /// selected key type and the key type list). It is read by every Generate method and reset
        /// on screen by ClearUI.
        /// </summary>
        public ContactlessKey ContactlessKey
        {
            get { return mContactlessKey; }
            set
            {
                // Assigning the same instance raises no change notification.
                if (value != mContactlessKey)
                {
                    mContactlessKey = value;
                    NotifyPropertyChange("ContactlessKey");
                }
            }
        }

        /// <summary>
        /// The setter raises a notification on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsMASigmaiClassDevice
        {
            get { return mIsMASigmaiClassDevice; }
            set
            {
                mIsMASigmaiClassDevice = value;
                NotifyPropertyChange("IsMASigmaiClassDevice");
            }
        }

        /// <summary>
        /// Switching file loading on turns file saving off and disables manual input, because keys
        /// read from a file are not saved again: the Generate methods only save when
        /// LoadKeyFromFile is false.
        /// </summary>
        public bool LoadKeyFromFile
        {
            get { return mLoadKeyFromFile; }
            set
            {
                if (value != mLoadKeyFromFile)
                {
                    mLoadKeyFromFile = value;
                    NotifyPropertyChange("LoadKeyFromFile");
                    // IsLocalValueAccessible is computed from this flag and has no setter of its
                    // own, so its change must be raised here for bindings to refresh.
                    NotifyPropertyChange("IsLocalValueAccessible");
                    NotifyPropertyChange("InputRequired");
                    if (value)
                    {
                        // The assignment runs right to left: InputRequired becomes false first,
                        // then LoadKeyToFile becomes false. Because that setter only acts when its
                        // new value is true, it does not call back into this property, so there is
                        // no loop.
                        LoadKeyToFile = InputRequired = false;
                    }
                    else
                    {
                        // Switching file loading off always re-enables manual input, whatever
                        // LoadKeyToFile holds.
                        InputRequired = true;
                    }
                }
            }
        }

        /// <summary>
        /// This plain flag has no side effects. It is driven by the LoadKeyFromFile setter and
        /// raises a notification on every assignment.
        /// </summary>
        public bool InputRequired
        {
            get { return mInputRequired; }
            set
            {
                mInputRequired = value;
                NotifyPropertyChange("InputRequired");
            }
        }

        /// <summary>
        /// This is the inverse of LoadKeyFromFile, so the manual key fields are accessible exactly
        /// when keys are not read from a file.
        /// </summary>
        public bool IsLocalValueAccessible
        {
            get { return !LoadKeyFromFile; }
        }

        /// <summary>
        /// This flag is independent of the other two flags and no setter changes it.
        /// </summary>
        public bool LoadKeyToDevice
        {
            get { return mLoadKeyToDevice; }
            set
            {
                if (value != mLoadKeyToDevice)
                {
                    mLoadKeyToDevice = value;
                    NotifyPropertyChange("LoadKeyToDevice");
                }
            }
        }

        /// <summary>
        /// Setting this true clears LoadKeyFromFile. For example, with LoadKeyFromFile true,
        /// checking this box sets LoadKeyFromFile to false, and that setter then sets InputRequired
        /// back to true. Setting it false has no further effect.
        /// </summary>
        public bool LoadKeyToFile
        {
            get { return mLoadKeyToFile; }
            set
            {
                if (value != mLoadKeyToFile)
                {
                    mLoadKeyToFile = value;
                    NotifyPropertyChange("LoadKeyToFile");
                    // Only the true case cascades. Setting false leaves file loading as it was,
                    // which lets the LoadKeyFromFile setter clear this flag without recursion.
                    if (value)
                        LoadKeyFromFile = false;
                }
            }
        }

        /// <summary>
        /// The order below matters. The model is built before InitializeComponent so it exists when
        /// the markup is created, its defaults are filled next, and DataContext is assigned last so
        /// bindings attach to a fully prepared model.
        /// </summary>
        public ContactlessKeyConfigView(CryptoManager cryptoManager, System.Resources.ResourceManager resourceManager)
        {
            mCryptoManager = cryptoManager;
            mResourceManager = resourceManager;
            ContactlessKey = new ContactlessKey(mResourceManager);
            InitializeComponent();
            ContactlessKey.ValidityStartDate = System.DateTime.Now;
            // The default selection is the localized DESFIRE_3DES string. It must equal an entry
            // that BaseUserControl_Loaded puts in KeyTypeList, and it is the first entry that
            // button_GenerateKeys_Click tests.
            ContactlessKey.SelectedKeyType = mResourceManager.GetString("DESFIRE_3DES");
            // Bindings in the view resolve against this control itself, so the flag properties
            // above and ContactlessKey are their sources.
            DataContext = this;
        }

        /// <summary>
        /// Handles every HID configuration button. The button's Tag string, with surrounding
        /// whitespace trimmed, is passed to CryptoManager as the configuration to apply.
        /// </summary>
        private void HIDConfigurationButton_Click(object sender, RoutedEventArgs e)
        {
            Button selectedButton = sender as Button;
            mCryptoManager.SetHIDConfigurations(selectedButton.Tag.ToString().Trim());
        }

        /// <summary>
        /// Main entry point for the Generate action: validate, require a target, call one Generate
        /// method chosen by key type, and clear the form only on success.
        /// </summary>
        private void button_GenerateKeys_Click(object sender, RoutedEventArgs e)
        {
            // Shows the wait cursor for the whole run. The finally block restores it, including on
            // every early return below.
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Previous validation state and the file box's error style are cleared first, so a
                // box left red by an earlier failed attempt does not stay red after the user has
                // fixed it.
                ClearValidation();
                RemoveErrorTemplate();

                bool result;
                // In file mode the only required input is a file name. ValidateUI rejects an empty
                // one, so the Read…FromFile methods never receive an empty path from this handler.
                if (LoadKeyFromFile)
                {
                    result = ValidateUI("LoadFromFile");
                    if (!result)
                        return;
                }

                // In manual mode validation goes to the base class's Validate over this control
                // instead of ValidateUI.
                if (!LoadKeyFromFile)
                {
                    result = Validate(this);
                    if (!result)
                        return;
                }

                // With neither a device nor a file selected there is nothing to do, so the run
                // stops before any keys are derived or read.
                if (!LoadKeyToDevice && !LoadKeyToFile)
                {
                    MessageBox.Show(mResourceManager.GetString("VALIDATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The selected type is compared with each localized resource string in turn. A
                // type that matches none of them leaves result false, so nothing is generated and
                // the form is not cleared.
                result = false;
                if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("DESFIRE_3DES"))
                    result = Generate3DESKeys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("DESFIRE_AES"))
                    result = GenerateAESKeys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("ICLASS"))
                    result = GenerateIClassKeys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("MIFARE_CLASSIC"))
                    result = GenerateMifareClassicKeys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("MIFARE_PLUS"))
                    result = GenerateMifarePlusKeys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("L1_KEY"))
                    result = GenerateL1Keys();
                else if (ContactlessKey.SelectedKeyType == mResourceManager.GetString("USB_KEY"))
                    result = GenerateUSBKeys();

                // The form is cleared only when the chosen Generate method returns true. On
                // failure the entered values stay, so the user can correct them and try again.
                if (result)
                    ClearUI();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.NormalCursor);
            }
        }

        /// <summary>
        /// Lets the user pick an XML key file path and stores it in ContactlessKey.FileName for the
        /// file-mode Read methods. Cancelling the dialog leaves the current file name unchanged.
        /// </summary>
        private void browsePasswordFile_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML Files (.xml)|*.xml";
            // A path that does not exist is accepted here. The Read…FromFile methods check for the
            // file later, log KEY_FILE_NOT_FOUND and return false.
            dlg.CheckFileExists = false;
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                string filePath = dlg.FileName;
                ContactlessKey.FileName = filePath;
            }
        }

        /// <summary>
        /// Creates an XML reader over the given text that neither processes DTDs nor resolves external resources.
        /// </summary>
        /// <param name="textReader">The reader supplying the XML text</param>
        /// <returns>The XML reader</returns>
        private static XmlReader CreateSafeReader(TextReader textReader)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // Key files are whatever the user selects, so DTDs are refused and external references
            // are not resolved before XmlSerializer reads them. Every Read…FromFile method passes
            // its StreamReader through this helper.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return XmlReader.Create(textReader, settings);
        }

        /// <summary>
        /// Writes the DESFire 3DES keys to a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="entity">The keys to write (unencrypted) to the file</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveDESFire3DESKeysToFile(string fileFullName, DESFireKeyEntity entity)
        {
            // Serializes the entity into an in-memory XmlDocument and then writes that document's
            // XML text to the path. Any exception is logged and shown, and the method returns
            // false instead of throwing.
            try
            {
                // A null entity returns false without a message, so the caller decides what the
                // user sees.
                if (entity == null)
                    return false;

                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                // The writer has to be disposed before InnerXml is read, because closing it is
                // what completes the serialized nodes in the document.
                using (XmlWriter writer = nav.AppendChild())
                {
                    // The reading counterpart builds its serializer for the same type, so the root
                    // element written here must stay compatible with it.
                    XmlSerializer serializer = new XmlSerializer(typeof(DESFireKeyEntity), new XmlRootAttribute());
                    serializer.Serialize(writer, entity);
                }

                // An existing file at the chosen path is overwritten without a prompt.
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generates or reads the DESFire 3DES Keys (PICC Master Key, App Master Key, and App Read Key)
        /// and optionally writes them to the secure exchange device and/or to a file.
        /// Keys are generated using the Passphrase field if LoadKeyFromFile is unchecked, and read from
        /// the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool Generate3DESKeys()
        {
            // The flow runs in order: get the device, get the keys (from the file or from the
            // passphrase), optionally save them to a new file, then optionally load them to the
            // device. Any exception is logged and shown as KEY_GENERATION_FAILED, and the method
            // returns false.
            try
            {
                DESFireKeyEntity entity = new DESFireKeyEntity();
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                bool sucess = false;
                // With no crypto device available the method returns false silently, even when
                // only file output was requested.
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string filename = ContactlessKey.FileName;

                        // In file mode the start date, version and duration come from the file,
                        // not from the form, and the device load later uses those file values.
                        sucess = ReadDESFire3DESKeysFromFile(filename, out entity);
                    }
                    else
                    {
                        // In passphrase mode the derived entity carries only keys, so validity
                        // start, version and duration are copied from the form before it is saved
                        // or loaded.
                        sucess = mCryptoManager.GetDESFire3DESKeys(passphrase, out entity);
                        entity.Duration = ContactlessKey.ValidityDuration;
                        entity.SelectedStartDate = ContactlessKey.ValidityStartDate;
                        entity.Version = ContactlessKey.Version;
                    }
                    if (sucess)
                    {
                        // The button handler has already rejected the case where neither target is
                        // selected. If it gets here anyway, control falls through to the final
                        // false.
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            // Saving applies only to freshly derived keys. Keys read from a file
                            // are never written back to another file.
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                // The dialog's result is not checked, but a fresh dialog that is
                                // cancelled has an empty FileName, so a cancel reaches the
                                // FILE_WRITE_FAILED branch below.
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    sucess = SaveDESFire3DESKeysToFile(saveFileDialog1.FileName, entity);

                                    if (sucess)
                                    {
                                        System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                        // When file output is the only target, a successful save
                                        // ends the run here with true, and the form is then
                                        // cleared by the caller.
                                        if (!LoadKeyToDevice)
                                            return true;
                                    }
                                    return false;
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return false;
                                }
                            }
                            // This is reached only when the save branch above was skipped, that
                            // is, when keys are going to the device only, or when they came from a
                            // file.
                            if (LoadKeyToDevice)
                            {
                                // The validity data and the three keys all come from the entity,
                                // so file mode and passphrase mode share this same call.
                                sucess = mCryptoManager.LoadDESFire3DESKeysToTerminal(entity.SelectedStartDate, entity.Version,
                                                                      entity.Duration, device,
                                                                      entity.PICC_MasterKey, entity.APP_MasterKey, entity.APP_ReadKey);
                                if (sucess)
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return true;
                                }
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere above, including one from a derivation or load call, is
                // logged at CRITICAL level and shown, and the method then returns false at the
                // end.
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads the DESFire 3DES keys (PICC Master key, App Master Key, and App Read key)
        /// from a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">the full path (including directories and file name) of the file.</param>
        /// <param name="entity">the out variable to store the keys</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadDESFire3DESKeysFromFile(string fileFullName, out DESFireKeyEntity entity)
        {
            // The out entity is created with null keys, so the caller always receives a non-null
            // entity on the early false returns before the try block.
            entity = new DESFireKeyEntity();

            entity.PICC_MasterKey = null;
            entity.APP_MasterKey = null;
            entity.APP_ReadKey = null;
            // If CryptoManager reports DESFire as not configurable, the method returns false
            // without logging or showing anything.
            if (!mCryptoManager.IsDESFireConfigurable())
                return false;

            // A missing file is only logged, with no message box. An empty path cannot reach this
            // point from the Generate button, because ValidateUI has already rejected it.
            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(DESFireKeyEntity));

                reader = new StreamReader(fileFullName);

                // EndOfStream peeks at the file, which fills the reader's buffer without losing
                // data, so deserialization still starts at the first character. An empty file is
                // rejected here.
                if (!reader.EndOfStream)
                {
                    // Deserialization goes through CreateSafeReader, so DTDs in the file cause an
                    // exception, and the catch block reports that exception as
                    // FILE_COULD_NOT_BE_READ.
                    entity = (DESFireKeyEntity)objXmlSR.Deserialize(CreateSafeReader(reader));
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }

                // All three keys must be present. A file missing any one of them is rejected as a
                // whole, not partly loaded.
                if (entity == null || entity.APP_MasterKey == null || entity.APP_ReadKey == null || entity.PICC_MasterKey == null)
                {
                    MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }

                // Each DESFire 3DES key must be exactly 16 long. For example, a file whose PICC
                // master key has length 8 is rejected here with KEY_NOT_LOADED_FROM_FILE.
                if (entity.APP_MasterKey.Length != 16 ||
                     entity.PICC_MasterKey.Length != 16 ||
                     entity.APP_ReadKey.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }

            }
            catch (Exception ex)
            {
                // After an exception the out entity is null, unlike the early returns, where it
                // holds empty keys.
                entity = null;
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                // The reader is closed on every path out of the try block, including the
                // validation returns.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the DESFire AES keys to a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="entity">the keys to write (unencrypted) to the file</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveDESFireAESKeysToFile(string fileFullName, DESFireKeyEntity entity)
        {
            // This mirrors the 3DES writer, except that a null entity is checked and the FileInfo
            // is created outside the try block.
            if (entity == null)
                return false;

            FileInfo destinationFile = new FileInfo(fileFullName);

            try
            {
                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DESFireKeyEntity), new XmlRootAttribute());
                    serializer.Serialize(writer, entity);
                }
                // The AES entity uses the same DESFireKeyEntity type as the 3DES writer, so both
                // kinds of file have the same XML shape.
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the DESFire AES keys (PICC Master key, App Master Key, and App Read key)
        /// from a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">the full path (including directories and file name) of the file.</param>
        /// <param name="entity">the out variable to store the keys</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadDESFireAESKeysFromFile(string fileFullName, out DESFireKeyEntity entity)
        {
            // This follows the same steps and rejection rules as ReadDESFire3DESKeysFromFile.
            entity = new DESFireKeyEntity();

            entity.PICC_MasterKey = null;
            entity.APP_MasterKey = null;
            entity.APP_ReadKey = null;
            // AES file loading uses the same DESFire configurability check as 3DES.
            if (!mCryptoManager.IsDESFireConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(DESFireKeyEntity));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    entity = (DESFireKeyEntity)objXmlSR.Deserialize(CreateSafeReader(reader));
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }

                if (entity == null || entity.APP_MasterKey == null || entity.APP_ReadKey == null || entity.PICC_MasterKey == null)
                {
                    MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }

                // AES keys are checked against the same length of 16 as the 3DES keys.
                if (entity.PICC_MasterKey.Length != 16 ||
                     entity.APP_MasterKey.Length != 16 ||
                     entity.APP_ReadKey.Length != 16)
                {
                    MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }
            }
            catch (Exception ex)
            {
                entity = null;
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Generates or reads the DESFire AES Keys (PICC Master Key, App Master Key, and App Read Key)
        /// and optionally writes them to the secure exchange device and/or to a file.
        /// Keys are generated using the Passphrase field if LoadKeyFromFile is unchecked, and read from
        /// the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateAESKeys()
        {
            // This follows the same flow as Generate3DESKeys, except how the targets combine:
            // after an optional save it continues into the device step whenever that step is
            // selected, and shows KEY_LOAD_SUCCESSFUL even when only a file was written.
            bool sucess = false;
            try
            {
                DESFireKeyEntity entity = new DESFireKeyEntity();
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string filename = ContactlessKey.FileName;
                        sucess = ReadDESFireAESKeysFromFile(filename, out entity);
                    }
                    else
                    {
                        // The validity fields are copied from the form only for passphrase-derived
                        // keys, and a file-loaded entity keeps its own values.
                        sucess = mCryptoManager.GetDESFireAESKeys(passphrase, out entity);
                        entity.SelectedStartDate = ContactlessKey.ValidityStartDate;
                        entity.Version = ContactlessKey.Version;
                        entity.Duration = ContactlessKey.ValidityDuration;
                    }

                    if (sucess)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            // As in the other Generate methods, saving is skipped when keys came
                            // from a file.
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    // A failed write returns false at once. The writer has already
                                    // shown its own error, and the device step is skipped.
                                    if (!SaveDESFireAESKeysToFile(saveFileDialog1.FileName, entity)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            // When device loading is off, the && short-circuits, so no device call
                            // is made and control continues to the success message. A false result
                            // from the load ends the run without a message from this method.
                            if (LoadKeyToDevice && !mCryptoManager.LoadDESFireAESKeysToTerminal(entity.SelectedStartDate, entity.Version,
                                                                      entity.Duration, device,
                                                                      entity.PICC_MasterKey, entity.APP_MasterKey, entity.APP_ReadKey))
                            {
                                return false;
                            }
                            // Reached after the device load succeeded, or after a file-only save.
                            // For example, with only LoadKeyToFile set and a successful save, the
                            // user sees KEY_LOAD_SUCCESSFUL and the method returns true.
                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }

            return false;
        }

        /// <summary>
        /// Writes the 9 IClass keys to a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">The list of keys to write to the file (unencrypted).</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveIClassKeysToFile(string fileFullName, List<IClassKey> key_list)
        {
            // Serializes the whole IClass key list as one XML document. The count of 9 is not
            // checked here, and is checked only when a file is read back.
            try
            {
                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<IClassKey>), new XmlRootAttribute());
                    serializer.Serialize(writer, key_list);
                }

                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads all 9 IClass keys from a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">the out variable to store the keys</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadIClassKeysFromFile(string fileFullName, out List<IClassKey> key_list)
        {
            // The out list stays null on every false return, including a configurability refusal.
            key_list = null;

            // If CryptoManager reports IClass as not configurable, the method returns false
            // without logging or showing anything.
            if (!mCryptoManager.IsIClassConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(List<IClassKey>));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    key_list = (List<IClassKey>)objXmlSR.Deserialize(CreateSafeReader(reader));
                    // The file must hold exactly 9 IClass keys. For example, a file with 8 entries
                    // shows KEY_NOT_LOADED_FROM_FILE, but the deserialized list stays in the out
                    // variable even though the method returns false.
                    if (key_list.Count != 9)
                    {
                        System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                        return false;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }


            }
            catch (Exception ex)
            {
                key_list = null;
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Generates the 9 IClass keys and optionally writes them to the secure exchange device
        /// and/or to a file. Keys are generated using the Passphrase field if LoadKeyFromFile
        /// is unchecked, and read from the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateIClassKeys()
        {
            // This follows the same target logic as GenerateAESKeys. In passphrase mode the keys
            // come from GetIClassKeys using the form's validity start date.
            List<IClassKey> key_list = new List<IClassKey>();
            try
            {
                DateTime start_date = ContactlessKey.ValidityStartDate;
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                bool success = false;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string fileName = ContactlessKey.FileName;
                        success = ReadIClassKeysFromFile(fileName, out key_list);
                    }
                    else
                    {
                        // GetIClassKeys also returns the device through an out parameter,
                        // replacing the device found above. The later load to the device uses
                        // whatever device this call returns.
                        success = mCryptoManager.GetIClassKeys(passphrase, start_date, out device, out key_list);
                    }
                    if (success)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    if (!SaveIClassKeysToFile(saveFileDialog1.FileName, key_list)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            // The key list is passed as one unit, so the device receives either
                            // the whole derived set or the whole set read from the file.
                            if (LoadKeyToDevice && !mCryptoManager.LoadIClassKeysToTerminal(device, key_list))
                            {
                                return false;
                            }

                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads all 40 Mifare Classic keys from a file.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">the out variable to store the keys</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadMifareClassicKeysFromFile(string fileFullName, out List<MifareKey> key_list)
        {
            // File validation for Mifare Classic: the list must have exactly 40 entries, and each
            // key A and key B must have length 6.
            key_list = null;

            // If CryptoManager reports Mifare Classic as not configurable, the method returns
            // false without logging or showing anything.
            if (!mCryptoManager.IsMifareClassicConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(List<MifareKey>));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    key_list = (List<MifareKey>)objXmlSR.Deserialize(CreateSafeReader(reader));

                    // Each query returns the first entry whose key has the wrong length, or null
                    // if every entry is correct, so a non-null result means at least one bad key.
                    // An entry with a null key throws here and is reported as
                    // FILE_COULD_NOT_BE_READ.
                    var keyADataLength = key_list.FirstOrDefault(x => x.keyA.Length != 6);
                    var keyBDataLength = key_list.FirstOrDefault(x => x.keyB.Length != 6);

                    // For example, 40 entries where one key B has length 5 gives a non-null
                    // keyBDataLength, so the whole file is rejected.
                    if (key_list.Count != 40 || keyADataLength != null || keyBDataLength != null)
                    {
                        System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                        return false;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), null);
                    return false;
                }
            }
            catch (Exception ex)
            {
                key_list = null;
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Writes all 40 Mifare Classic keys to a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">The list of keys to write to the file (unencrypted).</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveMifareClassicKeysToFile(string fileFullName, List<MifareKey> key_list)
        {
            // Serializes the Mifare Classic key list as is. The count and the key lengths are
            // checked only when the file is read back.
            try
            {
                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<MifareKey>), new XmlRootAttribute());
                    serializer.Serialize(writer, key_list);
                }

                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generates the 40 Mifare Classic keys and optionally writes them to the secure exchange device
        /// and/or to a file. Keys are generated using the Passphrase field if LoadKeyFromFile
        /// is unchecked, and read from the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateMifareClassicKeys()
        {
            // This follows the same flow as GenerateIClassKeys, but the device found by
            // GetCryptoDevice is kept, because GetMifareClassicKeys returns no device.
            List<MifareKey> key_list = new List<MifareKey>();
            try
            {
                DateTime start_date = ContactlessKey.ValidityStartDate;
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                bool success = false;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string fileName = ContactlessKey.FileName;
                        success = ReadMifareClassicKeysFromFile(fileName, out key_list);
                    }
                    else
                    {
                        // Derives the Mifare Classic key list from the passphrase and the form's
                        // validity start date.
                        success = mCryptoManager.GetMifareClassicKeys(passphrase, start_date, out key_list);
                    }
                    if (success)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    if (!SaveMifareClassicKeysToFile(saveFileDialog1.FileName, key_list)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            // The device step is skipped when LoadKeyToDevice is false, and a load
                            // failure returns false without a message from this method.
                            if (LoadKeyToDevice && !mCryptoManager.LoadMifareClassicKeysToTerminal(device, key_list))
                            {
                                return false;
                            }

                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Generates the 40 Mifare Plus keys and optionally writes them to the secure exchange device
        /// and/or to a file. Keys are generated using the Passphrase field if LoadKeyFromFile
        /// is unchecked, and read from the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateMifarePlusKeys()
        {
            // This is identical in structure to GenerateMifareClassicKeys. Only the derivation,
            // file and load calls differ, and they use their Mifare Plus variants.
            List<MifareKey> key_list = new List<MifareKey>();
            try
            {
                DateTime start_date = ContactlessKey.ValidityStartDate;
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                bool success = false;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string fileName = ContactlessKey.FileName;
                        success = ReadMifarePlusKeysFromFile(fileName, out key_list);
                    }
                    else
                    {
                        // Mifare Plus keys come from their own derivation call. They share the
                        // MifareKey element type with Classic but must pass a different length
                        // check when read from a file.
                        success = mCryptoManager.GetMifarePlusKeys(passphrase, start_date, out key_list);
                    }
                    if (success)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    if (!SaveMifarePlusKeysToFile(saveFileDialog1.FileName, key_list)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            if (LoadKeyToDevice && !mCryptoManager.LoadMifarePlusKeysToTerminal(device, key_list))
                            {
                                return false;
                            }

                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads all 40 Mifare Plus keys from a file.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">the out variable to store the keys</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadMifarePlusKeysFromFile(string fileFullName, out List<MifareKey> key_list)
        {
            // Mifare Plus file validation is the same as for Classic except for the key length: 40
            // entries, and each key A and key B of length 16.
            key_list = null;

            // If CryptoManager reports Mifare Plus as not configurable, the method returns false
            // without logging or showing anything.
            if (!mCryptoManager.IsMifarePlusConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(List<MifareKey>));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    key_list = (List<MifareKey>)objXmlSR.Deserialize(CreateSafeReader(reader));

                    // A file written for Mifare Classic, with keys of length 6, fails this check,
                    // so the two key types cannot be loaded from each other's files.
                    var keyADataLength = key_list.FirstOrDefault(x => x.keyA.Length != 16);
                    var keyBDataLength = key_list.FirstOrDefault(x => x.keyB.Length != 16);

                    if (key_list.Count != 40 || keyADataLength != null || keyBDataLength != null)
                    {
                        System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        // Unlike the Classic reader, this failure is logged with a new exception
                        // carrying the same localized message.
                        mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                        return false;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                    return false;
                }

            }
            catch (Exception ex)
            {
                key_list = null;
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Writes all 40 Mifare Plus keys to a file located at the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="key_list">the list of keys to write to the file (unencrypted).</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveMifarePlusKeysToFile(string fileFullName, List<MifareKey> key_list)
        {
            try
            {
                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<MifareKey>), new XmlRootAttribute());
                    serializer.Serialize(writer, key_list);
                }
                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generates the L1 primary and secondary decryption keys and optionally writes them to
        /// the secure exchange device and/or to a file. Keys are generated from the key fields
        /// if LoadKeyFromFile is unchecked, and read from the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateL1Keys()
        {
            // The two keys are declared outside the try block and filled only through the out
            // parameters of the read or derive call.
            byte[] primaryKeyByte;
            byte[] secondaryKeyByte;
            try
            {
                DateTime start_date = ContactlessKey.ValidityStartDate;
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                // L1 keys come from the two L1 key fields on the form, not from the passphrase.
                string primaryKey = ContactlessKey.PrimaryL1Key;
                string secondaryKey = ContactlessKey.SecondaryL1Key;
                bool success = false;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string fileName = ContactlessKey.FileName;
                        success = ReadL1KeysFromFile(fileName, out primaryKeyByte, out secondaryKeyByte);
                    }
                    else
                    {
                        // GetL1Keys turns the two key strings into byte arrays. Whatever those
                        // bytes are is what gets saved and loaded afterwards.
                        success = mCryptoManager.GetL1Keys(primaryKey, secondaryKey, out primaryKeyByte, out secondaryKeyByte);
                    }
                    if (success)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    // Both keys go to one file, primary first and secondary
                                    // second, which is the order ReadL1KeysFromFile expects.
                                    if (!SaveL1KeysToFile(saveFileDialog1.FileName, primaryKeyByte, secondaryKeyByte)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            // The device receives the primary and secondary arrays as two separate
                            // arguments.
                            if (LoadKeyToDevice && !mCryptoManager.LoadL1ContactlessKeysToTerminal(device, primaryKeyByte, secondaryKeyByte))
                            {
                                return false;
                            }

                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads the L1 Keys (primary and secondary decryption keys) from a file located at the
        /// specified path.
        /// </summary>
        /// <param name="fileFullName">the full path (including directories and file name) of the file.</param>
        /// <param name="primaryKey">the out variable to store the primary key</param>
        /// <param name="secondaryKey">the out variable to store the secondary key</param>
        /// <returns>true, if the keys were read from the file successfully; false otherwise</returns>
        private bool ReadL1KeysFromFile(string fileFullName, out byte[] primaryKey, out byte[] secondaryKey)
        {
            // The file holds a serialized list of byte arrays. The first entry is taken as the
            // primary key and the last as the secondary key.
            primaryKey = null;
            secondaryKey = null;

            // If CryptoManager reports L1 keys as not configurable, the method returns false
            // without logging or showing anything.
            if (!mCryptoManager.IsL1KeysConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(List<byte[]>));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    List<byte[]> l1Keys = (List<byte[]>)objXmlSR.Deserialize(CreateSafeReader(reader));
                    // FirstOrDefault and LastOrDefault return null for an empty list, and the
                    // check below catches that.
                    primaryKey = l1Keys.FirstOrDefault();
                    secondaryKey = l1Keys.LastOrDefault();

                    // There must be exactly two non-null entries. For example, a one-entry list
                    // has the same array as first and last, but Count is 1, so it is rejected.
                    if (l1Keys.Count != 2 || primaryKey == null || secondaryKey == null)
                    {
                        System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                        return false;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                    return false;
                }



            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Writes the L1 primary and secondary decryption keys to a file located at
        /// the specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="primaryKey">The primary key to write (unencrypted) to the file</param>
        /// <param name="secondaryKey">The secondary key to write (unencrypted) to the file</param>
        /// <returns>true, if the keys were written to the file successfully; false otherwise</returns>
        private bool SaveL1KeysToFile(string fileFullName, byte[] primaryKey, byte[] secondaryKey)
        {
            try
            {
                // The order of the list is the only record of which key is which: index 0 is the
                // primary key and index 1 is the secondary key.
                List<byte[]> l1KeysList = new List<byte[]>();
                l1KeysList.Add(primaryKey);
                l1KeysList.Add(secondaryKey);
                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<byte[]>), new XmlRootAttribute());
                    serializer.Serialize(writer, l1KeysList);
                }

                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Generates the USB Key and optionally writes it to the secure exchange device
        /// and/or to a file. Keys are generated using the Passphrase field if LoadKeyFromFile
        /// is unchecked, and read from the file specified by FileName otherwise.
        /// </summary>
        /// <returns>true, if the key generation and writing were successful; false otherwise.
        /// Returning true does not necessarily mean writing was successful.</returns>
        private bool GenerateUSBKeys()
        {
            // This follows the same flow as GenerateMifareClassicKeys, but with one byte array
            // derived from the passphrase and no validity data.
            byte[] usbKeyByte;
            try
            {
                ICryptoDevice device = mCryptoManager.GetCryptoDevice();
                string passphrase = ContactlessKey.Passphrase;
                bool success = false;
                if (device != null)
                {
                    if (LoadKeyFromFile)
                    {
                        string fileName = ContactlessKey.FileName;
                        success = ReadUSBKeysFromFile(fileName, out usbKeyByte);
                    }
                    else
                    {
                        // In passphrase mode the single USB key is derived by GetUSBKeys.
                        success = mCryptoManager.GetUSBKeys(passphrase, out usbKeyByte);
                    }
                    if (success)
                    {
                        if (LoadKeyToDevice || LoadKeyToFile)
                        {
                            if (LoadKeyToFile && !LoadKeyFromFile)
                            {
                                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                                saveFileDialog1.Filter = "XML XML|*.xml";
                                saveFileDialog1.ShowDialog();
                                if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                                {
                                    if (!SaveUSBKeysToFile(saveFileDialog1.FileName, usbKeyByte)) { return false; }
                                }
                                else
                                {
                                    System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }
                            // The device step is skipped when LoadKeyToDevice is false, and a load
                            // failure returns false without a message from this method.
                            if (LoadKeyToDevice && !mCryptoManager.LoadUSBKeyContactlessKeysToTerminal(device, usbKeyByte))
                            {
                                return false;
                            }

                            System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_LOAD_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_GENERATION_FAILED"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_GENERATION_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads the USB key from a file located at the
        /// specified path.
        /// </summary>
        /// <param name="fileFullName">the full path (including directories and file name) of the file.</param>
        /// <param name="usbKeyByte">the out variable to store the USB key</param>
        /// <returns>true, if the key were read from the file successfully; false otherwise</returns>
        private bool ReadUSBKeysFromFile(string fileFullName, out byte[] usbKeyByte)
        {
            // The file uses the same List<byte[]> format as the L1 files, but only the first entry
            // is used, and any further entries are accepted and ignored.
            usbKeyByte = null;

            // If CryptoManager reports USB keys as not configurable, the method returns false
            // without logging or showing anything.
            if (!mCryptoManager.IsUSBKeysConfigurable())
                return false;

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (string.IsNullOrEmpty(fileFullName) || !fileInfo.Exists)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_FILE_NOT_FOUND"), null);
                return false;
            }

            StreamReader reader = null;
            try
            {
                XmlSerializer objXmlSR = new XmlSerializer(typeof(List<byte[]>));

                reader = new StreamReader(fileFullName);

                if (!reader.EndOfStream)
                {
                    List<byte[]> usbKeys = (List<byte[]>)objXmlSR.Deserialize(CreateSafeReader(reader));
                    usbKeyByte = usbKeys.FirstOrDefault();

                    // An empty list or a null first entry is rejected. For example, a list of two
                    // arrays passes, and the first array becomes the key.
                    if (usbKeys.Count == 0 || usbKeyByte == null)
                    {
                        System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                        return false;
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("KEY_COUNT_NOT_CORRECT"), new Exception(mResourceManager.GetString("KEY_NOT_LOADED_FROM_FILE")));
                    return false;
                }

            }
            catch (Exception ex)
            {
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_COULD_NOT_BE_READ"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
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
        /// Writes the USB key to a file located at the
        /// specified path.
        /// </summary>
        /// <param name="fileFullName">The full path (including directories and file name) of the file</param>
        /// <param name="usbKeyByte">The key to write (unencrypted) to the file</param>
        /// <returns>true, if the key was written to the file successfully; false otherwise</returns>
        private bool SaveUSBKeysToFile(string fileFullName, byte[] usbKeyByte)
        {
            try
            {
                // The key is wrapped in a one-element list so the file has the same shape that
                // ReadUSBKeysFromFile expects.
                List<byte[]> usbKeys = new List<byte[]>();
                usbKeys.Add(usbKeyByte);
                FileInfo destinationFile = new FileInfo(fileFullName);

                XmlDocument document = new XmlDocument();
                XPathNavigator nav = document.CreateNavigator();

                using (XmlWriter writer = nav.AppendChild())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<byte[]>), new XmlRootAttribute());
                    serializer.Serialize(writer, usbKeys);
                }

                File.WriteAllText(fileFullName, document.InnerXml);
            }
            catch (Exception ex)
            {
                string message = mResourceManager.GetString("FILE_WRITE_FAILED");
                mCryptoManager.LogMessage(EnumLogLevel.CRITICAL, message, ex);
                System.Windows.MessageBox.Show(mResourceManager.GetString("FILE_WRITE_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validate the UI for file name text box.
        /// </summary>
        private bool ValidateUI(string evnt)
        {
            // Only the "LoadFromFile" case is checked. Any other argument returns true and resets
            // the file box to the default TextBox style.
            bool result = true;
            // An empty file name turns the file box red through the application-level
            // ErrorTextBoxStyle and fails validation.
            if (evnt == "LoadFromFile" && string.IsNullOrEmpty(ContactlessKey.FileName))
            {
                FileNameTextBox.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                result = false;
            }
            else
                FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            return result;
        }

        private void RemoveErrorTemplate()
        {
            // Restores the implicit TextBox style from application resources, undoing any error
            // style set earlier by ValidateUI.
            FileNameTextBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        private void ClearUI()
        {
            // Resets the input boxes after a successful run. The passphrase, L1 key and file name
            // boxes are emptied, and the version and duration boxes go back to "0".
            txt_L1_PrimaryKey.Text = "";
            txt_L1_SecondaryKey.Text = "";
            versionTextBox.Text = "0";
            passphraseTextBox.Text = "";
            FileNameTextBox.Text = "";
            durationTextBox.Text = "0";
        }

        /// <summary>
        /// The key type list is filled only when this tab is selected and the device is a
        /// RalsalioDevice. Otherwise KeyTypeList keeps its previous contents.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is filled only when the device is a RalsalioDevice and the tab is selected.
            // It is rebuilt from scratch on each Loaded event, so each visit reflects the current
            // device.
            var device = mCryptoManager.GetCryptoDevice();
            var ralsalioDevice = device as RalsalioDevice;
            // If the tab is not selected or the device is of another type, KeyTypeList is left
            // exactly as it was.
            if (mCryptoManager.TabFeatureItem.IsSelected && ralsalioDevice != null)
            {
                List<string> contactlessKeyList = new List<string>();
                contactlessKeyList.Add(mResourceManager.GetString("DESFIRE_3DES"));
                contactlessKeyList.Add(mResourceManager.GetString("DESFIRE_AES"));
                contactlessKeyList.Add(mResourceManager.GetString("MIFARE_CLASSIC"));
                contactlessKeyList.Add(mResourceManager.GetString("MIFARE_PLUS"));
                contactlessKeyList.Add(mResourceManager.GetString("ICLASS"));
                contactlessKeyList.Add(mResourceManager.GetString("L1_KEY"));
                // The USB key type is offered only on devices reported as MA Lite series or MA
                // Sigma Extreme, or on MA Sigma devices whose version
                // VersionInformation.SupportedOnward accepts against "3.0.0.x".
                if (ralsalioDevice.IsMALiteSeries || ralsalioDevice.IsMASigmaExtreme || (ralsalioDevice.IsMASigma && VersionInformation.SupportedOnward(ralsalioDevice.Version, "3.0.0.x")))
                {
                    contactlessKeyList.Add(mResourceManager.GetString("USB_KEY"));
                }

                // The whole list is replaced at once. Its strings are the same resource strings
                // that button_GenerateKeys_Click compares against SelectedKeyType.
                ContactlessKey.KeyTypeList = contactlessKeyList;
            }
        }

    }
}
