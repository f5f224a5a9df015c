/*
 * Provides a WPF tab for reading, writing and erasing job code categories on the currently
 * selected device, and acts as its own data context for the bindings. SelectedDeviceChanged stores
 * a device only when CanProcess accepts it, and a null device makes most handlers return early.
 * Reads go through a two-step fetch (all indexes, then full categories for those ids), and the
 * results are turned into JobCodeEntity rows in CurrentJobList. The new/edit form works on
 * JobList, is validated before writing, and is hidden again after a write. Each device operation
 * reports a "Name Serial;ACTION;RESULT" line through the plugin's Result method, and exceptions
 * are caught and logged the same way.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.JobCodesTabFeature
{
    /// <summary>
    /// Interaction logic for JobCodesView.xaml
    /// </summary>
    public partial class JobCodesView : BaseUserControl, ITabItemFeature
    {
        #region Private Fields

        /// <summary>
        /// Supplies the tab header and every message box, button and log text used here.
        /// </summary>
        private ResourceManager mResourceManager;
        /// <summary>
        /// Filled from the PrintStackTrace app setting in the constructor.
        /// </summary>
        private bool isStackTraceLogged = false;
        private TabItem _tabItem;
        private JobCodesPlugin mJobCodePlugin;
        /// <summary>
        /// Set only by SelectedDeviceChanged, and only when CanProcess accepts the selected device;
        /// null otherwise, which is the guard most handlers check first.
        /// </summary>
        private IConfigJobcodesDevice device;
        private JobCodeEntity mJob;
        /// <summary>
        /// Rows shown in the new/edit form: one blank entity for a new job, the chosen entity for
        /// an edit, or null once a write finishes.
        /// </summary>
        private List<JobCodeEntity> mJobList;
        /// <summary>
        /// Rows built from categories read back from the device; this is what the main list
        /// displays.
        /// </summary>
        private List<JobCodeEntity> mCurrentJobList;
        private JobCodeEntity mSelectedJob;
        private bool mIsEditingOpen = true;
        private string mCategoryIdInput;

        #endregion
        #region PublicFields

        /// <summary>
        /// Every property in this region raises its change notification only when the new reference
        /// differs, so adding to or removing from an existing list raises nothing. That is why
        /// callers notify explicitly after changing list contents.
        /// </summary>
        public JobCodeEntity Job
        {
            get { return mJob; }
            set
            {
                if (value != mJob)
                {
                    mJob = value;
                    NotifyPropertyChange("Job");
                }
            }
        }

        public List<JobCodeEntity> JobList
        {
            get { return mJobList; }
            set
            {
                if (value != mJobList)
                {
                    mJobList = value;
                    NotifyPropertyChange("JobList");
                }
            }
        }

        public List<JobCodeEntity> CurrentJobList
        {
            get { return mCurrentJobList; }
            set
            {
                if (value != mCurrentJobList)
                {
                    mCurrentJobList = value;
                    NotifyPropertyChange("CurrentJobList");
                }
            }
        }

        public JobCodeEntity SelectedJob
        {
            get { return mSelectedJob; }
            set
            {
                if (value != mSelectedJob)
                {
                    mSelectedJob = value;
                    NotifyPropertyChange("SelectedJob");
                }
            }
        }

        public string CategoryIdInput
        {
            get { return mCategoryIdInput; }
            set
            {
                if (value != mCategoryIdInput)
                {
                    mCategoryIdInput = value;
                    NotifyPropertyChange("CategoryIdInput");
                }
            }
        }

        /// <summary>
        /// Unlike the properties above, this setter raises no change notification.
        /// </summary>
        public bool IsEditingOpen
        {
            get
            {
                return mIsEditingOpen;
            }

            set
            {
                mIsEditingOpen = value;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the plugin and resources, builds the TabItem that hosts this control, and starts
        /// disabled until a usable device is selected. The PrintStackTrace app setting must be
        /// present and be "true" or "false" (any case), because Boolean.Parse throws on anything
        /// else.
        /// </summary>
        public JobCodesView(JobCodesPlugin jobCodePlugin, ResourceManager resourceManager)
        {
            mJobCodePlugin = jobCodePlugin;
            mResourceManager = resourceManager;
            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIG_JOBCODES_FEATURE_NAME");
            _tabItem.Content = this;
            this.IsEnabled = false;
            this.isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());

            // Created before InitializeComponent so the list binding never starts out pointing at
            // null.
            CurrentJobList = new List<JobCodeEntity>();

            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this control's
            // properties.
            this.DataContext = this;
        }

        public void SelectedDeviceChanged()
        {
            // Asks the plugin host for the device currently selected in the application.
            RalsalioDevice ralsalioDevice = mJobCodePlugin.PluginHost.GiveSelectedDevice();

            this.IsEnabled = CanProcess(ralsalioDevice);

            // Keeps the device as IConfigJobcodesDevice only when it passed CanProcess; any other
            // device leaves the field null and the tab disabled.
            device = true == this.IsEnabled ? ralsalioDevice as IConfigJobcodesDevice : null;
        }
        public TabItem TabFeatureItem
        {
            get
            {
                return _tabItem;
            }
        }
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // A device is handled only if it supports job codes, has an alphanumeric keyboard and
            // is not a border control device.
            return (ralsalioDevice is IConfigJobcodesDevice
                && ralsalioDevice.HasAlphanumericKeyboard
                && !ralsalioDevice.IsBorderControlDevice);
        }

        /// <summary>
        /// Writes the given categories to the device. Any exception is logged and turned into
        /// false, so callers only ever get a success flag.
        /// </summary>
        public bool JobCodesAdd(IConfigJobcodesDevice device, List<JobCodeCategory> list)
        {
            try
            {
                device.addJobCodeCategories(list);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the categories with the given ids. On failure the exception is logged, the out
        /// list is null and the method returns false.
        /// </summary>
        public bool JobCodesGet(IConfigJobcodesDevice device, List<uint> jobCodeIds, out List<JobCodeCategory> list)
        {
            try
            {
                list = device.getJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the category index list from the device (the entries whose id values
        /// GetAllJobCodes collects). On failure the out list is null and the method returns false.
        /// </summary>
        public bool JobCodesGetAllIndexes(IConfigJobcodesDevice device, out List<JobCodeCategory> list)
        {
            try
            {
                list = device.getAllJobCodeCategoriesIndexes();
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Erases the categories with the given ids. Exceptions are logged and reported as false.
        /// </summary>
        public bool JobCodesErase(IConfigJobcodesDevice device, List<uint> jobCodeIds)
        {
            try
            {
                device.eraseJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Erases every category on the device. Exceptions are logged and reported as false.
        /// </summary>
        public bool JobCodesEraseAll(IConfigJobcodesDevice device)
        {
            try
            {
                device.eraseAllJobCodeCategories();
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                return false;
            }
        }

        #region Button handler region
        /// <summary>
        /// Clears error markers, then reloads the whole list from the device and reports "not
        /// found" results too, because msgDisplay is true.
        /// </summary>
        private void button_ReadAll_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                RemoveErrorTemplate();
                GetAllJobCodes(true);
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Erases everything through the plugin. The shown list is emptied whether or not the erase
        /// succeeded, and the outcome goes to a message box and a log line.
        /// </summary>
        private void button_DeleteAll_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (this.device == null)
                {
                    return;
                }
                RemoveErrorTemplate();
                EnumLogLevel msgLevel;
                // Log line format: device name, space, serial number, ';', action text, ';', and
                // then SUCCESS or FAILED is appended below.
                string msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_DELETE_ALL") + ";";

                if (mJobCodePlugin.JobCodesEraseAll(this.device))
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_ALL_DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    msg += mResourceManager.GetString("SUCCESS");
                    msgLevel = EnumLogLevel.INFO;
                }
                else
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_ALL_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    msg += mResourceManager.GetString("FAILED");
                    msgLevel = EnumLogLevel.INFO;
                }
                // A new list is assigned and notification is raised again explicitly, so the view
                // reliably shows an empty list.
                CurrentJobList = new List<JobCodeEntity>();
                NotifyPropertyChange("CurrentJobList");
                mJobCodePlugin.Result(msgLevel, msg, null);
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Reads only the categories whose ids were typed in CategoryIdInput, and replaces the
        /// shown list with them.
        /// </summary>
        private void button_Read_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (this.device == null)
                {
                    return;
                }
                RemoveErrorTemplate();
                EnumLogLevel msgLevel;
                string msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_RETRIEVE") + ";";

                // The setter fires its notification here, before any rows are added, so the
                // explicit notification after the loop is what shows the filled list.
                CurrentJobList = new List<JobCodeEntity>();
                List<JobCodeCategory> details ;
                // Returns null only when the input is null; in that case nothing is read and
                // nothing is logged. An empty or all-invalid input gives an empty id list that is
                // still sent to the device.
                List<uint> ids = this.GetUIntListFromCommaSeperatedString(this.CategoryIdInput);

                if (null != ids)
                {
                    if (mJobCodePlugin.JobCodesGet(device, ids, out details))
                    {
                        if (0 == details.Count)
                        {
                            MessageBox.Show(mResourceManager.GetString("JOB_READ_NOT_FOUND"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                            msg += mResourceManager.GetString("FAILED");
                            msgLevel = EnumLogLevel.INFO;
                        }
                        else
                        {
                            msg += mResourceManager.GetString("SUCCESS");
                            msgLevel = EnumLogLevel.INFO;
                            // Each device category becomes one row, and its job values are joined
                            // into a single display string.
                            foreach (var jobCategory in details)
                            {
                                JobCodeEntity entity = new JobCodeEntity();
                                entity.CategoryID = jobCategory.id;
                                entity.CategoryName = jobCategory.name;
                                StringBuilder builder = new StringBuilder();
                                foreach (var job in jobCategory.values)
                                {
                                    builder.Append(job.ToString() + ", ");
                                }
                                // Drops the trailing ", ". For example, values 3, 7, 12 build "3,
                                // 7, 12, " (10 chars), and Substring(0, 8) gives "3, 7, 12". With
                                // no values the length is 0, Math.Max keeps the count at 0, and
                                // the string is "".
                                entity.JobString = builder.ToString().Substring(0, Math.Max(0, builder.Length - 2));
                                CurrentJobList.Add(entity);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("JOB_READ_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        msg += mResourceManager.GetString("FAILED");
                        msgLevel = EnumLogLevel.INFO;
                    }
                    NotifyPropertyChange("CurrentJobList");
                    mJobCodePlugin.Result(msgLevel, msg, null);
                }
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Erases the ids typed in CategoryIdInput through this class's own JobCodesErase and then
        /// reloads the list quietly. No message box or log line reports the erase result here.
        /// </summary>
        private void button_Delet1e_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (!string.IsNullOrEmpty(this.CategoryIdInput))
                {
                    this.JobCodesErase(this.device, this.GetUIntListFromCommaSeperatedString(this.CategoryIdInput));
                    GetAllJobCodes(false);
                }
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Opens the form with a fresh list that holds one blank entity to fill in.
        /// </summary>
        private void button_NewJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                this.JobList = new List<JobCodeEntity>();
                JobList.Add(new JobCodeEntity());
                newJobGroupBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Writes the form to the device only if both the list item validation and
        /// ValidateJobProperties pass. Because &amp;&amp; short-circuits, ValidateJobProperties
        /// runs only when the first check succeeds.
        /// </summary>
        private void buttonWriteJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                if (BaseUserControl.ValidateListItems(this.lstJobs) && ValidateJobProperties())
                {
                    if (this.device == null)
                    {
                        return;
                    }
                    EnumLogLevel msgLevel;
                    string msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_LOAD") + ";";

                    List<JobCodeCategory> categories = new List<JobCodeCategory>();

                    foreach (var item in JobList)
                    {
                        // Removes duplicate job values and keeps the first occurrence of each in
                        // order, so [4, 2, 4] becomes [4, 2].
                        var result = from x in item.Jobs
                                     group x by x into y
                                     select y.First();

                        item.Jobs = result.ToList();

                        // Entries with id 0 or an empty name are left out of the write.
                        if (item.CategoryID != 0 && !string.IsNullOrEmpty(item.CategoryName))
                        {
                            categories.Add(new JobCodeCategory(item.CategoryID, item.CategoryName, item.Jobs));
                        }
                    }

                    if (mJobCodePlugin.JobCodesAdd(device, categories))
                    {
                        // Reloads with messages on, so the list shows what the device now holds
                        // after the write.
                        GetAllJobCodes(true);
                        MessageBox.Show(mResourceManager.GetString("JOB_WRITE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                        msg += mResourceManager.GetString("SUCCESS");
                        msgLevel = EnumLogLevel.INFO;
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("JOB_WRITE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        msg += mResourceManager.GetString("FAILED");
                        msgLevel = EnumLogLevel.INFO;
                    }
                    mJobCodePlugin.Result(msgLevel, msg, null);
                    // Clears and hides the form after every write attempt that got past validation
                    // and the device check, whether it succeeded or failed.
                    this.JobList = null;
                    this.newJobGroupBox.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Resets the form to a single blank entity and hides it, which drops any unsaved edits.
        /// </summary>
        private void buttonCancelJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                this.JobList = new List<JobCodeEntity>();
                JobList.Add(new JobCodeEntity());
                this.newJobGroupBox.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void addMoreJobs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Adding to the existing list raises no property change, so notification and an
                // Items.Refresh force the ListView to show the new row.
                JobList.Add(new JobCodeEntity());
                NotifyPropertyChange("JobList");
                this.lstJobs.Items.Refresh();
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        /// <summary>
        /// Deletes the single category of the row whose button was pressed. The row is passed as
        /// the button's CommandParameter, and its JobCodeEntity is the item's Content.
        /// </summary>
        private void button_delete_gridrow_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                RemoveErrorTemplate();
                if (this.device == null)
                {
                    return;
                }
                EnumLogLevel msgLevel;
                string msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("DELETE") + ";";

                var listViewItem = (sender as Button).CommandParameter as ListViewItem;
                var item = listViewItem.Content as JobCodeEntity;
                if (null == item)
                {
                    return;
                }

                List<uint> ids = new List<uint>();
                ids.Add(item.CategoryID);
                if (this.JobCodesErase(this.device, ids))
                {
                    // Reloads quietly before the success message so the removed row disappears.
                    GetAllJobCodes(false);
                    MessageBox.Show(mResourceManager.GetString("JOB_DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    msg += mResourceManager.GetString("SUCCESS");
                    msgLevel = EnumLogLevel.INFO;
                }
                else
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    msg += mResourceManager.GetString("FAILED");
                    msgLevel = EnumLogLevel.INFO;
                }
                mJobCodePlugin.Result(msgLevel, msg, null);
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Puts the existing row entity itself, not a copy, into the form list, so changes made in
        /// the form are applied to that same object.
        /// </summary>
        private void button_edit_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                var listViewItem = (sender as Button).CommandParameter as ListViewItem;
                var item = listViewItem.Content as JobCodeEntity;
                if (null == item)
                {
                    return;
                }
                item.IsNewJobCodeItem = false;
                this.JobList = new List<JobCodeEntity>();
                JobList.Add(item);
                newJobGroupBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion

        #region Text Changed Handlers

        /// <summary>
        /// Normalises the job list text when focus leaves: it splits on commas, removes exact
        /// textual duplicates and drops empty pieces. For example, "3,3,,5" splits to
        /// "3","3","","5" and becomes "3,5". " 3" and "3" count as different strings, so both are
        /// kept.
        /// </summary>
        private void txtCategoryJobs_LostFocus(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                ((TextBox)sender).Text = string.Join(",", ((TextBox)sender).Text.Split(delimiters).Distinct().Where(x => x != string.Empty).ToArray());
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion

        #region Loaded Event
        /// <summary>
        /// Loads the list automatically only when this tab is selected and a usable device is set,
        /// and only if the connection check does not throw.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._tabItem.IsSelected && device != null)
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                try
                {
                    RemoveErrorTemplate();
                    if (IsDeviceConnected((RalsalioDevice)this.device))
                    {
                        GetAllJobCodes(true);
                    }
                }
                catch (Exception ex)
                {
                    mJobCodePlugin.Result(EnumLogLevel.INFO, string.Empty, ex);
                }
                finally
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                }
            }
        }
        #endregion

        #region Read All Jobcodes from the Device
        /// <summary>
        /// Two-step reload: it first reads the index entries to collect category ids, then reads
        /// the full categories for those ids. When msgDisplay is false, only the empty-result log
        /// lines are suppressed; success and failure lines are still logged.
        /// </summary>
        private void GetAllJobCodes(bool msgDisplay)
        {
            if (this.device == null)
            {
                return;
            }
            EnumLogLevel msgLevel;
            string msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_RETRIEVE_IDS") + ";";

            List<JobCodeCategory> details = new List<JobCodeCategory>();
            List<uint> ids = new List<uint>();
            // If the index read fails or returns nothing, ids stays empty and the second read
            // below still runs with that empty list.
            if (mJobCodePlugin.JobCodesGetAllIndexes(this.device, out details))
            {
                if (0 == details.Count)
                {
                    if (msgDisplay)
                    {
                        msg = ((RalsalioDevice)this.device).Name + " " + ((RalsalioDevice)this.device).SerialNumber + ";" + mResourceManager.GetString("JOB_READ_NOT_FOUND");
                        msgLevel = EnumLogLevel.INFO;
                        mJobCodePlugin.Result(msgLevel, msg, null);
                    }
                }
                else
                {
                    msg += mResourceManager.GetString("SUCCESS");
                    msgLevel = EnumLogLevel.INFO;
                    mJobCodePlugin.Result(msgLevel, msg, null);
                    foreach (var idInfo in details)
                    {
                        ids.Add(idInfo.id);
                    }
                }
            }
            else
            {
                msg += mResourceManager.GetString("FAILED");
                msgLevel = EnumLogLevel.INFO;
                mJobCodePlugin.Result(msgLevel, msg, null);
            }

            // The message is restarted for the second step, without the device name and serial
            // prefix.
            msg = mResourceManager.GetString("JOBCODES_RETRIEVE") + ";";

            List<JobCodeCategory> categories = new List<JobCodeCategory>();
            if (mJobCodePlugin.JobCodesGet(this.device, ids, out categories))
            {
                // The shown list is replaced only when the category read succeeds; after a failed
                // read it keeps its previous rows.
                CurrentJobList = new List<JobCodeEntity>();
                if (0 == categories.Count)
                {
                    if (msgDisplay)
                    {
                        msg += mResourceManager.GetString("FAILED");
                        msgLevel = EnumLogLevel.INFO;
                        mJobCodePlugin.Result(msgLevel, msg, null);
                    }
                }
                else
                {
                    foreach (var jobCategory in categories)
                    {
                        JobCodeEntity entity = new JobCodeEntity();
                        entity.CategoryID = jobCategory.id;
                        entity.CategoryName = jobCategory.name;
                        StringBuilder builder = new StringBuilder();
                        foreach (var job in jobCategory.values)
                        {
                            builder.Append(job.ToString() + ", ");
                        }
                        entity.JobString = builder.ToString().Substring(0, Math.Max(0, builder.Length - 2));
                        CurrentJobList.Add(entity);
                    }
                    msg += mResourceManager.GetString("SUCCESS");
                    msgLevel = EnumLogLevel.INFO;
                    mJobCodePlugin.Result(msgLevel, msg, null);
                }
            }
            else
            {
                msg += mResourceManager.GetString("FAILED");
                msgLevel = EnumLogLevel.INFO;
                mJobCodePlugin.Result(msgLevel, msg, null);
            }

            // Selects the first row so the view has a current item whenever rows exist; with no
            // rows SelectedJob is left as it was.
            if (CurrentJobList.Count > 0)
            {
                SelectedJob = CurrentJobList[0];
            }

            NotifyPropertyChange("CurrentJobList");
        }
        #endregion

        #region Text formatting method

        //Returns the valid category ids found in a comma separated string
        private List<uint> GetUIntListFromCommaSeperatedString(string input)
        {
            if (input == null)
            {
                return null;
            }
            List<uint> output = new List<uint>();

            // Empty pieces are dropped, and pieces that do not parse as uint are skipped quietly.
            // For example, "5,,x,12, 7" gives [5, 12, 7], because uint.TryParse accepts
            // surrounding whitespace and rejects "x" and anything negative.
            string[] validIds = input.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

            uint ParsedId;
            foreach (var id in validIds)
            {
                if (uint.TryParse(id, out ParsedId))
                {
                    output.Add(ParsedId);
                }
            }

            return output;
        }
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this array is ready before any
        /// handler uses it.
        /// </summary>
        private char[] delimiters = new char[] { ',' };

        #region RemoveErrorTemplate

        /// <summary>
        /// Clears the control's validation state and resets the three error flags on every form
        /// row. Items.Refresh lets the error templates re-evaluate those flags.
        /// </summary>
        private void RemoveErrorTemplate()
        {
            this.ClearValidation();
            foreach (JobCodeEntity item in lstJobs.Items)
            {
                item.IsCategoryIDInError = false;
                item.IsCategoryJobInError = false;
                item.IsCategoryNameInError = false;
            }
            lstJobs.Items.Refresh();
        }

        #endregion

        #region ValidateProperties

        /// <summary>
        /// Checks every form row without stopping at the first failure, so every bad field is
        /// flagged in one pass. The rules are: id from 1 to 128 inclusive, name 1 to 128
        /// characters, and at least one job. For example, id 0 with name "A" and jobs [1] flags
        /// only the id.
        /// </summary>
        private bool ValidateJobProperties()
        {
            bool result = true;
            foreach (JobCodeEntity item in lstJobs.Items)
            {
                if (item.CategoryID < 1 || item.CategoryID > 128)
                {
                    item.IsCategoryIDInError = true;
                    result = false;
                }
                else
                {
                    item.IsCategoryIDInError = false;
                }

                if (string.IsNullOrEmpty(item.CategoryName) || item.CategoryName.Length > 128)
                {
                    item.IsCategoryNameInError = true;
                    result = false;
                }
                else
                {
                    item.IsCategoryNameInError = false;
                }

                if (item.Jobs == null || item.Jobs.Count < 1)
                {
                    item.IsCategoryJobInError = true;
                    result = false;
                }
                else
                {
                    item.IsCategoryJobInError = false;
                }

            }
            return result;
        }

        #endregion

        /// <summary>
        /// Removes one row from the new/edit form only; nothing on the device changes.
        /// </summary>
        private void button_delete_Click(object sender, RoutedEventArgs args)
        {
            if (sender == null)
            {
                return;
            }
            var listViewItem = (sender as Button).CommandParameter as ListViewItem;
            var item = listViewItem.Content as JobCodeEntity;
            if (null == item)
            {
                return;
            }
            if (null != JobList && JobList.Count > 0)
            {
                JobList.Remove(item);
                NotifyPropertyChange("JobList");
                this.lstJobs.Items.Refresh();
            }
        }

        /// <summary>
        /// Pushes the typed text into the bound property as soon as focus leaves, instead of
        /// waiting for the binding's own update trigger.
        /// </summary>
        private void txtCategoryID_LostFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        /// Treats the device as connected when IsConnected completes without throwing. A throw is
        /// logged with the device name and serial number and counts as not connected, and a device
        /// that is not an IDevice also counts as not connected.
        /// </summary>
        private bool IsDeviceConnected(RalsalioDevice device)
        {
            IDevice ralsalioDevice = device as IDevice;
            if (null != ralsalioDevice)
            {
                try
                {
                    ralsalioDevice.IsConnected();
                    return true;
                }
                catch (Exception ex)
                {
                    string msg = device.Name + " " + device.SerialNumber + "; " + mResourceManager.GetString("DEVICE_CONNECTION_FAILED") + ";";
                    mJobCodePlugin.Result(EnumLogLevel.INFO, msg, ex);
                    return false;
                }
            }
            return false;
        }
    }
}
