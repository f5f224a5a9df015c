/*
 * Provides a WPF tab for managing files on a device that implements IConfigFilesDevice: it lists
 * the device's files by type, downloads a selected file into a local folder, uploads a local file,
 * and erases files. The control is its own DataContext, so the XAML combos, list view and text box
 * bind to the properties here, and their setters chain into each other. Choosing a file type runs
 * ReadAll to fetch the device's list, then FillFileSubType to rebuild the subtypes and match the
 * first retrieved file. The device field is set in SelectedDeviceChanged and shared by every
 * handler, which each return early while it is null. Each operation logs a semicolon-separated
 * line through the plugin's Result method.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using System.ComponentModel;
using System.IO;


namespace JALREVEX.Plugins.FileManagmentTabFeature
{
    public partial class FileManagmentView : BaseUserControl, ITabItemFeature
    {
        private string file_path = "";
        private string _name;
        private TabItem _tabItem;
        private ResourceManager mResourceManager;
        private FileManagmentPlugin mFileManagementPlugin;
        /// <summary>
        /// Set only by SelectedDeviceChanged and null when the selected device does not implement
        /// IConfigFilesDevice; every handler checks it before talking to the device and casts it to
        /// RalsalioDevice for the name, serial number and capability queries.
        /// </summary>
        private IConfigFilesDevice device;

        private FileTypeEntity mSelectedFileType;
        private List<FileTypeEntity> fileTypeList;

        private FileSubTypeEntity mSelectedFileSubType;
        private List<FileSubTypeEntity> fileSubTypeList;

        private JALREVEXFile mSelectedFile;
        private List<JALREVEXFile> mRetrievedFiles;

        /// <summary>
        /// The file the Read and Delete validations require; ReadAll sets it to the first retrieved
        /// file or null, and FillFileSubType matches its subtype.
        /// </summary>
        private JALREVEXFile mSelectedRetrievedFile;

        /// <summary>
        /// Set from the open-file dialog or the bound text box, and read by the upload handler and
        /// by IsFileNameValid.
        /// </summary>
        private string mFileName;

        private bool IsReadFirstTime = true;

        #region Constructor
        /// <summary>
        /// The resource manager is stored first because the tab header text comes from it. The
        /// TabItem is created here and hosts this control as its content, so the host only needs
        /// TabFeatureItem to show the feature.
        /// </summary>
        public FileManagmentView(FileManagmentPlugin fileManagmentPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;

            _name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");

            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            _tabItem.IsSelected = true;
            mFileManagementPlugin = fileManagmentPlugin;
            this.InitializeComponent();

            // Binding against the control itself makes the XAML resolve FileTypeList,
            // SelectedFileType and the other properties of this class.
            DataContext = this;
        }
        #endregion

        #region ITabFeature Members

        /// <summary>
        /// TabItem[] Property returning the tab item feature
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// Function which determines if the device is eligible for the current feature
        /// </summary>		
		/// <param name="ralsalioDevice">Eligible device for this feature</param>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Eligibility is decided from the runtime type of the device, not the declared type,
            // so any device class that implements the interface qualifies.
            Type currentDeviceInterface = ralsalioDevice.GetType();

            // Type.GetInterface looks the interface up by its name string and returns null when
            // the type does not implement it.
            Type ConfigFilesDevice = currentDeviceInterface.GetInterface("IConfigFilesDevice");
            if (null == ConfigFilesDevice)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called when the selected device changes
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // The host's current device is re-read on every change; a device without the interface
            // disables the whole control, which keeps the buttons from firing with a null device.
            device = mFileManagementPlugin.PluginHost.GiveSelectedDevice() as IConfigFilesDevice;

            if (null == device)            
                this.IsEnabled = false;
            else
                this.IsEnabled = true;
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Bound to the file type combo. A change to a non-null value reloads the device list and
        /// the subtypes; a null value only raises the notification.
        /// </summary>
        public FileTypeEntity SelectedFileType
        {
            get { return mSelectedFileType; }
            set
            {
                if (value != mSelectedFileType)
                {
                    mSelectedFileType = value;
                    if (value != null)
                    {
                        // ReadAll must run before FillFileSubType, because the subtype picked
                        // there follows the subtype of the first retrieved file that ReadAll
                        // selects.
                        ReadAll();
                        FillFileSubType();
                        // The Read button is disabled while SSL profiles are selected, so that
                        // type can be uploaded and deleted but not downloaded from this tab.
                        if (mSelectedFileType.Type == FileType.FILE_TYPE_SSL_PROFILES)
                            button_read.IsEnabled = false;
                        else
                            button_read.IsEnabled = true;
                    }
                    NotifyPropertyChange("SelectedFileType");
                }
            }
        }

        /// <summary>
        /// The setter only notifies when a different list reference is assigned; FillFileType and
        /// the Loaded handler write the field directly and raise the notification themselves.
        /// </summary>
        public List<FileTypeEntity> FileTypeList
        {
            get { return fileTypeList; }
            set
            {
                if (value != fileTypeList)
                {
                    fileTypeList = value;
                    NotifyPropertyChange("FileTypeList");
                }
            }
        }

        /// <summary>
        /// Bound to the subtype combo and also set by FillFileSubType; its setter moves the
        /// retrieved-file selection to match.
        /// </summary>
        public FileSubTypeEntity SelectedFileSubType
        {
            get { return mSelectedFileSubType; }
            set
            {
                if (value != mSelectedFileSubType)
                {
                    mSelectedFileSubType = value;
                    if (RetrievedFiles != null && value != null)
                    {
                        // A cleared subtype leaves the selection as it is. Only the first file
                        // with a matching subtype gets selected.
                        JALREVEXFile foundFile = RetrievedFiles.FirstOrDefault(x => x.SubType == value.SubType);
                        if (foundFile != null)
                        {
                            SelectedRetrievedFile = foundFile;
                            // The list view is refreshed by hand because it binds to a plain List,
                            // which raises no change events of its own.
                            lstRetrievedFiles.Items.Refresh();
                        }
                    }
                    NotifyPropertyChange("SelectedFileSubType");
                }
            }
        }

        public List<FileSubTypeEntity> FileSubTypeList
        {
            get { return fileSubTypeList; }
            set
            {
                if (value != fileSubTypeList)
                {
                    fileSubTypeList = value;
                    NotifyPropertyChange("FileSubTypeList");
                }
            }
        }

        public JALREVEXFile SelectedFile
        {
            get { return mSelectedFile; }
            set
            {
                if (value != mSelectedFile)
                {
                    mSelectedFile = value;
                    NotifyPropertyChange("SelectedFile");
                }
            }
        }

        /// <summary>
        /// ReadAll assigns a fresh list each time, so the setter sees a new reference and notifies;
        /// items added to that list later raise no notification.
        /// </summary>
        public List<JALREVEXFile> RetrievedFiles
        {
            get { return mRetrievedFiles; }
            set
            {
                if (value != mRetrievedFiles)
                {
                    mRetrievedFiles = value;
                    NotifyPropertyChange("RetrievedFiles");
                }

            }
        }

        /// <summary>
        /// Setting the same file again raises nothing; ReadAll and the subtype setter assign it,
        /// and the list view may also change it through binding.
        /// </summary>
        public JALREVEXFile SelectedRetrievedFile
        {
            get { return mSelectedRetrievedFile; }
            set
            {
                if (value != mSelectedRetrievedFile)
                {
                    mSelectedRetrievedFile = value;
                    NotifyPropertyChange("SelectedRetrievedFile");
                }
            }
        }

        /// <summary>
        /// Assigned from the open-file dialog result; the upload handler checks it for an allowed
        /// extension and for an existing file.
        /// </summary>
        public string FileName
        {
            get { return mFileName; }
            set
            {
                if (value != mFileName)
                {
                    mFileName = value;
                    NotifyPropertyChange("FileName");
                }
            }
        }
        /// <summary>
        /// Plugin is loaded
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a device nothing is filled, so the combos stay as they are until the control
            // loads again with a device selected.
            if (device == null)
            {
                return;
            }

            EnumLogLevel result = EnumLogLevel.DEBUG;
            string startLog = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("DATETIMESETTINGS_GET_DATETIMEFORMAT") + ";";

            try
            {
                if (device != null)
                {
                    // Filling the types selects the first type when none is selected, and that
                    // setter already reloads; the later FillFileSubType call builds the subtypes
                    // for whatever type is selected at that point.
                    FillFileType();
                    FillFileSubType();
                    startLog += mResourceManager.GetString("SUCCESS");
                    result = EnumLogLevel.DEBUG;
                }
                // A run without an exception is logged at DEBUG level with the SUCCESS text
                // appended.
                mFileManagementPlugin.Result(result, startLog);
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, startLog + mResourceManager.GetString("FAILED"), exc);
                // After a failed fill the bound lists are emptied so the combos show nothing
                // stale. A list that was never created is left as it is.
                if (fileTypeList != null)
                    fileTypeList.Clear();
                // The notification is raised even when a list is null, so the bindings re-read
                // whatever the properties now return.
                NotifyPropertyChange("FileTypeList");
                if (fileSubTypeList != null)
                    fileSubTypeList.Clear();
                NotifyPropertyChange("FileSubTypeList");
            }
        }

        /// <summary>
        /// Get list button clicked
        /// </summary>
        private void button_get_list_Click(object sender, RoutedEventArgs e)
        {
            // The check here and the one inside ReadAll are the same, so a click with the first or
            // an unknown type does nothing and logs nothing.
            if (!ValidateUI("Read all") || device == null)
                return;

            EnumLogLevel result = EnumLogLevel.DEBUG;
            string startLog = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("FILES_RETRIEVE_LIST") + ";";
            try
            {
                if (ReadAll())
                {
                    startLog += mResourceManager.GetString("SUCCESS");
                    result = EnumLogLevel.DEBUG;
                }
                else
                {
                    startLog += mResourceManager.GetString("FAILED");
                    result = EnumLogLevel.ERROR;
                }
                mFileManagementPlugin.Result(result, startLog);
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, startLog + mResourceManager.GetString("FAILED"), exc);
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
        }

        /// <summary>
        /// Choose button clicked
        /// </summary>
        private void button_choose_Click(object sender, RoutedEventArgs e)
        {
            // The busy cursor is released in finally, so it clears even when the dialog is
            // cancelled or throws.
            GeneralMethods.CursorAnimation(CusorState.BUSY);
            try
            {
                RemoveErrorTemplates();
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.DefaultExt = ".*";
                dlg.Filter = "All files (*.*)|*.*";
                // A name that does not exist yet can be picked; the upload handler checks
                // existence before reading, so a missing file is reported there.
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;

                bool? result = dlg.ShowDialog();
                // Only an explicit false (cancel) returns; a null result falls through and still
                // copies the dialog's FileName.
                if (result != null)
                {
                    if (result == false)
                        return;
                }
                FileName = dlg.FileName;
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.FREE);
            }
        }

        /// <summary>
        /// Read button clicked
        /// </summary>
        private void button_read_Click(object sender, RoutedEventArgs e)
        {
            // The device check comes before the log prefix is built, because that prefix casts the
            // device to read its name and serial number.
            if (device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.BUSY);
            EnumLogLevel result = EnumLogLevel.DEBUG;
            string startLog = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("FILES_RETRIEVE_FILE") + ";";
            try
            {
                RemoveErrorTemplates();
                // The Read validation only requires a selected retrieved file and shows a message
                // box when there is none.
                if (ValidateUI("Read") && device != null)
                {
                    System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
                    System.Windows.Forms.DialogResult res = folderBrowser.ShowDialog();

                    if (res == System.Windows.Forms.DialogResult.OK)
                    {
                        // A new entity carrying only type, subtype and name is passed to the
                        // device, and not the list entry itself.
                        JALREVEXFile file = new JALREVEXFile();
                        file.Type = SelectedRetrievedFile.Type;
                        file.SubType = SelectedRetrievedFile.SubType;
                        file.Name = SelectedRetrievedFile.Name;

                        // The entity is passed by ref so the plugin can fill it; its Data bytes
                        // are then written to disk.
                        bool bResult = mFileManagementPlugin.FileRetrieve(device, ref file);

                        if (bResult)
                        {
                            try
                            {
                                // The chosen folder is normalised and given a trailing separator,
                                // so the prefix test below cannot match a sibling folder whose
                                // name only starts the same way.
                                string targetFolder = Path.GetFullPath(folderBrowser.SelectedPath);
                                if (!targetFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                                    targetFolder += Path.DirectorySeparatorChar;
                                // The device's file name is joined to the folder and resolved. For
                                // example, folder C:\out and name ..\a.cfg resolve to C:\a.cfg,
                                // which does not start with C:\out\, so the IOException is thrown
                                // and the download is logged as failed.
                                string targetPath = Path.GetFullPath(folderBrowser.SelectedPath + "\\" + SelectedRetrievedFile.Name);
                                if (!targetPath.StartsWith(targetFolder, StringComparison.OrdinalIgnoreCase))
                                    throw new IOException("The file name '" + SelectedRetrievedFile.Name + "' does not resolve to a location inside the selected folder.");
                                File.WriteAllBytes(targetPath, file.Data);
                                startLog += mResourceManager.GetString("SUCCESS");
                                result = EnumLogLevel.DEBUG;
                                
                            }
                            catch (Exception exc)
                            {
                                startLog += mResourceManager.GetString("FAILED");
                                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
                                result = EnumLogLevel.ERROR;
                            }
                        }
                        else
                        {
                            // A refused retrieval puts FAILED on a new line of the log text,
                            // unlike the other outcomes.
                            startLog += '\n' + mResourceManager.GetString("FAILED");
                            result = EnumLogLevel.ERROR;
                        }
                        mFileManagementPlugin.Result(result, startLog);
                    }
                }
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.FREE);
            }
        }

        /// <summary>
        /// Load button clicked
        /// </summary>
        private void button_write_Click(object sender, RoutedEventArgs e)
        {
            // The device check comes before the log prefix because the prefix reads the device's
            // name and serial number.
            if (device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.BUSY);
            EnumLogLevel result = EnumLogLevel.DEBUG;
            string startLog = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("FILES_LOAD_FILE") + ";";
            try
            {
                if (ValidateUI("Write") && device != null)
                {
                    JALREVEXFile file = new JALREVEXFile();

                    try
                    {
                        string errMsg = string.Empty;
                        // Every early return below still runs the outer finally, so the error text
                        // placed in startLog is logged there at ERROR level and the busy cursor is
                        // released.
                        if (!IsFileNameValid(ref errMsg))
                        {
                            result = EnumLogLevel.ERROR;
                            startLog = errMsg;
                            MessageBox.Show(errMsg, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        // Needed because the open-file dialog accepts names of files that do not
                        // exist.
                        FileInfo fileInfo = new FileInfo(FileName);
                        if (!fileInfo.Exists)
                        {
                            result = EnumLogLevel.ERROR;
                            startLog = mResourceManager.GetString("CONFIG_FILE_BAD_PARAM");
                            MessageBox.Show(startLog, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // The whole file is read into memory and sent in one call.
                        file.Data = File.ReadAllBytes(FileName);
                    }
                    catch (Exception exc)
                    {
                        // A failed read is logged here, and the outer finally logs the unchanged
                        // prefix once more with the current level.
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, startLog, exc);
                        return;
                    }

                    file.Type = SelectedFileType.Type;
                    // Only the file name part is sent; for C:\media\intro.avi the device receives
                    // intro.avi.
                    file.Name = Path.GetFileName(FileName);
                    file.SubType = SelectedFileSubType.SubType;

                    try
                    {

                        // On success ReadAll reloads the list so the uploaded file appears and
                        // becomes the first entry when the list is not empty.
                        bool bResult = mFileManagementPlugin.FileSend(device, file);
                        if (bResult)
                        {
                            ReadAll();
                            startLog += mResourceManager.GetString("SUCCESS");
                            result = EnumLogLevel.DEBUG;
                            MessageBox.Show(mResourceManager.GetString("FILE_SAVED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            startLog += mResourceManager.GetString("FAILED");
                            result = EnumLogLevel.ERROR;
                            MessageBox.Show(mResourceManager.GetString("FILE_SAVE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                    catch (Exception exc)
                    {
                        startLog += mResourceManager.GetString("FAILED");
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
                        result = EnumLogLevel.ERROR;
                        MessageBox.Show(mResourceManager.GetString("FILE_SAVE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc); ;
            }
            finally
            {
                // Runs on every path, including the early returns, so each upload attempt ends
                // with one log entry for the final level and text.
                mFileManagementPlugin.Result(result, startLog);
                GeneralMethods.CursorAnimation(CusorState.FREE);
            }

        }

        /// <summary>
        /// Validate the Load file name extension to the selected file type
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool IsFileNameValid(ref string result)
        {
            // The lower-cased extension is tested with substring matches, so "Clip.MP4" gives
            // ".mp4" and passes as video or audio. A file with no extension yields an empty
            // string, which fails every listed type. Types without a case here are always valid.
            // Requires a non-empty FileName, which the Write validation ensures first.
            string extension = Path.GetExtension(FileName).ToLowerInvariant(); //Get the uploaded file extension
            bool isValid = true;
            result = string.Empty;
            switch (SelectedFileType.Type)
            {
                case FileType.FILE_TYPE_800_600_VIDEOSD:
                    // Any extension containing one of these fragments is accepted for video, for
                    // example ".mkv" or ".webm".
                    if (!extension.Contains("avi") && !extension.Contains("mp4") && !extension.Contains("mkv") && !extension.Contains("webm") && !extension.Contains("ogg"))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n' + mResourceManager.GetString("ERRMSG_ALLOWED_VIDEO_EXTENSION");
                        isValid = false;
                    }
                    break;
                case FileType.FILE_TYPE_AUDIOTYPES:
                    if (!extension.Contains("flac") && !extension.Contains("mp4") && !extension.Contains("ogg") && !extension.Contains("wav"))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n' + mResourceManager.GetString("ERRMSG_ALLOWED_AUDIO_EXTENSION");
                        isValid = false;
                    }
                    break;
                case FileType.FILE_TYPE_PICTURE:
                    if (!extension.Contains("bmp") && !extension.Contains("jpg") && !extension.Contains("jpeg") && !extension.Contains("png"))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n' + mResourceManager.GetString("ERRMSG_ALLOWED_PICTURE_EXTENSION");
                        isValid = false;
                    }
                    break;
                case FileType.FILE_TYPE_SSL_PROFILES:
                    // SSL profiles accept only names whose extension contains p12.
                    if (!extension.Contains("p12"))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n' + mResourceManager.GetString("ERRMSG_ALLOWED_SSL_EXTENSION");
                        isValid = false;
                    }
                    break;
                case FileType.FILE_TYPE_LANGUAGE:
                    if (!extension.Contains("qm"))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n' + mResourceManager.GetString("ERRMSG_ALLOWED_LANGUAGE_EXTENSION");
                        isValid = false;
                    }
                    break;
            }

            return isValid;
        }

        /// <summary>
        /// Delete button clicked
        /// </summary>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            // The file to erase comes from the row whose button was clicked, not from the list's
            // selection.
            GeneralMethods.CursorAnimation(CusorState.BUSY);
            try
            {
                RemoveErrorTemplates();
                if (null == sender)
                    return;
                // The button's CommandParameter is expected to be its ListViewItem, whose Content
                // is the file of that row.
                JALREVEXFile file = ((sender as Button).CommandParameter as ListViewItem).Content as JALREVEXFile;
                if (null == file)
                    return;

                // Deletion also requires some retrieved file to be selected, even though the row's
                // own file is the one erased.
                if (ValidateUI("Delete") && device != null)
                {
                    EnumLogLevel result;
                    string startLog = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("FILES_ERASE_FILE") + ";";

                    JALREVEXFile deleteFile = new JALREVEXFile();
                    deleteFile.Type = file.Type;
                    deleteFile.SubType = file.SubType;
                    deleteFile.Name = file.Name;

                    try
                    {
                        // On success the list is read again, which also resets the selection to
                        // the first remaining file or to null.
                        if (mFileManagementPlugin.FileErase(device, deleteFile))
                        {
                            ReadAll();
                            startLog += mResourceManager.GetString("SUCCESS");
                            result = EnumLogLevel.DEBUG;
                            MessageBox.Show(mResourceManager.GetString("FILE_DELETED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            startLog += mResourceManager.GetString("FAILED");
                            result = EnumLogLevel.ERROR;
                            MessageBox.Show(mResourceManager.GetString("FILE_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        mFileManagementPlugin.Result(result, startLog);
                    }
                    catch (Exception exc)
                    {
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, startLog + mResourceManager.GetString("FAILED"), exc);
                        MessageBox.Show(mResourceManager.GetString("FILE_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc); ;
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.FREE);
            }
        }

        /// <summary>
        /// Checks the preconditions for the named action and resets or sets the styles of the
        /// matching controls. An action name that matches no case passes and changes nothing.
        /// </summary>
        private bool ValidateUI(string actionName)
        {
            bool result = true;

            switch (actionName)
            {
                case ("Read all"):
                    // IndexOf below 1 means the selected type is the first entry or is not in the
                    // list; both fail, and for this action no error style is shown.
                    if (FileTypeList.IndexOf(SelectedFileType) < 1)
                    {
                        result = false;
                    }
                    else
                    {
                        if (cmbFileType != null)
                            cmbFileType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                    }
                    if (textbox_name != null)
                        textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    break;
                case ("Read"):
                    if (SelectedRetrievedFile == null)
                    {
                        result = false;
                        MessageBox.Show(mResourceManager.GetString("SELECT_FILE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        if (cmbFileType != null)
                            cmbFileType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;

                        if (cmbFileSubType != null)
                            cmbFileSubType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                    }
                    break;
                case ("Write"):
                    // Unlike the read-all check, a failure here marks the type combo with the
                    // ErrorComboBoxStyle resource so the user sees which input is missing.
                    if (FileTypeList.IndexOf(SelectedFileType) < 1)
                    {
                        result = false;
                        if (cmbFileType != null)
                            cmbFileType.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
                    }
                    else
                    {
                        if (cmbFileType != null)
                            cmbFileType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                    }
                    if (string.IsNullOrEmpty(FileName))
                    {
                        result = false;
                        if (textbox_name != null)
                            textbox_name.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    }
                    else
                    {
                        if (textbox_name != null)
                            textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    }
                    break;
                case ("Delete"):
                    if (SelectedRetrievedFile == null)
                    {
                        result = false;
                        MessageBox.Show(mResourceManager.GetString("SELECT_FILE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        if (cmbFileType != null)
                            cmbFileType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                    }
                    if (textbox_name != null)
                        textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    break;
            }

            // The result is true only when the named action's checks all passed.
            return result;
        }

        /// <summary>
        /// Each control goes back to the implicit style keyed by its control type, which clears the
        /// error styles that ValidateUI may have set.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            if (cmbFileType != null)
                cmbFileType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;

            if (cmbFileSubType != null)
                cmbFileSubType.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;

            if (textbox_name != null)
                textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        /// <summary>
        /// Returns true only when validation passes and the device returns a list; a false result
        /// always leaves an empty list and no selected file.
        /// </summary>
        private bool ReadAll()
        {
            // The list is replaced before validation, so a failed check still leaves the view
            // showing an empty list.
            RetrievedFiles = new List<JALREVEXFile>();
            List<JALREVEXFile> currentFiles = new List<JALREVEXFile>();
            bool result = true;

            if (ValidateUI("Read all"))
            {
                // The combo's SelectedIndex must also be above 0, and only then is the device
                // asked; an empty but successful reply still returns true.
                if (cmbFileType.SelectedIndex > 0 && mFileManagementPlugin.FileGetList(device, SelectedFileType.Type, out currentFiles))
                {
                    foreach (JALREVEXFile file in currentFiles)
                    {
                        RetrievedFiles.Add(file);
                    }
                }
                else
                {
                    // A refused request leaves the list empty and makes ReadAll return false.
                    currentFiles = null;
                    RetrievedFiles.Clear();
                    result = false;
                }

                if (RetrievedFiles.Count > 0)
                {
                    // The first retrieved file is selected so that Read and Delete have a target
                    // without a click. When the list is empty, the selection is cleared.
                    SelectedRetrievedFile = RetrievedFiles[0];
                    lstRetrievedFiles.Items.Refresh();
                }
                else
                    SelectedRetrievedFile = null;
            }
            else
                result = false;

            return result;
        }

        /// <summary>
        /// Builds the type list from every FileType value the device supports, using resource
        /// strings as descriptions.
        /// </summary>
        private void FillFileType()
        {
            fileTypeList = new List<FileTypeEntity>();
            foreach (var fileType in Enum.GetValues(typeof(FileType)))
            {   
                // By operator precedence this reads: not an MA Lite series device, or a type other
                // than video, audio and language that is also not a picture on an MA Lite. Other
                // devices see every type here; MA Lite series devices lose those three types, and
                // MA Lite devices lose pictures too.
                if (!(device as RalsalioDevice).IsMALiteSeries || ((FileType)fileType != FileType.FILE_TYPE_PICTURE || !(device as RalsalioDevice).IsMALite)
                    && (FileType)fileType != FileType.FILE_TYPE_800_600_VIDEOSD && (FileType)fileType != FileType.FILE_TYPE_AUDIOTYPES && (FileType)fileType != FileType.FILE_TYPE_LANGUAGE)
                {
                    //check if the file type needs a 'check stolen cards' config to be displayed
                    if ((FileType)fileType != FileType.FILE_TYPE_CYPHER_ISO ||
                        (((device as RalsalioDevice).IsConfigurationChangeAllowed("ucc.check_stolen_card_list")
                            && ((device as RalsalioDevice).IsSmartCardSupported() || (device as RalsalioDevice).IsProxCardSupported()))))
                    {
                        // The enum value's name is used as the resource key for its description.
                        fileTypeList.Add(new FileTypeEntity((FileType)fileType, mResourceManager.GetString(fileType.ToString())));
                    }
                }
            }

            // Removes the first entry whose description equals the DIAGNOSTIC_INFO text; when none
            // matches, Remove is given null and removes nothing.
            fileTypeList.Remove(fileTypeList.FirstOrDefault(x => x.Description == mResourceManager.GetString("DIAGNOSTIC_INFO")));
                    
            NotifyPropertyChange("FileTypeList");
            // Setting the property runs its setter, so ReadAll and FillFileSubType follow. With
            // the first entry selected, the Read all check fails, the retrieved list is left empty
            // and the first subtype is chosen.
            if (null == SelectedFileType)
                    SelectedFileType = fileTypeList[0];
        }

        /// <summary>
        /// Rebuilds the subtype list for the selected type and selects a subtype in it; with no
        /// type selected it changes nothing.
        /// </summary>
        private void FillFileSubType()
        {
            if (null == SelectedFileType)
                return;
            fileSubTypeList = new List<FileSubTypeEntity>();
            try
            {
                if (SelectedFileType != null)
                {
                    // Every branch adds at least one entry, so indexing the first entry below
                    // cannot go out of range.
                    switch (SelectedFileType.Type)
                    {
                        case FileType.FILE_TYPE_AUDIOTYPES:
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_VERIFICATION_DENIED, mResourceManager.GetString("AUDIO_VERIFICATION_FAILED")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_VERIFICATION_OK, mResourceManager.GetString("AUDIO_VERIFICATION_SUCCEEDED")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_ATTENTION, mResourceManager.GetString("AUDIO_MESSAGE_ATTENTION")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_TAMPER, mResourceManager.GetString("AUDIO_TAMPER")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_TEST, mResourceManager.GetString("AUDIO_TEST")));
                            break;
                        case FileType.FILE_TYPE_PICTURE:
                            //No dynamic message for MA Lite_S
                            if (!(device as RalsalioDevice).IsMALite_S)
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_DYNAMIC_MESSAGE, mResourceManager.GetString("PICTURE_DYNAMIC_MESSAGE")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_WALLPAPER, mResourceManager.GetString("PICTURE_WALLPAPER")));
                            break;
                        case FileType.FILE_TYPE_SSL_PROFILES:
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_SSL_PROFILE_0, mResourceManager.GetString("SSL_PROFILE_0")));
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SUBTYPE_SSL_PROFILE_1, mResourceManager.GetString("SSL_PROFILE_1")));
                            break;
                        default:
                            fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.NO_SUBTYPE, mResourceManager.GetString("NO_SUBTYPE")));
                            break;
                    }
                }

                // The subtype follows the selected retrieved file when the list holds a matching
                // entry, and falls back to the first entry otherwise; setting it re-runs the
                // subtype setter, which may move the file selection.
                if (null == SelectedRetrievedFile)
                    SelectedFileSubType = fileSubTypeList[0];
                else
                {
                    FileSubTypeEntity item = fileSubTypeList.FirstOrDefault(x => x.SubType == SelectedRetrievedFile.SubType);
                    if (item == null)
                        SelectedFileSubType = fileSubTypeList[0];
                    else
                        SelectedFileSubType = item;
                }
                // The notification comes after the selection is set because the field was replaced
                // directly rather than through the property setter.
                NotifyPropertyChange("FileSubTypeList");
            }
            catch (Exception exc)
            {
                // Failures are logged without a message text, and the subtype list keeps whatever
                // entries were added before the exception.
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
        }
        #endregion
    }
}
