/*
 * Provides a tab for reading, erasing and exporting device logs, with one path for devices that
 * expose ITransactionLogsDevice and one for IAccessLogsDevice. SelectedDeviceChanged sets the
 * three device fields. On load, BaseUserControl_Loaded builds the field list and the filter
 * choices, and the field list must come first because it sets mIsUniqueIdActive. btnGetLog_Click
 * turns the form into a filter, asks for a record count, confirms large reads, then converts the
 * returned entries into view items for the list, pager and details panel. CSV export chooses
 * columns by reflection against the field checkboxes. The access log path shows raw text and
 * splits it into files by bracketed address lines.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Serialization;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// Interaction logic for TransactionLogView.xaml
    /// </summary>
    public partial class TransactionLogView : BaseUserControl, ITabItemFeature
    {
        #region Fields

        /// <summary>
        /// Flipped by btnImage_Click. True means imgPhoto is bound to
        /// SelectedLogEntryItem.UserIRPic and false means UserPic. Nothing else resets it, so the
        /// chosen picture kind stays in force across new reads, device changes and selection
        /// changes.
        /// </summary>
        private bool _useInfraredPhoto = false;


        /// <summary>
        /// The tab that hosts this control. It is built in the constructor with this control as its
        /// Content and handed out by TabFeatureItem, and its IsSelected flag gates FillBaseData in
        /// BaseUserControl_Loaded.
        /// </summary>
        private TabItem _tabItem;
        /// <summary>
        /// Localized tab header, read once in the constructor from the TRANSACTIONLOGS_FEATURE_NAME
        /// key and never refreshed afterwards.
        /// </summary>
        private string _name;
        /// <summary>
        /// Source of every user-visible string: message boxes, log line labels, and descriptions
        /// looked up by enum member name, with field descriptions under a Field_ prefix.
        /// ResourceManager.GetString returns null for a missing key, so a missing entry gives a
        /// null description rather than an error.
        /// </summary>
        private ResourceManager mResourceManager;
        /// <summary>
        /// Plugin that performs the device reads and erases, estimates read time and reports
        /// results through Result. It also exposes the host from which SelectedDeviceChanged gets
        /// the current device.
        /// </summary>
        private TransactionLogPlugin mTransactionLogPlugin;
        /// <summary>
        /// This field and the two before it hold the same selected device seen through different
        /// interfaces. Each is null when the device lacks that interface or failed CanProcess. A
        /// non-null mDevice is what every transaction log handler and BaseUserControl_Loaded test
        /// before doing any work.
        /// </summary>
        private ITransactionLogsDevice mDevice;
        /// <summary>
        /// Non-null only for devices with the access log interface. The access log get, erase and
        /// export methods return early without it.
        /// </summary>
        private IAccessLogsDevice mLegacyDevice;
        /// <summary>
        /// Read only by FillTransactionLogFilterTypeItem, which casts it back to the device base
        /// class to check for a front camera.
        /// </summary>
        private IConfigDevice mConfigDevice;
        /// <summary>
        /// Set by ReadRecentlyFieldList when the device lists the unique_id field.
        /// FillTransactionLogFilterTypeItem reads it to decide whether the UNIQUE_ID filter type is
        /// offered.
        /// </summary>
        private bool mIsUniqueIdActive;
        /// <summary>
        /// This list and the three after it feed the filter combo boxes. Each is rebuilt from its
        /// enum every time FillBaseData runs, so a second load replaces the earlier lists instead
        /// of adding to them.
        /// </summary>
        private List<TransactionLogFilterTypeItem> mTransactionLogFilterTypeItems;
        private List<TransactionLogActionStatusItem> mTransactionLogActionStatusItems;
        private List<TransactionLogActionTypeItem> mTransactionLogActionTypeItems;
        private List<TransactionLogReadStatusItem> mTransactionLogReadStatusItems;
        /// <summary>
        /// Fields the current device offers, in display order, each with its checkbox state. The
        /// list decides the field names sent with a read, the visibility of detail controls and
        /// which CSV columns are written, and it is saved to disk on unload.
        /// </summary>
        private List<TransactionLogField> mFieldList;
        /// <summary>
        /// Form state behind the filter group. FillBaseData assigns a fresh object on every load,
        /// so earlier filter choices and dates do not survive a reload.
        /// </summary>
        private TransactionLogFilterItem mTransactionLogFilterItem;
        /// <summary>
        /// Entries of the last read. btnGetLog_Click replaces it with an empty list before reading,
        /// a successful erase replaces it again, and CSV export reads from it.
        /// </summary>
        private List<TransactionLogEntryItem> mTransactionLogEntryItems;
        /// <summary>
        /// Entry shown in the details panel. The photo bindings set in btnImage_Click use paths
        /// that start at this property.
        /// </summary>
        private TransactionLogEntryItem mSelectedLogEntryItem;
        /// <summary>
        /// Record count from the last successful GetLogStatus, set to 0 after a successful erase. A
        /// failed status call leaves the previous count on screen.
        /// </summary>
        private uint mSize;

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters. The resource manager must be stored before the header is
        /// read, and InitializeComponent must run before LogsTextBox and the two tabs are touched.
        /// SelectedDeviceChanged must run before Loaded fires, so that mDevice is known when
        /// BaseUserControl_Loaded checks it.
        /// </summary>
        public TransactionLogView(TransactionLogPlugin transactionLogPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("TRANSACTIONLOGS_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            // Marking the tab selected here also satisfies the IsSelected test in
            // BaseUserControl_Loaded on the first load.
            _tabItem.IsSelected = true;

            mTransactionLogPlugin = transactionLogPlugin;

            InitializeComponent();

            // A fresh FlowDocument gives GetAccessLogs an empty document to clear and fill, and
            // ExportAccessLogs later reads it back as text.
            LogsTextBox.Document = new FlowDocument();

            SelectedDeviceChanged();
            // With the DataContext set to the control itself, bindings resolve against its own
            // properties. That is why the property setters below raise change notifications.
            DataContext = this;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Called on device change. The tabs switch on by interface: MA1000 for transaction log
        /// devices, MA500 for access log devices. Both go off when CanProcess rejects the device.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Store in variable to avoid reading property multiple times
            // causing reading of multiple values
            RalsalioDevice selectedDevice = mTransactionLogPlugin.PluginHost.GiveSelectedDevice();
            // IsEnabled here belongs to the whole user control, so an unsupported device greys out
            // every input, not just the two tabs.
            IsEnabled = CanProcess(selectedDevice);

            if (!IsEnabled)
            {
                // A device that fails CanProcess is dropped, so all three device fields become
                // null and every handler returns early.
                selectedDevice = null;
            }

            // Each as cast yields null when the interface is missing, so a device that implements
            // both log interfaces enables both tabs at once.
            mConfigDevice = selectedDevice as IConfigDevice;
            mLegacyDevice = selectedDevice as IAccessLogsDevice;
            // This method only updates the device fields and tab states. The filter lists and
            // field list are refilled later by BaseUserControl_Loaded, not here.
            mDevice = selectedDevice as ITransactionLogsDevice;

            // Tabs may be null when this runs before InitializeComponent; the constructor calls it
            // afterwards, so they are set there.
            if (tabMA1000 != null)
            {
                tabMA1000.IsEnabled = mDevice != null;
            }

            if (tabMA500 != null)
            {
                tabMA500.IsEnabled = mLegacyDevice != null;
            }
        }

        #endregion

        #region ITabItemFeature Members

        /// <summary>
        /// Always returns the TabItem built in the constructor, which is never replaced.
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        #endregion

        #region IFeature Members

        /// <summary>
        /// Accepts only configurable devices with either kind of log that are not border control
        /// devices.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Example: a device that is an IConfigDevice and an IAccessLogsDevice but not a border
            // control device returns true. The same device with IsBorderControlDevice set returns
            // false, and so does a device with both log interfaces but no IConfigDevice.
            return (ralsalioDevice is IConfigDevice &&
                (ralsalioDevice is ITransactionLogsDevice || ralsalioDevice is IAccessLogsDevice) &&
                    !ralsalioDevice.IsBorderControlDevice);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every list property below follows the same pattern: the setter compares references and
        /// raises a change only when a different list is assigned. Adding items to the current list
        /// raises nothing, which is why the Fill methods call NotifyPropertyChange again after
        /// filling.
        /// </summary>
        public List<TransactionLogFilterTypeItem> TransactionLogFilterTypeItems
        {
            get
            {
                return mTransactionLogFilterTypeItems;
            }

            set
            {
                // A reference comparison: assigning a new list with the same contents still counts
                // as a change and notifies.
                if (mTransactionLogFilterTypeItems == value)
                    return;
                mTransactionLogFilterTypeItems = value;
                NotifyPropertyChange(() => TransactionLogFilterTypeItems);
            }
        }

        public List<TransactionLogActionStatusItem> TransactionLogActionStatusItems
        {
            get
            {
                return mTransactionLogActionStatusItems;
            }

            set
            {
                if (value == mTransactionLogActionStatusItems)
                    return;
                mTransactionLogActionStatusItems = value;
                NotifyPropertyChange(() => TransactionLogActionStatusItems);
            }
        }

        public List<TransactionLogActionTypeItem> TransactionLogActionTypeItems
        {
            get
            {
                return mTransactionLogActionTypeItems;
            }

            set
            {
                if (value == mTransactionLogActionTypeItems)
                    return;
                mTransactionLogActionTypeItems = value;
                NotifyPropertyChange(() => TransactionLogActionTypeItems);
            }
        }

        public List<TransactionLogReadStatusItem> TransactionLogReadStatusItems
        {
            get
            {
                return mTransactionLogReadStatusItems;
            }

            set
            {
                if (mTransactionLogReadStatusItems == value)
                    return;
                mTransactionLogReadStatusItems = value;
                NotifyPropertyChange(() => TransactionLogReadStatusItems);
            }
        }

        public List<TransactionLogField> FieldList
        {
            get
            {
                return mFieldList;
            }

            set
            {
                if (value == mFieldList)
                    return;
                mFieldList = value;
                NotifyPropertyChange(() => FieldList);
            }
        }

        /// <summary>
        /// Replacing the filter item notifies bindings of the new object. Later edits to its own
        /// members, such as the dates FillBaseData sets, depend on whatever notification that type
        /// raises itself.
        /// </summary>
        public TransactionLogFilterItem TransactionLogFilterItem
        {
            get
            {
                return mTransactionLogFilterItem;
            }

            set
            {
                if (value == mTransactionLogFilterItem)
                    return;
                mTransactionLogFilterItem = value;
                NotifyPropertyChange(() => TransactionLogFilterItem);
            }
        }

        /// <summary>
        /// Same pattern as the lists above. The pager does not bind to this property; it gets its
        /// own copy, assigned in code.
        /// </summary>
        public List<TransactionLogEntryItem> TransactionLogEntryItems
        {
            get
            {
                return mTransactionLogEntryItems;
            }

            set
            {
                if (value == mTransactionLogEntryItems)
                    return;
                mTransactionLogEntryItems = value;
                NotifyPropertyChange(() => TransactionLogEntryItems);
            }
        }

        /// <summary>
        /// Setting the same entry again raises nothing. CreateLogEntryItemFromLogEntry returns
        /// before assigning on an empty read, so after such a read the previously selected entry
        /// stays in place.
        /// </summary>
        public TransactionLogEntryItem SelectedLogEntryItem
        {
            get
            {
                return mSelectedLogEntryItem;
            }

            set
            {
                if (value == mSelectedLogEntryItem)
                    return;
                mSelectedLogEntryItem = value;
                NotifyPropertyChange(() => SelectedLogEntryItem);
            }
        }

        /// <summary>
        /// The uint is compared by value, so assigning the same count twice notifies only once.
        /// </summary>
        public uint Size
        {
            get
            {
                return mSize;
            }
            set
            {
                if (value == mSize) return;
                mSize = value;
                NotifyPropertyChange(() => Size);

            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on load only for a transaction log device. The field list must come first, since it
        /// sets mIsUniqueIdActive, which the filter types depend on.
        /// </summary>
        private void FillBaseData()
        {
            // ReadRecentlyFieldList logs and swallows its own exceptions, so the fills after it
            // still run even when the device field query or the saved file fails.
            ReadRecentlyFieldList();
            FillTransactionLogActionStatus();
            FillTransactionLogActionTypeItem();
            FillTransactionLogFilterTypeItem();
            FillTransactionLogReadStatus();
            // The new filter item is assigned before its members are set, so the setter raises a
            // change for the new object and the defaults below are written into it.
            TransactionLogFilterItem = new TransactionLogFilterItem();
            TransactionLogFilterItem.SelectedDateFrom = DateTime.Now.AddDays(-1);
            TransactionLogFilterItem.SelectedDateTo = DateTime.Now;
            // Defaults to the first filter type and read status in enum order, and the date range
            // defaults to the last 24 hours.
            TransactionLogFilterItem.Type = TransactionLogFilterTypeItems.FirstOrDefault();
            // FirstOrDefault yields null on an empty list. cmbFitlerType_SelectionChanged checks
            // Type for null, so in that case it changes no filter input.
            TransactionLogFilterItem.ReadStatus = TransactionLogReadStatusItems.FirstOrDefault();
            // Without advanced logs the read status is fixed and the Unique ID detail is hidden.
            if (!(mDevice?.IsAdvanceTransactionLogSupported() ?? false))
            {
                cmbReadTransactionLogStatus.IsEnabled = false;
                lblUniqueID.Visibility = Visibility.Collapsed;
                txtUniqueID.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Offers one item for each TransactionLogReadStatus member, in the order Enum.GetValues
        /// returns them, which is sorted by value. Descriptions are looked up by member name.
        /// </summary>
        private void FillTransactionLogReadStatus()
        {
            TransactionLogReadStatusItems = new List<TransactionLogReadStatusItem>();
            foreach (TransactionLogReadStatus item in Enum.GetValues(typeof(TransactionLogReadStatus)))
            {
                TransactionLogReadStatusItems.Add(new TransactionLogReadStatusItem(item, mResourceManager.GetString(item.ToString())));
            }
                // A second notification is needed because the setter fired while the list was
                // still empty.
                NotifyPropertyChange(() => TransactionLogReadStatusItems);
        }

        /// <summary>
        /// Builds a field for every FieldItem member, all selected and enabled, and ticks the
        /// header checkbox. Unlike ReadRecentlyFieldList, it ignores which fields the device
        /// offers, the saved checkbox states and the configured mandatory fields.
        /// </summary>
        private void LoadFieldList()
        {
            fieldMainCheckBox.IsChecked = true;
            FieldList = new List<TransactionLogField>();
            foreach (FieldItem item in Enum.GetValues(typeof(FieldItem)))
            {
                FieldList.Add(new TransactionLogField { IsSelected = true, FieldItem = item, Description = mResourceManager.GetString("Field_" + item.ToString()), IsEnabled = true });
            }
            NotifyPropertyChange(() => FieldList);
        }

        /// <summary>
        /// Same scheme as FillTransactionLogReadStatus, applied to action statuses. Every enum
        /// member is offered, with no device check.
        /// </summary>
        private void FillTransactionLogActionStatus()
        {
            TransactionLogActionStatusItems = new List<TransactionLogActionStatusItem>();
            foreach (TransactionLogActionStatus item in Enum.GetValues(typeof(TransactionLogActionStatus)))
            {
                TransactionLogActionStatusItems.Add(new TransactionLogActionStatusItem(item, mResourceManager.GetString(item.ToString())));
             }
                NotifyPropertyChange(() => TransactionLogActionStatusItems);
        }

        /// <summary>
        /// Builds the action type choices for the LOG_ACTION filter from the enum. Each value is
        /// kept only when the device capability tied to it holds.
        /// </summary>
        private void FillTransactionLogActionTypeItem()
        {
            TransactionLogActionTypeItems = new List<TransactionLogActionTypeItem>();
            // mDevice is set whenever this runs, because FillBaseData runs only with a device. On
            // a Wave Tower OEM device, only action types below LOG_ACTION_SCRATCHED_SENSOR are
            // considered.
            RalsalioDevice ralsalioDevice = mDevice as RalsalioDevice;
            // Enum.GetValues returns members sorted by value, so the comparison with
            // LOG_ACTION_SCRATCHED_SENSOR below cuts the list at that point of the numeric order.
            foreach (TransactionLogActionType item in Enum.GetValues(typeof(TransactionLogActionType)))
            {
                if (!ralsalioDevice.IsRalsalioWaveTowerOEM || item < TransactionLogActionType.LOG_ACTION_SCRATCHED_SENSOR)
                {
                    // mustAdd is assigned on every path that reaches the add; the UNDEFINED case
                    // leaves through continue instead.
                    bool mustAdd;
                    switch (item)
                    {
                        case TransactionLogActionType.LOG_ACTION_UNDEFINED:
                            // LOG_ACTION_UNDEFINED is never offered as a filter choice.
                            continue;
                        case TransactionLogActionType.LOG_ACTION_TOR_MODE_STARTED:
                        case TransactionLogActionType.LOG_ACTION_TOR_MODE_FINISHED:
                        case TransactionLogActionType.LOG_ACTION_TOR_MODE_INTERRUPTED:
                        case TransactionLogActionType.LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER:
                            // The four time override events are offered only when the device
                            // supports time override.
                            mustAdd = ralsalioDevice.SupportsTimeOverride;
                            break;
                        case TransactionLogActionType.LOG_ACTION_FAKE_FINGER_DETECTED:
                            // Inverted test: fake finger detection is offered only on devices that
                            // have no face sensor.
                            mustAdd = !ralsalioDevice.HasFaceSensor;
                            break;
                        case TransactionLogActionType.LOG_ACTION_USER_WITHOUT_MASK:
                        case TransactionLogActionType.LOG_ACTION_MASK_NOT_DETECTED:
                            mustAdd = ralsalioDevice.SupportsMaskDetection;
                            break;
                        case TransactionLogActionType.LOG_ACTION_TAMPER_SUSPENDED:
                        case TransactionLogActionType.LOG_ACTION_TAMPER_BACK_TO_MONITOR:
                            mustAdd = ralsalioDevice.SupportsTamperSuspension;
                            break;
                        case TransactionLogActionType.LOG_ACTION_INVALID_QR_CODE:
                            mustAdd = ralsalioDevice.SupportsQrCode;
                            break;
                        case TransactionLogActionType.LOG_ACTION_RECOVERY_START:
                        case TransactionLogActionType.LOG_ACTION_RECOVERY_END:
                            // True only under the OEM flag. Under that flag the comparison above
                            // has already dropped values from LOG_ACTION_SCRATCHED_SENSOR upward,
                            // so the recovery events appear only if their values sit below it.
                            mustAdd = ralsalioDevice.IsRalsalioWaveTowerOEM;
                            break;
                        case TransactionLogActionType.LOG_ACTION_SCRATCHED_SENSOR:
                        case TransactionLogActionType.LOG_ACTION_DIRTY_SENSOR:
                            // Under the OEM flag, LOG_ACTION_SCRATCHED_SENSOR itself never reaches
                            // this switch, since the comparison above lets through only values
                            // below it.
                            mustAdd = ralsalioDevice.HasWaveSensor;
                            break;
                        case TransactionLogActionType.LOG_ACTION_JOB_CODE_CHECK_FAILURE:
                            mustAdd = ralsalioDevice.SupportsJobCode;
                            break;
                        case TransactionLogActionType.LOG_ACTION_MANAGEMENT_MENU_LOGIN:
                        case TransactionLogActionType.LOG_ACTION_MANAGEMENT_MENU_LOGOUT:
                            mustAdd = ralsalioDevice.SupportsManagementMenu;
                            break;
                        case TransactionLogActionType.LOG_ACTION_PIN_MISMATCH:
                            mustAdd = ralsalioDevice.HasKeyboard;
                            break;
                        case TransactionLogActionType.LOG_ACTION_FACE_NOT_DETECTED:
                            mustAdd = ralsalioDevice.SupportsPhotoTaking;
                            break;
                        case TransactionLogActionType.LOG_ACTION_DURESS_FINGER_DETECTED:
                            // The duress event depends on whether the device allows changing the
                            // named configuration key, not on a hardware flag.
                            mustAdd = ralsalioDevice.IsConfigurationChangeAllowed("ucc.allow_duress_finger");
                            break;
                        case TransactionLogActionType.LOG_ACTION_CLS_CARD_ENCODED:
                        case TransactionLogActionType.LOG_ACTION_CLS_CARD_RESET:
                        case TransactionLogActionType.LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET:
                        case TransactionLogActionType.LOG_ACTION_INVALID_CARD:
                            // All four card events depend on the same smart card check, which is
                            // called again for each of the four values.
                            mustAdd = ralsalioDevice.IsSmartCardSupported();
                            break;
                        case TransactionLogActionType.LOG_ACTION_BLACK_LISTED_CARD:
                            mustAdd = ralsalioDevice.SupportsStolenCardsList;
                            break;
                        case TransactionLogActionType.LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE:
                            mustAdd = ralsalioDevice.SupportsSmartCardProcessorFirmwareUpgrade;
                            break;
                        default:
                            // Any action type without a case here is offered on every device.
                            mustAdd = true;
                            break;
                    }

                    if (mustAdd)
                    {
                        // Each offered item carries the localized text found under its enum member
                        // name.
                        TransactionLogActionTypeItems.Add(new TransactionLogActionTypeItem(item, mResourceManager.GetString(item.ToString())));
                    }
                }
            }
            NotifyPropertyChange(() => TransactionLogActionTypeItems);
        }

        /// <summary>
        /// Photo presence needs a front camera, and Unique ID needs the unique_id field from the
        /// device.
        /// </summary>
        private void FillTransactionLogFilterTypeItem()
        {
            // Starts from a new empty list, so repeated loads do not duplicate choices.
            TransactionLogFilterTypeItems = new List<TransactionLogFilterTypeItem>();

            //Restrict TransactionLogFilterType options on basis of device capabilities
            RalsalioDevice connectedDevice = mConfigDevice as RalsalioDevice;

            // mConfigDevice is non-null whenever this runs. FillBaseData needs mDevice, and
            // mDevice is set only for a device that passed CanProcess, which requires
            // IConfigDevice. Any filter type without a case below is always offered.
            foreach (TransactionLogFilterType type in Enum.GetValues(typeof(TransactionLogFilterType)))
            {
                switch (type)
                {
                    case TransactionLogFilterType.PHOTO_STATUS:
                        if (!connectedDevice.HasFrontCamera)
                            continue;
                        break;
                    case TransactionLogFilterType.UNIQUE_ID:
                        if (!mIsUniqueIdActive)
                            continue;
                        break;
                }

                // Example: a device without a front camera whose field list lacks unique_id gets
                // every filter type except PHOTO_STATUS and UNIQUE_ID.
                TransactionLogFilterTypeItems.Add(new TransactionLogFilterTypeItem(type, mResourceManager.GetString(type.ToString())));
            }

            NotifyPropertyChange(() => TransactionLogFilterTypeItems);
        }

        /// <summary>
        /// Appends device entries to TransactionLogEntryItems, which must already be set;
        /// btnGetLog_Click creates it before the read. Returns early on null or empty input, so the
        /// pager keeps its empty source.
        /// </summary>
        private void CreateLogEntryItemFromLogEntry(List<TransactionLogEntry> logs)
        {
            if (logs == null || logs.Count == 0)
                return;

            foreach (var log in logs)
            {
                // Each device entry is copied into a new view item. Enum values become items that
                // pair the value with its localized text, and nested check and reference data go
                // through helpers.
                TransactionLogEntryItem transactionLogEntryItem = new TransactionLogEntryItem();
                transactionLogEntryItem.ActionData = log.ActionData;
                // The action type item pairs the raw enum value with its localized text. An action
                // type with no resource entry gets a null description.
                transactionLogEntryItem.ActionType = new TransactionLogActionTypeItem()
                {
                    TransactionLogActionType = log.ActionType,
                    Description = mResourceManager.GetString(log.ActionType.ToString())
                };
                transactionLogEntryItem.Channel = log.Channel;
                transactionLogEntryItem.CSN = log.CSN;
                transactionLogEntryItem.Date = log.Date;
                // The check and reference helpers return an empty item for null device data, so
                // every entry has non-null nested items.
                transactionLogEntryItem.DoneUserControl = GetUserControlCheckItem(log.DoneUserControl);
                transactionLogEntryItem.DurationInSeconds = log.DurationInSeconds;
                transactionLogEntryItem.ErrorCode = log.ErrorCode;
                transactionLogEntryItem.FirstName = log.FirstName;
                transactionLogEntryItem.JobCode = log.JobCode;
                transactionLogEntryItem.MatchBiometricId = log.MatchBiometricId;
                transactionLogEntryItem.MatchingScore = log.MatchingScore;
                transactionLogEntryItem.Name = log.Name;
                transactionLogEntryItem.Picture = log.Picture;
                transactionLogEntryItem.PressedKey = log.PressedKey;
                transactionLogEntryItem.ReferencedUserControl = GetUserReferenceItem(log.ReferencedUserControl);
                // Status is paired with its localized text in the same way, looked up by enum
                // member name.
                transactionLogEntryItem.Status = new TransactionLogActionStatusItem(log.Status, mResourceManager.GetString(log.Status.ToString()));
                transactionLogEntryItem.ToDoUserControl = GetUserControlCheckItem(log.ToDoUserControl);
                transactionLogEntryItem.UserId = log.UserId;
                transactionLogEntryItem.UserRole = log.UserRole;
                // The device's UniqueID is stored as LogID, the name that PropertyIsSelected maps
                // to the unique_id field for CSV export.
                transactionLogEntryItem.LogID = log.UniqueID;
                transactionLogEntryItem.MaskDetected = log.MaskDetected;
                // Both pictures are kept as raw bytes. CSV export writes them out as separate
                // image files, not as columns.
                transactionLogEntryItem.PictureIR = log.PictureIR;

                TransactionLogEntryItems.Add(transactionLogEntryItem);
            }

            // The notification is raised by hand, since adding to the existing list does not run
            // the setter.
            NotifyPropertyChange(() => TransactionLogEntryItems);

            // The pager gets a copy: later changes to TransactionLogEntryItems do not show until a
            // new collection is assigned.
            dataPager.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<object>(TransactionLogEntryItems);

            // Selects the first entry so the details panel is filled straight away.
            SelectedLogEntryItem = TransactionLogEntryItems.FirstOrDefault();
        }

        /// <summary>
        /// Always returns an item, empty when the entry has no reference, so the details expander
        /// and the CSV reflection never see null.
        /// </summary>
        private UserControlReferenceItem GetUserReferenceItem(UserControlReference userControlReference)
        {
            UserControlReferenceItem userReferenceItem = new UserControlReferenceItem();
            // With a null reference the item keeps its default property values, and its CSV
            // columns are still written for every row.
            if (userControlReference != null)
            {
                userReferenceItem.AccessScheduleRefInDB = userControlReference.AccessScheduleRefInDB;
                userReferenceItem.ControlModeRefInDB = userControlReference.ControlModeRefInDB;
                userReferenceItem.ExpiryDateRefInDB = userControlReference.ExpiryDateRefInDB;
                userReferenceItem.FingerRefInDB = userControlReference.FingerRefInDB;
                userReferenceItem.HolidayScheduleRefInDB = userControlReference.HolidayScheduleRefInDB;
                userReferenceItem.IdCheckRefInDB = userControlReference.IdCheckRefInDB;
                userReferenceItem.IdCheckRefOnSC = userControlReference.IdCheckRefOnSC;
                userReferenceItem.PinRefInDB = userControlReference.PinRefInDB;
                userReferenceItem.UserRecordRefInDB = userControlReference.UserRecordRefInDB;
            }
            return userReferenceItem;
        }

        /// <summary>
        /// Always returns an item, empty when the check data is null, for the same reason as
        /// GetUserReferenceItem.
        /// </summary>
        private UserControlCheckItem GetUserControlCheckItem(UserControlCheck userControlCheck)
        {
            // Same copying scheme as GetUserReferenceItem, used for both the checks to do and the
            // checks done of an entry.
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
        /// Builds the device filter from the form. Only the value that belongs to the chosen type
        /// is copied. It returns null after showing a message if an item that type needs is
        /// missing, such as no action status chosen.
        /// </summary>
        private TransactionLogFilter GetLogFilterForLogEntry()
        {
            try
            {
                // The default filter is returned when no filter item has been built yet, so a null
                // form state still yields a non-null filter.
                TransactionLogFilter logFilter = new TransactionLogFilter();

                if (TransactionLogFilterItem != null)
                {
                    // Any exception from the conversion lands in the catch, which shows an error
                    // box, logs the exception and makes the method return null.
                    logFilter = TransactionLogFilterItem.ToTransactionLogFilter();
                }
                return logFilter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_FILTER_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                mTransactionLogPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("MSG_LOG_FILTER_ERR"), ex);
            }
            // Reached only after the catch. Callers treat null as a filter that could not be
            // built.
            return null;
        }

        /// <summary>
        /// Returns the enum member names of the checked fields, in FieldList order. Example: name
        /// checked, channel unchecked and date_time checked give [name, date_time]. A null or empty
        /// FieldList, or nothing checked, gives an empty list, which btnGetLog_Click treats as a
        /// failure.
        /// </summary>
        private List<string> GetFieldsListForLogEntry()
        {
            List<string> fieldsList = new List<string>();
            if (FieldList != null && FieldList.Count != 0)
            {
                foreach (var item in FieldList)
                {
                    if (item.IsSelected)
                    {
                        fieldsList.Add(item.FieldItem.ToString());
                    }
                }
            }
            return fieldsList;
        }

        /// <summary>
        /// Shows or hides each detail control to match its field checkbox. A FieldItem with no case
        /// here, such as unique_id or photo_ir, changes nothing. Controls for fields missing from
        /// FieldList keep their current visibility.
        /// </summary>
        private void SetDetailsControlVisibility()
        {
            foreach (var item in FieldList)
            {
                switch (item.FieldItem)
                {
                    case FieldItem.name:
                        txtName.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.channel:
                        txtChannel.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.action_data:
                        expActionData.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.jobcode:
                        txtJobCode.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.duration:
                        txtDurationInSeconds.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed; ;
                        break;

                    case FieldItem.matched_finger:
                        txtMatchBiometricId.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.tna_key:
                        txtPressedKey.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.photo:
                        imgPhoto.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.error_code:
                        txtErrorCode.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.matching_score:
                        txtMatchingScore.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.user_role:
                        txtUserRole.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.usr_ctrl_ref:
                        expReferencedUserControl.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.usr_ctrl_checks_to_do:
                        expToDoUserControl.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.usr_ctrl_checks_done:
                        expDoneUserControl.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.action_status:
                        txtStatus.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.date_time:
                        txtDateTimeString.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.first_name:
                        txtFirstName.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    // One checkbox covers both the user ID and the card serial number. This
                    // matches PropertyIsSelected, which maps both UserId and CSN to userid_csn.
                    case FieldItem.userid_csn:
                        txtUserIdinTemp.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        txtCSN.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.action:
                        txtActionType.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;

                    case FieldItem.mask_detected:
                        txtMaskDetected.Visibility = item.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                        break;
                }
            }
        }


        /// <summary>
        /// Asks the user before large reads (see TransactionLogPlugin.GetEstimatedReadMinutes); below
        /// 1000 records there is no prompt.
        /// </summary>
        private bool CanProcessForRecords(uint size)
        {
            // Zero estimated minutes means no prompt, and the read goes ahead. Any other value
            // asks the user, and only Yes lets the read continue.
            int minutes = TransactionLogPlugin.GetEstimatedReadMinutes(size);
            return minutes == 0 || ShowMesssageAndGetResult(size, minutes);
        }

        private bool ShowMesssageAndGetResult(uint count, int minutes)
        {
            // The resource text is a format string: {0} takes the record count and {1} the
            // minutes, in that order.
            return (MessageBox.Show(string.Format(mResourceManager.GetString("MSG_TOMANY_RECORD"), count, minutes), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes);
        }

        #endregion

        #region Events

        /// <summary>
        /// Unchecking the header checkbox skips disabled fields, so mandatory fields stay selected.
        /// Checking it selects every field.
        /// </summary>
        private void fieldMainCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool. Both branches compare against true or false
            // explicitly, so an indeterminate header state changes no field.
            if (FieldList != null && FieldList.Count != 0)
            {
                foreach (var fieldItem in FieldList)
                {
                    if (fieldMainCheckBox.IsChecked == true)
                    {
                        fieldItem.IsSelected = true;
                    }
                    else if (fieldMainCheckBox.IsChecked == false && fieldItem.IsEnabled == true)
                    {
                        // Example: with name enabled and date_time disabled by configuration,
                        // unchecking the header clears name but leaves date_time selected.
                        fieldItem.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// ClearValidation runs first, so errors on inputs that are about to be disabled do not
        /// linger. Each case enables exactly the inputs its filter type uses and disables the rest.
        /// A filter type with no case leaves the previous state as it was.
        /// </summary>
        private void cmbFitlerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClearValidation();
            // Guards against the filter item or its type not being set yet, such as before
            // FillBaseData has run.
            if (TransactionLogFilterItem != null && TransactionLogFilterItem.Type != null)
            {
                switch (TransactionLogFilterItem.Type.TransactionLogFilterType)
                {
                    // ALL needs no input, so every filter control is disabled.
                    case TransactionLogFilterType.ALL:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;

                    case TransactionLogFilterType.ACTION_STATUS:
                        cmbActionStatus.IsEnabled = true;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;


                    // Example: choosing DATE_TIME enables only the From and To date pickers and
                    // disables the other six inputs.
                    case TransactionLogFilterType.DATE_TIME:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = true;
                        dtpDateTo.IsEnabled = true;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;

                    case TransactionLogFilterType.USER_ID:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = true;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;

                    case TransactionLogFilterType.LOG_ACTION:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = true;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;

                    case TransactionLogFilterType.PHOTO_STATUS:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = true;
                        txtUniqueIDFrom.IsEnabled = false;
                        txtUniqueIDTo.IsEnabled = false;
                        break;

                    // UNIQUE_ID is the only type that uses a range of two text boxes. It is
                    // offered only when mIsUniqueIdActive is set.
                    case TransactionLogFilterType.UNIQUE_ID:
                        cmbActionStatus.IsEnabled = false;
                        cmbActionType.IsEnabled = false;
                        txtUserId.IsEnabled = false;
                        dtpDateFrom.IsEnabled = false;
                        dtpDateTo.IsEnabled = false;
                        chkPhotoPresence.IsEnabled = false;
                        txtUniqueIDFrom.IsEnabled = true;
                        txtUniqueIDTo.IsEnabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads entries in stages: validate the form, clear old results, build the field list and
        /// filter, ask the device for the matching count, confirm large reads, then read and
        /// convert. One Result line is logged at the end, unless a missing device or failed
        /// validation returns first.
        /// </summary>
        private void btnGetLog_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }
            // Failed validation returns before anything is cleared or logged, so the previous
            // results stay on screen.
            if (!Validate(grpTransactionLogFilterItem)) return;
            GeneralMethods.CursorAnimation(CusorState.Wait);
            // The old results are cleared before the read, so after a failure or a declined read
            // the list stays empty instead of showing stale entries.
            TransactionLogEntryItems = new List<TransactionLogEntryItem>();
            dataPager.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<object>(TransactionLogEntryItems);
            // The level starts at INFO and no outcome is appended to the log. When the count is
            // zero or the user declines, both stay that way, and Result logs an INFO line with the
            // bare prefix.
            EnumLogLevel level = EnumLogLevel.INFO;
            // The log line has the form "name serial;label;", with SUCCESS or FAIL appended later.
            // The cast to the device base class holds because mDevice is the selected device
            // object, which the host returns as that class.
            string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";

            // Both inputs are built even when one alone already rules out the read. A null filter
            // has already shown its own error box.
            List<string> fieldsList = GetFieldsListForLogEntry();
            TransactionLogFilter logFilter = GetLogFilterForLogEntry();
            // An empty field selection or a filter that failed to build ends as FAIL without a
            // message box. The list was already cleared above.
            if (logFilter != null && fieldsList != null && fieldsList.Count > 0)
            {
                uint recordSize;
                // The count comes first so the user can decline a long read. Size shows the count
                // even when the read is declined or fails.
                if (mTransactionLogPlugin.GetLogStatus(mDevice, logFilter, out _, out recordSize))
                {
                    Size = recordSize;
                    // The wait cursor is dropped before any message box, so the user does not see
                    // a busy cursor during the prompts.
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    // A zero count ends with an information box and no read. Nothing else changes,
                    // since the list was already cleared.
                    if (recordSize == 0)
                    {
                        MessageBox.Show(mResourceManager.GetString("MSG_NO_RECORD"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        if (CanProcessForRecords(recordSize))
                        {
                            GeneralMethods.CursorAnimation(CusorState.Wait);
                            List<TransactionLogEntry> transactionLogs;
                            // GetLogs receives the same filter used for the count, plus the names
                            // of the checked fields.
                            if (mTransactionLogPlugin.GetLogs(mDevice, logFilter, fieldsList, out transactionLogs))
                            {
                                // Entries are appended to the list created at the start of this
                                // click. SetDetailsControlVisibility runs only after a successful
                                // read, so the detail panel follows the field choice used for that
                                // read.
                                CreateLogEntryItemFromLogEntry(transactionLogs);
                                level = EnumLogLevel.INFO;
                                log = log + mResourceManager.GetString("SUCCESS");
                                SetDetailsControlVisibility();
                                GeneralMethods.CursorAnimation(CusorState.Normal);
                                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                            }
                            else
                            {
                                GeneralMethods.CursorAnimation(CusorState.Normal);
                                level = EnumLogLevel.ERROR;
                                log = log + mResourceManager.GetString("FAIL");
                                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                            }
                        }
                    }
                }
                else
                {
                    // This branch handles a failed count query, which is reported with the same
                    // message as a failed read.
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    level = EnumLogLevel.ERROR;
                    log = log + mResourceManager.GetString("FAIL");
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
            else
            {
                // No message box here: a failed filter already showed one, and an empty field
                // choice ends with only the FAIL log line.
                level = EnumLogLevel.ERROR;
                log = log + mResourceManager.GetString("FAIL");
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
            mTransactionLogPlugin.Result(level, log, null);
        }

        /// <summary>
        /// Erases after validation and a Yes/No confirmation. Answering No leaves the log untouched
        /// and writes no Result line.
        /// </summary>
        private void btnEraseLog_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }
            if (!Validate(grpTransactionLogFilterItem)) return;
            string msg = mResourceManager.GetString("MSG_ERASE_LOG");
            // Devices with advanced logs show a different confirmation text, since the erase there
            // goes with the filter.
            if (mDevice.IsAdvanceTransactionLogSupported())
            {
                msg = mResourceManager.GetString("MSG_ERASE_ADVANCE_TRANSACTION_LOG");
            }
            if (MessageBox.Show(msg, mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                EnumLogLevel logLevel;
                // Same "name serial;label;" prefix as the read, with the erase label.
                string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";

                TransactionLogFilter logFilter = GetLogFilterForLogEntry();
                // On devices with advanced logs, a filter that fails to build stops the erase.
                // Otherwise EraseLogs is called with a null filter.
                if (logFilter == null)
                {
                    if (mDevice?.IsAdvanceTransactionLogSupported() ?? false)
                    {
                        logLevel = EnumLogLevel.ERROR;
                        log += mResourceManager.GetString("FAIL");
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                        mTransactionLogPlugin.Result(logLevel, log, null);
                        return;
                    }
                }
                if (mTransactionLogPlugin.EraseLogs(mDevice, logFilter))
                {
                    // Results are cleared only after a successful erase; a failed erase leaves the
                    // earlier entries listed.
                    TransactionLogEntryItems = new List<TransactionLogEntryItem>();

                    dataPager.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<object>(TransactionLogEntryItems);

                    // The pager gets a new source. Refresh makes the list view drop rows it still
                    // shows from the previous source.
                    lstLogEntry.Items.Refresh();

                    // The count display is reset to zero after any successful erase, whatever
                    // filter was used.
                    Size = 0;
                    logLevel = EnumLogLevel.INFO;
                    log += mResourceManager.GetString("SUCCESS");
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
                else
                {
                    logLevel = EnumLogLevel.ERROR;
                    log += mResourceManager.GetString("FAIL");
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
                mTransactionLogPlugin.Result(logLevel, log, null);
            }
        }

        /// <summary>
        /// Exports the current entries as one CSV file, plus one image file per entry picture when
        /// the photo fields are checked, all into a folder the user picks. Nothing happens and
        /// nothing is logged when no entries are loaded or the dialog is cancelled.
        /// </summary>
        private void btnExportCSV_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }
            if (TransactionLogEntryItems != null && TransactionLogEntryItems.Count != 0)
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog();

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    EnumLogLevel logLevel;
                    string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";
                    // One try covers the CSV and all pictures. The first exception stops the
                    // export, and files written before it stay on disk.
                    try
                    {
                        GeneralMethods.CursorAnimation(CusorState.Wait);
                        // The file name carries the local time in 12-hour form without AM/PM, plus
                        // the entry count, e.g. JALREVEX_050320_031502_Count42.csv. Exports made
                        // twelve hours apart can get the same name.
                        string path = Path.GetFullPath(dialog.SelectedPath + "\\JALREVEX_" + DateTime.Now.ToString("ddMMyy_hhmmss") + "_Count" + TransactionLogEntryItems.Count.ToString() + ".csv");
                        // The CSV is written first and replaces any file with the same name.
                        ExportToFile(path);

                        // Picture and PictureIR never become CSV columns, because
                        // PropertyIsSelected has no mapping for them. They are exported only as
                        // image files, and only when their field is checked at export time.
                        var photoTypeField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.photo);

                        if (photoTypeField != null && photoTypeField.IsSelected)
                        {
                            foreach (var item in TransactionLogEntryItems)
                            {
                                // Entries with no picture bytes are skipped. The file name uses
                                // item.Date's default ToString, so it follows the current
                                // culture's date format.
                                if (item.Picture != null && item.Picture.Length != 0)
                                {
                                    // Image.FromStream needs bytes in a format GDI+ can read.
                                    // Anything else throws, and the catch ends the export.
                                    using (var img = System.Drawing.Image.FromStream(new MemoryStream(item.Picture)))
                                    {
                                        // Photos are named after the entry Date, so two entries
                                        // with the same Date overwrite each other's file. The .png
                                        // extension is kept even though the data is saved as JPEG.
                                        using (var fs = new FileStream(Path.GetFullPath(dialog.SelectedPath + "\\" + item.Date + ".png"), FileMode.Create))
                                        {
                                            img.Save(fs, ImageFormat.Jpeg);
                                        }
                                    }
                                }
                            }
                        }
						// Same loop for the infrared pictures, gated by the photo_ir field, which
						// also has no case in SetDetailsControlVisibility.
						var irPhotoTypeField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.photo_ir);
                        if (irPhotoTypeField != null && irPhotoTypeField.IsSelected)
                        {
                            foreach (var item in TransactionLogEntryItems)
                            {
                                if (item.PictureIR != null && item.PictureIR.Length != 0)
                                {
                                    using (var img = System.Drawing.Image.FromStream(new MemoryStream(item.PictureIR)))
                                    {
                                        // The infrared photo gets an _IR suffix so it does not
                                        // overwrite the RGB photo of the same entry.
                                        using (var fs = new FileStream(Path.GetFullPath(dialog.SelectedPath + "\\" + item.Date + "_IR.png"), FileMode.Create))
                                        {
                                            img.Save(fs, ImageFormat.Jpeg);
                                        }
                                    }
                                }
                            }
                        }

                        logLevel = EnumLogLevel.INFO;
                        log = log + mResourceManager.GetString("SUCCESS");
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        logLevel = EnumLogLevel.ERROR;
                        log = log + mResourceManager.GetString("FAIL");
                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                        // Logs the exception with an empty message. The Result call after the
                        // catch then logs the FAIL line with the device label.
                        mTransactionLogPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                    }
                    // Runs after either outcome, so a failed export logs two lines: the exception
                    // with an empty message, then this FAIL line.
                    mTransactionLogPlugin.Result(logLevel, log, null);
                }
            }
        }

        /// <summary>
        /// Saves the checkbox states whenever the control unloads, so the next load restores them
        /// through ReadRecentlyFieldList. Without a list (no device was loaded) the saved file is
        /// kept: a null list would be written as nil and fail the next read.
        /// </summary>
        private void BaseUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (FieldList != null)
            {
                // Unloaded can fire more than once per session, and each time the file is
                // rewritten with the current checkbox states.
                WriteFieldListToFile(FieldList);
            }
        }

        private void cmbPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as cast gives null for items that are not a ComboBoxItem, and dataPager may not
            // exist yet when the event first fires. Both cases are skipped.
            var item = cmbPageSize.SelectedItem as ComboBoxItem;
            if (item != null && dataPager != null)
            {
                // Page size comes from the combo text, so the items must stay numeric.
                dataPager.ItemsPerPage = Convert.ToInt16(item.Content.ToString());
            }
        }

        #endregion

        #region Recent Fields
        /// <summary>
        /// Writes the FieldList property as XML through WriteXML, to the path
        /// GetRecentFieldListFilePath gives.
        /// </summary>
        private void WriteFieldListToFile(List<TransactionLogField> fieldList)
        {
            string recentFieldListFilePath = GetRecentFieldListFilePath();
            FileInfo fileInfo = new FileInfo(recentFieldListFilePath);
            WriteXML(FieldList, recentFieldListFilePath);
        }

        private string GetRecentFieldListFilePath()
        {
            // The file sits in the application's base directory, under the name held by the
            // RecentTransactionLogFieldsFileName app setting. A missing setting makes AppSettings
            // return null and Path.Combine throw ArgumentNullException, which
            // ReadRecentlyFieldList catches and logs.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["RecentTransactionLogFieldsFileName"]);
        }

        /// <summary>
        /// Builds FieldList in three steps: fields the device offers, then checkbox states saved
        /// from the last session, then fields forced on by configuration. Each step overrides the
        /// one before, so this order must be kept.
        /// </summary>
        private void ReadRecentlyFieldList()
        {
            // Reset first, so a device without unique_id does not inherit the flag from the
            // previously loaded device.
            mIsUniqueIdActive = false;

            StreamReader streamReader = null;
            try
            {
                // Device field names are matched to FieldItem by the enum member name. A name with
                // no matching member is dropped, and the list keeps the device's order.
                var deviceFieldsList = mDevice.GetAvailableLogFields();
                // Template of every FieldItem, selected and enabled with its localized
                // description, used to look up the fields the device names.
                List<TransactionLogField> allFieldsList = new List<TransactionLogField>();

                foreach (FieldItem enumItem in Enum.GetValues(typeof(FieldItem)))
                {
                    allFieldsList.Add(new TransactionLogField { IsSelected = true, FieldItem = enumItem, Description = mResourceManager.GetString("Field_" + enumItem.ToString()), IsEnabled = true });
                }

                FieldList = new List<TransactionLogField>();

                // The query is deferred, so it is evaluated again for each FirstOrDefault in the
                // loop below.
                var deviceExistingFields = from allFields in allFieldsList
                                           from deviceFields in deviceFieldsList
                                           where allFields.FieldItem.ToString() == deviceFields
                                           select allFields;

                // Example: a device listing date_time, name and an unknown name gives FieldList
                // entries for date_time and name, in that order. A name the device lists twice
                // yields two entries.
                foreach (var field in deviceFieldsList)
                {
                    var existingField = deviceExistingFields.FirstOrDefault(c => c.FieldItem.ToString() == field);
                    {
                        if (existingField != null)
                        {
                            // A copy is added, so later changes to list entries do not touch the
                            // template objects.
                            TransactionLogField logField = new TransactionLogField();
                            logField.IsEnabled = existingField.IsEnabled;
                            logField.IsSelected = existingField.IsSelected;
                            logField.Description = existingField.Description;
                            logField.FieldItem = existingField.FieldItem;

                            if (existingField.FieldItem == FieldItem.unique_id)
                            {
                                // The Unique ID filter type is offered only when the device
                                // reports this field, so this method must run before
                                // FillTransactionLogFilterTypeItem.
                                mIsUniqueIdActive = true;
                            }

                            FieldList.Add(logField);
                        }
                    }
                }

                XmlSerializer xmlser = new XmlSerializer(typeof(List<TransactionLogField>));
                string recentFieldListFilePath = GetRecentFieldListFilePath();
                FileInfo fileInfo = new FileInfo(recentFieldListFilePath);
                if (fileInfo.Exists)
                {
                    streamReader = new StreamReader(recentFieldListFilePath);
                    // An empty saved file is skipped, because deserializing it would throw. A
                    // malformed file throws and is caught below, which leaves the remaining steps
                    // undone.
                    if (!streamReader.EndOfStream)
                    {
                        // The saved file holds a list in the format WriteXML produced. Only
                        // IsSelected and IsEnabled are taken from it; descriptions stay those from
                        // the current resources.
                        var fieldList = (List<TransactionLogField>)xmlser.Deserialize(streamReader);
                        foreach (var fld in fieldList)
                        {
                            // Saved entries are matched by FieldItem. Saved fields the device no
                            // longer offers are ignored, and device fields missing from the file
                            // keep their defaults, selected and enabled.
                            var existingField = FieldList.FirstOrDefault(c => c.FieldItem == fld.FieldItem);
                            {
                                if (existingField != null)
                                {
                                    existingField.IsSelected = fld.IsSelected;
                                    // Saved IsEnabled is restored too. The configured mandatory
                                    // fields are then locked again below, whatever the file held.
                                    existingField.IsEnabled = fld.IsEnabled;
                                }
                            }
                        }
                    }
                }

                // Get fields mandatory from the app.core
                var appCoreDependencyList = ConfigurationManager.GetSection("transactionLogDefaultFields") as NameValueCollection;

                // The transactionLogDefaultFields section lists mandatory fields. Only the first
                // value of each entry matters, compared with the FieldItem member name, and the
                // key itself is ignored. Example: an entry whose value is date_time makes
                // date_time selected and disabled.
                if (appCoreDependencyList != null)
                {
                    var keys = appCoreDependencyList.AllKeys;

                    for (int i = 0; i < keys.Length; i++)
                    {
                        var field = keys[i];

                        // Update corresponding mandatory fields
                        var existingField = FieldList.FirstOrDefault(c => c.FieldItem.ToString() == appCoreDependencyList.GetValues(field).FirstOrDefault());
                        if (existingField != null)
                        {
                            existingField.IsSelected = true;
                            // A disabled field cannot be cleared by the header checkbox, since
                            // fieldMainCheckBox_Click skips disabled fields.
                            existingField.IsEnabled = false;
                        }
                    }
                }

                // Disabled (mandatory) fields go to the bottom. OrderByDescending is stable, so
                // the device order is kept within each group.
                FieldList = FieldList.OrderByDescending(x => x.IsEnabled).ToList();

                NotifyPropertyChange(() => FieldList);

                // Expanders for fields the device never offers are hidden for good.
                // SetDetailsControlVisibility only visits fields that are in the list.
                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_ref))
                {
                    expReferencedUserControl.Visibility = Visibility.Collapsed;
                }
                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_checks_to_do))
                {
                    expToDoUserControl.Visibility = Visibility.Collapsed;
                }
                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_checks_done))
                {
                    expDoneUserControl.Visibility = Visibility.Collapsed;
                }
                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.action_data))
                {
                    expActionData.Visibility = Visibility.Collapsed;
                }

            }
            catch (Exception ex)
            {
                // The error is logged with an empty message. FieldList was assigned early, so a
                // failure part way through leaves a partly built list, for example device fields
                // without their saved states or mandatory locks.
                mTransactionLogPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                // Close and Dispose do the same work here; the reader is released on every path,
                // including when deserializing throws.
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Serializes through an XmlDocument with an empty root attribute, then writes InnerXml, so
        /// the file has no XML declaration and is overwritten each time.
        /// </summary>
        static void WriteXML<T>(T o, string filePath)
        {
            var doc = new XmlDocument();

            // The writer must be disposed before InnerXml is read, so that everything it
            // serialized is flushed into the document.
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
            {
                // An XmlRootAttribute with no name keeps the default root element name for the
                // type. That is the root the plain serializer in ReadRecentlyFieldList expects
                // when reading the file back.
                var ser = new XmlSerializer(typeof(T), new XmlRootAttribute());
                ser.Serialize(writer, o);
            }

            // Write the xml into the file
            File.WriteAllText(filePath, doc.InnerXml);
        }

        #endregion Recent Fields

        #region CSV

        /// <summary>
        /// The whole CSV is built in memory first. File.WriteAllText then writes it as UTF-8
        /// without a byte order mark and replaces any existing file at that path.
        /// </summary>
        private void ExportToFile(string path)
        {
            // Overwrite if exists
            File.WriteAllText(path, Export(true));
        }

        private string Export(bool includeHeaderLine)
        {
            // Nested items expand into one column per property of their type and ActionData into
            // five columns, while Date is written as its display text. Every other property
            // becomes one column when PropertyIsSelected approves it.
            StringBuilder sb = new StringBuilder();
            // Column order in the CSV follows the reflection order of TransactionLogEntryItem
            // properties; the header loop and the row loop must expand the same properties in the
            // same way, or the columns shift against their headers.
            IList<PropertyInfo> properties = typeof(TransactionLogEntryItem).GetProperties();
            if (includeHeaderLine)
            {
                foreach (PropertyInfo propertyInfo in properties)
                {
                    if (!PropertyIsSelected(propertyInfo))
                    {
                        continue;
                    }
                    if (propertyInfo.Name == "ReferencedUserControl")
                    {
                        foreach (var referenceProperty in typeof(UserControlReferenceItem).GetProperties())
                        {
                            // Each reference property becomes a column named Ref_Ctrl_ followed by
                            // the property name.
                            sb.Append("Ref_Ctrl_" + referenceProperty.Name).Append(",");
                        }
                        continue;
                    }
                    if (propertyInfo.Name == "ActionData")
                    {
                        // ActionData always takes five columns, numbered 1 to 5. The row loop
                        // writes indexes 0 to 4 to match, so both loops must change together.
                        for (int i = 1; i < 6; i++)
                        {
                            sb.Append(propertyInfo.Name + "_" + i.ToString()).Append(",");
                        }
                        continue;
                    }
                    if (propertyInfo.Name == "ToDoUserControl")
                    {
                        // The checks to do and the checks done share one item type; their columns
                        // differ only by the TO_DO_Ctrl_ and DONE_Ctrl_ prefixes.
                        foreach (var toDoProperty in typeof(UserControlCheckItem).GetProperties())
                        {
                            sb.Append("TO_DO_Ctrl_" + toDoProperty.Name).Append(",");
                        }
                        continue;
                    }
                    if (propertyInfo.Name == "DoneUserControl")
                    {
                        foreach (var DoneProperty in typeof(UserControlCheckItem).GetProperties())
                        {
                            sb.Append("DONE_Ctrl_" + DoneProperty.Name).Append(",");
                        }
                        continue;
                    }
                    // Every other selected property is headed by its plain property name, for
                    // example Name or MatchingScore.
                    sb.Append(propertyInfo.Name).Append(",");
                }
                // Drops the trailing comma after the last header. If no property is selected, this
                // removes the last character already in the builder instead of a comma.
                sb.Remove(sb.Length - 1, 1).AppendLine();
            }

            // Rows follow the order of TransactionLogEntryItems, which is the order the device
            // returned the entries in.
            foreach (TransactionLogEntryItem logEntry in TransactionLogEntryItems)
            {
                foreach (PropertyInfo propertyInfo in properties)
                {
                    if (!PropertyIsSelected(propertyInfo))
                    {
                        continue;
                    }
                    if (propertyInfo.Name == "ReferencedUserControl")
                    {
                        foreach (var referenceProperty in typeof(UserControlReferenceItem).GetProperties())
                        {
                            // Each value is read by reflection from the nested item, which the
                            // entry helpers always create, and passed through
                            // MakeValueCsvFriendly.
                            sb.Append(MakeValueCsvFriendly(referenceProperty.GetValue(logEntry.ReferencedUserControl, null))).Append(",");
                        }
						continue;
                    }
                    if (propertyInfo.Name == "ActionData")
                    {
                        // Entries with fewer than five action data values throw on the missing
                        // index; the catch writes an empty cell so every row keeps five ActionData
                        // columns.
                        for (int i = 0; i < 5; i++)
                        {
                            try
                            {
                                sb.Append(MakeValueCsvFriendly(logEntry.ActionData[i])).Append(",");
                            }
                            catch
                            {
                                sb.Append(string.Empty).Append(",");
                            }
                        }
                        continue;
                    }
                    if (propertyInfo.Name == "ToDoUserControl")
                    {
                        foreach (var attToDoProperty in typeof(UserControlCheckItem).GetProperties())
                        {
                            sb.Append(MakeValueCsvFriendly(attToDoProperty.GetValue(logEntry.ToDoUserControl, null))).Append(",");
                        }
						continue;
                    }
                    if (propertyInfo.Name == "DoneUserControl")
                    {
                        foreach (var attDoneProperty in typeof(UserControlCheckItem).GetProperties())
                        {
                            sb.Append(MakeValueCsvFriendly(attDoneProperty.GetValue(logEntry.DoneUserControl, null))).Append(",");
                        }
						continue;
                    }
                    // Date is written from DateTimeString rather than the raw value, so the CSV
                    // shows the same text as the list and the details panel.
                    if (propertyInfo.Name == "Date")
                    {
                        sb.Append(MakeValueCsvFriendly(logEntry.DateTimeString)).Append(",");
                        continue;
                    }
                    // All other columns use the property's boxed value, so a DateTime property
                    // gets the date formatting in MakeValueCsvFriendly.
                    sb.Append(MakeValueCsvFriendly(propertyInfo.GetValue(logEntry, null))).Append(",");
                }
                // Drops the trailing comma of each row, so every row ends with a value and then a
                // line break.
                sb.Remove(sb.Length - 1, 1).AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Maps an entry property to its field checkbox. A property not listed here, or whose field
        /// the device does not offer, is left out of the CSV.
        /// </summary>
        private bool PropertyIsSelected(PropertyInfo propertyInfo)
        {
            // Maps each exportable property name to one FieldItem through a chain of ifs. Any
            // property whose name is not in the chain returns false, which is what keeps the
            // picture bytes out of the CSV.
            TransactionLogField logField = null;

            if (propertyInfo == null)
            {
                return false;
            }

            if (propertyInfo.Name == "Name")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.name);
            }
            else if (propertyInfo.Name == "Channel")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.channel);
            }
            else if (propertyInfo.Name == "ActionData")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action_data);
            }
            else if (propertyInfo.Name == "JobCode")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.jobcode);
            }
            else if (propertyInfo.Name == "DurationInSeconds")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.duration);
            }
            else if (propertyInfo.Name == "MatchBiometricId")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.matched_finger);
            }
            else if (propertyInfo.Name == "PressedKey")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.tna_key);
            }
            else if (propertyInfo.Name == "ErrorCode")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.error_code);
            }
             else if (propertyInfo.Name == "MatchingScore")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.matching_score);
            }
            else if (propertyInfo.Name == "UserRole")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.user_role);
            }
            else if (propertyInfo.Name == "ReferencedUserControl")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_ref);
            }
            else if (propertyInfo.Name == "ToDoUserControl")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_checks_to_do);
            }
            else if (propertyInfo.Name == "DoneUserControl")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.usr_ctrl_checks_done);
            }
            else if (propertyInfo.Name == "Status")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action_status);
            }
            else if (propertyInfo.Name == "Date")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.date_time);
            }
            else if (propertyInfo.Name == "FirstName")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.first_name);
            }
            else if (propertyInfo.Name == "CSN" || propertyInfo.Name == "UserId")
            {
                // Two property names share userid_csn, so that one checkbox adds both a UserId and
                // a CSN column.
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.userid_csn);
            }
            else if (propertyInfo.Name == "ActionType")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.action);
            }
            else if (propertyInfo.Name == "LogID")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.unique_id);
            }
            else if (propertyInfo.Name == "MaskDetected")
            {
                logField = FieldList.FirstOrDefault(c => c.FieldItem == FieldItem.mask_detected);
            }

            // A field the device does not offer is absent from FieldList, so logField stays null
            // and the column is left out.
            if (logField != null && logField.IsSelected)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns one cell value into CSV text. Null gives an empty cell, a DateTime gets a fixed
        /// numeric format, and any text containing a comma or quote is quoted.
        /// </summary>
        private string MakeValueCsvFriendly(object value)
        {
            if (value == null) return string.Empty;
            // Only values that are both Nullable and INullable, such as SqlTypes values, count as
            // empty here. An ordinary boxed nullable is already null, or else the plain underlying
            // value.
            if (value is Nullable && ((INullable)value).IsNull) return string.Empty;

            if (value is DateTime)
            {
                // A DateTime at exactly midnight is written as a date only, e.g. 2020-03-05
                // 00:00:00 becomes "2020-03-05".
                if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
                    return ((DateTime)value).ToString("yyyy-MM-dd");
                // Otherwise the 24-hour form is used, e.g. a quarter past three in the afternoon
                // becomes 2020-03-05 15:15:00.
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Other values use their default ToString, which for numbers follows the current
            // culture. For example, 1.5 in a culture with a decimal comma becomes 1,5 and is then
            // quoted as "1,5".
            string output = value.ToString();

            // Values with a comma or quote are quoted, and inner quotes are doubled: a"b,c becomes
            // "a""b,c". Line breaks alone do not trigger quoting.
            if (output.Contains(",") || output.Contains("\""))
                output = '"' + output.Replace("\"", "\"\"") + '"';

            return output;
        }

        #endregion CSV

        #region MA365/300

        private void btn_accessLogs_Click(object sender, RoutedEventArgs e)
        {
            // The finally puts the cursor back on every path out of GetAccessLogs, including an
            // exception.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                GetAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// The legacy view holds one block: an "[address]" line followed by the raw log text.
        /// ExportAccessLogs relies on that bracket line.
        /// </summary>
        private void GetAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }
            string log = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";
            try
            {
                Paragraph logs = new Paragraph();
                // The box is cleared before the device is asked, so a failed read leaves it empty.
                LogsTextBox.Document.Blocks.Clear();
                // The whole access log arrives as one string and is shown unchanged.
                var buffer = mLegacyDevice.GetAccessLogs();
                
                // The bracketed address line is what ExportAccessLogs uses to pick the output file
                // for the lines after it.
                logs.Inlines.Add("[" + ((RalsalioDevice)mLegacyDevice).Address + "]\n");
                logs.Inlines.Add(new Run(buffer));

                // After each read the document holds only this one paragraph, since the earlier
                // text was cleared above.
                LogsTextBox.Document.Blocks.Add(logs);

                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);

                mTransactionLogPlugin.Result(EnumLogLevel.INFO, log + mResourceManager.GetString("SUCCESS"), null);
            }
            catch (Exception ex)
            {
                mTransactionLogPlugin.Result(EnumLogLevel.ERROR, log + mResourceManager.GetString("FAIL"), ex);
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        private void btn_eraseAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                EraseAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Erases the access log after a Yes/No confirmation. The text already shown in LogsTextBox
        /// is left as is, so an export after an erase still writes the earlier text.
        /// </summary>
        private void EraseAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }
            if (MessageBox.Show(mResourceManager.GetString("MSG_ERASE_LOG"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Starts as INFO and switches to ERROR only when the plugin reports failure. An
                // exception is logged separately in the catch, with its own FAIL line.
                EnumLogLevel level = EnumLogLevel.INFO;
                string log = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";
                try
                {
                    if (mTransactionLogPlugin.EraseAccessLogs(mLegacyDevice))
                    {
                        log = log + mResourceManager.GetString("SUCCESS");
                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        level = EnumLogLevel.ERROR;
                        log = log + mResourceManager.GetString("FAIL");
                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    }
                    mTransactionLogPlugin.Result(level, log, null);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.ERROR, log + mResourceManager.GetString("FAIL"), ex);
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
        }

        private void btn_exportAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                ExportAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Writes the text in LogsTextBox into one file per bracketed address line, in a folder the
        /// user picks. Cancelling the dialog does nothing.
        /// </summary>
        private void ExportAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string log = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";
                try
                {
                    FileStream streamWriter = null;
                    var path = dialog.SelectedPath;
                    // access log file read file contents, parse the log string into a line for writing
                    var lines = new TextRange(LogsTextBox.Document.ContentStart, LogsTextBox.Document.ContentEnd).Text.Split('\n');
                    // Lines before the first bracket line are dropped, because no file is open
                    // yet.
                    string currentDeviceFilePath = string.Empty;
                    foreach (var item in lines)
                    {
                        // TextRange text ends paragraphs with a carriage return and line feed.
                        // Splitting on the line feed and trimming the carriage return gives clean
                        // lines, and empty lines are skipped.
                        var lineContent = item.TrimEnd('\r');
                        if (lineContent.Length > 0)
                        {
                            // Example: the line [host.a:1] becomes the file name host_a_1.txt. The
                            // brackets are trimmed, and colons and dots are replaced by
                            // underscores.
                            if (lineContent.StartsWith("[") && lineContent.EndsWith("]"))
                            {
                                currentDeviceFilePath = lineContent.Trim('[', ']');
                                currentDeviceFilePath = currentDeviceFilePath.Replace(':', '_');
                                currentDeviceFilePath = currentDeviceFilePath.Replace('.', '_');
                                // A new bracket line closes the previous device's file before the
                                // next one is opened.
                                if (streamWriter != null)
                                {
                                    streamWriter.Close();
                                    streamWriter = null;
                                }
                                // Append mode: exporting twice adds the logs to the existing file
                                // again.
                                streamWriter = new FileStream(path + "\\\\" + currentDeviceFilePath + ".txt", FileMode.Append);
                            }
                            else if (streamWriter != null)
                            {
                                // UTF8Encoding(true) only affects GetPreamble; GetBytes writes no
                                // byte order mark, so the file has none.
                                byte[] dataAsByteArray = new UTF8Encoding(true).GetBytes(lineContent + "\r\n");
                                // Each line is written with a carriage return and line feed
                                // ending.
                                streamWriter.Write(dataAsByteArray, 0, dataAsByteArray.Length);
                            }
                        }
                    }
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                    }
                    mTransactionLogPlugin.Result(EnumLogLevel.INFO, log + mResourceManager.GetString("SUCCESS"), null);
                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.ERROR, log + mResourceManager.GetString("FAIL"), ex);
                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"), mResourceManager.GetString("MSG_HEADER"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// Data is filled only while this tab is selected and a transaction log device is present.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A device change after this control has loaded does not refill the lists until Loaded
            // fires again.
            if (_tabItem.IsSelected && mDevice != null)
            {
                FillBaseData();
            }
        }

        /// <summary>
        /// Method to change the image type of the picture source (between RGB and T-IR)
        /// </summary>
        private void btnImage_Click(object sender, RoutedEventArgs e)
        {
            // Switches the photo binding between UserPic and UserIRPic; the first click shows the
            // IR picture.
            _useInfraredPhoto = !_useInfraredPhoto; //invert bool

            // Each click replaces imgPhoto's binding with a new one whose path starts at
            // SelectedLogEntryItem, so the choice applies to whichever entry is selected later.
            if (_useInfraredPhoto)
            {
                BindingOperations.SetBinding(imgPhoto, System.Windows.Controls.Image.SourceProperty, new Binding("SelectedLogEntryItem.UserIRPic"));
            }
            else
            {
                BindingOperations.SetBinding(imgPhoto, System.Windows.Controls.Image.SourceProperty, new Binding("SelectedLogEntryItem.UserPic"));
            }
        }
    }
}
