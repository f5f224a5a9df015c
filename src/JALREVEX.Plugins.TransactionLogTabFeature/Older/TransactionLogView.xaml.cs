/*
 * Hosts a WPF tab that reads, shows, erases and exports a device's logs through two workflows,
 * chosen by the interfaces the selected device implements. For ITransactionLogsDevice it builds
 * filter and field lists from device capabilities and checks the record count before fetching. It
 * then maps entries into rows shown through a pager and exports them to CSV and image files. For
 * IAccessLogsDevice it shows raw log text and splits it into one file per bracketed header. The
 * field selection is saved as XML on Unloaded and merged back on the next load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Serialization;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Plugins.TransactionLogTabFeature;
using JALREVEX.PluginLoader;
using DrawImage = System.Drawing.Image;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using JALREVEX.Device;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// Interaction logic for TransactionLogView.xaml
    /// </summary>
    public partial class TransactionLogView : BaseUserControl, ITabItemFeature
    {
        /// <summary>
        /// Created once in the constructor with this control as its content, and returned through
        /// TabFeatureItem.
        /// </summary>
        private TabItem _tabItem = null;
        private string _name;
        /// <summary>
        /// Source of every user-visible string. Keys are fixed names or enum member names, and
        /// ResourceManager returns null for a key it lacks.
        /// </summary>
        private ResourceManager mResourceManager;
        private TransactionLogPlugin mTransactionLogPlugin;
        /// <summary>
        /// Null when the selected device does not implement ITransactionLogsDevice; the get, erase
        /// and export handlers return early in that case. Several methods also cast it to
        /// RalsalioDevice to read its name, serial number and capabilities.
        /// </summary>
        private ITransactionLogsDevice mDevice;
        /// <summary>
        /// Refreshed only when the tabMA500 control exists. The MA500 workflow methods return early
        /// while it is null.
        /// </summary>
        private IAccessLogsDevice mLegacyDevice;

        #region "Properties"

        /// <summary>
        /// Every list property below follows this pattern: the setter ignores the same reference
        /// and otherwise raises a change notification. Adding items to an existing list raises
        /// nothing, so the fill methods call NotifyPropertyChange themselves once they finish.
        /// </summary>
        private List<TransactionLogFilterTypeItem> mTransactionLogFilterTypeItems;
        public List<TransactionLogFilterTypeItem> TransactionLogFilterTypeItems
        {
            get
            {
                return mTransactionLogFilterTypeItems;
            }
            set
            {
                if (mTransactionLogFilterTypeItems == value)
                {
                    return;
                }
                mTransactionLogFilterTypeItems = value;
                NotifyPropertyChange("TransactionLogFilterTypeItems");
            }
        }

        private List<TransactionLogActionStatusItem> mTransactionLogActionStatusItems;
        public List<TransactionLogActionStatusItem> TransactionLogActionStatusItems
        {
            get
            {
                return mTransactionLogActionStatusItems;
            }
            set
            {
                if (value == mTransactionLogActionStatusItems)
                {
                    return;
                }
                mTransactionLogActionStatusItems = value;
                NotifyPropertyChange("TransactionLogActionStatusItems");
            }
        }

        private List<TransactionLogActionTypeItem> mTransactionLogActionTypeItems;
        public List<TransactionLogActionTypeItem> TransactionLogActionTypeItems
        {
            get
            {
                return mTransactionLogActionTypeItems;
            }
            set
            {
                if (value == mTransactionLogActionTypeItems)
                {
                    return;
                }
                mTransactionLogActionTypeItems = value;
                NotifyPropertyChange("TransactionLogActionTypeItems");
            }
        }

        private List<TransactionLogField> mFieldList;
        public List<TransactionLogField> FieldList
        {
            get
            {
                return mFieldList;
            }
            set
            {
                if (value == mFieldList)
                {
                    return;
                }
                mFieldList = value;
                NotifyPropertyChange("FieldList");
            }
        }

        /// <summary>
        /// FillBaseData replaces this on every fill, which resets all filter inputs to their
        /// defaults.
        /// </summary>
        private TransactionLogFilterItem mTransactionLogFilterItem;
        public TransactionLogFilterItem TransactionLogFilterItem
        {
            get
            {
                return mTransactionLogFilterItem;
            }
            set
            {
                if (value == mTransactionLogFilterItem)
                {
                    return;
                }
                mTransactionLogFilterItem = value;
                NotifyPropertyChange("TransactionLogFilterItem");
            }
        }

        /// <summary>
        /// Rows from the last fetch. The pager shows a separate ObservableCollection copy, so
        /// changes to this list reach the screen only when dataPager.ItemsSource is reassigned.
        /// </summary>
        private List<TransactionLogEntryItem> mTransactionLogEntryItems;
        public List<TransactionLogEntryItem> TransactionLogEntryItems
        {
            get
            {
                return mTransactionLogEntryItems;
            }
            set
            {
                if (value == mTransactionLogEntryItems)
                {
                    return;
                }
                mTransactionLogEntryItems = value;
                NotifyPropertyChange("TransactionLogEntryItems");
            }
        }

        /// <summary>
        /// Set to the first row after a fetch, so a row is selected as soon as results arrive.
        /// </summary>
        private TransactionLogEntryItem mSelectedLogEntryItem;
        public TransactionLogEntryItem SelectedLogEntryItem
        {
            get
            {
                return mSelectedLogEntryItem;
            }
            set
            {
                if (value == mSelectedLogEntryItem)
                {
                    return;
                }
                mSelectedLogEntryItem = value;
                NotifyPropertyChange("SelectedLogEntryItem");
            }
        }

        /// <summary>
        /// Record count the device reported for the last filter. It is reset to 0 after a
        /// successful erase.
        /// </summary>
        private uint mSize;
        public uint Size
        {
            get
            {
                return mSize;
            }
            set
            {
                if (value == mSize)
                {
                    return;
                }
                mSize = value;
                NotifyPropertyChange("Size");
            }
        }

        #endregion

        /// <summary>
        /// The resource manager must be stored before the header text is read from it.
        /// InitializeComponent must run before LogsTextBox and SelectedDeviceChanged touch named
        /// controls. DataContext is set to this control last so the XAML binds to the properties
        /// above. Filling the lists waits for the Loaded event.
        /// </summary>
        public TransactionLogView(TransactionLogPlugin transactionLogPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("TRANSACTIONLOGS_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = this._name;
            _tabItem.Content = this;
            // BaseUserControl_Loaded checks this flag before it fills data.
            _tabItem.IsSelected = true;
            mTransactionLogPlugin = transactionLogPlugin;
            InitializeComponent();

            //För MA500
            FlowDocument mcFlowDoc = new FlowDocument();
            // The MA500 text box starts with an empty document, which GetAccessLogs clears and
            // refills.
            LogsTextBox.Document = mcFlowDoc;

            // Resolves both device references before the first Loaded event, which depends on
            // mDevice.
            SelectedDeviceChanged();
            this.DataContext = this;
        }

        #region "Base functionality"

        public TabItem TabFeatureItem
        {
            get
            {
                return _tabItem;
            }
        }

        /// <summary>
        /// Accepts any device. Whether a workflow is usable shows in the IsEnabled state of the two
        /// tabs, not here.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            return true;
        }

        /// <summary>
        /// Asks the host for the selected device and keeps it under each interface it implements.
        /// The MA1000 tab is enabled for ITransactionLogsDevice and the MA500 tab for
        /// IAccessLogsDevice, so a device may enable both, one or neither. Lists built for an
        /// earlier device are not rebuilt here; that happens in FillBaseData.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            mDevice = mTransactionLogPlugin.PluginHost.GiveSelectedDevice() as ITransactionLogsDevice;
            if (this.tabMA1000 != null)
            {
                if (mDevice == null)
                {
                    this.tabMA1000.IsEnabled = false;
                }
                else
                {
                    this.tabMA1000.IsEnabled = true;
                }
            }

            if (this.tabMA500 != null)
            {
                mLegacyDevice = mTransactionLogPlugin.PluginHost.GiveSelectedDevice() as IAccessLogsDevice;

                if (mLegacyDevice == null)
                {
                    this.tabMA500.IsEnabled = false;
                }
                else
                {
                    this.tabMA500.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds every device-dependent list, then resets the filter. The builders cast mDevice
        /// to RalsalioDevice, so this runs only with a device set, which BaseUserControl_Loaded
        /// checks. The field list must exist before any fetch, because GetFieldsListForLogEntry
        /// reads it.
        /// </summary>
        private void FillBaseData()
        {
            FillTransactionLogActionStatus();
            FillTransactionLogActionTypeItem();
            FillTransactionLogFilterTypeItem();
            ReadRecentlyFieldList();
            this.TransactionLogFilterItem = new TransactionLogFilterItem();
            // The default range is the last 24 hours. GetLogFilterForLogEntry widens it to cover
            // all of yesterday and all of today.
            this.TransactionLogFilterItem.SelectedDateFrom = DateTime.Now.AddDays(-1);
            this.TransactionLogFilterItem.SelectedDateTo = DateTime.Now;
            // The first allowed filter type becomes the default. It is null if the device allows
            // none.
            this.TransactionLogFilterItem.Type = TransactionLogFilterTypeItems.FirstOrDefault();
        }

        /// <summary>
        /// Builds a list with every FieldItem selected and enabled, ignoring device support and any
        /// saved selection, and checks the master checkbox to match. Descriptions come from the
        /// resource key "Field_" plus the member name, for example Field_first_name.
        /// </summary>
        private void LoadFieldList()
        {
            fieldMainCheckBox.IsChecked = true;
            FieldList = new List<TransactionLogField>();
            foreach (FieldItem fieldItem in Enum.GetValues(typeof(FieldItem)))
            {
                FieldList.Add(new TransactionLogField()
                 {
                     IsSelected = true,
                     FieldItem = fieldItem,
                     Description = mResourceManager.GetString("Field_" + fieldItem),
                     IsEnabled = true
                 });
            }
            NotifyPropertyChange("FieldList");
        }

        /// <summary>
        /// Adds one item per status in enum declaration order, with text looked up under the
        /// member's name.
        /// </summary>
        private void FillTransactionLogActionStatus()
        {
            TransactionLogActionStatusItems = new List<TransactionLogActionStatusItem>();
            foreach (TransactionLogActionStatus TransactionLogActionStatus in Enum.GetValues(typeof(TransactionLogActionStatus)))
            {
                TransactionLogActionStatusItems.Add(new TransactionLogActionStatusItem(TransactionLogActionStatus, mResourceManager.GetString(TransactionLogActionStatus.ToString())));
            }
            NotifyPropertyChange("TransactionLogActionStatusItems");
        }

        /// <summary>
        /// Builds the action types offered as filter choices and drops those the connected device
        /// cannot produce. Each remaining value is checked against device series, card support and
        /// configuration flags before it is added with its resource text.
        /// </summary>
        private void FillTransactionLogActionTypeItem()
        {
            TransactionLogActionTypeItems = new List<TransactionLogActionTypeItem>();

            // These casts assume the ITransactionLogsDevice is also a RalsalioDevice. If it is not,
            // the casts yield null and throw a NullReferenceException.
            bool isSensor = (mDevice as RalsalioDevice).IsFACPSensorAvailable && (mDevice as RalsalioDevice).Version.StartsWith("FA");

            foreach (TransactionLogActionType TransactionLogActionType in Enum.GetValues(typeof(TransactionLogActionType)))
            {
                // The comparison with 0 uses the enum's underlying value, so the zero member and
                // any negative member are never offered. MA_VP_ACTION_SLEEP is excluded as well.
                if (TransactionLogActionType > 0 && TransactionLogActionType != TransactionLogActionType.MA_VP_ACTION_SLEEP)
                {
                    // Lite-series devices drop temperature, photo and both aux-node alarm types.
                    if ((mDevice as RalsalioDevice).IsMALiteSeries && TransactionLogActionType == TransactionLogActionType.MA_ACTION_TEMPERATURE)
                    { continue; }
                    if ((mDevice as RalsalioDevice).IsMALiteSeries && TransactionLogActionType == TransactionLogActionType.MA_ACTION_PHOTO)
                    { continue; }
                    if ((mDevice as RalsalioDevice).IsMALiteSeries && TransactionLogActionType == TransactionLogActionType.MA_ACTION_AUXNODEALARMTRIGGER)
                    { continue; }
                    if ((mDevice as RalsalioDevice).IsMALiteSeries && TransactionLogActionType == TransactionLogActionType.MA_ACTION_AUXNODEALARMRESET)
                    { continue; }
                    // Door control is dropped only when the device is both in the Lite series and
                    // a plain Lite model.
                    if ((mDevice as RalsalioDevice).IsMALiteSeries && (mDevice as RalsalioDevice).IsMALite && TransactionLogActionType == TransactionLogActionType.MA_ACTION_DOOR_CONTROL)
                    { continue; }
                    // SGUARD control and alarm are kept only when the device is neither Sigma
                    // Extreme nor Lite series and isSensor is true. All other devices skip both
                    // types.
                    if (!(!(mDevice as RalsalioDevice).IsMASigmaExtreme && !(mDevice as RalsalioDevice).IsMALiteSeries && isSensor) && (TransactionLogActionType == TransactionLogActionType.MA_ACTION_SGUARD_CONTROL || TransactionLogActionType == TransactionLogActionType.MA_ACTION_SGUARD_ALARM))
                    { continue; }
                    // Card issue, deactivate and enroll need smart-card or prox-card support;
                    // either one is enough.
                    if (TransactionLogActionType == TransactionLogActionType.MA_ACTION_SC_ISSUE || TransactionLogActionType == TransactionLogActionType.MA_ACTION_SC_DEACTIVATE || TransactionLogActionType == TransactionLogActionType.MA_ACTION_SC_ENROLL)
                    {
                        if (!(mDevice as RalsalioDevice).IsSmartCardSupported() && !(mDevice as RalsalioDevice).IsProxCardSupported()) { continue; }
                    }

                    // Duress is offered only if the device allows changes to
                    // "ucc.allow_duress_finger".
                    if (TransactionLogActionType == TransactionLogActionType.MA_ACTION_SC_DURESS)
                    {
                        if (!(mDevice as RalsalioDevice).IsConfigurationChangeAllowed("ucc.allow_duress_finger"))
                        {
                            continue;
                        }
                    }
                    // The stolen-card check needs both permission to change
                    // "ucc.check_stolen_card_list" and card support of either kind.
                    if (TransactionLogActionType == TransactionLogActionType.MA_ACTION_SC_STOLEN_CHECK)
                    {
                        if (!(mDevice as RalsalioDevice).IsConfigurationChangeAllowed("ucc.check_stolen_card_list") || !((mDevice as RalsalioDevice).IsSmartCardSupported() || (mDevice as RalsalioDevice).IsProxCardSupported()))
                        {
                            continue;
                        }
                    }

                    TransactionLogActionTypeItems.Add(new TransactionLogActionTypeItem(TransactionLogActionType, mResourceManager.GetString(TransactionLogActionType.ToString())));
                }
            }
            NotifyPropertyChange("TransactionLogActionTypeItems");
        }

        /// <summary>
        /// Offers every filter type in enum order, except photo presence on Lite-series devices.
        /// FillBaseData picks the first one as the default.
        /// </summary>
        private void FillTransactionLogFilterTypeItem()
        {
            TransactionLogFilterTypeItems = new List<TransactionLogFilterTypeItem>();
            foreach (TransactionLogFilterType Ftype in Enum.GetValues(typeof(TransactionLogFilterType)))
            {
                if ((mDevice as RalsalioDevice).IsMALiteSeries && Ftype == TransactionLogFilterType.MA_FILTER_PHOTO_PRESENCE)
                { continue; }
                TransactionLogFilterTypeItems.Add(new TransactionLogFilterTypeItem(Ftype, mResourceManager.GetString(Ftype.ToString())));
            }
            NotifyPropertyChange("TransactionLogFilterTypeItems");
        }

        #endregion "Base functionality"

        #region "Plugin operation"

        /// <summary>
        /// This method is used to create the Log Entry Item based on the log. 
        /// This method will be required when rendering the log in the UI
        /// </summary>
        private void CreateLogEntryItemFromLogEntry(List<TransactionLogEntry> logs)
        {
            // Null or empty input leaves rows, pager and selection untouched. After
            // btnGetLog_Click's reset, the screen therefore stays empty. Rows are appended to
            // TransactionLogEntryItems, which the caller must have created first.
            if (!(logs == null || logs.Count == 0))
            {
                TransactionLogEntryItem logEntryItem;
                foreach (TransactionLogEntry log in logs)
                {
                    logEntryItem = new TransactionLogEntryItem();
                    logEntryItem.ActionData = log.ActionData;
                    // Built with an object initializer, while Status below uses the two-argument
                    // constructor. Both take their text from the resource key named after the enum
                    // member.
                    logEntryItem.ActionType = new TransactionLogActionTypeItem() { TransactionLogActionType = log.ActionType, Description = mResourceManager.GetString(log.ActionType.ToString()) };
                    logEntryItem.Channel = log.Channel;
                    logEntryItem.CSN = log.CSN;
                    logEntryItem.Date = log.Date;
                    // The check and reference groups are never null after this. The helpers return
                    // empty items for null input, and Export relies on that when it reads their
                    // properties.
                    logEntryItem.DoneUserControl = GetUserControlCheckItem(log.DoneUserControl);
                    logEntryItem.DurationInSeconds = log.DurationInSeconds;
                    logEntryItem.ErrorCode = log.ErrorCode;
                    logEntryItem.FirstName = log.FirstName;
                    logEntryItem.JobCode = log.JobCode;
                    logEntryItem.MatchBiometricId = log.MatchBiometricId;
                    logEntryItem.MatchingScore = log.MatchingScore;
                    logEntryItem.Name = log.Name;
                    logEntryItem.Picture = log.Picture;
                    logEntryItem.PressedKey = log.PressedKey;
                    logEntryItem.ReferencedUserControl = GetUserReferenecItem(log.ReferencedUserControl);
                    logEntryItem.Status = new TransactionLogActionStatusItem(log.Status, mResourceManager.GetString(log.Status.ToString()));
                    logEntryItem.ToDoUserControl = GetUserControlCheckItem(log.ToDoUserControl);
                    logEntryItem.UserId = log.UserId;
                    logEntryItem.UserRole = log.UserRole;
                    TransactionLogEntryItems.Add(logEntryItem);
                }
                // Notification is raised once after the loop, not per row. The pager then receives
                // a fresh copy of all rows.
                NotifyPropertyChange("TransactionLogEntryItems");
                dataPager.ItemsSource = new ObservableCollection<object>(TransactionLogEntryItems);
                SelectedLogEntryItem = TransactionLogEntryItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Copies every reference field when one is present. For null input it returns an item
        /// whose strings are all null, never null itself.
        /// </summary>
        private UserControlReferenceItem GetUserReferenecItem(UserControlReference userControlReference)
        {
            UserControlReferenceItem userControlReferenceItem = new UserControlReferenceItem();
            if (userControlReference != null)
            {
                userControlReferenceItem.AccessScheduleRefInDB = userControlReference.AccessScheduleRefInDB;
                userControlReferenceItem.ControlModeRefInDB = userControlReference.ControlModeRefInDB;
                userControlReferenceItem.ExpiryDateRefInDB = userControlReference.ExpiryDateRefInDB;
                userControlReferenceItem.FingerRefInDB = userControlReference.FingerRefInDB;
                userControlReferenceItem.HolidayScheduleRefInDB = userControlReference.HolidayScheduleRefInDB;
                userControlReferenceItem.IdCheckRefInDB = userControlReference.IdCheckRefInDB;
                userControlReferenceItem.IdCheckRefOnSC = userControlReference.IdCheckRefOnSC;
                userControlReferenceItem.PinRefInDB = userControlReference.PinRefInDB;
                userControlReferenceItem.UserRecordRefInDB = userControlReference.UserRecordRefInDB;
            }
            return userControlReferenceItem;
        }

        /// <summary>
        /// Works the same way for checks: null input gives an item with every flag false and every
        /// string null.
        /// </summary>
        private UserControlCheckItem GetUserControlCheckItem(UserControlCheck userControlCheck)
        {
            UserControlCheckItem userControlCheckItem = new UserControlCheckItem();
            if (userControlCheck != null)
            {
                userControlCheckItem.AccessScheduleCheck = userControlCheck.AccessScheduleCheck;
                userControlCheckItem.BioCheck = userControlCheck.BioCheck;
                userControlCheckItem.BiopinCheck = userControlCheck.BiopinCheck;
                userControlCheckItem.DuressCheck = userControlCheck.DuressCheck;
                userControlCheckItem.ExpiryDateCheck = userControlCheck.ExpiryDateCheck;
                userControlCheckItem.FaceDetectionCheck = userControlCheck.FaceDetectionCheck;
                userControlCheckItem.FaceDetectionMandatory = userControlCheck.FaceDetectionMandatory;
                userControlCheckItem.FaceDetectionPhotoCheck = userControlCheck.FaceDetectionPhotoCheck;
                userControlCheckItem.HolidayScheduleCheck = userControlCheck.HolidayScheduleCheck;
                userControlCheckItem.IdCheckDB = userControlCheck.IdCheckDB;
                userControlCheckItem.IdCheckSC = userControlCheck.IdCheckSC;
                userControlCheckItem.JobCodeListCheck = userControlCheck.JobCodeListCheck;
                userControlCheckItem.MultiUsrCheck = userControlCheck.MultiUsrCheck;
                userControlCheckItem.PinCheck = userControlCheck.PinCheck;
                userControlCheckItem.StolenSCListCheck = userControlCheck.StolenSCListCheck;
                userControlCheckItem.TnaExtModeCheck = userControlCheck.TnaExtModeCheck;
                userControlCheckItem.UsrRuleCheck = userControlCheck.UsrRuleCheck;
                userControlCheckItem.VIPListCheck = userControlCheck.VIPListCheck;
                userControlCheckItem.WhiteListCheck = userControlCheck.WhiteListCheck;
            }
            return userControlCheckItem;
        }

        /// <summary>
        /// This method is used to retrive the filter selected value from UI
        /// This result can directly passed on to the Library method
        /// </summary>
        private TransactionLogFilter GetLogFilterForLogEntry()
        {
            TransactionLogFilter olf = null;

            try
            {
                olf = new TransactionLogFilter();

                // With no filter item, a filter with default values is returned. Otherwise Type is
                // always copied, and only the member for that type is filled. MA_FILTER_COMPLETE
                // has no case, so it carries the type alone.
                if (this.TransactionLogFilterItem != null)
                {
                    // A null Type, Status or ActionType throws NullReferenceException here or in
                    // the switch. The catch turns it into an error box, a log entry and a null
                    // result.
                    olf.Type = this.TransactionLogFilterItem.Type.TransactionLogFilterType;
                    switch (this.TransactionLogFilterItem.Type.TransactionLogFilterType)
                    {
                        case TransactionLogFilterType.MA_FILTER_ACTION_STATUS:
                            olf.Status = this.TransactionLogFilterItem.Status.TransactionLogActionStatus;
                            break;
                        case TransactionLogFilterType.MA_FILTER_DATETIME:
                            // Whole days only. Picker values at any time on days D1 and D2 become
                            // D1 followed by "T000000" and D2 followed by "T235959", the same
                            // compact shape the rows parse.
                            olf.DateFrom = this.TransactionLogFilterItem.SelectedDateFrom.ToString("yyyyMMdd") + "T000000";
                            olf.DateTo = this.TransactionLogFilterItem.SelectedDateTo.ToString("yyyyMMdd") + "T235959";
                            break;
                        case TransactionLogFilterType.MA_FILTER_ID:
                            // A null UserID is normalized to an empty string and written back to
                            // the filter item too.
                            if (string.IsNullOrEmpty(this.TransactionLogFilterItem.UserID))
                                this.TransactionLogFilterItem.UserID = "";
                            olf.UserID = this.TransactionLogFilterItem.UserID;
                            break;
                        case TransactionLogFilterType.MA_FILTER_ACTION_TYPE:
                            olf.ActionType = this.TransactionLogFilterItem.ActionType.TransactionLogActionType;
                            break;
                        case TransactionLogFilterType.MA_FILTER_PHOTO_PRESENCE:
                            olf.PhotoPresence = this.TransactionLogFilterItem.PhotoPresence;
                            break;
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_FILTER_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                mTransactionLogPlugin.Result(EnumLogLevel.Error, mResourceManager.GetString("MSG_LOG_FILTER_ERR"), ex);
                // The caller treats null as a failure and logs FAIL without showing a second
                // message.
                return null;
            }

            return olf;


        }

        /// <summary>
        /// This method is used to retrive the Field IDs to fetch from the device
        /// This result can directly passed on to the Library method
        /// </summary>
        private List<string> GetFieldsListForLogEntry()
        {
            // Returns the names of the selected fields in FieldList order, for example date_time
            // and name. An empty result makes btnGetLog_Click stop and log a failure.
            List<string> fieldsList = new List<string>();

            if (!(this.FieldList == null || this.FieldList.Count == 0))
            {
                foreach (TransactionLogField tlf in this.FieldList)
                {
                    if (tlf.IsSelected)
                    {
                        fieldsList.Add(tlf.FieldItem.ToString());
                    }
                }
            }
            return fieldsList;
        }

        /// <summary>
        /// Shows or collapses each details control according to its field's selection, once a fetch
        /// has succeeded. Fields absent from FieldList, because the device does not report them,
        /// leave their control as it was. job_code has no case, and userid_csn drives both the user
        /// ID box and the CSN box.
        /// </summary>
        private void SetDetailsControlVisibility()
        {
            foreach (TransactionLogField tlf in FieldList)
            {
                switch (tlf.FieldItem)
                {
                    case FieldItem.name:
                        txtName.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.channel:
                        txtChannel.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action_data:
                        expActionData.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.jobcode:
                        txtJobCode.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.duration:
                        txtDurationInSeconds.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.matched_finger:
                        txtMatchBiometricId.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.tna_key:
                        txtPressedKey.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.photo:
                        imgPhoto.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.error_code:
                        txtErrorCode.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.matching_score:
                        txtMatchingScore.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.user_role:
                        txtUserRole.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_ref:
                        expReferencedUserControl.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_checks_to_do:
                        expToDoUserControl.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_checks_done:
                        expDoneUserControl.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action_status:
                        txtStatus.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.date_time:
                        txtDateTimeString.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.first_name:
                        txtFirstName.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.userid_csn:
                        txtUserIdinTemp.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        txtCSN.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action:
                        txtActionType.Visibility = tlf.IsSelected == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// Below 1000 records it continues without asking. Larger counts pick a bucket and ask the
        /// user, passing the bucket's number as the second format argument. Example: 12000 falls in
        /// 10000–19999, so the prompt shows 12000 and 20, and the fetch goes ahead only on Yes.
        /// Buckets include their lower bound, so exactly 5000 uses the 10 bucket.
        /// </summary>
        private bool CanProcessForRecords(uint size)
        {
            if (size >= 1000 && size < 5000)
            {
                return ShowMesssageAndGetResult(size, 5);
            }
            if (size >= 5000 && size < 10000)
            {
                return ShowMesssageAndGetResult(size, 10);
            }
            if (size >= 10000 && size < 20000)
            {
                return ShowMesssageAndGetResult(size, 20);
            }
            if (size >= 20000 && size < 50000)
            {
                return ShowMesssageAndGetResult(size, 40);
            }
            if (size >= 50000 && size < 70000)
            {
                return ShowMesssageAndGetResult(size, 60);
            }
            if (size >= 70000 && size < 100000)
            {
                return ShowMesssageAndGetResult(size, 80);
            }
            if (size > 100000)
            {
                return ShowMesssageAndGetResult(size, 100);
            }
            return true;
        }

        /// <summary>
        /// Formats MSG_TOMANY_RECORD with the count as {0} and the bucket number as {1}. Only Yes
        /// returns true.
        /// </summary>
        private bool ShowMesssageAndGetResult(uint count, int minits)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show(string.Format(mResourceManager.GetString("MSG_TOMANY_RECORD"), count, minits), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                return true;
            }
            return false;
        }

        #endregion "Plugin operation"

        #region "Event Handler"

        /// <summary>
        /// Checking the master box selects every field, disabled ones included. Unchecking clears
        /// only enabled fields, so fields forced on by configuration stay selected. An
        /// indeterminate (null) state changes nothing, and an empty or missing list is skipped.
        /// </summary>
        private void fieldMainCheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (!(FieldList == null || FieldList.Count == 0))
            {
                foreach (TransactionLogField tlf in FieldList)
                {
                    if (fieldMainCheckBox.IsChecked == true)
                    {
                        tlf.IsSelected = true;
                    }
                    else if (fieldMainCheckBox.IsChecked == false && tlf.IsEnabled)
                    {
                        tlf.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears earlier validation errors, then enables only the input the chosen filter type
        /// uses, matching the member GetLogFilterForLogEntry reads. The complete filter disables
        /// every input. A null filter or type leaves the controls as they are.
        /// </summary>
        private void cmbFitlerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClearValidation();
            if (TransactionLogFilterItem != null && TransactionLogFilterItem.Type != null)
            {
                switch (TransactionLogFilterItem.Type.TransactionLogFilterType)
                {
                    case TransactionLogFilterType.MA_FILTER_COMPLETE:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        break;
                    case TransactionLogFilterType.MA_FILTER_ACTION_STATUS:
                        cmbActionStatus.IsEnabled = true;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        break;
                    case TransactionLogFilterType.MA_FILTER_DATETIME:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = true;
                        dtpDateTo.IsEnabled = true;
                        chkPhotoPresence.IsEnabled = false;
                        break;
                    case TransactionLogFilterType.MA_FILTER_ID:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = true;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        break;
                    case TransactionLogFilterType.MA_FILTER_ACTION_TYPE:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = true;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        break;
                    case TransactionLogFilterType.MA_FILTER_PHOTO_PRESENCE:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Fetch flow: validate the filter group, clear the old results, and build the field list
        /// and filter. It then asks the device for the record count and fetches only if the count
        /// is nonzero and the user accepts any size warning. Past validation, exactly one summary
        /// is reported at the end. When the count is 0 or the user declines, that summary is logged
        /// as Success with no outcome text appended.
        /// </summary>
        private void btnGetLog_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }

            // Invalid input stops here, with nothing cleared, nothing fetched and nothing logged.
            if (!Validate(grpTransactionLogFilterItem)) { return; }

            GeneralMethods.CursorAnimation(CusorState.Wait);

            // Results are cleared before the fetch, so a failed or declined fetch leaves the list
            // empty.
            TransactionLogEntryItems = new List<TransactionLogEntryItem>();
            dataPager.ItemsSource = new ObservableCollection<object>(TransactionLogEntryItems);

            EnumLogLevel el = EnumLogLevel.Success;
            // The summary starts as the device name, a space, the serial number, then the label
            // and a semicolon. SUCCESS or FAIL is appended later.
            string logMessage = (mDevice as RalsalioDevice).Name + " " + (mDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";

            List<string> fieldsList = GetFieldsListForLogEntry();
            TransactionLogFilter tlf = GetLogFilterForLogEntry();

            // A null filter means GetLogFilterForLogEntry has already shown an error. An empty
            // field list fails with only the log entry.
            if (tlf != null && fieldsList != null && fieldsList.Count > 0)
            {
                List<TransactionLogEntry> logs;
                uint size, criticalSize;

                // GetLogStatus reports how many records match the filter. The cursor is restored
                // before any message box, so prompts do not appear under the wait cursor.
                if (mTransactionLogPlugin.GetLogStatus(mDevice, tlf, out criticalSize, out size))
                {
                    Size = size;
                    GeneralMethods.CursorAnimation(CusorState.Default);
                    if (size == 0)
                    {
                        MessageBox.Show(mResourceManager.GetString("MSG_NO_RECORD"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else if (CanProcessForRecords(size))
                    {
                        GeneralMethods.CursorAnimation(CusorState.Wait);
                        // The wait cursor is set again only for the actual download, which runs
                        // after any confirmation prompt.
                        if (mTransactionLogPlugin.GetLogs(mDevice, tlf, fieldsList, out logs))
                        {
                            CreateLogEntryItemFromLogEntry(logs);
                            el = EnumLogLevel.Success;
                            logMessage += mResourceManager.GetString("SUCCESS");
                            // Visibility is set after the rows are in place, from the same field
                            // selection used for the fetch.
                            SetDetailsControlVisibility();
                            GeneralMethods.CursorAnimation(CusorState.Default);
                            MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            GeneralMethods.CursorAnimation(CusorState.Default);
                            el = EnumLogLevel.Error;
                            logMessage += mResourceManager.GetString("FAIL");
                            MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
                else
                {
                    GeneralMethods.CursorAnimation(CusorState.Default);
                    el = EnumLogLevel.Error;
                    logMessage += mResourceManager.GetString("FAIL");
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                el = EnumLogLevel.Error;
                logMessage += mResourceManager.GetString("FAIL");
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
            // Reached on every path after validation, so each attempt produces one summary entry.
            mTransactionLogPlugin.Result(el, logMessage, null);
        }

        /// <summary>
        /// Asks for confirmation, then erases every log on the device. On success, the rows, pager,
        /// list view and Size are reset together. Nothing is logged when the user answers No.
        /// </summary>
        private void btnEraseLog_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }

            MessageBoxResult messageBoxResult = MessageBox.Show(mResourceManager.GetString("MSG_ERASE_LOG"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                EnumLogLevel el;
                string logMessage = (mDevice as RalsalioDevice).Name + " " + (mDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";
                if (mTransactionLogPlugin.EraseLogs(mDevice))
                {
                    TransactionLogEntryItems = new List<TransactionLogEntryItem>();
                    dataPager.ItemsSource = new ObservableCollection<object>(TransactionLogEntryItems);
                    // Makes lstLogEntry redraw from its current source after the pager is
                    // replaced.
                    lstLogEntry.Items.Refresh();
                    Size = 0;
                    el = EnumLogLevel.Success;
                    logMessage += mResourceManager.GetString("SUCCESS");
                    GeneralMethods.CursorAnimation(CusorState.Default);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    el = EnumLogLevel.Error;
                    logMessage += mResourceManager.GetString("FAIL");
                    GeneralMethods.CursorAnimation(CusorState.Default);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                mTransactionLogPlugin.Result(el, logMessage, null);
            }
        }

        /// <summary>
        /// Runs only when there are rows to export. It writes the CSV and, if the photo field is
        /// selected, one image per row with a non-empty picture into the same folder. Cancelling
        /// the folder dialog does nothing and logs nothing.
        /// </summary>
        private void btnExportCSV_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }
            if (TransactionLogEntryItems != null && TransactionLogEntryItems.Count > 0)
            {
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    EnumLogLevel el;
                    string logMessage = (mDevice as RalsalioDevice).Name + " " + (mDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";
                    try
                    {
                        GeneralMethods.CursorAnimation(CusorState.Wait);
                        // With 250 rows, the name is JALREVEX_ followed by the day-month-year and
                        // the time, then _Count250.csv. The hh part is the hour on the 12-hour
                        // clock.
                        ExportToFile(Path.GetFullPath(folderBrowserDialog.SelectedPath + "\\JALREVEX_" + DateTime.Now.ToString("ddMMyy_hhmmss") + "_Count" + TransactionLogEntryItems.Count + ".csv"));
                        TransactionLogField field = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.photo);

                        // Photos follow the photo field's selection, so deselecting it skips image
                        // files even when rows carry pictures.
                        if (field != null && field.IsSelected)
                        {
                            foreach (TransactionLogEntryItem i in TransactionLogEntryItems)
                            {
                                if (i.Picture != null && i.Picture.Length > 0)
                                {
                                    // Each image is decoded from the row's bytes and saved under a
                                    // name built from the row's raw Date string.
                                    using (var image = DrawImage.FromStream(new MemoryStream(i.Picture)))
                                    {
                                        image.Save(Path.GetFullPath(folderBrowserDialog.SelectedPath + "\\" + i.Date + ".png"), ImageFormat.Jpeg);
                                    }
                                }
                            }
                        }

                        el = EnumLogLevel.Success;
                        logMessage += mResourceManager.GetString("SUCCESS");
                        GeneralMethods.CursorAnimation(CusorState.Default);
                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    catch (Exception ex)
                    {
                        // A failure first logs the exception with an empty message, then the FAIL
                        // summary below, so two entries are written. Files already written stay in
                        // the folder.
                        el = EnumLogLevel.Error;
                        logMessage += mResourceManager.GetString("FAIL");
                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        GeneralMethods.CursorAnimation(CusorState.Default);
                        mTransactionLogPlugin.Result(EnumLogLevel.Error, string.Empty, ex);
                    }
                    mTransactionLogPlugin.Result(el, logMessage, null);
                }
            }
        }

        private void BaseUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saves the field selection every time the control leaves the visual tree, so
            // ReadRecentlyFieldList can restore it.
            WriteFieldListToFile(FieldList);
        }

        /// <summary>
        /// The page size is parsed from the text of the selected ComboBoxItem; non-numeric text
        /// throws FormatException. The dataPager check covers selection changes raised before the
        /// pager exists.
        /// </summary>
        private void cmbPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem comboBoxItem = cmbPageSize.SelectedItem as ComboBoxItem;
            if (comboBoxItem != null && dataPager!=null)
            {
                dataPager.ItemsPerPage = Convert.ToInt16(comboBoxItem.Content.ToString());
            }
        }

        #endregion "Event Handler"

        #region "XML Serialization 4 Field List"

        /// <summary>
        /// Writes the FieldList property as XML to the configured file and replaces its previous
        /// content.
        /// </summary>
        private void WriteFieldListToFile(List<TransactionLogField> connectedDevices)
        {
            string filePath = GetRecentFieldListFilePath();

            FileInfo file = new FileInfo(filePath);

            WriteXML<List<TransactionLogField>>(FieldList, filePath);
        }

        private string GetRecentFieldListFilePath()
        {
            // The file sits in the application base directory, named by the
            // RecentTransactionLogFieldsFileName app setting. A missing setting makes Path.Combine
            // throw ArgumentNullException.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["RecentTransactionLogFieldsFileName"]);
            return filePath;
        }

        /// <summary>
        /// Builds FieldList in three layers. First come the fields the device reports, in the
        /// device's order. Next, the saved selection and enabled state are applied to fields that
        /// are still available. Last, configured default fields are forced to selected and
        /// disabled, and enabled fields are moved ahead of disabled ones. Any exception is logged
        /// and leaves FieldList as far as it had got.
        /// </summary>
        private void ReadRecentlyFieldList()
        {
            StreamReader streamReader = null;
            List<TransactionLogField> recentTransactionLogFieldList = null;
            try
            {
                // Requires mDevice. This method is reached through FillBaseData, which runs only
                // when a device is set.
                var supportedFields = mDevice.GetAvailableLogFields();

                List<TransactionLogField> allFields = new List<TransactionLogField>();
                // Template with every field selected and enabled, used to look up descriptions and
                // defaults by name.
                foreach (FieldItem fieldItem in Enum.GetValues(typeof(FieldItem)))
                {
                    allFields.Add(new TransactionLogField()
                    {
                        IsSelected = true,
                        FieldItem = fieldItem,
                        Description = mResourceManager.GetString("Field_" + fieldItem),
                        IsEnabled = true
                    });
                }

                FieldList = new List<TransactionLogField>();

                foreach (var field in supportedFields)
                {
                    // Device names must equal enum member names exactly, case included. Unknown
                    // names are dropped, and a name reported twice is added twice.
                    var tlf = allFields.FirstOrDefault(c => c.FieldItem.ToString() == field);

                    if (tlf != null)
                    {
                        TransactionLogField f = new TransactionLogField();
                        f.IsEnabled = tlf.IsEnabled;
                        f.IsSelected = tlf.IsSelected;
                        f.Description = tlf.Description;
                        f.FieldItem = tlf.FieldItem;
                        FieldList.Add(f);
                    }
                }

                XmlSerializer deserializer = new XmlSerializer(typeof(List<TransactionLogField>));

                string mFilePath = GetRecentFieldListFilePath();
                FileInfo mFile = new FileInfo(mFilePath);
                // A missing or empty file keeps the defaults, with every available field selected
                // and enabled.
                if (mFile.Exists)
                {
                    streamReader = new StreamReader(mFilePath);
                    if (!streamReader.EndOfStream)
                    {
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // The reader refuses DTDs and resolves no external resources while it
                        // reads the saved list.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        recentTransactionLogFieldList = (List<TransactionLogField>)deserializer.Deserialize(XmlReader.Create(streamReader, readerSettings));
                        foreach (var fld in recentTransactionLogFieldList)
                        {
                            // Saved entries for fields the device no longer reports are ignored.
                            var tlf = FieldList.FirstOrDefault(c => c.FieldItem == fld.FieldItem);
                            if (tlf != null)
                            {
                                tlf.IsSelected = fld.IsSelected;
                                tlf.IsEnabled = fld.IsEnabled;
                            }
                        }
                    }
                }

                NameValueCollection appCoreDependencyList = ConfigurationManager.GetSection("transactionLogDefaultFields") as NameValueCollection;
                if (appCoreDependencyList != null)
                {
                    foreach (var field in appCoreDependencyList.AllKeys)
                    {
                        // Each configured key's first value, not the key itself, is compared with
                        // field names. For example, a value of date_time forces that field
                        // selected and disabled, whatever the saved file said.
                        var tlf = FieldList.FirstOrDefault(c => c.FieldItem.ToString() == appCoreDependencyList.GetValues(field).FirstOrDefault());
                        if (tlf != null)
                        {
                            tlf.IsSelected = true;
                            tlf.IsEnabled = false;
                        }
                    }
                }

                // OrderByDescending on a bool puts true first. LINQ ordering is stable, so each
                // group keeps its earlier order.
                FieldList = FieldList.OrderByDescending(x => x.IsEnabled).ToList();

                NotifyPropertyChange("FieldList");
            }
            catch (Exception e)
            {
                mTransactionLogPlugin.Result(EnumLogLevel.Error, string.Empty, e);
            }
            finally
            {
                // Closes the reader even when deserialization or the device query throws.
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Serializes into an XmlDocument through its navigator, then writes the document's
        /// InnerXml to the file, overwriting it. The empty XmlRootAttribute sets no root element
        /// name of its own.
        /// </summary>
        private static void WriteXML<T>(T o, string filePath)
        {
            var xmlDoc = new System.Xml.XmlDocument();
            var navigator = xmlDoc.CreateNavigator();
            using (var writer = navigator.AppendChild())
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T), new System.Xml.Serialization.XmlRootAttribute());
                serializer.Serialize(writer, o);
            }
            System.IO.File.WriteAllText(filePath, xmlDoc.InnerXml);
        }

        #endregion "XML Serialization 4 Field List"

        #region "CSV Record Export"

        private void ExportToFile(string path)
        {
            // Builds the whole CSV in memory and writes it in one call, overwriting any file at
            // the path.
            System.IO.File.WriteAllText(path, Export());
        }

        /// <summary>
        /// Walks the public properties of TransactionLogEntryItem once for the header and once per
        /// row. PropertyIsSelected filters both walks the same way, so header and data columns line
        /// up. Three properties expand into one column per property of their nested type, and
        /// ActionData always becomes five columns. Each line's trailing comma is removed before the
        /// line break.
        /// </summary>
        private string Export(bool includeHeaderLine = true)
        {
            StringBuilder builder = new StringBuilder();
            IList<PropertyInfo> properties = typeof(TransactionLogEntryItem).GetProperties();

            if (includeHeaderLine)
            {
                foreach (PropertyInfo prop in properties)
                {
                    if (PropertyIsSelected(prop))
                    {
                        // Each nested group's header uses the property names of its nested type,
                        // so the data loop below must walk the same type in the same way.
                        if (prop.Name == "ReferencedUserControl")
                        {
                            var uProperties = typeof(UserControlReferenceItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append("Ref_Ctrl_" + uprop.Name).Append(",");
                            }
                        }
                        else if (prop.Name == "ActionData")
                        {
                            // Header suffixes run from 1 to 5, while the data loop reads indexes 0
                            // to 4, so ActionData_1 holds element 0.
                            for (int i = 1; i < 6; i++)
                            {
                                builder.Append(prop.Name + "_" + i).Append(",");
                            }
                        }
                        else if (prop.Name == "ToDoUserControl")
                        {
                            var uProperties = typeof(UserControlCheckItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append("TO_DO_Ctrl_" + uprop.Name).Append(",");
                            }
                        }
                        else if (prop.Name == "DoneUserControl")
                        {
                            var uProperties = typeof(UserControlCheckItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append("DONE_Ctrl_" + uprop.Name).Append(",");
                            }
                        }
                        else
                        {
                            // Date keeps its property name as the header, although its cells hold
                            // the formatted DateTimeString.
                            builder.Append(prop.Name).Append(",");
                        }
                    }
                }
                builder.Remove(builder.Length - 1, 1).AppendLine();
            }

            foreach (TransactionLogEntryItem i in TransactionLogEntryItems)
            {
                foreach (PropertyInfo prop in properties)
                {
                    if (PropertyIsSelected(prop))
                    {
                        if (prop.Name == "ReferencedUserControl")
                        {
                            var uProperties = typeof(UserControlReferenceItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append(MakeValueCsvFriendly(uprop.GetValue(i.ReferencedUserControl, null))).Append(",");
                            }
                        }
                        else if (prop.Name == "ActionData")
                        {
                            for (int temp = 0; temp < 5; temp++)
                            {
                                // A null or shorter ActionData array throws inside the try, and
                                // the catch writes an empty cell, so every row keeps five
                                // ActionData columns. An array of two, for example, gives two
                                // values and three empty cells.
                                try
                                {
                                    builder.Append(MakeValueCsvFriendly(i.ActionData[temp])).Append(",");
                                }
                                catch
                                {
                                    builder.Append(string.Empty).Append(",");
                                }
                            }
                        }
                        else if (prop.Name == "ToDoUserControl")
                        {
                            var uProperties = typeof(UserControlCheckItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append(MakeValueCsvFriendly(uprop.GetValue(i.ToDoUserControl, null))).Append(",");
                            }
                        }
                        else if (prop.Name == "DoneUserControl")
                        {
                            var uProperties = typeof(UserControlCheckItem).GetProperties();
                            foreach (PropertyInfo uprop in uProperties)
                            {
                                builder.Append(MakeValueCsvFriendly(uprop.GetValue(i.DoneUserControl, null))).Append(",");
                            }
                        }
                        else if (prop.Name == "Date")
                        {
                            // Uses the formatted text, so a malformed Date throws out of Export
                            // and the export handler reports a failure.
                            builder.Append(MakeValueCsvFriendly(i.DateTimeString)).Append(",");
                        }
                        else
                        {
                            builder.Append(MakeValueCsvFriendly(prop.GetValue(i, null))).Append(",");
                        }
                    }
                }
                builder.Remove(builder.Length - 1, 1).AppendLine();
            }
            return builder.ToString();
        }

        /// <summary>
        /// Maps an entry property name to its FieldItem and returns that field's selection. CSN and
        /// UserId both follow userid_csn. Properties with no mapping return false, such as Picture,
        /// ExpiryDate, DateTimeString and the IDataErrorInfo members, and so do fields missing from
        /// FieldList. None of these ever appear in the CSV.
        /// </summary>
        private bool PropertyIsSelected(PropertyInfo propertyInfo)
        {

            TransactionLogField tlf = null;

            if (propertyInfo == null)
                return false;

            if (propertyInfo.Name == "Name")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.name);
            }
            else if (propertyInfo.Name == "Channel")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.channel);
            }
            else if (propertyInfo.Name == "ActionData")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action_data);
            }
            else if (propertyInfo.Name == "JobCode")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.jobcode);
            }
            else if (propertyInfo.Name == "DurationInSeconds")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.duration);
            }
            else if (propertyInfo.Name == "MatchBiometricId")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.matched_finger);
            }
            else if (propertyInfo.Name == "PressedKey")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.tna_key);
            }
            else if (propertyInfo.Name == "ErrorCode")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.error_code);
            }
            else if (propertyInfo.Name == "MatchingScore")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.matching_score);
            }
            else if (propertyInfo.Name == "UserRole")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.user_role);
            }
            else if (propertyInfo.Name == "ReferencedUserControl")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_ref);
            }
            else if (propertyInfo.Name == "ToDoUserControl")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_checks_to_do);
            }
            else if (propertyInfo.Name == "DoneUserControl")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_checks_done);
            }
            else if (propertyInfo.Name == "Status")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action_status);
            }
            else if (propertyInfo.Name == "Date")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.date_time);
            }
            else if (propertyInfo.Name == "FirstName")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.first_name);
            }
            else if (propertyInfo.Name == "CSN" || propertyInfo.Name == "UserId")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.userid_csn);
            }
            else if (propertyInfo.Name == "ActionType")
            {
                tlf = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action);
            }

            if (tlf != null && tlf.IsSelected)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null becomes an empty cell. Other values use ToString, so booleans appear as True or
        /// False.
        /// </summary>
        private string MakeValueCsvFriendly(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (value is Nullable && ((INullable)value).IsNull)
            {
                return "";
            }
            if (value is DateTime)
            {
                // A DateTime at exactly midnight is written as yyyy-MM-dd; any other time adds
                // HH:mm:ss on the 24-hour clock.
                if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
                    return ((DateTime)value).ToString("yyyy-MM-dd");

                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            string output = value.ToString();
            // Text containing a comma or a quote is wrapped in quotes, with inner quotes doubled.
            // For example, a,"b" becomes "a,""b""".
            if (output.Contains(",") || output.Contains("\""))
             output = '"' + output.Replace("\"", "\"\"") + '"';

            return output;
        }

        #endregion "CSV Record Export"

        #region MA500 Device workflow
        /// <summary>
        /// Shows the wait cursor for the call and restores it in finally, even if GetAccessLogs
        /// throws.
        /// </summary>
        private void btn_accessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                GetAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
        }

        /// <summary>
        /// Replaces the text box content with one paragraph: a header line with the device address
        /// in brackets, then the device's raw log text. ExportAccessLogs starts a new output file
        /// at each such bracketed header. An error is logged with FAILED and shown, and the box
        /// stays cleared because it was cleared before the call.
        /// </summary>
        private void GetAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            string logMessage = (mLegacyDevice as RalsalioDevice).Name + " " + (mLegacyDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";

            try
            {
                Paragraph mCmdPara = new Paragraph();
                LogsTextBox.Document.Blocks.Clear();
                string output = mLegacyDevice.GetAccessLogs();

                mCmdPara.Inlines.Add("[" + (mLegacyDevice as RalsalioDevice).Address + "]\n");
                mCmdPara.Inlines.Add(new Run(output));

                LogsTextBox.Document.Blocks.Add(mCmdPara);

                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);

                mTransactionLogPlugin.Result(EnumLogLevel.Success, logMessage + mResourceManager.GetString("SUCCESS"), null);
            }
            catch (Exception ex)
            {
                mTransactionLogPlugin.Result(EnumLogLevel.Error, logMessage + mResourceManager.GetString("FAILED"), ex);
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Same cursor wrapper as the other MA500 buttons.
        /// </summary>
        private void btn_eraseAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                EraseAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
        }

        /// <summary>
        /// Asks for confirmation, then erases through the plugin. A false result and an exception
        /// are both reported as failures. The text box keeps any logs already shown.
        /// </summary>
        private void EraseAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            MessageBoxResult messageBoxResult = MessageBox.Show(mResourceManager.GetString("MSG_ERASE_LOG"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                EnumLogLevel el = EnumLogLevel.Success;
                string logMessage = (mLegacyDevice as RalsalioDevice).Name + " " + (mLegacyDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";

                try
                {
                    if (mTransactionLogPlugin.EraseAccessLogs(mLegacyDevice))
                    {
                        logMessage += mResourceManager.GetString("SUCCESS");
                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        el = EnumLogLevel.Error;
                        logMessage += mResourceManager.GetString("FAIL");
                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    mTransactionLogPlugin.Result(el, logMessage, null);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.Error, logMessage + mResourceManager.GetString("FAIL"), ex);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Same cursor wrapper, around the export.
        /// </summary>
        private void btn_exportAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                ExportAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
        }

        /// <summary>
        /// Splits the text box content into files. A line of the form [x] closes the current file
        /// and opens x.txt in the chosen folder. Non-empty lines after a header are written to that
        /// file in UTF-8 with CRLF endings. Lines before the first header and blank lines are
        /// skipped. Files open in append mode, so exporting twice adds the same text again.
        /// </summary>
        private void ExportAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = folderBrowserDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string logMessage = (mLegacyDevice as RalsalioDevice).Name + " " + (mLegacyDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";

                try
                {
                    FileStream  fs = null;
                    string Path = folderBrowserDialog.SelectedPath;
                    string fileName = "";

                    // TextRange.Text flattens the FlowDocument to plain text, which is why lines
                    // are split on '\n' and a trailing '\r' is trimmed.
                    TextRange richText = new TextRange(LogsTextBox.Document.ContentStart, LogsTextBox.Document.ContentEnd);
                    string text = richText.Text;

                    foreach (var line in text.Split('\n'))
                    {
                        string trimmed = line.TrimEnd('\r');

                        if (trimmed.Length > 0)
                        {
                            // Only a whole line that both starts with '[' and ends with ']' counts
                            // as a header. A bracket inside log text does not start a file.
                            if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                            {
                                // Close the old file
                                fileName = trimmed.Trim('[', ']');
                                // ':' and '.' become '_', so the header [a.b:c] gives the file
                                // name a_b_c.
                                fileName = fileName.Replace(':', '_');
                                fileName = fileName.Replace('.', '_');
                                if (fs != null)
                                {
                                    fs.Close();
                                    fs = null;
                                }
                                // Open a new file
                                fs = new FileStream(Path + "\\\\" + fileName + ".txt", FileMode.Append);
                            }
                            else
                            {
                                // Lines seen before any header have no open file and are dropped.
                                if (fs != null)
                                {
                                    byte[] line1 = (new UTF8Encoding(true).GetBytes(trimmed + "\r\n"));

                                    // write an array of bytes to the file
                                    fs.Write(line1, 0, line1.Length);
                                }
                            }
                        }
                    }


                     // Closes the file left open by the last header.
                     if (fs != null)
                        {
                            fs.Close();
                        }


                    mTransactionLogPlugin.Result(EnumLogLevel.Success, logMessage + mResourceManager.GetString("SUCCESS"), null);
                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.Error, logMessage + mResourceManager.GetString("FAIL"), ex);
                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }


        }
        #endregion


        /// <summary>
        /// Loaded can fire again each time the control re-enters the visual tree. Each time, it
        /// rebuilds the lists and resets the filter, provided the tab is selected and a
        /// transaction-log device is set.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_tabItem.IsSelected && mDevice != null)
                this.FillBaseData();
        }
    }
}
