/*
 * A WPF tab that lists, uploads, downloads and erases files of a chosen file type on the selected
 * device, through the plugin's FileGetList, FileSend, FileRetrieve and FileErase calls. The
 * control is its own DataContext, so its properties raise change notifications for the XAML
 * bindings. SelectedDeviceChanged stores the device. The Loaded handler builds the type list, and
 * setting SelectedFileType there runs ReadAll and then FillFileSubType. The subtype setter then
 * picks a matching retrieved file and enables or disables the Read button. Each button handler
 * checks its inputs with ValidateUI and reports through the plugin's Result with a prefix of
 * device name, serial number and action text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Device;
using Microsoft.Win32;

namespace JALREVEX.Plugins.FileManagementTabFeature
{
    public partial class FileManagementView : BaseUserControl, ITabItemFeature
    {
        #region Field & Properties

        //
        // Field
        //
        private string _name; // feature name
        /// <summary>
        /// The tab built in the constructor, with this control as its content; the host gets it
        /// through TabFeatureItem.
        /// </summary>
        private TabItem _tabItem; // Feature tab container
        private ResourceManager mResourceManager;
        private FileManagementPlugin mFileManagementPlugin;

        /// <summary>
        /// Set by SelectedDeviceChanged and null when the host's selected device lacks
        /// IConfigFilesDevice. The handlers return early on null and cast it to RalsalioDevice for
        /// the log prefix.
        /// </summary>
        private IConfigFilesDevice device;

        private FileTypeEntity mSelectedFileType;
        /// <summary>
        /// Written directly by FillFileType, which then raises the FileTypeList notification
        /// itself. ValidateUI and ReadAll treat the entry at index 0 as no usable selection.
        /// </summary>
        private List<FileTypeEntity> fileTypeList;

        private FileSubTypeEntity mSelectedFileSubType;
        /// <summary>
        /// Rebuilt by FillFileSubType on each call, either from the device's file list or from a
        /// fixed per-type table.
        /// </summary>
        private List<FileSubTypeEntity> fileSubTypeList;

        private JALREVEXFile mSelectedFile;
        /// <summary>
        /// Replaced with a new list at the start of each ReadAll. It holds the current type's files
        /// whose names are not empty.
        /// </summary>
        private List<JALREVEXFile> mRetrievedFiles;
        /// <summary>
        /// Set to the first file by ReadAll, or to the first file of a matching subtype by the
        /// SelectedFileSubType setter. Read and Delete validation require it, and Read copies its
        /// type, subtype and name for the download.
        /// </summary>
        private JALREVEXFile mSelectedRetrievedFile;
        /// <summary>
        /// The local path picked in the choose dialog. Write validation requires it to be
        /// non-empty, IsFileNameValid checks its extension, and the write handler reads the file's
        /// bytes from it.
        /// </summary>
        private string mFileName;

        /// <summary>
        /// Changing the type reloads both the retrieved file list and the subtype list. Binding the
        /// type combo here is what drives most of the tab's refreshes.
        /// </summary>
        public FileTypeEntity SelectedFileType
        {
            get
            {
                return this.mSelectedFileType;
            }
            set
            {
                // Assigning the current value again does nothing: no reload and no notification.
                if (value != this.mSelectedFileType)
                {
                    this.mSelectedFileType = value;

                    // A null value clears the selection without touching the lists, but it still
                    // raises the notification.
                    if (value != null)
                    {
                        // ReadAll runs first because FillFileSubType chooses its subtype from the
                        // SelectedRetrievedFile that ReadAll has just set.
                        this.ReadAll();
                        this.FillFileSubType();
                    }

                    this.NotifyPropertyChange("SelectedFileType");
                }
            }
        }
        public List<FileTypeEntity> FileTypeList
        {
            get
            {
                return this.fileTypeList;
            }
            set
            {
                if (value != this.fileTypeList)
                {
                    this.fileTypeList = value;
                    this.NotifyPropertyChange("FileTypeList");
                }
            }
        }

        /// <summary>
        /// Selecting a subtype moves the retrieved file selection to a file of that subtype and
        /// decides whether Read may be used.
        /// </summary>
        public FileSubTypeEntity SelectedFileSubType
        {
            get
            {
                return this.mSelectedFileSubType;
            }
            set
            {
                if (value != mSelectedFileSubType)
                {
                    this.mSelectedFileSubType = value;

                    // A cleared subtype selection leaves the retrieved file selection as it is.
                    if (this.RetrievedFiles != null && value != null)
                    {
                        // Takes the first retrieved file with the chosen subtype. For example, if
                        // the files have subtypes A, B, B and B is chosen, the second file becomes
                        // the selection.
                        JALREVEXFile jalrevexFile = RetrievedFiles.FirstOrDefault(x => x.SubType == value.SubType);
                        if (jalrevexFile != null)
                        {
                            this.SelectedRetrievedFile = jalrevexFile;
                            // The retrieved files are a plain List, so the list view is refreshed
                            // to redraw its items against the new selection.
                            this.lstRetrievedFiles.Items.Refresh();

                            // For SSL components, Read stays disabled even when a file of the
                            // subtype exists. This line relies on a file type already being
                            // selected.
                            if(this.mSelectedFileType.Type == FileType.SSL_COMPONENT)
                            {
                                this.button_read.IsEnabled = false;
                            }
                            else
                            {
                                this.button_read.IsEnabled = true;
                            }
                        }
                        else
                        {
                            // No retrieved file has this subtype, so there is nothing to download.
                            this.button_read.IsEnabled = false;
                        }
                    }

                    this.NotifyPropertyChange("SelectedFileSubType");
                }
            }
        }

        public List<FileSubTypeEntity> FileSubTypeList
        {
            get
            {
                return this.fileSubTypeList;
            }
            set
            {
                if (value != this.fileSubTypeList)
                {
                    this.fileSubTypeList = value;
                    this.NotifyPropertyChange("FileSubTypeList");
                }
            }
        }

        /// <summary>
        /// Raises a change notification only when the reference differs.
        /// </summary>
        public JALREVEXFile SelectedFile
        {
            get
            {
                return this.mSelectedFile;
            }
            set
            {
                if (value != this.mSelectedFile)
                {
                    this.mSelectedFile = value;
                    this.NotifyPropertyChange("SelectedFile");
                }
            }
        }

        /// <summary>
        /// Assigning a new list notifies the binding. Adding items to the list does not, which is
        /// why callers refresh lstRetrievedFiles after filling it.
        /// </summary>
        public List<JALREVEXFile> RetrievedFiles
        {
            get
            {
                return this.mRetrievedFiles;
            }
            set
            {
                if (value != this.mRetrievedFiles)
                {
                    this.mRetrievedFiles = value;
                    this.NotifyPropertyChange("RetrievedFiles");
                }
            }
        }

        /// <summary>
        /// Raises a notification on change. It does not refresh the list view by itself; callers do
        /// that.
        /// </summary>
        public JALREVEXFile SelectedRetrievedFile
        {
            get
            {
                return this.mSelectedRetrievedFile;
            }
            set
            {
                if (value != this.mSelectedRetrievedFile)
                {
                    this.mSelectedRetrievedFile = value;
                    this.NotifyPropertyChange("SelectedRetrievedFile");
                }
            }
        }
        /// <summary>
        /// Set from the choose dialog; the notification updates the bound path text box.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.mFileName;
            }
            set
            {
                if (value != this.mFileName)
                {
                    this.mFileName = value;
                    this.NotifyPropertyChange("FileName");
                }
            }
        }

        #endregion

        #region ctor
        /// <summary>
        /// The resource manager must be stored before the header lookup below. The tab is created
        /// before InitializeComponent, and DataContext is set last so the bindings resolve against
        /// this instance's properties.
        /// </summary>
        public FileManagementView(FileManagementPlugin fileManagementPlugin, ResourceManager resourceManager)
        {
            this.mResourceManager = resourceManager;
            // The feature name comes from a resource key and doubles as the tab header.
            this._name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");

            this._tabItem = new TabItem();
            this._tabItem.Header = this._name;
            this._tabItem.Content = this;
            // Marks the tab as selected so it is the active tab when the host adds it.
            this._tabItem.IsSelected = true;

            this.mFileManagementPlugin = fileManagementPlugin;

            InitializeComponent();

            this.DataContext = this;
        }

        #endregion

        #region Properties
        public TabItem TabFeatureItem
        {
            get { return this._tabItem; }
        }
        
        #endregion

        #region Methods
        /// <summary>
        /// Matches by interface name through reflection, so any interface with the simple name
        /// IConfigFilesDevice qualifies. A null device throws at GetType.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            if (ralsalioDevice.GetType().GetInterface("IConfigFilesDevice") == null)
            {
                // if the device kind is not known to be manageable by the plugin
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the plugin host for the current device and keeps it only as an IConfigFilesDevice.
        /// The lists are not reloaded here; that happens in the Loaded handler.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            this.device = this.mFileManagementPlugin.PluginHost.GiveSelectedDevice() as IConfigFilesDevice;

            if (this.device == null)
            {
                // Without a usable device the whole control is disabled, which keeps every button
                // handler from running.
                this.IsEnabled = false;
                return;
            }

            this.IsEnabled = true;                       
        }

        /// <summary>
        /// Builds the type and subtype lists when the control loads. It logs one summary line, for
        /// example "Name Serial;&lt;action text&gt;;&lt;SUCCESS&gt;".
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.device == null) return;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logString = ((RalsalioDevice)device).Name + " "
                             + ((RalsalioDevice)device).SerialNumber + ";"
                             + this.mResourceManager.GetString("DATETIMESETTINGS_GET_DATETIMEFORMAT") + ";";

            try
            {
                if (this.device != null)
                {
                    // Display file lists on the tab
                    this.FillFileType();
                    // On the first load FillFileType sets SelectedFileType, whose setter already
                    // calls FillFileSubType, so this rebuilds the subtypes again. When a type was
                    // already selected, FillFileType leaves it unchanged and this call is what
                    // refreshes the subtypes.
                    this.FillFileSubType();
                    
                    logString += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }

                this.mFileManagementPlugin.Result(logLevel, logString, null);
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, logString + this.mResourceManager.GetString("FAILED"), ex);
                // fileTypeList is assigned at the start of FillFileType, so it is cleared without
                // a null check. The subtype list may still be null if the failure came before
                // FillFileSubType ran.
                this.fileTypeList.Clear();
                this.NotifyPropertyChange("FileTypeList");
                if (this.fileSubTypeList != null)
                {
                    this.fileSubTypeList.Clear();
                }
                this.NotifyPropertyChange("FileSubTypeList");
            }
        }

        #region Button events

        /// <summary>
        /// Reloads the retrieved file list for the selected type. ValidateUI runs before the device
        /// check, and ReadAll validates again internally.
        /// </summary>
        private void button_get_list_Click(object sender, RoutedEventArgs e)
        {
            if (!ValidateUI("Read all")) return;
            if (this.device == null) return;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logString = ((RalsalioDevice)device).Name + " "
                             + ((RalsalioDevice)device).SerialNumber + ";"
                             + this.mResourceManager.GetString("FILES_RETRIEVE_LIST") + ";";
            try
            {
                // ReadAll returns false when the type at index 0 is selected, or when the device's
                // list call fails.
                if (this.ReadAll())
                {
                    logString += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    logString += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                }

                this.mFileManagementPlugin.Result(logLevel, logString, null);
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, logString + this.mResourceManager.GetString("FAILED"), ex);
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        /// <summary>
        /// Lets the user pick a local file for upload. It only stores the path; nothing is sent
        /// here.
        /// </summary>
        private void button_choose_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);

            try
            {
                this.RemoveErrorTemplates(); // Remove errors

                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.DefaultExt = ".*";
                openFileDialog.Filter = "All files (*.*)|*.*";

                // Names of files that do not exist are accepted here. Existence is checked later
                // in the write handler. The folder part must still exist.
                openFileDialog.CheckFileExists = false;
                openFileDialog.CheckPathExists = true; 

                // ShowDialog returns a nullable bool, and Cancel gives false. The return still
                // passes through finally, so the cursor is restored.
                if (openFileDialog.ShowDialog() == false ) return;

                this.FileName = openFileDialog.FileName;
              
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Downloads the selected retrieved file into a folder the user picks. The device check
        /// comes before the wait cursor so the early return never leaves the cursor waiting; later
        /// exits pass through finally.
        /// </summary>
        private void button_read_Click(object sender, RoutedEventArgs e)
        {
            if (this.device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.Wait);

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            // The log prefix is built before the try and casts device straight away.
            string logString = ((RalsalioDevice)this.device).Name + " "
                             + ((RalsalioDevice)this.device).SerialNumber + ";"
                             + this.mResourceManager.GetString("FILES_RETRIEVE_FILE") + ";";
            try
            {
                this.RemoveErrorTemplates(); // Remove errors

                // The "Read" validation shows a message box when no retrieved file is selected.
                if (!this.ValidateUI("Read") ||this.device == null)
                {
                    return;
                }

                // A Windows Forms folder browser, used from WPF because the folder picker lives
                // there.
                System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();

                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
                {
                    // Retrieve data
                    JALREVEXFile fileToBeSaved = new JALREVEXFile();
                    // Only type, subtype and name are copied to identify the file. The object goes
                    // by ref to FileRetrieve, and its Data is what gets written below.
                    fileToBeSaved.Type = this.SelectedRetrievedFile.Type;
                    fileToBeSaved.SubType = this.SelectedRetrievedFile.SubType;
                    fileToBeSaved.Name = this.SelectedRetrievedFile.Name;

                    if (mFileManagementPlugin.FileRetrieve(this.device, ref fileToBeSaved) == true)
                    {
                        try
                        {
                            // GetFullPath resolves ".." segments in the file name. For example,
                            // folder C:\Out and name "..\a.bin" give C:\a.bin, which the check
                            // below rejects, so nothing is written and FAILED is logged.
                            string targetPath = System.IO.Path.GetFullPath(folderDialog.SelectedPath + "\\" + this.SelectedRetrievedFile.Name);

                            if (IsPathInsideFolder(folderDialog.SelectedPath, targetPath))
                            {
                                // WriteAllBytes replaces any existing file with the same name.
                                File.WriteAllBytes(targetPath, fileToBeSaved.Data);

                                logString += mResourceManager.GetString("SUCCESS");
                                logLevel = EnumLogLevel.INFO;
                            }
                            else
                            {
                                logString += mResourceManager.GetString("FAILED");
                                logLevel = EnumLogLevel.ERROR;
                            }
                        }
                        catch (Exception writeDataEx)
                        {
                            logString += mResourceManager.GetString("FAILED");

                            // The write exception is logged on its own line with an empty message;
                            // the summary line still follows after the if.
                            mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, writeDataEx);                            
                            logLevel = EnumLogLevel.ERROR;
                        }
                    }
                    else
                    {
                        // A failed retrieve puts FAILED on a new line after the prefix.
                        logString += "\n" + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;
                    }
                   
                    // The summary is logged only when the folder dialog returned OK. Cancelling
                    // logs nothing.
                    this.mFileManagementPlugin.Result(logLevel, logString, null);
                }
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Uploads the chosen local file with the selected type and subtype, then reloads the list.
        /// Every exit from the outer try, including the validation returns, reaches the finally,
        /// which logs the current logLevel and logString.
        /// </summary>
        private void button_write_Click(object sender, RoutedEventArgs e)
        {
            if (this.device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.Wait);

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logString = ((RalsalioDevice)device).Name + " "
                             + ((RalsalioDevice)device).SerialNumber + ";"
                             + this.mResourceManager.GetString("FILES_LOAD_FILE") + ";";
            try
            {
                // "Write" validation requires a type past index 0 and a non-empty path, and marks
                // the failing controls with error styles.
                if (!this.ValidateUI("Write") || this.device == null)
                {
                    return;
                }

                JALREVEXFile fileToSend = new JALREVEXFile(); // Send file

                try
                {
                    string errorMessage = string.Empty;

                    // Check file name valid
                    if (!IsFileNameValid(ref errorMessage))
                    {
                        logLevel = EnumLogLevel.ERROR;
                        logString = errorMessage;

                        System.Windows.MessageBox.Show(errorMessage, 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"),
                                                       System.Windows.MessageBoxButton.OK,
                                                       System.Windows.MessageBoxImage.Hand);
                        return;
                    }

                    // Check if file exist
                    if (new FileInfo(FileName).Exists == false)
                    {
                        logLevel = EnumLogLevel.ERROR;
                        logString = mResourceManager.GetString("CONFIG_FILE_BAD_PARAM");

                        System.Windows.MessageBox.Show(logString, 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Hand);
                        return;
                    }

                    // The whole file is read into memory before sending.
                    fileToSend.Data = File.ReadAllBytes(FileName); // Get the data
                }
                catch (Exception ex)
                {
                    // The exception is logged here, and the finally block logs the summary again
                    // after the return.
                    this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, logString, ex);
                    return;
                }

                // The type is known to be past index 0 from validation. The subtype is read as
                // selected without a separate check.
                fileToSend.Type = this.SelectedFileType.Type; // Get the file selected
                fileToSend.Name = System.IO.Path.GetFileName(FileName); // File name
                fileToSend.SubType = this.SelectedFileSubType.SubType; // Sub file type

                try
                {
                    if (this.mFileManagementPlugin.FileSend(this.device, fileToSend) == true)
                    {
                        // Reloading after the send shows the new file. It also resets
                        // SelectedRetrievedFile to the first entry.
                        this.ReadAll(); // List new file list

                        logString += mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_SAVED"), 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Asterisk);

                        // Check if can enbled retrieve
                        if (RetrievedFiles.Count > 0)
                        {
                            this.button_read.IsEnabled = true;
                        }
                    }
                    else
                    {
                        logString += mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_SAVE_FAILED"), 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Hand);
                    }
                }
                catch (Exception sendEx)
                {
                    logString += mResourceManager.GetString("FAILED");

                    mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, sendEx);                    
                    logLevel = EnumLogLevel.ERROR;
                    
                    System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_SAVE_FAILED"), 
                                                   this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                   System.Windows.MessageBoxButton.OK, 
                                                   System.Windows.MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                this.mFileManagementPlugin.Result(logLevel, logString, null);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Checks the chosen path's extension against the allowed set for the selected type,
        /// ignoring case. GetExtension keeps the dot, so "clip.MP4" gives ".MP4", which matches
        /// ".mp4". On failure result holds the invalid-type text, a newline and the
        /// allowed-extension text. Types without a case accept any extension.
        /// </summary>
        private bool IsFileNameValid(ref string result)
        {
            // A path without an extension gives an empty extension, which matches none of the
            // listed ones. The Write validation has already required FileName to be non-empty.
            string fileExtension = System.IO.Path.GetExtension(this.FileName);
            bool chkResult = true;

            result = string.Empty;

            switch (this.SelectedFileType.Type)
            {
                case FileType.VIDEO:
                    // ".mp4" and ".ogg" are accepted for both video and audio.
                    if (!fileExtension.Equals(".avi", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".mp4", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".mkv", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".ogg", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".webm", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                               + this.mResourceManager.GetString("ERRMSG_ALLOWED_VIDEO_EXTENSION");

                        chkResult = false;
                    }
                    break;

                case FileType.AUDIO:
                    if (!fileExtension.Equals(".mp4", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".ogg", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".wav", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".flac", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                               + this.mResourceManager.GetString("ERRMSG_ALLOWED_AUDIO_EXTENSION");

                        chkResult = false;
                    }
                    break;

                case FileType.PICTURE:
                    if (!fileExtension.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".png", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase) &&
                        !fileExtension.Equals(".gif", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                               + this.mResourceManager.GetString("ERRMSG_ALLOWED_PICTURE_EXTENSION");

                        chkResult = false;
                    }
                    break;

                case FileType.SSL_COMPONENT:
                    // The TLS web server subtype takes a ".pem" file; every other SSL subtype
                    // takes ".p12". This reads SelectedFileSubType, so a subtype must be selected.
                    if (this.SelectedFileSubType.SubType == FileSubType.TLS_WEBSERVER)
                    {
                        if (!fileExtension.Equals(".pem", StringComparison.InvariantCultureIgnoreCase))
                        {
                            result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                   + this.mResourceManager.GetString("ERRMSG_ALLOWED_PEM_EXTENSION");

                            chkResult = false;
                        }
                    }
                    else
                    {
                        if (!fileExtension.Equals(".p12", StringComparison.InvariantCultureIgnoreCase))
                        {
                            result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                   + this.mResourceManager.GetString("ERRMSG_ALLOWED_SSL_EXTENSION");

                            chkResult = false;
                        }
                    }
                    break;

                case FileType.LANGUAGE:
                    // The GUI localization subtype takes ".qm"; any other language subtype takes
                    // ".json".
                    switch (this.SelectedFileSubType.SubType)
                    {
                        case FileSubType.LOCALIZATION_GUI:
                            if (!fileExtension.Equals(".qm", StringComparison.InvariantCultureIgnoreCase))
                            {
                                result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                       + this.mResourceManager.GetString("ERRMSG_ALLOWED_GUI_LANGUAGE_EXTENSION");

                                chkResult = false;
                            }
                            break;
                        default:
                            if (!fileExtension.Equals(".json", StringComparison.InvariantCultureIgnoreCase))
                            {
                                result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                       + this.mResourceManager.GetString("ERRMSG_ALLOWED_WEBSERVER_LANGUAGE_EXTENSION");

                                chkResult = false;
                            }
                            break;
                    }
                    break;
               case FileType.FONT:
                    if (!fileExtension.Equals(".ttf", StringComparison.InvariantCultureIgnoreCase))
                    {
                            result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                   + this.mResourceManager.GetString("ERRMSG_ALLOWED_FONT_EXTENSION");

                            chkResult = false;
                    }
                    break;
               case FileType.BLACK_LIST:
                    if (!fileExtension.Equals(".txt", StringComparison.InvariantCultureIgnoreCase))
                    {
                            result += this.mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + '\n'
                                   + this.mResourceManager.GetString("ERRMSG_ALLOWED_BANNED_LIST_EXTENSION");

                            chkResult = false;
                    }
                    break;

                default:
                    break;
            }

            return chkResult;
        }

        /// <summary>
        /// Erases the file whose row delete button was clicked, then reloads the list. The target
        /// comes from the button, not from the list selection.
        /// </summary>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);

            try
            {
                this.RemoveErrorTemplates(); // Remove errors 

                // Get file to be delete
                if (sender == null)
                { 
                    return; 
                }

                // CommandParameter is bound to the row's ListViewItem, and its Content is the
                // bound JALREVEXFile.
                JALREVEXFile fileToBeDelete = ((sender as Button).CommandParameter as ListViewItem).Content as JALREVEXFile;
                if (fileToBeDelete == null) 
                { 
                    return; 
                }
                // "Delete" validation still requires some retrieved file to be selected, even
                // though the row's own file is the one erased.
                if (!this.ValidateUI("Delete") || this.device == null)
                {
                    return;
                }

                EnumLogLevel logLevel;
                string logString = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + this.mResourceManager.GetString("FILES_ERASE_FILE") + ";";

                // Only the identifying fields are sent to FileErase.
                JALREVEXFile fileToBeSent = new JALREVEXFile();
                fileToBeSent.Type = fileToBeDelete.Type;
                fileToBeSent.SubType = fileToBeDelete.SubType;
                fileToBeSent.Name = fileToBeDelete.Name;

                try
                {
                    if (this.mFileManagementPlugin.FileErase(this.device, fileToBeSent) == true)
                    {
                        // Reloading drops the erased file and selects the first remaining one, if
                        // any.
                        this.ReadAll();

                        logString += mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_DELETED"), 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Asterisk);

                        // Check if retrieve can be disabled
                        this.button_read.IsEnabled = false;
                    }
                    else
                    {
                        logString += mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_DELETE_FAILED"),
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Hand);
                    }

                    this.mFileManagementPlugin.Result(logLevel, logString, null);
                }
                catch (Exception deleteEx)
                {
                    // The inner catch logs with the prefix and FAILED. A failure before the prefix
                    // was built reaches the outer catch with an empty message.
                    this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, logString + this.mResourceManager.GetString("FAILED"), deleteEx);

                    System.Windows.MessageBox.Show(this.mResourceManager.GetString("FILE_DELETE_FAILED"), 
                                                   this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                   System.Windows.MessageBoxButton.OK, 
                                                   System.Windows.MessageBoxImage.Hand);
                }
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Checks the preconditions for one action, given by name: "Read all", "Read", "Write" or
        /// "Delete". It resets or sets control styles as a side effect. Any other name passes with
        /// no changes.
        /// </summary>
        private bool ValidateUI(string actionName)
        {
            bool chkResult = true;

            switch (actionName)
            {
                case "Read all":
                    // IndexOf gives -1 when the selection is not in the list and 0 for the first
                    // entry. For example, with the list [first, AUDIO], AUDIO is index 1 and
                    // passes, while the first entry fails.
                    if (this.FileTypeList.IndexOf(this.SelectedFileType) < 1)
                    {
                        chkResult = false;
                    }
                    else
                    {
                        this.cmbFileType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
                    }
                    this.textbox_name.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.TextBox)) as System.Windows.Style;
                    break;

                case "Read":
                    // Read needs a retrieved file and tells the user with a message box instead of
                    // styling a control.
                    if (this.SelectedRetrievedFile == null)
                    {
                        chkResult = false;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("SELECT_FILE"), 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Normal Style for UI Element
                        this.cmbFileType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
                        this.cmbFileSubType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
                    }
                    break;

                case "Write":
                    if (this.FileTypeList.IndexOf(this.SelectedFileType) < 1)
                    {
                        chkResult = false;

                        // Only "Write" switches controls to the named error styles from the
                        // application resources.
                        this.cmbFileType.Style = System.Windows.Application.Current.Resources["ErrorComboBoxStyle"] as System.Windows.Style;
                    }
                    else
                    {
                        this.cmbFileType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
                    }

                    // Only emptiness is checked here. The extension and the file's existence are
                    // checked in the write handler.
                    if (string.IsNullOrEmpty(this.FileName))
                    {
                        chkResult = false;
                        this.textbox_name.Style = System.Windows.Application.Current.Resources["ErrorTextBoxStyle"] as System.Windows.Style;
                    }
                    else
                    {
                        this.textbox_name.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.TextBox)) as System.Windows.Style;
                    }
                    break;

                case "Delete":
                    if (this.SelectedRetrievedFile == null)
                    {
                        chkResult = false;

                        System.Windows.MessageBox.Show(this.mResourceManager.GetString("SELECT_FILE"), 
                                                       this.mResourceManager.GetString("MESSAGE_HEADER"), 
                                                       System.Windows.MessageBoxButton.OK, 
                                                       System.Windows.MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Normal Style for UI Element
                        this.cmbFileType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
                    }
                    this.textbox_name.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.TextBox)) as System.Windows.Style;
                    break;

                default:
                    break;
            }
            return chkResult;
        }

        /// <summary>
        /// True only when fullPath lies under folder. The folder is made absolute and given a
        /// trailing separator, so a sibling with a shared prefix does not match: C:\Out becomes
        /// C:\Out\, and C:\Output\a.bin is rejected. The folder path itself also fails. The
        /// comparison ignores case, and fullPath is expected to be absolute already.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string fullPath)
        {
            string baseFolder = System.IO.Path.GetFullPath(folder);
            if (!baseFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += System.IO.Path.DirectorySeparatorChar;
            }
            // The comparison uses ordinal characters and ignores case.
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Puts the three input controls back to the application's implicit style for their control
        /// type. TryFindResource returns null when none exists, which clears the local style.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            this.cmbFileType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;
            this.cmbFileSubType.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.ComboBox)) as System.Windows.Style;           
            this.textbox_name.Style = System.Windows.Application.Current.TryFindResource(typeof(System.Windows.Controls.TextBox)) as System.Windows.Style;
        }


        /// <summary>
        /// Lists the selected type's files from the device into RetrievedFiles and selects the
        /// first one. It returns false when validation fails, when the type combo is at index 0, or
        /// when the device's list call fails; the list is then empty. After a validation failure
        /// the previous SelectedRetrievedFile is left as it was.
        /// </summary>
        private bool ReadAll()
        {
            // A new list is assigned first so that every failure path leaves the bound list empty
            // and notified.
            this.RetrievedFiles = new List<JALREVEXFile>(); // Reset file list
            List<JALREVEXFile> listOfFiles = new List<JALREVEXFile>();

            bool result = true;

            if (this.ValidateUI("Read all") == true)
            {
                // The combo index is checked as well as the validation's IndexOf. Because of
                // short-circuiting, the device is not queried when the combo is at 0.
                if (this.cmbFileType.SelectedIndex > 0 &&
                    this.mFileManagementPlugin.FileGetList(this.device, this.SelectedFileType.Type, out listOfFiles) == true)
                {
                    foreach (JALREVEXFile file in listOfFiles)
                    {
                        // Only names equal to the empty string are dropped; a null name passes
                        // this test.
                        if (file.Name != "")
                        {
                            // Items are added to the bound list in place, which raises no
                            // notification, so the list view is refreshed below.
                            this.RetrievedFiles.Add(file);
                        }
                    }
                }
                else
                {
                    listOfFiles = null;
                    this.RetrievedFiles.Clear();
                    result = false;
                }

                // With no files the selection is cleared, and no refresh is needed since the new
                // list was already announced.
                if (RetrievedFiles.Count > 0)
                {
                    this.SelectedRetrievedFile = this.RetrievedFiles[0];
                    this.lstRetrievedFiles.Items.Refresh();
                }
                else
                    this.SelectedRetrievedFile = null;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Builds the type list by querying the device for each FileType value. NO_TYPE is added
        /// without a query. Types whose list call fails are left out.
        /// </summary>
        private void FillFileType()
        {
            // Read all files
            this.fileTypeList = new List<FileTypeEntity>();
            List<JALREVEXFile> listOfFiles = new List<JALREVEXFile>();

            // One device query runs per enum value, so loading time grows with the number of file
            // types.
            foreach (FileType fType in System.Enum.GetValues(typeof(FileType)))
            {
                // FileType.NO_TYPE is not tested with the device
                if (fType == FileType.NO_TYPE)
                {
                    this.fileTypeList.Add(new FileTypeEntity(fType, this.mResourceManager.GetString(fType.ToString())));
                    continue;
                }

                if (this.mFileManagementPlugin.FileGetList(this.device, fType, out listOfFiles) == true)
                {
                    // By operator precedence this reads as (firmware from "4.6.0.x" onward and a
                    // SigmaLite, SigmaExtreme or SigmaWide device) or any VisionPass device,
                    // whatever its version. Those devices list a type only when it already holds
                    // at least one file. Other devices list every type whose query succeeds.
                    if (VersionInformation.SupportedOnward(((this.device as JALREVEX.Device.RalsalioDevice).Version), "4.6.0.x") &&
                        ((this.device as JALREVEX.Device.RalsalioDevice).IsSigmaLiteSeries || (this.device as JALREVEX.Device.RalsalioDevice).TerminalProductType.IsSigmaExtreme() || (this.device as JALREVEX.Device.RalsalioDevice).IsSigmaWide) ||
                       ((this.device as JALREVEX.Device.RalsalioDevice).TerminalProductType.IsVisionPass()))
                    {
                        if (listOfFiles.Count > 0)
                        {
                            this.fileTypeList.Add(new FileTypeEntity(fType, this.mResourceManager.GetString(fType.ToString())));
                        }
                    }
                    else
                    {
                        this.fileTypeList.Add(new FileTypeEntity(fType, this.mResourceManager.GetString(fType.ToString())));
                    }
                }
            }

            // The entry is found by comparing localized descriptions with the DIAGNOSTIC_INFO
            // resource text. If none matches, Remove gets null and the list is unchanged.
            this.FileTypeList.Remove(this.FileTypeList.FirstOrDefault(x => x.Description == this.mResourceManager.GetString("DIAGNOSTIC_INFO")));

            // The field was replaced directly, bypassing the property, so the binding is notified
            // here.
            this.NotifyPropertyChange("FileTypeList");

            // Only the first load picks a type: the first entry, which goes through the setter and
            // loads files and subtypes. Later calls keep the current selection.
            if(this.SelectedFileType == null)
            {
                this.SelectedFileType = this.fileTypeList[0];
            }
        }

        /// <summary>
        /// Rebuilds the subtype list for the selected type, then selects the subtype of the
        /// selected retrieved file, or the first entry. Errors are logged instead of thrown, so
        /// callers continue.
        /// </summary>
        private void FillFileSubType()
        {
            if (this.SelectedFileType == null) return;

            this.fileSubTypeList = new List<FileSubTypeEntity>();
            try
            {
                // Fill file sub type
                if (this.SelectedFileType != null)
                {
                    // This is the same device condition as in FillFileType. Matching devices get
                    // their subtypes from the device's file list; others get a fixed table per
                    // type.
                    if (VersionInformation.SupportedOnward(((this.device as JALREVEX.Device.RalsalioDevice).Version), "4.6.0.x") &&
                        ((this.device as JALREVEX.Device.RalsalioDevice).IsSigmaLiteSeries || (this.device as JALREVEX.Device.RalsalioDevice).TerminalProductType.IsSigmaExtreme() || (this.device as JALREVEX.Device.RalsalioDevice).IsSigmaWide) ||
                       ((this.device as JALREVEX.Device.RalsalioDevice).TerminalProductType.IsVisionPass()))
                    {
                        List<JALREVEXFile> listOfFiles = new List<JALREVEXFile>();

                        if (this.mFileManagementPlugin.FileGetList(this.device, this.SelectedFileType.Type, out listOfFiles) == true)
                        {
                            foreach (JALREVEXFile jalrevexFile in listOfFiles)
                            {
                                // One entry is added per listed file, so two files with the same
                                // subtype give two entries. A null subtype becomes the enum's
                                // default value.
                                this.fileSubTypeList.Add(new FileSubTypeEntity(jalrevexFile.SubType.GetValueOrDefault(), this.mResourceManager.GetString(jalrevexFile.SubType.ToString())));
                            }
                        }
                        else
                        {
                            listOfFiles = null;
                            // When the device's list call fails, the retrieved files are cleared
                            // too and only the no-subtype entry is offered.
                            this.RetrievedFiles.Clear();
                            this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.NO_SUBTYPE, this.mResourceManager.GetString("NO_SUBTYPE")));
                        }
                    }
                    else
                    {
                        switch (this.SelectedFileType.Type)
                        {
                            #region Audio
                            case FileType.AUDIO:
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_VERIFICATION_FAILED, this.mResourceManager.GetString("AUDIO_VERIFICATION_FAILED")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_VERIFICATION_SUCCEEDED, this.mResourceManager.GetString("AUDIO_VERIFICATION_SUCCEEDED")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_MESSAGE_ATTENTION, this.mResourceManager.GetString("AUDIO_MESSAGE_ATTENTION")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_TAMPER, this.mResourceManager.GetString("AUDIO_TAMPER")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_TEST, this.mResourceManager.GetString("AUDIO_TEST")));
                                break;
                            #endregion

                            #region Picture
                            case FileType.PICTURE:
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.PICTURE_DYNAMIC_MESSAGE, this.mResourceManager.GetString("PICTURE_DYNAMIC_MESSAGE")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.PICTURE_WALLPAPER, this.mResourceManager.GetString("PICTURE_WALLPAPER")));
                                break;
                            #endregion

                            #region Ssl
                            case FileType.SSL_COMPONENT:
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SSL_PROFILE_0, this.mResourceManager.GetString("SSL_PROFILE_0")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SSL_PROFILE_1, this.mResourceManager.GetString("SSL_PROFILE_1")));
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.TLS_WEBSERVER, this.mResourceManager.GetString("TLS_WEBSERVER")));
                                break;
                            #endregion

                            #region Language
                            case FileType.LANGUAGE:
                                // SigmaLite series devices are not offered the GUI localization
                                // subtype.
                                if (!(this.device as JALREVEX.Device.RalsalioDevice).IsSigmaLiteSeries)
                                {
                                    this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.LOCALIZATION_GUI, this.mResourceManager.GetString(FileSubType.LOCALIZATION_GUI.ToString())));
                                }
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.LOCALIZATION_WEBSERVER, this.mResourceManager.GetString(FileSubType.LOCALIZATION_WEBSERVER.ToString())));
                                break;
                            #endregion

                            #region Default
                            default:
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.NO_SUBTYPE, this.mResourceManager.GetString("NO_SUBTYPE")));
                                break;
                            #endregion
                        }
                    }
                }

                #region Update sub file type
                if (this.SelectedRetrievedFile == null)
                {
                    // Going through the property also updates SelectedRetrievedFile and the Read
                    // button state.
                    this.SelectedFileSubType = this.fileSubTypeList[0];
                }
                else
                {
                    // If the retrieved file's subtype is in the new list it stays selected;
                    // otherwise the first subtype is used.
                    FileSubTypeEntity matchingSubType = this.fileSubTypeList.FirstOrDefault(x => x.SubType == this.SelectedRetrievedFile.SubType);

                    if (matchingSubType == null)
                    {
                        this.SelectedFileSubType = this.fileSubTypeList[0];
                    }
                    else
                    {
                        this.SelectedFileSubType = matchingSubType;
                    }
                }
                #endregion

                // The list field was replaced without the property, so the notification is raised
                // here, after the selection has already been set.
                this.NotifyPropertyChange("FileSubTypeList");
            }
            catch (Exception ex)
            {
                this.mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
