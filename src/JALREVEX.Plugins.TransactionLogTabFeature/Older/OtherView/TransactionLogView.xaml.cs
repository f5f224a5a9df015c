/*
 * Lets the user read, filter, view, erase and export transaction logs from the device the plugin
 * host has selected, with a second, text-only path for devices that expose access logs only. The
 * constructor wraps the control in a TabItem and resolves the device interfaces through
 * SelectedDeviceChanged. On Loaded, FillBaseData builds the field, status, action-type,
 * filter-type and read-status lists from the device, the saved field choices and configuration.
 * The get, erase and export handlers turn the bound filter item and the selected fields into a
 * TransactionLogFilter and a list of field names, call the plugin, and report each outcome through
 * the plugin's Result method. FieldList is the shared state: it decides which detail controls show
 * and which CSV columns are written, and it is saved to XML on Unloaded.
 */
namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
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

    using JALREVEX.Common;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Device;
    using JALREVEX.Interfaces;
    using JALREVEX.PluginLoader;

    using MessageBox = System.Windows.MessageBox;

    using Path = System.IO.Path;

    /// <summary>
    /// Interaction logic for TransactionLogView.xaml
    /// </summary>
    public partial class TransactionLogView : BaseUserControl, ITabItemFeature
    {
        #region Private Members
        /// <summary>
        /// Whether the infrared photo is shown
        /// </summary>
        private bool _useInfraredPhoto;

        /// <summary>
        /// Tab that hosts this control. It is created in the constructor with this control as its
        /// content, returned by TabFeatureItem, and checked in BaseUserControl_Loaded so data is
        /// filled only while the tab is selected.
        /// </summary>
        private TabItem _tabItem;

        /// <summary>
        /// Localized header text, read from the resource manager before the tab is built.
        /// </summary>
        private string _name;

        /// <summary>
        /// The resource manager for this instance
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// The transaction log plugin
        /// </summary>
        private TransactionLogPlugin mTransactionLogPlugin;

        /// <summary>
        /// The device
        /// </summary>
        private ITransactionLogsDevice mDevice;

        /// <summary>
        /// The Legacy Access Logs Retrieval Interface
        /// </summary>
        private IAccessLogsDevice mLegacyDevice;

        /// <summary>
        /// The config device
        /// </summary>
        private IConfigDevice mConfigDevice;

        /// <summary>
        /// Is the Advance Transaction Log Supported
        /// </summary>
        private bool mIsAdvanceTransactionLogSupported;
        /// <summary>
        /// The transaction log filter type items
        /// </summary>
        private List<TransactionLogFilterTypeItem> mTransactionLogFilterTypeItems;

        /// <summary>
        /// The transaction log action status items
        /// </summary>
        private List<TransactionLogActionStatusItem> mTransactionLogActionStatusItems;

        /// <summary>
        /// The transaction log action type items
        /// </summary>
        private List<TransactionLogActionTypeItem> mTransactionLogActionTypeItems;
        /// <summary>
        /// The transaction log read status items
        /// </summary>
        private List<TransactionLogReadStatusItem> mTransactionLogReadStatusItems;

        /// <summary>
        /// The field list.
        /// </summary>
        private List<TransactionLogField> mFieldList;

        /// <summary>
        /// The transaction log filter
        /// </summary>
        private TransactionLogFilterItem mTransactionLogFilterItem;

        /// <summary>
        /// The transaction log entry items
        /// </summary>
        private List<TransactionLogEntryItem> mTransactionLogEntryItems;

        /// <summary>
        /// The selected log entry item
        /// </summary>
        private TransactionLogEntryItem mSelectedLogEntryItem;

        /// <summary>
        /// The size
        /// </summary>
        private uint mSize;
        #endregion

        #region Constructor...
        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionLogView"/> class.
        /// </summary>
        /// <param name="transactionLogPlugin">The transaction log plugin.</param>
        /// <param name="resourceManager">The resource manager.</param>
        public TransactionLogView(TransactionLogPlugin transactionLogPlugin, System.Resources.ResourceManager resourceManager)
        {
            // The resource manager is stored first because the header text below and every fill,
            // message and export method read their display strings from it.
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("TRANSACTIONLOGS_FEATURE_NAME");

            // The tab is created already selected, so the first BaseUserControl_Loaded sees
            // IsSelected as true and fills the base data when a transaction log device is present.
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            _tabItem.IsSelected = true;

            mTransactionLogPlugin = transactionLogPlugin;
            // InitializeComponent creates the named controls (LogsTextBox, the device tabs, the
            // pager), so it must run before any of them is touched below.
            InitializeComponent();

            // Initialize the Text Box on the Legacy device tab
            var tdoc = new FlowDocument();
            // The text box on the access-log tab gets an empty FlowDocument, so GetAccessLogs can
            // clear its blocks and add a new paragraph, and ExportAccessLogs can read its text
            // range.
            LogsTextBox.Document = tdoc;
            // The device interfaces are resolved before DataContext is set, so the tab enablement
            // is correct before the XAML bindings start reading this control's properties.
            this.SelectedDeviceChanged();
            this.DataContext = this;
        }

        /// <summary>
        /// Update the Plugin UI according to the Active Device
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // The host's selected device is cast once for each interface. One object may implement
            // several of them, and any interface it lacks leaves that field null; each click
            // handler tests its field and does nothing when it is null.
            this.mConfigDevice = this.mTransactionLogPlugin.PluginHost.GiveSelectedDevice() as IConfigDevice;
            this.mDevice = this.mTransactionLogPlugin.PluginHost.GiveSelectedDevice() as ITransactionLogsDevice;
            
            // The tab controls are null-checked because this method is public and can be called
            // whenever the host changes device. Each tab is enabled only if the device implements
            // that tab's interface.
            if (this.tabMA1000 != null)
            {
                if (this.mDevice == null)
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
                // mLegacyDevice is refreshed only inside this branch, so if that tab control is
                // missing the field keeps whatever value it had before.
                this.mLegacyDevice = this.mTransactionLogPlugin.PluginHost.GiveSelectedDevice() as IAccessLogsDevice;
                if (this.mLegacyDevice == null)
                {
                    this.tabMA500.IsEnabled = false;
                }
                else
                {
                    this.tabMA500.IsEnabled = true;
                }
            }
        }
        #endregion

        #region ITabItemFeature Members

        /// <summary>
        /// Gets the tab feature item.
        /// </summary>
        /// <value>The tab feature item.</value>
        public TabItem TabFeatureItem
        {
            // The host places this TabItem in its tab strip. The item's content is this control.
            get { return _tabItem; }
        }

        /// <summary>
        /// Determines whether this instance can process the specified ralsalio device.
        /// </summary>
        /// <param name="ralsalioDevice">The ralsalio device.</param>
        /// <returns>
        ///   <c>true</c> if this instance can process the specified ralsalio device; otherwise, <c>false</c>.
        /// </returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Returns true for any device, so the feature is always offered. Whether each tab is
            // usable is decided instead by the interface checks in SelectedDeviceChanged.
            return true;
        }

        #endregion

        #region Binding Properties...
        /// <summary>
        /// Gets or sets the transaction log filter type items.
        /// </summary>
        public List<TransactionLogFilterTypeItem> TransactionLogFilterTypeItems
        {
            get
            {
                return mTransactionLogFilterTypeItems;
            }
            set
            {
                // Like the other list setters, this raises a notification only when a different
                // list reference is assigned. Adding items to the same list does not notify, which
                // is why the fill methods call NotifyPropertyChange again after populating.
                if (mTransactionLogFilterTypeItems != value)
                {
                    mTransactionLogFilterTypeItems = value;

                    NotifyPropertyChange("TransactionLogFilterTypeItems");
                }
            }
        }
        /// <summary>
        /// Gets or sets the transaction log action status items.
        /// </summary>
        public List<TransactionLogActionStatusItem> TransactionLogActionStatusItems
        {
            get
            {
                return mTransactionLogActionStatusItems;
            }
            set
            {
                // The comparison is by reference, so assigning an equal but separate list still
                // notifies and rebinds the combo box.
                if (value != mTransactionLogActionStatusItems)
                {
                    mTransactionLogActionStatusItems = value;
                    NotifyPropertyChange("TransactionLogActionStatusItems");
                }
            }
        }

        /// <summary>
        /// Gets or sets the transaction log action type items.
        /// </summary>
        public List<TransactionLogActionTypeItem> TransactionLogActionTypeItems
        {
            get
            {
                return mTransactionLogActionTypeItems;
            }
            set
            {
                if (value != mTransactionLogActionTypeItems)
                {
                    mTransactionLogActionTypeItems = value;
                    NotifyPropertyChange("TransactionLogActionTypeItems");
                }
            }
        }

        /// <summary>
        /// Gets or sets the transaction log read status items.
        /// </summary>
        public List<TransactionLogReadStatusItem> TransactionLogReadStatusItems
        {
            get
            {
                return mTransactionLogReadStatusItems;
            }
            set
            {
                // Holds the read-status choices shown in the read-status combo box. FillBaseData
                // takes the first entry as the default for the filter.
                if (mTransactionLogReadStatusItems != value)
                {
                    mTransactionLogReadStatusItems = value;

                    NotifyPropertyChange("TransactionLogReadStatusItems");
                }
            }
        }

        /// <summary>
        /// Gets or sets the field list.
        /// </summary>
        public List<TransactionLogField> FieldList
        {
            get
            {
                return mFieldList;
            }
            set
            {
                // The field list backs the field checkboxes, the detail-panel visibility, the CSV
                // column choice and the XML file saved on unload. Replacing it here notifies the
                // view of the new list.
                if (value != mFieldList)
                {
                    mFieldList = value;
                    NotifyPropertyChange("FieldList");
                }
            }
        }

        /// <summary>
        /// Gets or sets the transaction log filter.
        /// </summary>
        public TransactionLogFilterItem TransactionLogFilterItem
        {
            get
            {
                return mTransactionLogFilterItem;
            }
            set
            {
                // The filter item is the single object the filter controls bind to.
                // GetLogFilterForLogEntry reads it to build the device filter, and FillBaseData
                // replaces it with fresh defaults on each load.
                if (value != mTransactionLogFilterItem)
                {
                    mTransactionLogFilterItem = value;
                    NotifyPropertyChange("TransactionLogFilterItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the transaction log entry items.
        /// </summary>
        public List<TransactionLogEntryItem> TransactionLogEntryItems
        {
            get
            {
                return mTransactionLogEntryItems;
            }
            set
            {
                // Replaced with an empty list at the start of each fetch and after each successful
                // erase. CreateLogEntryItemFromLogEntry then appends into the current list.
                if (value != mTransactionLogEntryItems)
                {
                    mTransactionLogEntryItems = value;
                    NotifyPropertyChange("TransactionLogEntryItems");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected log entry item.
        /// </summary>
        public TransactionLogEntryItem SelectedLogEntryItem
        {
            get
            {
                return mSelectedLogEntryItem;
            }
            set
            {
                // Drives the detail panel and the photo bindings used in btnImage_Click.
                // CreateLogEntryItemFromLogEntry sets it to the first loaded entry.
                if (value != mSelectedLogEntryItem)
                {
                    mSelectedLogEntryItem = value;
                    NotifyPropertyChange("SelectedLogEntryItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        public uint Size
        {
            get { return mSize; }
            set
            {
                // Size is the record count reported by GetLogStatus before a fetch. It is set to 0
                // after a successful erase and is shown through the binding.
                if (value == mSize)
                {
                    return;
                }

                mSize = value;
                NotifyPropertyChange("Size");
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the base data.
        /// </summary>
        private void FillBaseData()
        {
            // ReadRecentlyFieldList must run first, because it sets
            // mIsAdvanceTransactionLogSupported. FillTransactionLogFilterTypeItem and the check at
            // the end of this method both read that flag.
            ReadRecentlyFieldList();
            FillTransactionLogActionStatus();
            FillTransactionLogActionTypeItem();
            FillTransactionLogFilterTypeItem();
            FillTransactionLogReadStatus();

            // The default filter covers the previous 24 hours. GetLogFilterForLogEntry keeps only
            // the dates, though: with a From time of 10:00 yesterday and a To time of now, the
            // device query runs from 000000 of yesterday to 235959 of today.
            TransactionLogFilterItem = new TransactionLogFilterItem();
            TransactionLogFilterItem.SelectedDateFrom = DateTime.Now.AddDays(-1);
            TransactionLogFilterItem.SelectedDateTo = DateTime.Now;
            // Defaults take the first entry of each list, in enum order after any device-based
            // removals. FirstOrDefault yields null if a list ended up empty.
            TransactionLogFilterItem.Type = TransactionLogFilterTypeItems.FirstOrDefault();
            TransactionLogFilterItem.ReadStatus = TransactionLogReadStatusItems.FirstOrDefault();

            // Without advance log support, the read-status combo box is disabled and the unique-ID
            // controls are hidden. FillTransactionLogFilterTypeItem also leaves out the
            // AdvanceLogFilter choice in that case.
            if (!mIsAdvanceTransactionLogSupported)
            {
                cmbReadTransactionLogStatus.IsEnabled = false;
                
                lblUniqueID.Visibility = System.Windows.Visibility.Collapsed;
                txtUniqueID.Visibility = System.Windows.Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Fills the transaction log read status.
        /// </summary>
        private void FillTransactionLogReadStatus()
        {
            // One item is built for every TransactionLogReadStatus value. Each description comes
            // from the resource entry named exactly like the enum value.
            TransactionLogReadStatusItems = new List<TransactionLogReadStatusItem>();
            foreach (TransactionLogReadStatus item in Enum.GetValues(typeof(TransactionLogReadStatus)))
            {
                TransactionLogReadStatusItems.Add(new TransactionLogReadStatusItem(item, mResourceManager.GetString(item.ToString())));
            }

            // Adding to the list does not raise change notifications, so the property is announced
            // again once it is filled.
            NotifyPropertyChange("TransactionLogReadStatusItems");
        }
        
        /// <summary>
        /// Loads the field list.
        /// </summary>
        private void LoadFieldList()
        {
            // Builds a list of every FieldItem value, all selected and enabled, and ticks the
            // master checkbox. Unlike ReadRecentlyFieldList, it neither limits the fields to those
            // the device reports nor applies saved or configured choices.
            fieldMainCheckBox.IsChecked = true;
            FieldList = new List<TransactionLogField>();
            foreach (FieldItem item in Enum.GetValues(typeof(FieldItem)))
            {
                // The description key is "Field_" plus the enum name; for example
                // FieldItem.jobcode looks up "Field_jobcode".
                FieldList.Add(new TransactionLogField()
                        {
                            IsSelected = true,
                            FieldItem = item,
                            Description = mResourceManager.GetString("Field_" + item.ToString()),
                            IsEnabled = true
                        });
            }
            NotifyPropertyChange("FieldList");
        }

        /// <summary>
        /// Fills the transaction log action status.
        /// </summary>
        private void FillTransactionLogActionStatus()
        {
            // One status item is built per TransactionLogActionStatus value, described by the
            // resource entry of the same name. No device-based filtering is applied here.
            TransactionLogActionStatusItems = new List<TransactionLogActionStatusItem>();
            foreach (TransactionLogActionStatus item in Enum.GetValues(typeof(TransactionLogActionStatus)))
            {
                TransactionLogActionStatusItems.Add(new TransactionLogActionStatusItem(item, mResourceManager.GetString(item.ToString())));
            }

            NotifyPropertyChange("TransactionLogActionStatusItems");
        }

        /// <summary>
        /// Fills the transaction log action type item.
        /// </summary>
        private void FillTransactionLogActionTypeItem()
        {
            // Builds the action-type choices for the filter from the device's capabilities. Each
            // enum value is either dropped with continue or added after the switch.
            TransactionLogActionTypeItems = new List<TransactionLogActionTypeItem>();

            // This cast assumes the device implementing ITransactionLogsDevice is a RalsalioDevice;
            // any other type leaves ralsalioDevice null and the next line throws.
            RalsalioDevice ralsalioDevice = mDevice as RalsalioDevice;
            // Some cases below test this flag, so both device properties are read once up front.
            bool isMASigmaFacp = ralsalioDevice.IsMASigma && ralsalioDevice.IsFACPSensorAvailable;

            foreach (TransactionLogActionType item in Enum.GetValues(typeof(TransactionLogActionType)))
            {
                if (isMASigmaFacp)
                {
                    // On devices where the flag holds, every enum value with a numeric value of 45
                    // or more is skipped before the switch runs. Cases below for such values are
                    // therefore never reached on those devices.
                    if ((int)item >= 45)
                    {
                        continue;
                    }
                }

                // In each case, continue drops the value and break keeps it. A value with no case
                // here is always kept, subject to the cutoff above.
                switch (item)
                {
                    // This value is never offered as a filter choice.
                    case TransactionLogActionType.NoEventToLog:
                        continue;
                    // The spoof and FAC_TA values are kept only when the device reports either of
                    // the two model flags tested below.
                    case TransactionLogActionType.SpoofFingerDetected:
                    case TransactionLogActionType.SpoofFaceDetected:
                    case TransactionLogActionType.FAC_TA_Entry:
                    case TransactionLogActionType.FAC_TA_Exit:
                        if (ralsalioDevice.IsMASigma || ralsalioDevice.IsMASigmaExtreme)
                        {
                            break;
                        }
                        else
                        {
                            continue;
                        }

                    // VerifyScanEntry is dropped on devices with IsVisionPass and kept on all
                    // others.
                    case TransactionLogActionType.VerifyScanEntry:
                        if (ralsalioDevice.IsVisionPass)
                        {
                            continue;
                        }

                        break;

                    // The inactive entry and exit values are the reverse of the case above: they
                    // are kept only on IsVisionPass devices.
                    case TransactionLogActionType.InactiveEntry:
                    case TransactionLogActionType.InactiveExit:
                        if (ralsalioDevice.IsVisionPass)
                        {
                            break;
                        }

                        continue;

                    // The three IdentifyFirst values are kept when the device is either
                    // IsMASigmaPeregrine or IsVisionPass.
                    case TransactionLogActionType.IdentifyFirstEntry:
                    case TransactionLogActionType.IdentifyFirstExit:
                    case TransactionLogActionType.IdentifyFirstDenied:
                        if (ralsalioDevice.IsMASigmaPeregrine || ralsalioDevice.IsVisionPass)
                        {
                            break;
                        }
                        else
                        {
                            continue;
                        }

                    // The first-card values need the combined flag computed before the loop.
                    // Without it they are dropped.
                    case TransactionLogActionType.FirstCard:
                    case TransactionLogActionType.FirstCardDenied:
                        if (!isMASigmaFacp)
                        {
                            continue;
                        }

                        break;

                    // The without-opening variants are kept only on IsMASigmaPeregrine devices.
                    case TransactionLogActionType.IdentifyFirstEntryWithoutOpening:
                    case TransactionLogActionType.IdentifyFirstExitWithoutOpening:
                        if (!ralsalioDevice.IsMASigmaPeregrine)
                        {
                            continue;
                        }

                        break;

                    // Enrolment, Duress and VerifyU2S are dropped on devices that report either
                    // IsMALiteSeries or IsMAVP.
                    case TransactionLogActionType.Enrolment:
                    case TransactionLogActionType.Duress:
                    case TransactionLogActionType.VerifyU2S:
                        if (ralsalioDevice.IsMALiteSeries || ralsalioDevice.IsMAVP)
                        {
                            continue;
                        }

                        break;

                    // Card1Bio1PinLog is dropped on IsMALite devices and on IsMAVP devices; each
                    // condition alone is enough to drop it.
                    case TransactionLogActionType.Card1Bio1PinLog:
                        if (ralsalioDevice.IsMALite)
                        {
                            continue;
                        }

                        if (ralsalioDevice.IsMAVP)
                        {
                            continue;
                        }

                        break;

                    // KillCardLog is dropped when any of four flags holds: IsMALiteSeries,
                    // IsFACPSensorAvailable, IsVisionPass, or IsMAVP (tested separately).
                    case TransactionLogActionType.KillCardLog:
                        if (ralsalioDevice.IsMALiteSeries || ralsalioDevice.IsFACPSensorAvailable ||
                            ralsalioDevice.IsVisionPass)
                        {
                            continue;
                        }

                        if (ralsalioDevice.IsMAVP)
                        {
                            continue;
                        }

                        break;

                    case TransactionLogActionType.EnrolmentFinger:
                        // This value is kept only when the device permits changes to the named
                        // configuration key.
                        if (!ralsalioDevice.IsConfigurationChangeAllowed("ucc.allow_duress_finger"))
                        {
                            continue;
                        }

                        break;

                    // The smart-card log values are offered only when the device reports smart
                    // card support.
                    case TransactionLogActionType.SmartCardLog:
                    case TransactionLogActionType.CardUSRlog1:
                    case TransactionLogActionType.CardUSRlog2:
                        if (!ralsalioDevice.IsSmartCardSupported())
                        {
                            continue;
                        }

                        break;

                    // The backup-PIN identify values are dropped exactly when the combined flag
                    // holds, the opposite of the first-card case.
                    case TransactionLogActionType.IdentifyFirstEntryWithBackupPin:
                    case TransactionLogActionType.IdentifyFirstExitWithBackupPin:
                        if (isMASigmaFacp)
                        {
                            continue;
                        }

                        break;

                    // The backup-PIN verify values use the same smart-card test as the smart-card
                    // log values.
                    case TransactionLogActionType.BackupPinVerifyEntry:
                    case TransactionLogActionType.BackupPinVerifyExit:
                        if (!ralsalioDevice.IsSmartCardSupported())
                        {
                            continue;
                        }

                        break;

                    case TransactionLogActionType.CheckForStolenSmartCard:
                        // Both conditions are needed: the configuration key must be changeable,
                        // and at least one card technology (smart card or prox card) must be
                        // supported.
                        if (!ralsalioDevice.IsConfigurationChangeAllowed("ucc.check_stolen_card_list") ||
                             (!ralsalioDevice.IsSmartCardSupported() && !ralsalioDevice.IsProxCardSupported()))
                        {
                            continue;
                        }

                        break;
                }

                // Kept values get a description from the resource entry named after the enum
                // value.
                TransactionLogActionTypeItems.Add(new TransactionLogActionTypeItem(item, mResourceManager.GetString(item.ToString())));
            }

            // The list was filled in place after it was assigned, so the change is announced again
            // here.
            NotifyPropertyChange("TransactionLogActionTypeItems");
        }

        /// <summary>
        /// Fills the transaction log filter type item.
        /// </summary>
        private void FillTransactionLogFilterTypeItem()
        {
            // Builds the filter-type choices. It reads mIsAdvanceTransactionLogSupported, so
            // ReadRecentlyFieldList must already have run for the current device.
            TransactionLogFilterTypeItems = new List<TransactionLogFilterTypeItem>();
            foreach (TransactionLogFilterType item in Enum.GetValues(typeof(TransactionLogFilterType)))
            {
                // MA LITE-II doesnt give Photo Presence filter
                if ((mDevice as RalsalioDevice).IsMALiteSeries && item == TransactionLogFilterType.PhotoPresence)
                {
                    continue;
                }

                if ((mDevice as RalsalioDevice).IsMASigmaPeregrine && item == TransactionLogFilterType.PhotoPresence)
                {
                    continue;
                }

                // AdvanceLogFilter is offered only when the device reports the unique_id field.
                // That same support enables the unique-ID filter inputs.
                if(!mIsAdvanceTransactionLogSupported && item == TransactionLogFilterType.AdvanceLogFilter)
                {
                    continue;
                }                

                TransactionLogFilterTypeItems.Add(new TransactionLogFilterTypeItem(item, mResourceManager.GetString(item.ToString())));
            }

            NotifyPropertyChange("TransactionLogFilterTypeItems");
        }

        /// <summary>
        /// Creates the log entry item from log entry.
        /// </summary>
        /// <param name="logs">The logs.</param>
        private void CreateLogEntryItemFromLogEntry(List<TransactionLogEntry> logs)
        {
            // A null or empty result leaves the current list, the pager source and the selection
            // unchanged. Entries are appended to TransactionLogEntryItems, so the caller resets
            // that list before fetching.
            if (logs != null && logs.Count > 0)
            {
                foreach (TransactionLogEntry log in logs)
                {
                    var logEntryItem = new TransactionLogEntryItem();
                    logEntryItem.ActionData = log.ActionData;
                    // Each entry gets a fresh action-type item with a localized description, even
                    // for types left out of the filter combo box, so every returned row has a
                    // label.
                    logEntryItem.ActionType = new TransactionLogActionTypeItem()
                        {
                            TransactionLogActionType = log.ActionType,
                            Description = mResourceManager.GetString(log.ActionType.ToString())
                        };
                    logEntryItem.Channel = log.Channel;
                    logEntryItem.CSN = log.CSN;
                    logEntryItem.Date = log.Date;
                    // The nested control-check objects go through helpers that return an empty
                    // item for null input. The detail expanders and the CSV export can then read
                    // their properties without null checks.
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
                    logEntryItem.ReferencedUserControl = GetUserReferenceItem(log.ReferencedUserControl);
                    // The status is wrapped with its localized description, just as the action
                    // type is above.
                    logEntryItem.Status = new TransactionLogActionStatusItem(log.Status, mResourceManager.GetString(log.Status.ToString()));

                    logEntryItem.ToDoUserControl = GetUserControlCheckItem(log.ToDoUserControl);
                    logEntryItem.UserId = log.UserId;
                    logEntryItem.UserRole = log.UserRole;

                    // The device's UniqueID is stored as LogID. PropertyIsSelected ties LogID to
                    // the unique_id field for export.
                    logEntryItem.LogID = log.UniqueID;
                    logEntryItem.MaskDetected = log.MaskDetected;
                    logEntryItem.PictureIR = log.PictureIR;

                    TransactionLogEntryItems.Add(logEntryItem);
                }

                // The entries were added to the existing list, so the property is announced again
                // for the bound views.
                NotifyPropertyChange("TransactionLogEntryItems");

                // The pager gets a new ObservableCollection copy of the list. Later changes to the
                // list show only when the pager source is replaced again.
                this.dataPager.ItemsSource =
                        new ObservableCollection<object>(TransactionLogEntryItems);

                // The first entry is selected so the detail panel shows data right after a fetch.
                SelectedLogEntryItem = TransactionLogEntryItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the user control item.
        /// </summary>
        /// <param name="userControlReference">The user control reference.</param>
        /// <returns></returns>
        private UserControlReferenceItem GetUserReferenceItem(UserControlReference userControlReference)
        {
            // A null reference from the device gives an item with default values rather than null,
            // so bindings and the CSV export always have an object to read.
            var item = new UserControlReferenceItem();

            if (userControlReference != null)
            {
                item.AccessScheduleRefInDB = userControlReference.AccessScheduleRefInDB;
                item.ControlModeRefInDB = userControlReference.ControlModeRefInDB;
                item.ExpiryDateRefInDB = userControlReference.ExpiryDateRefInDB;
                item.FingerRefInDB = userControlReference.FingerRefInDB;
                item.HolidayScheduleRefInDB = userControlReference.HolidayScheduleRefInDB;
                item.IdCheckRefInDB = userControlReference.IdCheckRefInDB;
                item.IdCheckRefOnSC = userControlReference.IdCheckRefOnSC;
                item.PinRefInDB = userControlReference.PinRefInDB;
                item.UserRecordRefInDB = userControlReference.UserRecordRefInDB;
            }

            return item;
        }

        /// <summary>
        /// Gets the user control check item.
        /// </summary>
        /// <param name="userControlCheck">The user control check.</param>
        /// <returns></returns>
        private UserControlCheckItem GetUserControlCheckItem(UserControlCheck userControlCheck)
        {
            // As with GetUserReferenceItem, null input gives a default-valued item, and every
            // check flag is copied one by one from the device object.
            var item = new UserControlCheckItem();

            if (userControlCheck != null)
            {
                item.AccessScheduleCheck = userControlCheck.AccessScheduleCheck;
                item.BioCheck = userControlCheck.BioCheck;
                item.BiopinCheck = userControlCheck.BiopinCheck;
                item.DuressCheck = userControlCheck.DuressCheck;
                item.ExpiryDateCheck = userControlCheck.ExpiryDateCheck;
                item.FaceDetectionCheck = userControlCheck.FaceDetectionCheck;
                item.FaceDetectionMandatory = userControlCheck.FaceDetectionMandatory;
                item.FaceDetectionPhotoCheck = userControlCheck.FaceDetectionPhotoCheck;
                item.HolidayScheduleCheck = userControlCheck.HolidayScheduleCheck;
                item.IdCheckDB = userControlCheck.IdCheckDB;
                item.IdCheckSC = userControlCheck.IdCheckSC;
                item.JobCodeListCheck = userControlCheck.JobCodeListCheck;
                item.MultiUsrCheck = userControlCheck.MultiUsrCheck;
                item.PinCheck = userControlCheck.PinCheck;
                item.StolenSCListCheck = userControlCheck.StolenSCListCheck;
                item.TnaExtModeCheck = userControlCheck.TnaExtModeCheck;
                item.UsrRuleCheck = userControlCheck.UsrRuleCheck;
                item.VIPListCheck = userControlCheck.VIPListCheck;
                item.WhiteListCheck = userControlCheck.WhiteListCheck;
            }

            return item;
        }

        /// <summary>
        /// Gets the log filter for log entry.
        /// </summary>
        /// <returns></returns>
        private TransactionLogFilter GetLogFilterForLogEntry()
        {
            try
            {
                // Type and ReadStatus are always copied. Only the member matching the chosen
                // filter type is then filled in; the rest keep the values a new
                // TransactionLogFilter starts with.
                var tranLogFilter = new TransactionLogFilter();
                if (TransactionLogFilterItem != null)
                {
                    // If the filter item's Type or ReadStatus is null, this dereference throws and
                    // the catch below returns null.
                    tranLogFilter.Type = TransactionLogFilterItem.Type.TransactionLogFilterType;
                    tranLogFilter.ReadStatus = TransactionLogFilterItem.ReadStatus.TransactionLogReadStatus;

                    switch (TransactionLogFilterItem.Type.TransactionLogFilterType)
                    {
                        case TransactionLogFilterType.LogFilterAll:
                            break;
                        case TransactionLogFilterType.ActionStatus:
                            tranLogFilter.Status = TransactionLogFilterItem.Status.TransactionLogActionStatus;
                            break;
                        case TransactionLogFilterType.DateTimeRange:
                            // Only the date part of each picker is used. The range always starts
                            // at 000000 on the From day and ends at 235959 on the To day, so a
                            // From time of 15:30 is ignored.
                            tranLogFilter.DateFrom = TransactionLogFilterItem.SelectedDateFrom.ToString("yyyyMMdd") + "T000000";
                            tranLogFilter.DateTo = TransactionLogFilterItem.SelectedDateTo.ToString("yyyyMMdd") + "T235959";
                            break;
                        case TransactionLogFilterType.UserId:
                            // A null user ID is replaced with an empty string on the bound filter
                            // item itself, so the device filter never carries null for this type.
                            if (string.IsNullOrEmpty(TransactionLogFilterItem.UserID))
                            {
                                TransactionLogFilterItem.UserID = "";
                            }

                            tranLogFilter.UserID = TransactionLogFilterItem.UserID;

                            break;
                        case TransactionLogFilterType.ActionType:
                            tranLogFilter.ActionType = TransactionLogFilterItem.ActionType.TransactionLogActionType;
                            break;
                        case TransactionLogFilterType.PhotoPresence:
                            tranLogFilter.PhotoPresence = TransactionLogFilterItem.PhotoPresence;
                            break;
                        case TransactionLogFilterType.AdvanceLogFilter:
                            // Only the two unique-ID bounds are sent for this type. Any check on
                            // them is left to the validation in the click handlers and to the
                            // device.
                            tranLogFilter.UniqueIdFrom = TransactionLogFilterItem.TransactionUniqueIDFrom;
                            tranLogFilter.UniqueIdTo = TransactionLogFilterItem.TransactionUniqueIDTo;
                            break;
                        default:
                            break;
                    }
                }

                return tranLogFilter;
            }
            catch (Exception ex)
            {
                // On any exception the user sees an error and the exception is logged. The method
                // then returns null; btnGetLog treats that as a failure, and btnEraseLog does too
                // when advance logs are supported.
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_FILTER_ERR"),
                                mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                mTransactionLogPlugin.Result(EnumLogLevel.FAIL, mResourceManager.GetString("MSG_LOG_FILTER_ERR"), ex);
                return null;
            }
        }

        /// <summary>
        /// Gets the fields list for log entry.
        /// </summary>
        /// <returns></returns>
        private List<string> GetFieldsListForLogEntry()
        {
            // Returns the enum names of the selected fields, for example "name" and "channel", in
            // FieldList order. The list is empty when nothing is selected or FieldList is null,
            // and btnGetLog refuses to fetch in that case.
            var fieldsList = new List<string>();

            if (FieldList != null && FieldList.Count > 0)
            {
                foreach (TransactionLogField field in FieldList)
                {
                    if (field.IsSelected)
                    {
                        fieldsList.Add(field.FieldItem.ToString());
                    }
                }
            }

            return fieldsList;
        }

        /// <summary>
        /// Sets the details control visibility.
        /// </summary>
        private void SetDetailsControlVisibility()
        {
            // Each selected field shows its detail control and each cleared one collapses it.
            // userid_csn controls two text boxes, and unique_id has no case, so no control changes
            // for it. Fields the device did not report are absent from FieldList, so their
            // controls keep the state set in ReadRecentlyFieldList.
            foreach (TransactionLogField item in FieldList)
            {
                switch (item.FieldItem)
                {
                    case FieldItem.name:
                        txtName.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.channel:
                        txtChannel.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action_data:
                        expActionData.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.jobcode:
                        txtJobCode.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.duration:
                        txtDurationInSeconds.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.matched_finger:
                        txtMatchBiometricId.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.tna_key:
                        txtPressedKey.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.photo:
                        imgPhoto.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.error_code:
                        txtErrorCode.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.matching_score:
                        txtMatchingScore.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.user_role:
                        txtUserRole.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_ref:
                        expReferencedUserControl.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_checks_to_do:
                        expToDoUserControl.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.usr_ctrl_checks_done:
                        expDoneUserControl.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action_status:
                        txtStatus.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.date_time:
                        txtDateTimeString.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.first_name:
                        txtFirstName.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.userid_csn:
                        txtUserIdinTemp.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        txtCSN.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.action:
                        txtActionType.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                    case FieldItem.mask_detected:
                        txtMaskDetected.Visibility = item.IsSelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// Determines whether this instance [can process for records] the specified size.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns>
        ///   <c>true</c> if this instance [can process for records] the specified size; otherwise, <c>false</c>.
        /// </returns>
        private bool CanProcessForRecords(uint size)
        {
            // Counts are split into bands, and each band passes its own number to the confirmation
            // prompt as the minutes argument. For example, 12000 records falls in the 10000 to
            // 19999 band and passes 20. Counts below 1000 go ahead without a prompt.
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

            // Counts above 100000 pass 100. Any count that matches no band falls through to true.
            if (size > 100000)
            {
                return ShowMesssageAndGetResult(size, 100);
            }

            return true;
        }

        /// <summary>
        /// Shows the messsage and get result.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <param name="minits">The minits.</param>
        /// <returns></returns>
        private bool ShowMesssageAndGetResult(uint count, int minits)
        {
            // The resource text is formatted with the record count as argument 0 and the minutes
            // value as argument 1.
            string message = string.Format(mResourceManager.GetString("MSG_TOMANY_RECORD"), count, minits);

            var result = MessageBox.Show(message, mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo,
                           MessageBoxImage.Question);

            // Only Yes allows the fetch. Any other result, such as No or closing the dialog,
            // cancels it.
            if (result == MessageBoxResult.Yes)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region UI Events...
        /// <summary>
        /// Handles the Click event of the fieldMainCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void fieldMainCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Checking the master box selects every field, including ones locked by configuration.
            // Clearing it deselects only enabled fields, so locked defaults stay selected. An
            // indeterminate (null) state changes nothing.
            if (FieldList != null && FieldList.Count > 0)
            {
                foreach (TransactionLogField field in FieldList)
                {
                    if (fieldMainCheckBox.IsChecked == true)
                    {
                        field.IsSelected = true;
                    }
                    else if (fieldMainCheckBox.IsChecked == false)
                    {
                        if (field.IsEnabled)
                        {
                            field.IsSelected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the cmbFitlerType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cmbFitlerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Earlier validation marks are cleared first, so inputs that are about to be disabled
            // do not keep showing errors.
            ClearValidation();
            if (TransactionLogFilterItem != null)
            {
                if (TransactionLogFilterItem.Type != null)
                {
                    // Exactly one group of inputs is enabled for each filter type, and all others
                    // are disabled. With LogFilterAll, every input is disabled. The filter builder
                    // reads only the matching values, so disabled inputs never affect the query.
                    switch (TransactionLogFilterItem.Type.TransactionLogFilterType)
                    {
                        case TransactionLogFilterType.LogFilterAll:
                            cmbActionStatus.IsEnabled = false;
                            cmbActionType.IsEnabled = false;
                            txtUserId.IsEnabled = false;
                            dtpDateFrom.IsEnabled = false;
                            dtpDateTo.IsEnabled = false;
                            chkPhotoPresence.IsEnabled = false;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.ActionStatus:
                            cmbActionStatus.IsEnabled = true;
                            cmbActionType.IsEnabled = false;
                            txtUserId.IsEnabled = false;
                            dtpDateFrom.IsEnabled = false;
                            dtpDateTo.IsEnabled = false;
                            chkPhotoPresence.IsEnabled = false;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.DateTimeRange:
                            cmbActionStatus.IsEnabled = false;
                            cmbActionType.IsEnabled = false;
                            txtUserId.IsEnabled = false;
                            dtpDateFrom.IsEnabled = true;
                            dtpDateTo.IsEnabled = true;
                            chkPhotoPresence.IsEnabled = false;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.UserId:
                            cmbActionStatus.IsEnabled = false;
                            cmbActionType.IsEnabled = false;
                            txtUserId.IsEnabled = true;
                            dtpDateFrom.IsEnabled = false;
                            dtpDateTo.IsEnabled = false;
                            chkPhotoPresence.IsEnabled = false;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.ActionType:
                            cmbActionStatus.IsEnabled = false;
                            cmbActionType.IsEnabled = true;
                            txtUserId.IsEnabled = false;
                            dtpDateFrom.IsEnabled = false;
                            dtpDateTo.IsEnabled = false;
                            chkPhotoPresence.IsEnabled = false;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.PhotoPresence:
                            cmbActionStatus.IsEnabled = false;
                            cmbActionType.IsEnabled = false;
                            txtUserId.IsEnabled = false;
                            dtpDateFrom.IsEnabled = false;
                            dtpDateTo.IsEnabled = false;
                            chkPhotoPresence.IsEnabled = true;
                            txtUniqueIDFrom.IsEnabled = false;
                            txtUniqueIDTo.IsEnabled = false;
                            break;
                        case TransactionLogFilterType.AdvanceLogFilter:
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
        }

        /// <summary>
        /// Handles the Click event of the btnGetLog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnGetLog_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a transaction log device or when the filter group fails
            // validation.
            if (mDevice == null)
            {
                return;
            }

            if (!Validate(grpTransactionLogFilterItem))
            {
                return;
            }

            GeneralMethods.CursorAnimation(CusorState.WaitCursor);

            // The list and the pager are reset before the device is contacted, so a failed or
            // cancelled fetch leaves an empty view instead of stale rows.
            TransactionLogEntryItems = new List<TransactionLogEntryItem>();

            this.dataPager.ItemsSource = new ObservableCollection<object>(TransactionLogEntryItems);

            EnumLogLevel result = EnumLogLevel.SUCCESS;
            // The event text has the form "<name> <serial>;<label>;". One outcome word is appended
            // before it is sent to Result. The cast assumes the device is a RalsalioDevice.
            string eventBg = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";

            List<string> fieldsList = GetFieldsListForLogEntry();
            TransactionLogFilter tranLogFilter = GetLogFilterForLogEntry();

            // A failed filter build or an empty field selection is logged as a failure, and the
            // cursor is restored before returning.
            if (tranLogFilter == null || fieldsList == null || fieldsList.Count <= 0)
            {
                result = EnumLogLevel.FAIL;
                eventBg += mResourceManager.GetString("FAIL");
                GeneralMethods.CursorAnimation(CusorState.CursorBack);

                mTransactionLogPlugin.Result(result, eventBg);

                return;
            }

            List<TransactionLogEntry> tranLogEntries;
            uint size;
            uint last;
            bool canProcess = true;

            // GetLogStatus reports how many records match the filter. Size is updated and the
            // cursor restored before any dialog opens, so the prompts are not shown under a wait
            // cursor.
            if (mTransactionLogPlugin.GetLogStatus(mDevice, tranLogFilter, out last, out size))
            {
                Size = size;
                GeneralMethods.CursorAnimation(CusorState.CursorBack);

                // With zero matches, an information message is shown and no fetch is made. result
                // stays SUCCESS, and the logged event text then carries no outcome word.
                if (size == 0)
                {
                    MessageBox.Show(mResourceManager.GetString("MSG_NO_RECORD"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Information);
                    canProcess = false;
                }
                else
                {
                    // For non-zero counts the user may be asked to confirm a large fetch.
                    // Declining also skips the fetch and logs SUCCESS with no outcome word.
                    canProcess = CanProcessForRecords(size);
                }
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.CursorBack);
                canProcess = false;
                result = EnumLogLevel.FAIL;
                eventBg += mResourceManager.GetString("FAIL");
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"),
                                  mResourceManager.GetString("MSG_HEADER"),
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Error);
            }

            if (canProcess)
            {
                GeneralMethods.CursorAnimation(CusorState.WaitCursor);
                // On success the entries are converted, the detail controls are set to match the
                // selected fields, and the cursor is restored before the confirmation dialog.
                if (mTransactionLogPlugin.GetLogs(mDevice, tranLogFilter, fieldsList, out tranLogEntries))
                {
                    CreateLogEntryItemFromLogEntry(tranLogEntries);
                    result = EnumLogLevel.SUCCESS;
                    eventBg += mResourceManager.GetString("SUCCESS");
                    SetDetailsControlVisibility();
                    GeneralMethods.CursorAnimation(CusorState.CursorBack);

                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"),
                                     mResourceManager.GetString("MSG_HEADER"),
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Information);

                }
                else
                {
                    GeneralMethods.CursorAnimation(CusorState.CursorBack);
                    result = EnumLogLevel.FAIL;
                    eventBg += mResourceManager.GetString("FAIL");
                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"),
                                  mResourceManager.GetString("MSG_HEADER"),
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Error);
                }
            }

            // Every path that gets past the filter check reports exactly one summary event here.
            mTransactionLogPlugin.Result(result, eventBg);
        }

        /// <summary>
        /// Handles the Click event of the btnEraseLog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnEraseLog_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }

            if (!Validate(grpTransactionLogFilterItem))
            {
                return;
            }

            // Devices with advance log support get their own confirmation text, because their
            // erase goes through the filter built below.
            string message = mResourceManager.GetString("MSG_ERASE_LOG");

            // Advance transaction logs use their own confirmation message
            if(mIsAdvanceTransactionLogSupported)
            {
                message = mResourceManager.GetString("MSG_ERASE_ADVANCE_TRANSACTION_LOG");
            }

            if (MessageBox.Show(message,
                                    mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo,
                                    MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                GeneralMethods.CursorAnimation(CusorState.WaitCursor);

                EnumLogLevel result;
                string eventBg = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";

                // A filter is required only when advance logs are supported. Otherwise the result
                // is passed on as is, possibly null, along with the support flag, and EraseLogs
                // decides how to use it.
                TransactionLogFilter tranLogFilter = GetLogFilterForLogEntry();
                if (tranLogFilter == null && mIsAdvanceTransactionLogSupported)
                {
                    result = EnumLogLevel.FAIL;
                    eventBg += mResourceManager.GetString("FAIL");
                    GeneralMethods.CursorAnimation(CusorState.CursorBack);

                    mTransactionLogPlugin.Result(result, eventBg);
                    return;
                }

                if (mTransactionLogPlugin.EraseLogs(mDevice, tranLogFilter, mIsAdvanceTransactionLogSupported))
                {
                    // After a successful erase, the entries, the pager source and the list view
                    // are cleared and Size is set to 0, so the screen no longer shows records that
                    // have been erased.
                    TransactionLogEntryItems = new List<TransactionLogEntryItem>();
                    this.dataPager.ItemsSource = new ObservableCollection<object>(TransactionLogEntryItems);
                    lstLogEntry.Items.Refresh();
                    Size = 0;
                    result = EnumLogLevel.SUCCESS;
                    eventBg += mResourceManager.GetString("SUCCESS");
                    GeneralMethods.CursorAnimation(CusorState.CursorBack);

                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Information);
                }
                else
                {
                    result = EnumLogLevel.FAIL;
                    eventBg += mResourceManager.GetString("FAIL");
                    GeneralMethods.CursorAnimation(CusorState.CursorBack);

                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"),
                                     mResourceManager.GetString("MSG_HEADER"),
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Error);
                }

                // The outcome is reported once, only when the user confirmed the erase. A
                // cancelled erase logs nothing.
                mTransactionLogPlugin.Result(result, eventBg);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnExportCSV control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnExportCSV_Click(object sender, RoutedEventArgs e)
        {
            if (mDevice == null)
            {
                return;
            }

            // Export needs loaded entries and a folder chosen in the dialog. Without either,
            // nothing is written and nothing is logged.
            if (TransactionLogEntryItems != null && TransactionLogEntryItems.Count > 0)
            {
                var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    EnumLogLevel result;
                    string eventBg = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";
                    try
                    {
                        GeneralMethods.CursorAnimation(CusorState.WaitCursor);

                        // File names hold the export time and the record count, e.g.
                        // "JALREVEX_050324_031522_Count42.csv"; "hh" is the 12-hour clock.
                        string outputFilePath = Path.GetFullPath(folderBrowserDialog.SelectedPath + @"\JALREVEX_" +
                                    DateTime.Now.ToString("ddMMyy_hhmmss") + "_Count" +
                                    TransactionLogEntryItems.Count + ".csv");

                        // The CSV holds only the columns PropertyIsSelected allows, with the
                        // header line included.
                        ExportToFile(outputFilePath);

                        // Photos are written only when the photo field is selected. Each entry
                        // with a non-empty Picture is decoded and saved in the chosen folder, in a
                        // file named from the entry's Date value.
                        TransactionLogField field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.photo);
                        if (field != null && field.IsSelected)
                        {
                            foreach (TransactionLogEntryItem logItem in TransactionLogEntryItems)
                            {
                                if (logItem.Picture != null && logItem.Picture.Length > 0)
                                {
                                    // The using block disposes the decoded image after each save,
                                    // so memory does not build up across a long export.
                                    using (var imageData = System.Drawing.Image.FromStream(new MemoryStream(logItem.Picture)))
                                    {
                                        imageData.Save(Path.GetFullPath(folderBrowserDialog.SelectedPath + @"\" + logItem.Date + ".png"), ImageFormat.Jpeg);
                                    }
                                }
                            }
                        }

                        result = EnumLogLevel.SUCCESS;
                        eventBg += mResourceManager.GetString("SUCCESS");
                        GeneralMethods.CursorAnimation(CusorState.CursorBack);

                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"),
                                          mResourceManager.GetString("MSG_HEADER"),
                                           MessageBoxButton.OK,
                                           MessageBoxImage.Information);
                    }
                    catch (Exception ex)
                    {
                        // The exception itself is logged here with empty text. The summary event
                        // below still reports FAIL with the device text.
                        result = EnumLogLevel.FAIL;
                        eventBg += mResourceManager.GetString("FAIL");
                        MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Error);
                        GeneralMethods.CursorAnimation(CusorState.CursorBack);

                        mTransactionLogPlugin.Result(EnumLogLevel.FAIL, string.Empty, ex);
                    }

                    mTransactionLogPlugin.Result(result, eventBg);
                }
            }
        }

        /// <summary>
        /// Handles the Unloaded event of the BaseUserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void BaseUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The current field choices are saved on Unloaded, so ReadRecentlyFieldList can
            // restore them the next time the control loads.
            WriteFieldListToFile(FieldList);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the cmbPageSize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cmbPageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected item's content text is parsed as a 16-bit integer; for example, a "50"
            // item shows 50 rows per page. The null checks cover events that fire while the pager
            // or the selection does not exist yet.
            var pageSizeComboBoxItem = cmbPageSize.SelectedItem as ComboBoxItem;
            if (pageSizeComboBoxItem != null)
            {
                if (dataPager != null)
                {
                    dataPager.ItemsPerPage = Convert.ToInt16(pageSizeComboBoxItem.Content.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the field list to file.
        /// </summary>
        /// <param name="connectedDevices">The field list.</param>
        private void WriteFieldListToFile(List<TransactionLogField> connectedDevices)
        {
            // The file goes to the path built from configuration. WriteXML overwrites any earlier
            // content.
            string filePath = this.GetRecentFieldListFilePath();
            FileInfo file = new FileInfo(filePath);

            WriteXML(FieldList, filePath);
        }

        /// <summary>
        /// Gets the recent field list file path.
        /// </summary>
        /// <returns></returns>
        private string GetRecentFieldListFilePath()
        {
            // The file sits in the application's base directory, named by the
            // RecentTransactionLogFieldsFileName setting in appSettings.
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                 ConfigurationManager.AppSettings["RecentTransactionLogFieldsFileName"]);
        }

        /// <summary>
        /// Reads the recently field list.
        /// </summary>
        private void ReadRecentlyFieldList()
        {
            StreamReader reader = null;
            try
            {
                // The flag is reset for each device, so support is recomputed from the current
                // device's field list.
                mIsAdvanceTransactionLogSupported = false;

                // The device reports which log fields it can supply. Only these are offered to the
                // user.
                List<string> availableFieldItems = mDevice.GetAvailableLogFields();

                List<TransactionLogField> tempFieldList = new List<TransactionLogField>();

                // A template entry is built for every FieldItem value, selected and enabled, with
                // its localized "Field_" description.
                foreach (FieldItem item in Enum.GetValues(typeof(FieldItem)))
                {
                    tempFieldList.Add(new TransactionLogField()
                    {
                        IsSelected = true,
                        FieldItem = item,
                        Description = mResourceManager.GetString("Field_" + item.ToString()),
                        IsEnabled = true
                    });
                }

                FieldList = new List<TransactionLogField>();

                // Restrict the displayed Fields based on the connected device
                foreach (string field in availableFieldItems)
                {
                    var fieldToAdd = tempFieldList.FirstOrDefault((c) => c.FieldItem.ToString() == field);

                    if (fieldToAdd != null)
                    {
                        var newField = new TransactionLogField();
                        newField.IsEnabled = fieldToAdd.IsEnabled;
                        newField.IsSelected = fieldToAdd.IsSelected;
                        newField.Description = fieldToAdd.Description;
                        newField.FieldItem = fieldToAdd.FieldItem;

                        // unique_id marks advance transaction log support
                        if (fieldToAdd.FieldItem == FieldItem.unique_id)
                        {
                            mIsAdvanceTransactionLogSupported = true;
                        }

                        FieldList.Add(newField);
                    }
                }

                var tasks = new XmlSerializer(typeof(List<TransactionLogField>));
                string filePath = this.GetRecentFieldListFilePath();
                FileInfo file = new FileInfo(filePath);

                // Saved choices are applied only to fields the current device offers; saved
                // entries for other fields are ignored. An empty file is skipped.
                if (file.Exists)
                {
                    reader = new StreamReader(filePath);
                    if (!reader.EndOfStream)
                    {
                        // DTD processing is prohibited and no resolver is set, so the saved file
                        // cannot pull in external entities or documents while it is deserialized.
                        var xmlReaderSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                        var persistedConnnectedDevices = (List<TransactionLogField>)tasks.Deserialize(XmlReader.Create(reader, xmlReaderSettings));

                        foreach (TransactionLogField fld in persistedConnnectedDevices)
                        {
                            var selectedFld = FieldList.FirstOrDefault((c) => c.FieldItem == fld.FieldItem);
                            if (selectedFld != null)
                            {
                                selectedFld.IsSelected = fld.IsSelected;
                                selectedFld.IsEnabled = fld.IsEnabled;
                            }
                        }
                    }
                }

                // Each key in the transactionLogDefaultFields section names a field by the first
                // value stored under it. That field is forced to selected and disabled. This runs
                // after the saved choices are applied, so configuration overrides the user's saved
                // settings.
                var appCoreDependencyList =
                    ConfigurationManager.GetSection("transactionLogDefaultFields") as NameValueCollection;
                if (appCoreDependencyList != null)
                {
                    foreach (string field in appCoreDependencyList.AllKeys)
                    {
                        var fieldItem =
                            FieldList.FirstOrDefault(
                                (c) =>
                                c.FieldItem.ToString() ==
                                appCoreDependencyList.GetValues(field).FirstOrDefault());

                        if (fieldItem != null)
                        {
                            fieldItem.IsSelected = true;
                            fieldItem.IsEnabled = false;
                        }
                    }
                }

                // Enabled fields are listed first and locked ones last. OrderByDescending is a
                // stable sort, so the device order is kept within each group.
                FieldList = FieldList.OrderByDescending(x => x.IsEnabled).ToList();

                NotifyPropertyChange("FieldList");

                // The four expanders for fields the device does not report are collapsed.
                // SetDetailsControlVisibility never changes them afterwards, because those fields
                // are not in FieldList.
                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_ref))
                {
                    expReferencedUserControl.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_checks_to_do))
                {
                    expToDoUserControl.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.usr_ctrl_checks_done))
                {
                    expDoneUserControl.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (!FieldList.Select(x => x.FieldItem).ToList().Contains(FieldItem.action_data))
                {
                    expActionData.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method returns with whatever FieldList state it
                // had reached.
                mTransactionLogPlugin.Result(EnumLogLevel.FAIL, string.Empty, ex);
            }
            finally
            {
                // The reader is closed in finally, so the saved file is released whether
                // deserialization succeeded or not.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the object as XML to the given file.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o">The o.</param>
        /// <param name="filePath"></param>
        private static void WriteXML<T>(T o, string filePath)
        {
            // The object is serialized into an in-memory XmlDocument, and its InnerXml is then
            // written out. The writer has to be disposed, as the using block does, before InnerXml
            // holds the complete document.
            var doc = new XmlDocument();
            using (XmlWriter xw = doc.CreateNavigator().AppendChild())
            {
                var x = new XmlSerializer(typeof(T), new XmlRootAttribute());
                x.Serialize(xw, o);
            }
            File.WriteAllText(filePath, doc.InnerXml);
        }

        /// <summary>
        /// Exports to file.
        /// </summary>
        /// <param name="path">The path.</param>
        private void ExportToFile(string path)
        {
            // The export text is built fully in memory and written in one call, which replaces any
            // existing file at that path.
            File.WriteAllText(path, this.Export(true));
        }

        /// <summary>
        /// Exports the specified include header line.
        /// </summary>
        /// <param name="includeHeaderLine">if set to <c>true</c> [include header line].</param>
        /// <returns></returns>
        private string Export(bool includeHeaderLine)
        {
            StringBuilder sb = new StringBuilder();

            // The same property array drives both the header and every row, so the columns line
            // up. Reflection does not promise any particular property order.
            var properties = typeof(TransactionLogEntryItem).GetProperties();

            if (includeHeaderLine)
            {
                foreach (var prop in properties)
                {
                    if (PropertyIsSelected(prop))
                    {
                        // Three composite properties expand into one column per property of their
                        // item type, with a prefix such as "Ref_Ctrl_". ActionData always expands
                        // to exactly five columns, ActionData_1 to ActionData_5.
                        if (prop.Name == "ReferencedUserControl")
                        {
                            foreach (var inner in typeof(UserControlReferenceItem).GetProperties())
                            {
                                sb.Append("Ref_Ctrl_" + inner.Name).Append(",");
                            }
                        }
                        else if (prop.Name == "ActionData")
                        {
                            for (int i = 1; i < 6; i++)
                            {
                                sb.Append(prop.Name + "_" + i).Append(",");
                            }
                        }
                        else if (prop.Name == "ToDoUserControl")
                        {
                            foreach (var inner in typeof(UserControlCheckItem).GetProperties())
                            {
                                sb.Append("TO_DO_Ctrl_" + inner.Name).Append(",");
                            }
                        }
                        else if (prop.Name == "DoneUserControl")
                        {
                            foreach (var inner in typeof(UserControlCheckItem).GetProperties())
                            {
                                sb.Append("DONE_Ctrl_" + inner.Name).Append(",");
                            }
                        }
                        else
                        {
                            sb.Append(prop.Name).Append(",");
                        }
                    }
                }

                // The trailing comma is removed before the line break, so each line ends with its
                // last value.
                sb.Remove(sb.Length - 1, 1).AppendLine();
            }

            foreach (var item in TransactionLogEntryItems)
            {
                foreach (var prop in properties)
                {
                    if (PropertyIsSelected(prop))
                    {
                        if (prop.Name == "ReferencedUserControl")
                        {
                            // Values are read by reflection from the entry's nested item in the
                            // same order as the header, which is why those helpers never return
                            // null items.
                            foreach (var inner in typeof(UserControlReferenceItem).GetProperties())
                            {
                                sb.Append(
                                  this.MakeValueCsvFriendly(inner.GetValue(item.ReferencedUserControl, null)))
                                  .Append(",");
                            }
                        }
                        else if (prop.Name == "ActionData")
                        {
                            // Indexes 0 to 4 match the header names 1 to 5. A missing element
                            // throws and is caught, leaving an empty cell; two values "a" and "b"
                            // give "a,b,,,", so every row keeps the same column count.
                            for (int i = 0; i < 5; i++)
                            {
                                try
                                {
                                    sb.Append(this.MakeValueCsvFriendly(item.ActionData[i])).Append(",");
                                }
                                catch
                                {
                                    sb.Append(string.Empty).Append(",");
                                }
                            }
                        }
                        else if (prop.Name == "ToDoUserControl")
                        {
                            foreach (var inner in typeof(UserControlCheckItem).GetProperties())
                            {
                                sb.Append(
                                  this.MakeValueCsvFriendly(inner.GetValue(item.ToDoUserControl, null)))
                                  .Append(",");
                            }
                        }
                        else if (prop.Name == "DoneUserControl")
                        {
                            foreach (var inner in typeof(UserControlCheckItem).GetProperties())
                            {
                                sb.Append(
                                  this.MakeValueCsvFriendly(
                                  inner.GetValue(item.DoneUserControl, null)))
                                  .Append(",");
                            }
                        }
                        else if (prop.Name == "Date")
                        {
                            // The Date column writes the entry's DateTimeString text instead of
                            // the raw Date value.
                            sb.Append(this.MakeValueCsvFriendly(item.DateTimeString)).Append(",");
                        }
                        else
                        {
                            sb.Append(this.MakeValueCsvFriendly(prop.GetValue(item, null)))
                              .Append(",");
                        }
                    }
                }

                // The trailing comma is removed from each data row, just as from the header.
                sb.Remove(sb.Length - 1, 1).AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Properties the is selected.
        /// </summary>
        /// <param name="propertyInfo">The property info.</param>
        /// <returns></returns>
        private bool PropertyIsSelected(PropertyInfo propertyInfo)
        {
            // Maps entry property names to the field that controls them. CSN and UserId are both
            // tied to userid_csn. Properties without a mapping, such as Picture and PictureIR, and
            // fields absent from FieldList give false, so they are never exported.
            TransactionLogField field = null;
            if (propertyInfo == null)
            {
                return false;
            }

            if (propertyInfo.Name == "Name")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.name);
            }
            else if (propertyInfo.Name == "Channel")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.channel);
            }
            else if (propertyInfo.Name == "ActionData")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.action_data);
            }
            else if (propertyInfo.Name == "JobCode")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.jobcode);
            }
            else if (propertyInfo.Name == "DurationInSeconds")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.duration);
            }
            else if (propertyInfo.Name == "MatchBiometricId")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.matched_finger);
            }
            else if (propertyInfo.Name == "PressedKey")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.tna_key);
            }
            else if (propertyInfo.Name == "ErrorCode")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.error_code);
            }
            else if (propertyInfo.Name == "MatchingScore")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.matching_score);
            }
            else if (propertyInfo.Name == "UserRole")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.user_role);
            }
            else if (propertyInfo.Name == "ReferencedUserControl")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.usr_ctrl_ref);
            }
            else if (propertyInfo.Name == "ToDoUserControl")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.usr_ctrl_checks_to_do);
            }
            else if (propertyInfo.Name == "DoneUserControl")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.usr_ctrl_checks_done);
            }
            else if (propertyInfo.Name == "Status")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.action_status);
            }
            else if (propertyInfo.Name == "Date")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.date_time);
            }
            else if (propertyInfo.Name == "FirstName")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.first_name);
            }
            else if (propertyInfo.Name == "CSN" || propertyInfo.Name == "UserId")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.userid_csn);
            }
            else if (propertyInfo.Name == "ActionType")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.action);
            }
            else if (propertyInfo.Name == "LogID")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.unique_id);
            }
            else if (propertyInfo.Name == "MaskDetected")
            {
                field = FieldList.FirstOrDefault((c) => c.FieldItem == FieldItem.mask_detected);
            }
            
            if (field != null)
            {
                if (field.IsSelected)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Make value csv friendly.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Return object</returns>
        private string MakeValueCsvFriendly(object value)
        {
            // Null values and INullable values holding null both become empty cells.
            if (value == null)
            {
                return string.Empty;
            }

            if (value is INullable && ((INullable)value).IsNull)
            {
                return string.Empty;
            }

            // A DateTime at exactly midnight is written as date only ("yyyy-MM-dd"). Any other
            // time gets a 24-hour time part as well.
            if (value is DateTime)
            {
                if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
                {
                    return ((DateTime)value).ToString("yyyy-MM-dd");
                }

                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }

            string output = value.ToString();

            // Values containing a comma or a quote are wrapped in quotes, with inner quotes
            // doubled; a"b,c becomes "a""b,c". Other values are written unchanged.
            if (output.Contains(",") || output.Contains("\""))
            {
                output = '"' + output.Replace("\"", "\"\"") + '"';
            }

            return output;
        }
        #endregion

        #region "Legacy Device Logs UI Events"
        /// <summary>
        /// The wait cursor is restored in finally, so it resets even if GetAccessLogs throws before
        /// its own handling.
        /// </summary>
        private void btn_accessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                GetAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.CursorBack);
            }
        }

        private void GetAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            string eventBg = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("GET_TRANSACTION_LOG_LABEL") + ";";

            try
            {
                // The document is cleared before the device is read, so a failed read leaves it
                // empty. Each result becomes one paragraph, headed by the device address in
                // brackets, which ExportAccessLogs treats as the start of a new file.
                Paragraph para = new Paragraph();
                LogsTextBox.Document.Blocks.Clear();

                string logs = mLegacyDevice.GetAccessLogs();
                para.Inlines.Add("[" + ((RalsalioDevice)mLegacyDevice).Address + "]\n");
                para.Inlines.Add(new Run(logs));

                LogsTextBox.Document.Blocks.Add(para);
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVED"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Information);

                mTransactionLogPlugin.Result(EnumLogLevel.SUCCESS, eventBg + mResourceManager.GetString("SUCCESS"));

            }
            catch (Exception ex)
            {
                // The failure is logged with the exception before the error message is shown.
                mTransactionLogPlugin.Result(EnumLogLevel.FAIL, eventBg + mResourceManager.GetString("FAILED"), ex);
                MessageBox.Show(mResourceManager.GetString("MSG_LOG_RETRIVE_ERR"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// The cursor is handled in the same way as for retrieval: wait while working, then
        /// restored in finally.
        /// </summary>
        private void btn_eraseAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                EraseAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.CursorBack);
            }
        }

        private void EraseAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            // Erasing needs the user's confirmation. Declining does nothing and logs nothing.
            if (MessageBox.Show(mResourceManager.GetString("MSG_ERASE_LOG"),
                                    mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo,
                                    MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                EnumLogLevel result = EnumLogLevel.SUCCESS;
                string eventBg = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("ERASE_TRANSACTION_LOG_LABEL") + ";";

                try
                {
                    // A false result from the plugin is logged as FAIL. An exception is logged
                    // separately with its details in the catch below.
                    if (mTransactionLogPlugin.EraseAccessLogs(mLegacyDevice))
                    {
                        eventBg += mResourceManager.GetString("SUCCESS");
                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE"),
                                          mResourceManager.GetString("MSG_HEADER"),
                                           MessageBoxButton.OK,
                                           MessageBoxImage.Information);
                    }
                    else
                    {
                        result = EnumLogLevel.FAIL;
                        eventBg += mResourceManager.GetString("FAIL");

                        MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"),
                                         mResourceManager.GetString("MSG_HEADER"),
                                          MessageBoxButton.OK,
                                          MessageBoxImage.Error);
                    }

                    mTransactionLogPlugin.Result(result, eventBg);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.FAIL, eventBg + mResourceManager.GetString("FAIL"), ex);

                    MessageBox.Show(mResourceManager.GetString("MSG_LOG_ERASE_ERR"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// The cursor stays in the wait state while the folder dialog is open and during the
        /// export, and is restored in finally.
        /// </summary>
        private void btn_exportAccessLogs_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.WaitCursor);
            try
            {
                ExportAccessLogs();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.CursorBack);
            }
        }

        private void ExportAccessLogs()
        {
            if (mLegacyDevice == null)
            {
                return;
            }

            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string eventBg = ((RalsalioDevice)mLegacyDevice).Name + " " + ((RalsalioDevice)mLegacyDevice).SerialNumber + ";" + mResourceManager.GetString("EXPORT_TRANSACTION_LOG_LABEL") + ";";

                try
                {
                    FileStream sw = null;
                    string path = folderBrowserDialog.SelectedPath;
                    // The whole text of the document is read back and split into lines. The
                    // carriage return that remains from Windows line endings is trimmed from each
                    // line.
                    string[] lines = new TextRange(LogsTextBox.Document.ContentStart, LogsTextBox.Document.ContentEnd).Text.Split('\n');

                    foreach (string l in lines)
                    {
                        string line = l.TrimEnd(new char[] { '\r' });
                        if (line.Length > 0)
                        {
                            // A line wrapped in brackets closes the current file and opens a new
                            // one named from the line's content, with colons and dots replaced by
                            // underscores; "[a.b:c]" gives "a_b_c.txt". Append mode adds to any
                            // existing file of that name.
                            if (line.StartsWith("[") && line.EndsWith("]"))
                            {
                                string fileName = line.Trim(new char[] { '[', ']' });
                                fileName = fileName.Replace(':', '_');
                                fileName = fileName.Replace('.', '_');
                                if (sw != null) { sw.Close(); sw = null; }
                                sw = new FileStream(path + "\\\\" + fileName + ".txt", FileMode.Append);
                            }
                            else if (sw != null)
                            {
                                // Non-empty lines that come before any bracketed header are
                                // skipped because no file is open yet. Lines are written as UTF-8
                                // with CRLF endings; GetBytes adds no byte-order mark.
                                Byte[] bArray = (new UTF8Encoding(true)).GetBytes(line + "\r\n");
                                sw.Write(bArray,0,bArray.Length);
                            }                           
                        }
                    }

                    // The last open file is closed once all lines are written.
                    if (sw != null) sw.Close();
                    mTransactionLogPlugin.Result(EnumLogLevel.SUCCESS, eventBg + mResourceManager.GetString("SUCCESS"));

                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_SUCCESS"),
                                      mResourceManager.GetString("MSG_HEADER"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Information);
                }
                catch (Exception ex)
                {
                    mTransactionLogPlugin.Result(EnumLogLevel.FAIL, eventBg + mResourceManager.GetString("FAIL"), ex);
                    MessageBox.Show(mResourceManager.GetString("MSG_EXPORT_ERR"),
                                  mResourceManager.GetString("MSG_HEADER"),
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Error);
                }
            }
        }
        #endregion

        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Base data is filled only while this tab is selected and the device supports
            // transaction logs. Each Loaded event rebuilds all lists and applies the saved field
            // file again.
            if (_tabItem.IsSelected)
            {
                if (mDevice != null)
                {
                    FillBaseData();
                }
            }
        }

        private void btnImage_Click(object sender, RoutedEventArgs e)
        {
            // Each click flips between the infrared photo and the normal photo of the selected
            // entry. The flag starts false, so the first click shows the infrared one. The binding
            // path is resolved against this control, its DataContext.
            _useInfraredPhoto = !_useInfraredPhoto;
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
