/*
 * Provides a tab that reads, writes and erases job code categories on the selected device. Each
 * category is an id, a name and a list of job numbers. The view is its own DataContext, so the
 * XAML binds to CurrentJobList (categories read back from the device), JobList (entries in the
 * new/edit form) and CategoryIdInput. Device calls go through the plugin or through the wrapper
 * methods here, which turn exceptions into a false result plus a log entry. SelectedDeviceChanged
 * must run to set the device field; until then the tab stays disabled and most device handlers
 * return early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Configuration;
using System.Text;
using System.ComponentModel;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.JobCodesTabFeature
{
    /// <summary>
    /// Interaction logic for JobCodesView.xaml
    /// </summary>
    public partial class  JobCodesView : BaseUserControl, ITabItemFeature
    {
        /// <summary>
        /// Supplies the tab header and every message box and log text, looked up by key.
        /// </summary>
        private ResourceManager mResourceManager;
        private bool isStackTraceLogged;
        private TabItem _tabItem;
        private JobCodesPlugin mJobCodePlugin;
        /// <summary>
        /// The selected device seen through the job-code interface. SelectedDeviceChanged sets it,
        /// and it is null until a device that implements the interface is chosen. Handlers also
        /// cast it to RalsalioDevice to build the name and serial log prefix; that cast holds
        /// because the value comes from GiveSelectedDevice.
        /// </summary>
        IConfigJobcodesDevice device = null;
        private JobCodeEntity mJob;
        /// <summary>
        /// Backs the new/edit form shown in lstJobs, and is separate from the categories read from
        /// the device.
        /// </summary>
        private List<JobCodeEntity> mJobList;
        /// <summary>
        /// Backs the list of categories read from the device.
        /// </summary>
        private List<JobCodeEntity> mCurrentJobList;
        private JobCodeEntity mSelectedJob;
        /// <summary>
        /// Starts true; nothing in this class changes it apart from the public setter.
        /// </summary>
        private bool mIsEditingOpen = true;
        private string mCategoryIdInput;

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

        /// <summary>
        /// The setter notifies only when a different list instance is assigned. Code that adds to
        /// or removes from the same list must call NotifyPropertyChange and refresh lstJobs itself,
        /// as addMoreJobs_Click and button_delete_Click do.
        /// </summary>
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

        /// <summary>
        /// Same reference-only notification as JobList. Handlers that fill the list with Add raise
        /// CurrentJobList again once they finish.
        /// </summary>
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

        /// <summary>
        /// GetAllJobCodes sets this to the first category after each reload that finds any.
        /// </summary>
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
        /// Unlike the other properties, the setter raises no change notification, so bindings do
        /// not see later changes.
        /// </summary>
        public bool IsEditingOpen
        {
            get { return mIsEditingOpen; }
            set
            {
                mIsEditingOpen = value;
            }
        }

        /// <summary>
        /// Split set used by GetUIntListFromCommaSeperatedString.
        /// </summary>
        char[] delimiters = new char[] { ',' };

        /// <summary>
        /// Builds its own TabItem with this view as content, which the host reads through
        /// TabFeatureItem.
        /// </summary>
        public JobCodesView(JobCodesPlugin jobCodePlugin, ResourceManager resourceManager)
        {
            mJobCodePlugin = jobCodePlugin;
            mResourceManager = resourceManager;

            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIG_JOBCODES_FEATURE_NAME");
            _tabItem.Content = this;

            // Starts disabled; SelectedDeviceChanged enables it once a suitable device is
            // selected.
            IsEnabled = false;
            // Requires a PrintStackTrace app setting of "true" or "false". A missing key throws
            // NullReferenceException and any other text throws FormatException, so construction
            // fails.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            // Set before InitializeComponent so bindings created there find a non-null list.
            CurrentJobList = new List<JobCodeEntity>();
            InitializeComponent();
            // Makes the XAML bindings resolve against this view's own properties.
            DataContext = this;
        }

        /// <summary>
        /// Enables the tab only when a device is selected, is not in the MALite series, and
        /// implements IConfigJobcodesDevice. In every other case it disables the tab and returns.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            RalsalioDevice SelectedDevice = mJobCodePlugin.PluginHost.GiveSelectedDevice();
            if (SelectedDevice == null || SelectedDevice.IsMALiteSeries)
            {
                this.IsEnabled = false;
                return;
            }
            // The as-cast yields null for devices without the interface, which the next check
            // turns into a disabled tab.
            device = mJobCodePlugin.PluginHost.GiveSelectedDevice() as IConfigJobcodesDevice;
            if (device == null)
            {
                this.IsEnabled = false;
                return;
            }
            this.IsEnabled = true;
        }
        /// <summary>
        /// TabItemFeature
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// Matches the interface by its simple name through reflection, not by type identity. A
        /// null device throws NullReferenceException on GetType.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type myDevice = (ralsalioDevice).GetType();
            Type myInterface = myDevice.GetInterface("IConfigJobcodesDevice");
            if (myInterface == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// To add job codes using category ID
        /// </summary>
        public bool JobCodesAdd(IConfigJobcodesDevice device, List<JobCodeCategory> list)
        {
            // An exception from the device is logged through the plugin with an empty message and
            // reported as false; it does not reach the caller.
            try
            {
                device.addJobCodeCategories(list);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// To get jobs using category Ids
        /// </summary>
        public bool JobCodesGet(IConfigJobcodesDevice device, List<uint> jobCodeIds, out List<JobCodeCategory> list)
        {
            // On failure list is set to null, so callers must check the return value before using
            // it.
            try
            {
                list = device.getJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Same pattern as JobCodesGet: exceptions become a log entry and false, with list set to
        /// null.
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
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// To delete job codes using category ID
        /// </summary>
        public bool JobCodesErase(IConfigJobcodesDevice device, List<uint> jobCodeIds)
        {
            // Used by button_Delet1e_Click, which ignores the result, and by
            // button_delete_gridrow_Click, which picks its message from it.
            try
            {
                device.eraseJobCodeCategories(jobCodeIds);
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// To delete all job codes
        /// </summary>
        public bool JobCodesEraseAll(IConfigJobcodesDevice device)
        {
            // Same exception-to-false pattern as the other wrappers.
            try
            {
                device.eraseAllJobCodeCategories();
                return true;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Retrieves all Job Codes from Config device
        /// </summary>
        private void button_ReadAll_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Clears the form's error flags before reloading so no old validation marks
                // remain.
                RemoveErrorTemplate();
                // Passing true means an empty device also logs a not-found or failed entry.
                GetAllJobCodes(true);
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        private void button_DeleteAll_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // A return inside try still runs the finally block, so the cursor is restored.
                if (device == null)
                {
                    return;
                }
                RemoveErrorTemplate();
                EnumLogLevel logLevel;
                // Log text is the device name and serial, then ";", the action text and ";". The
                // outcome text is appended below, giving for example "name serial;action;outcome".
                String logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_DELETE_ALL") + ";";
                // Goes through the plugin's erase-all, not this view's JobCodesEraseAll wrapper.
                if (mJobCodePlugin.JobCodesEraseAll(device))
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_ALL_DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Info;
                }
                else
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_ALL_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    logMessage = logMessage + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Error;
                }
                //To empty list if any
                CurrentJobList = new List<JobCodeEntity>();
                NotifyPropertyChange("CurrentJobList");
                // A single log entry is written after the message box, whatever the outcome.
                mJobCodePlugin.Result(logLevel, logMessage, null);
            }

            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// Retrieves the job Config codes for a Job Category Id
        /// </summary>
        private void button_Read_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                if (device == null)
                {
                    return;
                }
                RemoveErrorTemplate();
                EnumLogLevel logLevel;
                String logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_RETRIEVE") + ";";
                //To empty list if any
                CurrentJobList = new List<JobCodeEntity>();
                List<JobCodeCategory> list = null;

                // Null input returns null and the handler ends without reading or logging. Pieces
                // that are not numbers are dropped, so "3, x,7" requests ids 3 and 7, and an empty
                // string requests an empty id list.
                List<uint> jobCodeIds = GetUIntListFromCommaSeperatedString(CategoryIdInput);
                if (jobCodeIds != null)
                {
                    // On false, list is null and is not touched; the else branch reports the
                    // failure.
                    if (mJobCodePlugin.JobCodesGet(device, jobCodeIds, out list))
                    {
                        // A successful call that returns no categories counts as not found and is
                        // logged as a failure.
                        if (list.Count == 0)
                        {
                            MessageBox.Show(mResourceManager.GetString("JOB_READ_NOT_FOUND"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            logMessage = logMessage + mResourceManager.GetString("FAILED");
                            logLevel = EnumLogLevel.Error;
                        }
                        else
                        {
                            logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                            logLevel = EnumLogLevel.Info;
                            // Turns each device category into a display entity, with its jobs
                            // joined into one string.
                            foreach (var category in list)
                            {
                                JobCodeEntity entity = new JobCodeEntity();
                                entity.CategoryID = category.id;
                                entity.CategoryName = category.name;
                                StringBuilder jobString = new StringBuilder();
                                foreach (uint job in category.values)
                                {
                                    jobString.Append(job.ToString() + ", ");
                                }
                                // Drops the trailing ", " left by the loop, so ids 3, 7 become "3,
                                // 7". An empty values list gets an empty job string.
                                entity.JobString = jobString.Length >= 2 ? jobString.ToString().Substring(0, jobString.Length - 2) : String.Empty;
                                CurrentJobList.Add(entity);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("JOB_READ_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        logMessage = logMessage + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.Error;
                    }
                    // CurrentJobList was reassigned empty earlier and Add raises nothing, so this
                    // call makes bindings show the filled list.
                    NotifyPropertyChange("CurrentJobList");
                    mJobCodePlugin.Result(logLevel, logMessage, null);
                }
            }

            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// Deletes the job Config codes for a Job Category Id
        /// </summary>
        private void button_Delet1e_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Null or empty input does nothing. No message box is shown and the erase result
                // is ignored.
                if (!String.IsNullOrEmpty(CategoryIdInput))
                {
                    // This wrapper does not check device for null; a null device throws inside it,
                    // and the wrapper logs that and returns false.
                    JobCodesErase(device, GetUIntListFromCommaSeperatedString(CategoryIdInput));
                    // Reloads even when the erase failed. With false, an empty device adds no
                    // not-found log.
                    GetAllJobCodes(false);
                }
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// Create a new Job code
        /// </summary>
        private void button_NewJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // A new list instance triggers the setter's notification, so lstJobs shows one
                // blank entry.
                JobList = new List<JobCodeEntity>();
                JobList.Add(new JobCodeEntity());
                newJobGroupBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// Writes the current Job code 
        /// </summary>
        private void buttonWriteJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // ValidateListItems is the gate, and when it returns false nothing is written.
                // RemoveErrorTemplate is not called here, so error marks it sets stay visible.
                if (ValidateListItems(lstJobs))
                {
                    if (device == null)
                    {
                        return;
                    }
                    EnumLogLevel logLevel;
                    String logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_LOAD") + ";";
                    List<JobCodeCategory> list = new List<JobCodeCategory>();
                    foreach (var job in JobList)
                    {
                        // Removes duplicate job numbers and keeps first occurrences in order, so
                        // [5, 3, 5] becomes [5, 3].
                        var uniqueValue = job.Jobs.GroupBy(x => x).Select(y => y.First());
                        job.Jobs = uniqueValue.ToList<uint>();
                        // Entries with id 0 or an empty name are skipped without notice. If none
                        // remain, an empty list is still passed to JobCodesAdd.
                        if (job.CategoryID != 0 && !String.IsNullOrEmpty(job.CategoryName))
                        {
                            list.Add(new JobCodeCategory(job.CategoryID, job.CategoryName, job.Jobs));
                        }
                    }
                    // Goes through the plugin's add, not this view's JobCodesAdd wrapper.
                    if (mJobCodePlugin.JobCodesAdd(device, list))
                    {
                        // Reloads from the device before the success message, so the list already
                        // shows the written categories.
                        GetAllJobCodes(true);
                        MessageBox.Show(mResourceManager.GetString("JOB_WRITE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.Info;
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("JOB_WRITE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        logMessage = logMessage + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.Error;
                    }
                    mJobCodePlugin.Result(logLevel, logMessage, null);
                    // The form is cleared and hidden after both success and failure.
                    JobList = null;
                    newJobGroupBox.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// Cancels a job that is being created
        /// </summary>
        private void buttonCancelJob_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Leaves a single blank entry in the hidden form, ready for the next time it is
                // shown.
                JobList = new List<JobCodeEntity>();
                JobList.Add(new JobCodeEntity());
                newJobGroupBox.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        private void addMoreJobs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                JobCodeEntity newJob = new JobCodeEntity();
                // Adding to the existing list does not run the setter, so the notification and
                // Items.Refresh below make lstJobs show the new row.
                JobList.Add(newJob);
                NotifyPropertyChange("JobList");
                lstJobs.Items.Refresh();
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        private void button_delete_gridrow_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Runs before the device check, so error marks clear even with no device.
                RemoveErrorTemplate();
                if (device == null)
                {
                    return;
                }
                EnumLogLevel logLevel;
                String logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("DELETE") + ";";
                // Expects the button's CommandParameter to be the ListViewItem holding the row.
                // Any other shape throws NullReferenceException, which the catch logs.
                var listItem = ((sender as Button).CommandParameter as ListViewItem).Content as JobCodeEntity;
                if (listItem == null)
                {
                    return;
                }
                List<uint> jobCodeList = new List<uint>();
                // Erases only the category of the clicked row, by its id.
                jobCodeList.Add(listItem.CategoryID);

                if (JobCodesErase(device, jobCodeList))
                {
                    // The reload passes false, so a device left empty after the delete adds no
                    // not-found log.
                    GetAllJobCodes(false);
                    MessageBox.Show(mResourceManager.GetString("JOB_DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Info;
                }
                else
                {
                    MessageBox.Show(mResourceManager.GetString("JOB_DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    logMessage = logMessage + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.Error;
                }
                mJobCodePlugin.Result(logLevel, logMessage, null);
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        /// <summary>
        /// It makes the Jobcodes editable to create new codes
        /// </summary>
        private void button_edit_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                // Same CommandParameter expectation as the grid-row delete.
                var listItem = ((sender as Button).CommandParameter as ListViewItem).Content as JobCodeEntity;
                if (listItem == null)
                {
                    return;
                }
                // Marks the entry as an existing category rather than a new one.
                listItem.IsNewJobCodeItem = false;

                JobList = new List<JobCodeEntity>();
                // The form holds this same instance from CurrentJobList, so edits in the form
                // change the listed entry directly.
                JobList.Add(listItem);
                newJobGroupBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        private void txtCategoryJobs_LostFocus(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                string seperator = ",";
                // Splits on commas and drops repeats and empty pieces, so "3,,3,7," becomes "3,7".
                // Comparison is by exact text, so " 3" and "3" both stay.
                var x = ((TextBox)sender).Text.Split(',').Distinct();
                string uniqueString = string.Join(seperator, x.Where(s => s != string.Empty).ToArray());
                ((TextBox)sender).Text = uniqueString;
            }
            catch (Exception ex)
            {
                mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
            }
        }

        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Auto-loads only when this tab is the selected one and a job-code device is already
            // set.
            if (_tabItem.IsSelected && device != null)
            {
                GeneralMethods.CursorAnimation(CusorState.WaitCursor);
                try
                {
                    RemoveErrorTemplate();
                    GetAllJobCodes(true);
                }
                catch (Exception ex)
                {
                    mJobCodePlugin.Result(EnumLogLevel.Error, String.Empty, ex);
                }

                finally
                {
                    GeneralMethods.CursorAnimation(CusorState.DefaultCursor);
                }
            }
        }

        /// <summary>
        /// Loads in two steps: it first asks for every category to collect their ids, then asks for
        /// the full categories with those ids. msgDisplay only controls logging for empty results;
        /// failures are logged either way.
        /// </summary>
        private void GetAllJobCodes(Boolean msgDisplay)
        {
            if (device == null)
            {
                return;
            }
            EnumLogLevel logLevel;
            String logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("JOBCODES_RETRIEVE_IDS") + ";";
            // Only a placeholder, since the out argument below replaces it.
            List<JobCodeCategory> list2 = new List<JobCodeCategory>();
            List<uint> jobCodeIds = new List<uint>();

            if (mJobCodePlugin.JobCodesGetAllIndexes(device, out list2))
            {
                if (list2.Count == 0)
                {
                    // With msgDisplay false, an empty device is not logged at all.
                    if (msgDisplay)
                    {
                        logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("JOB_READ_NOT_FOUND");
                        logLevel = EnumLogLevel.Error;
                        mJobCodePlugin.Result(logLevel, logMessage, null);
                    }
                }
                else
                {
                    logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Info;
                    mJobCodePlugin.Result(logLevel, logMessage, null);
                    foreach (var category in list2)
                    {
                        // Only the id of each entry is used; the full data comes from the second
                        // call.
                        jobCodeIds.Add(category.id);
                    }
                }
            }
            else
            {
                logMessage = logMessage + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.Error;
                mJobCodePlugin.Result(logLevel, logMessage, null);
            }

            // This second log entry has no device name and serial prefix, unlike the first.
            logMessage = mResourceManager.GetString("JOBCODES_RETRIEVE") + ";";
            List<JobCodeCategory> list = new List<JobCodeCategory>();
            // Runs even when the first step failed or found nothing, and then asks with an empty
            // id list.
            if (mJobCodePlugin.JobCodesGet(device, jobCodeIds, out list))
            {
                // The list is replaced only when the fetch succeeds. On failure the previous
                // contents stay on screen.
                CurrentJobList = new List<JobCodeEntity>();
                if (list.Count == 0)
                {
                    if (msgDisplay)
                    {
                        logMessage = logMessage + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.Error;
                        mJobCodePlugin.Result(logLevel, logMessage, null);
                    }
                }
                else
                {
                    foreach (var category in list)
                    {
                        JobCodeEntity entity = new JobCodeEntity();
                        entity.CategoryID = category.id;
                        entity.CategoryName = category.name;
                        StringBuilder jobString = new StringBuilder();
                        foreach (uint job in category.values)
                        {
                            jobString.Append(job.ToString() + ", ");
                        }
                        // Same trim as in the Read handler: the loop appends ", " after every job,
                        // so the last two characters are cut. A category with no values gets an
                        // empty job string.
                        entity.JobString = jobString.Length >= 2 ? jobString.ToString().Substring(0, jobString.Length - 2) : String.Empty;
                        CurrentJobList.Add(entity);
                    }
                    logMessage = logMessage + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.Info;
                    mJobCodePlugin.Result(logLevel, logMessage, null);
                }
            }
            else
            {
                logMessage = logMessage + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.Error;
                mJobCodePlugin.Result(logLevel, logMessage, null);
            }
            //Set to display the first job category
            if (CurrentJobList.Count > 0)
            {
                SelectedJob = CurrentJobList[0];
            }
            // Add calls raise no notification, so this makes bindings pick up the filled list.
            NotifyPropertyChange("CurrentJobList");
        }

        /// <summary>
        /// Returns null only for null input. Any other string gives a list that may be empty, and
        /// callers treat null and empty differently.
        /// </summary>
        private List<uint> GetUIntListFromCommaSeperatedString(string input)
        {
            if (input == null)
            {
                return null;
            }
            List<uint> result = new List<uint>();
            // RemoveEmptyEntries skips gaps, so "3,,7" yields the pieces "3" and "7".
            string[] idList = input.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            uint j;
            foreach (string id in idList)
            {
                // The default parse accepts surrounding whitespace, so " 7" gives 7. Negative
                // numbers, values above 4294967295 and other text fail and are dropped without
                // notice.
                if (uint.TryParse(id, out j))
                {
                    result.Add(j);
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the base class validation state and the three error flags on every form entry.
        /// </summary>
        private void RemoveErrorTemplate()
        {
            base.ClearValidation();
            foreach (JobCodeEntity item in lstJobs.Items)
            {
                item.IsCategoryIDInError = false;
                item.IsCategoryJobInError = false;
                item.IsCategoryNameInError = false;
            }
            // Items.Refresh redraws the rows so the cleared flags take effect in the templates.
            lstJobs.Items.Refresh();
        }

        /// <summary>
        /// Checks every form entry and sets each error flag on or off, without stopping at the
        /// first failure, so every bad field is marked. Returns true only when no entry fails.
        /// </summary>
        private Boolean ValidateJobProperties()
        {
            Boolean isValidated = true;
            foreach (JobCodeEntity item in lstJobs.Items)
            {
                // Valid ids are 1 to 128 inclusive, so 0 and 129 are marked.
                if (item.CategoryID < 1 || item.CategoryID > 128)
                {
                    item.IsCategoryIDInError = true;
                    isValidated = false;
                }
                else
                {
                    item.IsCategoryIDInError = false;
                }

                // The name must be non-empty and at most 128 characters.
                if (string.IsNullOrEmpty(item.CategoryName) || item.CategoryName.Length > 128)
                {
                    item.IsCategoryNameInError = true;
                    isValidated = false;
                }
                else
                {
                    item.IsCategoryNameInError = false;
                }

                // Each entry needs at least one job number.
                if (item.Jobs == null || item.Jobs.Count < 1)
                {
                    item.IsCategoryJobInError = true;
                    isValidated = false;
                }
                else
                {
                    item.IsCategoryJobInError = false;
                }
            }
            return isValidated;
        }

        /// <summary>
        /// Removes an entry from the new/edit form only; the device is not touched.
        /// </summary>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            // Only a null sender is checked. A sender that is not a Button, or a parameter that is
            // not a ListViewItem, throws, and this handler has no catch.
            if (sender == null)
            {
                return;
            }
            var listItem = ((sender as Button).CommandParameter as ListViewItem).Content as JobCodeEntity;
            if (listItem == null)
            {
                return;
            }
            if (JobList != null && JobList.Count > 0)
            {
                // List.Remove uses the entity's Equals to find the entry; the list is left
                // unchanged if no entry matches.
                JobList.Remove(listItem);
                NotifyPropertyChange("JobList");
                lstJobs.Items.Refresh();
            }
        }

        /// <summary>
        /// Writes the typed id into the bound property when focus leaves the box. This throws if
        /// the sender has no binding on its Text property.
        /// </summary>
        private void txtCategoryID_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as Control).GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }
    }
}
