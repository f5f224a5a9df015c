/*
 * Provides a tab that lists, downloads, uploads and erases typed files on the currently selected
 * device. The host calls SelectedDeviceChanged, which enables the view only for devices that
 * CanProcess accepts and stores such a device in the device field. Every device action checks that
 * field first. On load, the type and subtype combo boxes are filled by probing the device through
 * the plugin, and picking another type re-reads the file list through the bindable properties in
 * the other part of this class. Button handlers validate inputs with ValidateUI, call the plugin's
 * FileGetList, FileRetrieve, FileSend or FileErase, and log a 'name serial;action;SUCCESS/FAILED'
 * line through the plugin's Result method under a wait cursor.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.FileManagementTabFeature
{
    /// <summary>
    /// FileManagementView.xaml 的交互逻辑
    /// </summary>
    public partial class FileManagementView : BaseUserControl, ITabItemFeature
    { 
        /// <summary>
        /// Localized feature name, also used as the tab header text.
        /// </summary>
        private string _name;
        private TabItem _tabItem;
        /// <summary>
        /// Owning plugin; it gives access to the host's selected device, to the device file
        /// operations and to the Result log that every handler reports to.
        /// </summary>
        private FileManagementPlugin mFileManagementPlugin;
        #region local data
        /// <summary>
        /// Source of every user-visible string and log fragment, looked up by key.
        /// </summary>
        System.Resources.ResourceManager mResourceManager;
        #endregion
        /// <summary>
        /// Device the view acts on. It is null whenever the selected device was rejected by
        /// CanProcess, and each handler that talks to the device checks it for null before using
        /// it.
        /// </summary>
        private IConfigFilesDevice device;
        /// <summary>
        /// Builds the tab item that hosts this control and marks it selected from the start, which
        /// lets the Loaded handler's IsSelected check pass on first display.
        /// </summary>
        public FileManagementView(FileManagementPlugin fileManagementPlugin, System.Resources.ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;

            _name = mResourceManager.GetString("CONFIG_FILES_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            _tabItem.IsSelected = true;

            this.mFileManagementPlugin = fileManagementPlugin;

            InitializeComponent();

            // Binding to the control itself makes the XAML resolve the combo box, list and file
            // name properties declared in the other part of this partial class.
            DataContext = this;
        }

        /** Gets the TabItem for this feature instance. */
        public TabItem TabFeatureItem
        {
            // Returns the tab item created once in the constructor, whose content is this control.
            get
            {
                return _tabItem;
            }
        }


        /** Checks if the specified ralsalioDevice can be processed. 
         * \param ralsalioDevice the ralsalioDevice to check.*/
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // All three conditions must hold: the device implements IConfigFilesDevice, its
            // certificate source is not DEVICE_INTEROP, and its link is not USB_HostMsd. Failing
            // any one of them rejects the device.
            return (ralsalioDevice is IConfigFilesDevice && ralsalioDevice.CertificateSource != CertificateSource.DEVICE_INTEROP &&
                    ralsalioDevice.ConnectionLink != EnumConnectionLink.USB_HostMsd);
        }

        /** Changes the state of this feature according to the currently selected device. */
        public void SelectedDeviceChanged()
        {
            // The enabled state and the stored device are both derived from this one selection, so
            // they cannot disagree.
            RalsalioDevice selectedRalsalioDevice = mFileManagementPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = this.CanProcess(selectedRalsalioDevice);
            // A rejected device leaves the field null, which turns the device handlers into early
            // returns until a valid device is selected.
            this.device = (this.IsEnabled) ? (selectedRalsalioDevice as IConfigFilesDevice) : null;
        }

        /// <summary>
        /// Fills both combo boxes when the control loads, but only for a stored device on a
        /// selected tab, and logs whether the device answered the connection check.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (device == null || !_tabItem.IsSelected)
                return;

            EnumLogLevel InfoLevel = EnumLogLevel.INFORMATION;
            // The log line starts as 'name serial;action;' and later gets SUCCESS or FAILED
            // appended; here the action text comes from the DATETIMESETTINGS_GET_DATETIMEFORMAT
            // resource.
            string InfoText = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";"
                + mResourceManager.GetString("DATETIMESETTINGS_GET_DATETIMEFORMAT") + ";";

            try
            {
                if (device != null)
                {
                    GeneralMethods.CursorAnimation(CusorState.WAITING);

                    // The lists are filled only when the connection check passes; on failure the
                    // combo boxes keep whatever they already held.
                    if (this.IsDeviceConnected(device as RalsalioDevice))
                    {
                        // FillFileType may pick a default type, and that setter already reads the
                        // list and fills the subtypes. The explicit FillFileSubType call also
                        // refreshes the subtypes when a type was already selected and the setter
                        // therefore did not run.
                        FillFileType();
                        FillFileSubType();
                        InfoText += mResourceManager.GetString("SUCCESS");
                        InfoLevel = EnumLogLevel.INFORMATION;
                    }
                    else
                    {
                        InfoText += mResourceManager.GetString("FAILED");
                        InfoLevel = EnumLogLevel.ERROR;
                    }
                }
                // Logged only when no exception occurred; the catch block writes its own line with
                // the exception attached.
                mFileManagementPlugin.Result(InfoLevel, InfoText, null);
            }
            catch (Exception ex)
            {
                // On any exception the failure is logged with the exception. Both lists are then
                // emptied and re-announced, so the combo boxes do not keep entries from before the
                // failure.
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, InfoText + mResourceManager.GetString("FAILED"), ex);
                if (this.FileTypeList != null)
                    this.FileTypeList.Clear();
                this.NotifyPropertyChange("FileTypeList");
                if (this.FileSubTypeList != null)
                    this.FileSubTypeList.Clear();
                this.NotifyPropertyChange("FileSubTypeList");
            }
            finally
            {
                // Resets the cursor on every path out of the try block, including exceptions.
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }

        /// <summary>
        /// Refreshes the retrieved-file list for the selected type. When no real type is chosen,
        /// ValidateUI('Read all') fails and nothing is read or logged.
        /// </summary>
        private void button_get_list_Click(object sender, RoutedEventArgs e)
        {
            if (!ValidateUI("Read all") || device == null)
                return;
            EnumLogLevel InfoLevel = EnumLogLevel.INFORMATION;
            string InfoText = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";"
                + mResourceManager.GetString("FILES_RETRIEVE_LIST") + ";";
            try
            {
                // ReadAll returns false both when validation fails and when the plugin cannot list
                // the type, and both cases log FAILED at ERROR level.
                if (ReadAll())
                {
                    InfoText += mResourceManager.GetString("SUCCESS");
                    InfoLevel = EnumLogLevel.INFORMATION;
                }
                else
                {
                    InfoText += mResourceManager.GetString("FAILED");
                    InfoLevel = EnumLogLevel.ERROR;
                }

                mFileManagementPlugin.Result(InfoLevel, InfoText, null);
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, InfoText + mResourceManager.GetString("FAILED"), ex);
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }

        }
        /// <summary>
        /// Lets the user pick a local file to upload and stores its path in FileName, which the
        /// Write handler later validates and reads. Cancelling leaves FileName unchanged.
        /// </summary>
        private void button_choose_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WAITING);

            try
            {
                // Any error styling left over from a failed Write validation is cleared as soon as
                // a new file is being chosen.
                this.RemoveErrorTemplates();
                var FileDialog = new Microsoft.Win32.OpenFileDialog();
                FileDialog.DefaultExt = ".*"; // Default file extension
                FileDialog.Filter = "All files (*.*)|*.*";
                // With CheckFileExists off, a typed path to a file that does not exist is accepted
                // here; button_write_Click checks that the file exists before reading it.
                FileDialog.CheckFileExists = false;
                FileDialog.CheckPathExists = true;
                bool? result = FileDialog.ShowDialog();
                // ShowDialog returns false on cancel; the finally block still resets the cursor
                // after this return.
                if (result == false)
                    return;
                this.FileName = FileDialog.FileName;
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }
        /// <summary>
        /// Downloads the selected retrieved file from the device and writes its bytes into a folder
        /// the user picks.
        /// </summary>
        private void button_read_Click(object sender, RoutedEventArgs e)
        {
            if (device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.WAITING);
            EnumLogLevel InfoLevel = EnumLogLevel.INFORMATION;
            // The log prefix is built only once a device is present, so it cannot throw outside
            // the try block.
            string InfoText = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";"
                + mResourceManager.GetString("FILES_RETRIEVE_FILE") + ";";

            try
            {
                this.RemoveErrorTemplates();
                // ValidateUI('Read') shows a message box and fails when no retrieved file is
                // selected.
                if (ValidateUI("Read") && device != null)
                {
                    var FileDialog = new System.Windows.Forms.FolderBrowserDialog();
                    if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // A fresh request carries only type, subtype and name; FileRetrieve takes
                        // it by ref and supplies the Data that is written below.
                        JALREVEXFile jalrevexFile = new JALREVEXFile();
                        jalrevexFile.Type = this.SelectedRetrievedFile.Type;
                        jalrevexFile.SubType = this.SelectedRetrievedFile.SubType;
                        jalrevexFile.Name = this.SelectedRetrievedFile.Name;

                        if (mFileManagementPlugin.FileRetrieve(device, ref jalrevexFile))
                        {
                            try
                            {
                                // targetFolder is the chosen folder's full path with exactly one
                                // trailing separator. This keeps the prefix test below from
                                // matching a sibling: choosing 'C:\out' gives 'C:\out\', which
                                // 'C:\out2\a.bin' does not start with.
                                string targetFolder = System.IO.Path.GetFullPath(FileDialog.SelectedPath)
                                    .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                                    + System.IO.Path.DirectorySeparatorChar;
                                string targetPath = System.IO.Path.GetFullPath(FileDialog.SelectedPath + "\\" + this.SelectedRetrievedFile.Name);
                                // The file must land directly inside the chosen folder. With
                                // folder 'C:\out' and name '..\x.bin' the full path is 'C:\x.bin',
                                // which does not start with 'C:\out\', so an IOException is thrown
                                // and the inner catch records FAILED.
                                if (!targetPath.StartsWith(targetFolder, StringComparison.OrdinalIgnoreCase))
                                {
                                    throw new System.IO.IOException("The file name does not resolve to a location inside the selected folder.");
                                }
                                // WriteAllBytes creates the file or overwrites an existing one of
                                // the same name.
                                System.IO.File.WriteAllBytes(targetPath, jalrevexFile.Data);
                                InfoText += mResourceManager.GetString("SUCCESS");
                                InfoLevel = EnumLogLevel.INFORMATION;
                            }
                            catch (Exception ex)
                            {
                                // Write and path errors are logged with their exception, and the
                                // summary line below still records FAILED at ERROR level.
                                InfoText += mResourceManager.GetString("FAILED");
                                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                                InfoLevel = EnumLogLevel.ERROR;
                            }
                        }
                        else
                        {
                            // A failed retrieval puts FAILED on its own line of the summary.
                            InfoText += ("\n" + mResourceManager.GetString("FAILED"));
                            InfoLevel = EnumLogLevel.ERROR;
                        }

                        // The summary is logged only after the folder dialog was confirmed;
                        // cancelling the dialog logs nothing.
                        mFileManagementPlugin.Result(InfoLevel, InfoText, null);
                    }
                }
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }

        /// <summary>
        /// Uploads the local file named by FileName to the device under the selected type and
        /// subtype, then re-reads the device's list.
        /// </summary>
        private void button_write_Click(object sender, RoutedEventArgs e)
        {
            if (device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.WAITING);
            EnumLogLevel InfoLevel = EnumLogLevel.INFORMATION;
            string InfoText = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";"
                + mResourceManager.GetString("FILES_LOAD_FILE") + ";";
            try
            {
                if (ValidateUI("Write") && device != null)
                {
                    JALREVEXFile mbtbfile = new JALREVEXFile();
                    try
                    {
                        var resultMsg = string.Empty;
                        // The extension must fit the selected type and subtype. On failure, the
                        // message built by IsFileNameValid replaces the summary and is shown to
                        // the user.
                        if (!IsFileNameValid(ref resultMsg))
                        {
                            InfoLevel = EnumLogLevel.ERROR;
                            InfoText = resultMsg;
                            MessageBox.Show(resultMsg, mResourceManager.GetString("MESSAGE_HEADER"),
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                            // This return still passes through the outer finally, which logs the
                            // replaced summary at ERROR level.
                            return;
                        }
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(FileName);
                        if (!fileInfo.Exists)
                        {
                            InfoLevel = EnumLogLevel.ERROR;
                            InfoText = mResourceManager.GetString("CONFIG_FILE_BAD_PARAM");
                            MessageBox.Show(InfoText, mResourceManager.GetString("MESSAGE_HEADER"),
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // The whole file is read into memory before anything is sent.
                        mbtbfile.Data = System.IO.File.ReadAllBytes(FileName);
                    }
                    catch (Exception ex)
                    {
                        // Read errors are logged here with the exception, and the outer finally
                        // then logs the unchanged summary a second time.
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, InfoText, ex);
                        return;
                    }
                    // The device-side name is the local file name without its directory, so
                    // 'C:\media\logo.png' is sent as 'logo.png'.
                    mbtbfile.Type = SelectedFileType.Type;
                    mbtbfile.Name = System.IO.Path.GetFileName(FileName);

                    mbtbfile.SubType = SelectedFileSubType.SubType;
                    try
                    {
                        // After a successful send the list is re-read so the new file appears, and
                        // Read is enabled when the refreshed list has entries.
                        if (mFileManagementPlugin.FileSend(this.device, mbtbfile))
                        {
                            this.ReadAll();
                            InfoText += mResourceManager.GetString("SUCCESS");
                            InfoLevel = EnumLogLevel.INFORMATION;
                            MessageBox.Show(mResourceManager.GetString("FILE_SAVED"),
                                mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK,
                                MessageBoxImage.Information);
                            if (RetrievedFiles.Count > 0)
                            {
                                button_read.IsEnabled = true;
                            }
                        }
                        else
                        {
                            InfoText += mResourceManager.GetString("FAILED");
                            InfoLevel = EnumLogLevel.ERROR;
                            MessageBox.Show(mResourceManager.GetString("FILE_SAVE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"),
                                MessageBoxButton.OK, MessageBoxImage.Error);
                        }

                    }
                    catch (Exception ex)
                    {
                        InfoText += mResourceManager.GetString("FAILED");
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                        InfoLevel = EnumLogLevel.ERROR;
                        MessageBox.Show(mResourceManager.GetString("FILE_SAVE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                // Runs on every exit past the device check, including the early returns above, so
                // each attempt logs its summary line here at the level reached.
                mFileManagementPlugin.Result(InfoLevel, InfoText, null);
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }
        /// <summary>
        /// This function check that the file name is valid knowing the type and subtype of the file.
        /// </summary>
        /// <param name="result">returned result in case of failure</param>
        /// <returns>true if the filename and the file type/subtype are OK.</returns>
        private bool IsFileNameValid(ref string result)
        {
            // Dispatches on the selected type to the matching extension check. Types without a
            // case, such as Undefined, pass with an empty message. Path.GetExtension keeps the dot
            // and returns an empty string for a name without one, and an empty extension fails
            // every check.
            var extension = System.IO.Path.GetExtension(FileName);
            bool returnValue = true;
            result = string.Empty;
            #region get extension
            switch (SelectedFileType.Type)
            {
                case FileType.Video:
                    returnValue = IsVideoFileNameValid(extension, ref result);
                    break;
                case FileType.Audio:
                    returnValue = IsAudioFileNameValid(extension, ref result);
                    break;
                case FileType.Picture:
                    returnValue = IsPictureFileNameValid(extension, ref result);
                    break;
                case FileType.SslProfil:
                    returnValue = IsSslFileNameValid(extension, ref result);
                    break;
                case FileType.Language:
                    returnValue = IsLanguageFileNameValid(extension, ref result);
                    break;
                case FileType.Font:
                    returnValue = IsFontFileNameValid(extension, ref result);
                    break;
                case FileType.BannedList:
                    returnValue = IsBannedListFileNameValid(extension, ref result);
                    break;
                default:
                    break;
            }
            #endregion
            return returnValue;
        }
        /// <summary>
        /// Erases the file in the list row whose button was clicked; that row arrives as the
        /// button's CommandParameter. The ValidateUI('Delete') guard looks at
        /// SelectedRetrievedFile, while the file that is erased is the clicked row's file.
        /// </summary>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WAITING);

            try
            {
                this.RemoveErrorTemplates();
                if (sender == null)
                    return;
                var ListViewItem = (sender as Button).CommandParameter as ListViewItem;
                var file = ListViewItem.Content as JALREVEXFile;
                // Rows whose content is not a JALREVEXFile are ignored.
                if (file == null)
                    return;

                if (ValidateUI("Delete") && device != null)
                {
                    EnumLogLevel InfoLevel = EnumLogLevel.INFORMATION;
                    string InfoText = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";"
        + mResourceManager.GetString("FILES_ERASE_FILE") + ";";
                    // A new request carries only type, subtype and name copied from the row's
                    // file.
                    JALREVEXFile mbtbfile = new JALREVEXFile();
                    mbtbfile.Type = file.Type;
                    mbtbfile.SubType = file.SubType;
                    mbtbfile.Name = file.Name;
                    try
                    {
                        if (mFileManagementPlugin.FileErase(this.device, mbtbfile))
                        {
                            // On success the list is re-read before the message box appears, and
                            // Read is then disabled.
                            this.ReadAll();
                            InfoText += mResourceManager.GetString("SUCCESS");
                            InfoLevel = EnumLogLevel.INFORMATION;
                            MessageBox.Show(mResourceManager.GetString("FILE_DELETED"),
                                mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK,
                                MessageBoxImage.Information);
                            button_read.IsEnabled = false;
                        }
                        else
                        {
                            InfoText += mResourceManager.GetString("FAILED");
                            InfoLevel = EnumLogLevel.ERROR;
                            MessageBox.Show(mResourceManager.GetString("FILE_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"),
                                MessageBoxButton.OK, MessageBoxImage.Error);

                        }
                        mFileManagementPlugin.Result(InfoLevel, InfoText, null);
                    }
                    catch (Exception ex)
                    {

                        // The exception path logs the summary with FAILED and the exception
                        // attached, and shows the same failure message as a refused erase.
                        mFileManagementPlugin.Result(EnumLogLevel.ERROR, InfoText + mResourceManager.GetString("FAILED"), ex);
                        MessageBox.Show(mResourceManager.GetString("FILE_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }
        #region validation
        /// <summary>
        /// Validate current UI inputs.
        /// </summary>
        /// <param name="actionName"></param>
        /// <returns></returns>
        private bool ValidateUI(string actionName)
        {
            // Checks the inputs one action needs and sets the control styles; unknown action names
            // pass. 'Read all' and 'Write' reject a type at index 0 of FileTypeList or one missing
            // from it (IndexOf returns -1), so only later entries count as chosen. Only 'Write'
            // applies the error styles; 'Read' and 'Delete' show a message box instead, and 'Read
            // all' fails without telling the user.
            bool retValue = true;
            switch (actionName)
            {
                case "Read all":
                    if (FileTypeList.IndexOf(SelectedFileType) < 1)
                    {
                        retValue = false;
                    }
                    else
                    {
                        this.cmbFileType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
                    }
                    this.textbox_name.Style = (Application.Current.TryFindResource(typeof(TextBox)) as Style);
                    break;
                case "Read":
                    if (SelectedRetrievedFile == null)
                    {
                        retValue = false;
                        MessageBox.Show(mResourceManager.GetString("SELECT_FILE"), mResourceManager.GetString("MESSAGE_HEADER"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        this.cmbFileType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
                        this.cmbFileSubType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
                    }
                    break;
                case "Write":
                    if (FileTypeList.IndexOf(SelectedFileType) < 1)
                    {
                        retValue = false;
                        // The error style is looked up by key in the application resources. A
                        // missing key yields null, and the cast with 'as' keeps that null.
                        this.cmbFileType.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
                    }
                    else
                    {
                        this.cmbFileType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
                    }
                    if (string.IsNullOrEmpty(FileName))
                    {
                        retValue = false;
                        this.textbox_name.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    }
                    else
                    {
                        this.textbox_name.Style = (Application.Current.TryFindResource(typeof(TextBox)) as Style);
                    }
                    break;
                case "Delete":
                    if (SelectedRetrievedFile == null)
                    {
                        retValue = false;
                        MessageBox.Show(mResourceManager.GetString("SELECT_FILE"), mResourceManager.GetString("MESSAGE_HEADER"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        this.cmbFileType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
                    }
                    this.textbox_name.Style = (Application.Current.TryFindResource(typeof(TextBox)) as Style);
                    break;
                default:
                    break;
            }
            return retValue;
        }
        /// <summary>
        /// Restores default controls templates.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            // Puts the default implicit styles back on the three input controls, undoing any error
            // style set by an earlier 'Write' validation.
            this.cmbFileType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
            this.cmbFileSubType.Style = (Application.Current.TryFindResource(typeof(ComboBox)) as Style);
            this.textbox_name.Style = (Application.Current.TryFindResource(typeof(TextBox)) as Style);
        }
        #endregion
        #region read functions

        /// <summary>
        /// Replaces RetrievedFiles with the named files of the selected type and returns false if
        /// validation or listing fails. The new list is assigned first, so a failure leaves an
        /// empty list rather than the previous type's files.
        /// </summary>
        private bool ReadAll()
        {
            RetrievedFiles = new List<JALREVEXFile>();
            var files = new List<JALREVEXFile>();
            bool retValue = true;
            if (ValidateUI("Read all"))
            {
                // The combo box index is checked alongside the bound selection, and FileGetList
                // runs only when that index is above 0.
                if (cmbFileType.SelectedIndex > 0 &&
                mFileManagementPlugin.FileGetList(this.device, SelectedFileType.Type, out files))
                {
                    foreach (var file in files)
                    {
                        // Entries with an empty name are skipped, so three listed files of which
                        // one is unnamed leave two rows.
                        if (file.Name != "")
                        {
                            RetrievedFiles.Add(file);
                        }
                    }
                }
                else
                {
                    files = null;
                    RetrievedFiles.Clear();
                    retValue = false;
                }
                // The first file is preselected so Read and Delete have a target straight after a
                // refresh; an empty list clears the selection.
                if (RetrievedFiles.Count > 0)
                {
                    SelectedRetrievedFile = RetrievedFiles[0];
                    // Items.Refresh makes the ListView regenerate its rows after both the list and
                    // the selection changed.
                    lstRetrievedFiles.Items.Refresh();
                }
                else
                    SelectedRetrievedFile = null;
            }
            else
            {
                retValue = false;
            }
            return retValue;
        }


        /// <summary>
        /// Fills fileType combobox according to the MSO capabilities.
        /// </summary>
        private void FillFileType()
        {
            // Builds the type list by probing each FileType value with FileGetList. Undefined is
            // always added. Other types are added only when the listing call succeeds, and on
            // devices with SupportsModifiableFileListRetrieval only when the device returned at
            // least one file. Entries follow Enum.GetValues order, which sorts by underlying
            // value.
            this.fileTypeList = new List<FileTypeEntity>();
            IConfigFilesDevice iDevice = this.device as IConfigFilesDevice;
            foreach (FileType type in Enum.GetValues(typeof(FileType)))
            {
                if (type == FileType.Undefined)
                {
                    this.fileTypeList.Add(new FileTypeEntity(type, mResourceManager.GetString(type.ToString())));
                }
                else
                {
                    //We try to read to know if this file type is supported
                    List<JALREVEXFile> temp;
                    if (mFileManagementPlugin.FileGetList(iDevice, type, out temp))
                    {
                        if (iDevice.SupportsModifiableFileListRetrieval)
                        {
                            if (temp.Count > 0)
                            {
                                //We fill the list only if we found at least one file in the device
                                this.fileTypeList.Add(new FileTypeEntity(type, mResourceManager.GetString(type.ToString())));
                            }
                        }
                        else
                        {
                            this.fileTypeList.Add(new FileTypeEntity(type, mResourceManager.GetString(type.ToString())));
                        }
                    }
                }
            }
            //We remove the DiagnosticInfo type which is not handled by this plugin.
            FileTypeList.Remove(FileTypeList.FirstOrDefault(x => x.Description == mResourceManager.GetString("DIAGNOSTIC_INFO")));
            // The backing field was replaced directly instead of through the setter, so the change
            // is announced here.
            this.NotifyPropertyChange("FileTypeList");
            // Assigning the first entry runs the SelectedFileType setter, which reads that type's
            // files and fills the subtypes. A type that is already selected is left as it is.
            if (SelectedFileType == null)
            {
                //We set first element as default one if there is no selected value.
                SelectedFileType = this.fileTypeList[0];
            }
        }

        /// <summary>
        /// Fills fileSubType combobox according to the file type and MSO capabilities.
        /// </summary>
        private void FillFileSubType()
        {
            // Fills the subtype list for the selected type and then picks a subtype. Devices with
            // SupportsModifiableFileListRetrieval get one entry per listed file, so two files with
            // the same subtype give two entries; other devices get a fixed set per type.
            // Exceptions, including a listed file with no SubType value, are logged instead of
            // propagated.
            var device = this.device as RalsalioDevice;
            if (SelectedFileType == null)
                return;
            this.fileSubTypeList = new List<FileSubTypeEntity>();
            try
            {
                if (SelectedFileType != null)
                {
                    if (this.device.SupportsModifiableFileListRetrieval)
                    {
                        List<JALREVEXFile> files;
                        if (mFileManagementPlugin.FileGetList(this.device, SelectedFileType.Type, out files))
                        {
                            #region get subtypes from list
                            this.fileSubTypeList.AddRange(from file in files
                                                          select new FileSubTypeEntity(file.SubType.Value, mResourceManager.GetString(file.SubType.Value.ToString())));
                            #endregion
                        }
                        else
                        {
                            // A failed listing also empties RetrievedFiles and offers a single
                            // NO_SUBTYPE entry.
                            this.RetrievedFiles.Clear();
                            this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.DefaultSubType, mResourceManager.GetString("NO_SUBTYPE")));
                        }
                    }
                    else
                    {
                        #region fixed file types/subtypes
                        switch (SelectedFileType.Type)
                        {
                            case FileType.Audio:
                                {
                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_VERIFY_FAILED, mResourceManager.GetString("AUDIO_VERIFICATION_FAILED")));
                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_VERIFY_SUCCESS, mResourceManager.GetString("AUDIO_VERIFICATION_SUCCEEDED")));
                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_ATTENTION, mResourceManager.GetString("AUDIO_MESSAGE_ATTENTION")));
                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_TAMPER, mResourceManager.GetString("AUDIO_TAMPER")));
                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.AUDIO_TEST, mResourceManager.GetString("AUDIO_TEST")));
                                }
                                break;
                            case FileType.Picture:
                                {
                                    // Capability flags are read through the local RalsalioDevice
                                    // view of the device, while listing uses the field.
                                    if (device.SupportsDynamicMessages)
                                        fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.DYNAMIC_MESSAGE, mResourceManager.GetString("PICTURE_DYNAMIC_MESSAGE")));

                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.WALLPAPER, mResourceManager.GetString("PICTURE_WALLPAPER")));
                                }
                                break;
                            case FileType.SslProfil:
                                fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SSL_PROFIL_0, mResourceManager.GetString("SSL_PROFILE_0")));
                                fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.SSL_PROFIL_1, mResourceManager.GetString("SSL_PROFILE_1")));
                                fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.TLS_WEBSERVER, mResourceManager.GetString("TLS_WEBSERVER")));
                                break;
                            case FileType.Language:
                                {
                                    if (device.HasLargeScreen)
                                        fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.GUI_LANGUAGE, mResourceManager.GetString(FileSubType.GUI_LANGUAGE.ToString())));

                                    fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.WEBSERVER_LANGUAGE, mResourceManager.GetString(FileSubType.WEBSERVER_LANGUAGE.ToString())));
                                }
                                break;
                            default:
                                // Types without a fixed set, such as Video, Font or BannedList,
                                // get one NO_SUBTYPE entry.
                                this.fileSubTypeList.Add(new FileSubTypeEntity(FileSubType.DefaultSubType, mResourceManager.GetString("NO_SUBTYPE")));
                                break;
                        }
                        #endregion
                    }
                }
                // With no retrieved file selected, the first subtype is chosen; otherwise the
                // subtype matching the selected file is preferred, so a selected WALLPAPER file
                // selects the WALLPAPER entry. An empty list makes the index throw, and the catch
                // below logs it. Setting SelectedFileSubType can in turn change the selected file
                // and the Read button.
                if (SelectedRetrievedFile == null)
                {
                    SelectedFileSubType = this.fileSubTypeList[0];
                }
                else
                {
                    //We try to synchronise with the one retrieved
                    var foundEntity = fileSubTypeList.FirstOrDefault(x => x.SubType == SelectedRetrievedFile.SubType);
                    if (foundEntity == null)
                    {
                        SelectedFileSubType = this.fileSubTypeList[0];
                    }
                    else
                    {
                        SelectedFileSubType = foundEntity;
                    }
                }
                this.NotifyPropertyChange("FileSubTypeList");
            }
            catch (Exception ex)
            {
                mFileManagementPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        /// <summary>
        /// Counts the device as connected when IsConnected returns without throwing. An exception
        /// is logged with a DEVICE_CONNECTION_FAILED line and yields false, and a device that is
        /// not an IDevice also yields false.
        /// </summary>
        private bool IsDeviceConnected(RalsalioDevice device)
        {
            var iDevice = device as IDevice;
            if (iDevice != null)
            {
                try
                {
                    iDevice.IsConnected();
                    return true;
                }
                catch (Exception ex)
                {
                    string InfoText = device.Name + " " + device.SerialNumber + "; "
                        + mResourceManager.GetString("DEVICE_CONNECTION_FAILED") + ";";
                    mFileManagementPlugin.Result(EnumLogLevel.ERROR, InfoText, ex);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// The comparison ignores case, so '.MP4' passes. On a miss, the invalid-type message and
        /// the allowed-extension text are appended to result, separated by a newline.
        /// </summary>
        private bool IsVideoFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;
            if ((!extension.Equals(".avi", StringComparison.InvariantCultureIgnoreCase)) && (!extension.Equals(".mp4", StringComparison.InvariantCultureIgnoreCase)) &&
                (!extension.Equals(".mkv", StringComparison.InvariantCultureIgnoreCase)) && (!extension.Equals(".ogg", StringComparison.InvariantCultureIgnoreCase)) &&
                (!extension.Equals(".webm", StringComparison.InvariantCultureIgnoreCase)))
            {
                result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_VIDEO_EXTENSION");
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Same pattern as the video check; .mp4 and .ogg are accepted both as audio and as video.
        /// </summary>
        private bool IsAudioFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;
            if ((!extension.Equals(".mp4", StringComparison.InvariantCultureIgnoreCase)) &&
                (!extension.Equals(".ogg", StringComparison.InvariantCultureIgnoreCase)) &&
                (!extension.Equals(".wav", StringComparison.InvariantCultureIgnoreCase)) &&
                (!extension.Equals(".flac", StringComparison.InvariantCultureIgnoreCase)))
            {
                result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_AUDIO_EXTENSION");
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// The allowed extensions depend on the selected subtype: still-picture subtypes take
        /// bitmap, JPEG or PNG files, animation subtypes take only .gif, and any other subtype
        /// fails with the invalid-subtype message.
        /// </summary>
        private bool IsPictureFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;
            switch (SelectedFileSubType.SubType)
            {
                case FileSubType.DYNAMIC_MESSAGE:
                case FileSubType.WALLPAPER:
                case FileSubType.PICTURE_DEMO_LOGO:
                case FileSubType.PICTURE_DEMO_WALLPAPER:
                    if ((!extension.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase)) &&
                        (!extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase)) &&
                        (!extension.Equals(".png", StringComparison.InvariantCultureIgnoreCase)) &&
                        (!extension.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_PICTURE_EXTENSION");
                        returnValue = false;
                    }
                    break;
                case FileSubType.ANIMATION_ATTENTION:
                case FileSubType.ANIMATION_ERROR:
                case FileSubType.ANIMATION_FAILURE:
                case FileSubType.ANIMATION_HELLO:
                case FileSubType.ANIMATION_NORMAL:
                case FileSubType.ANIMATION_SUCCESS:
                case FileSubType.ANIMATION_ACQUISITION:
                    if ((!extension.Equals(".gif", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_ANIMATION_EXTENSION");
                        returnValue = false;
                    }
                    break;
                default:
                    result += mResourceManager.GetString("ERRMSG_INVALID_FILE_SUBTYPE");
                    returnValue = false;
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// The profile and device TLS subtypes require .p12 and TLS_WEBSERVER requires .pem; any
        /// other subtype fails with the invalid-subtype message.
        /// </summary>
        private bool IsSslFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;
            switch (SelectedFileSubType.SubType)
            {
                case FileSubType.SSL_PROFIL_0:
                case FileSubType.SSL_PROFIL_1:
                case FileSubType.DEVICE_TLS_FILE:
                case FileSubType.DEVICE_TLS_P12_FILE:
                    if ((!extension.Equals(".p12", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_SSL_EXTENSION");
                        returnValue = false;
                    }
                    break;
                case FileSubType.TLS_WEBSERVER:
                    if ((!extension.Equals(".pem", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_PEM_EXTENSION");
                        returnValue = false;
                    }
                    break;
                default:
                    result += mResourceManager.GetString("ERRMSG_INVALID_FILE_SUBTYPE");
                    returnValue = false;
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// GUI_LANGUAGE needs .qm. Every other subtype, not only WEBSERVER_LANGUAGE, falls through
        /// to the .json rule.
        /// </summary>
        private bool IsLanguageFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;
            switch (SelectedFileSubType.SubType)
            {
                case FileSubType.GUI_LANGUAGE:
                    if ((!extension.Equals(".qm", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_GUI_LANGUAGE_EXTENSION");
                        returnValue = false;
                    }
                    break;
                case FileSubType.WEBSERVER_LANGUAGE:
                default:
                    if ((!extension.Equals(".json", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_WEBSERVER_LANGUAGE_EXTENSION");
                        returnValue = false;
                    }
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// Single-extension check, case-insensitive, with the same message format as the other
        /// checks.
        /// </summary>
        private bool IsFontFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;

            if ((!extension.Equals(".ttf", StringComparison.InvariantCultureIgnoreCase)))
            {
                result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_FONT_EXTENSION");
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Same form as the font check, with its own allowed-extension message.
        /// </summary>
        private bool IsBannedListFileNameValid(string extension, ref string result)
        {
            bool returnValue = true;

            if ((!extension.Equals(".txt", StringComparison.InvariantCultureIgnoreCase)))
            {
                result += mResourceManager.GetString("ERRMSG_INVALID_FILE_TYPE") + "\n" + mResourceManager.GetString("ERRMSG_ALLOWED_BANNED_LIST_EXTENSION");
                returnValue = false;
            }
            return returnValue;
        }
    }
}
