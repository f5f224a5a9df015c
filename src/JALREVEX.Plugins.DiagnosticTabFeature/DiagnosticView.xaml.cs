namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Xml;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    using JALREVEX.Common;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Device;
    using JALREVEX.Interfaces;
    using JALREVEX.PluginLoader;

    /// <summary>
    /// Interaction logic for DiagnosticView.xaml
    /// </summary>
    public partial class DiagnosticView : BaseUserControl, ITabItemFeature
    {
        #region Wizard Feature Members

        /// <summary>
        /// Tab header text, taken from the resources in the constructor and assigned to the TabItem
        /// header.
        /// </summary>
        private string _name;
        /// <summary>
        /// TabItem that hosts this control as its content; Loaded reads its IsSelected flag to
        /// choose between device-specific and device-less plugin discovery.
        /// </summary>
        private TabItem _tabItem;
        /// <summary>
        /// Path of the last XML file loaded for comparison, or empty when there is none.
        /// GetDeviceDiagnosticsPerameter reloads this file on every plugin selection, so the file
        /// side stays in step with the chosen plugin. ShowErrorInLoadFile and SelectedDeviceChanged
        /// reset it to empty so a failed or stale file is not reapplied. Equals is called on it, so
        /// it must hold a string, not null, before the first selection.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Supplies every message and log text, and also the names of the device-information and
        /// "All" entries; plugin-name comparisons in this class only line up because both sides
        /// read the same keys from this manager.
        /// </summary>
        private ResourceManager mResourceManager = null;

        /// <summary>
        /// This is reference to the diagnostic plugin.  It allows the feature to read and perform
        /// commands and operations.
        /// </summary>
        private DiagnosticPlugin mDiagnosticsPlugin;

        /// <summary>
        /// Reference to the currently selected device. This is used when performing reads and writes to the device.
        /// </summary>
        private IDiagnosticDevice mDevice;

        /// <summary>
        /// Reference to the currently selected device, which has the MiscDevice feature. This is used to
        /// Capture a Screen Shot.
        /// </summary>
        private IMiscDevice mMiscDevice;

        /// <summary>
        /// Reference to the currently selected device, which has the ConfigurationFilesDevice feature. This is used to
        /// Download the diagnostic file.
        /// </summary>
        private IConfigFilesDevice mFileDevice;

        /// <summary>
        /// Access-schedule row shown in the detail pane; setting it to a non-null row clears the
        /// other three selections through SetAccessScheduleView.
        /// </summary>
        private AccessScheduleCompareEntity mSelectedCompareAccessSchedule;

        /// <summary>
        /// Merged device/file access-schedule rows, built by CreateAccessScheduleCompareList or,
        /// device side only, by CreateDefaultCompareEntityForSchedules.
        /// </summary>
        private List<AccessScheduleCompareEntity> mAccessScheduleCompareList;

        public AccessScheduleCompareEntity SelectedCompareAccessSchedule
        {
            get { return mSelectedCompareAccessSchedule; }
            set
            {
                // The equality check ends the chain of setters: SetAccessScheduleView sets the
                // other selections to null, their setters call their own Set*View, which does
                // nothing for null, and reassigning an already-null selection returns here at
                // once.
                if (value == mSelectedCompareAccessSchedule)
                {
                    return;
                }

                mSelectedCompareAccessSchedule = value;
                this.NotifyPropertyChange("SelectedCompareAccessSchedule");
                // SelectedAccessScheduleVisibility is computed from this property, so it must be
                // raised alongside it for the binding to re-read it.
                this.NotifyPropertyChange("SelectedAccessScheduleVisibility");
                // Runs after the notifications, so the pane for this row is announced before the
                // other selections are cleared.
                SetAccessScheduleView();
            }
        }

        public List<AccessScheduleCompareEntity> AccessScheduleCompareList
        {
            get { return mAccessScheduleCompareList; }
            set
            {
                // Only assignment of a different list object notifies; the Create* methods fill
                // the list after assigning it, so they raise the change again themselves once the
                // rows are in place.
                if (value == mAccessScheduleCompareList)
                {
                    return;
                }

                mAccessScheduleCompareList = value;
                this.NotifyPropertyChange("AccessScheduleCompareList");
                // AccessScheduleVisibility depends on this list's count, so its binding is
                // refreshed here too.
                this.NotifyPropertyChange("AccessScheduleVisibility");
            }
        }

        /// <summary>
        /// Access schedules read from the device, deserialized from an
        /// ArrayOfAccessSchedulerXMLItem node by ReadXMLDoc with isFileValue false.
        /// </summary>
        private List<AccessSchedulerXMLItem> mDeviceAccessSchedule;

        /// <summary>
        /// Gets or sets the Device Access Schedule.
        /// </summary>
        public List<AccessSchedulerXMLItem> DeviceAccessSchedule
        {
            get { return mDeviceAccessSchedule; }
            set
            {
                if (value == mDeviceAccessSchedule)
                {
                    return;
                }

                mDeviceAccessSchedule = value;
                this.NotifyPropertyChange("DeviceAccessSchedule");
            }
        }

        /// <summary>
        /// Access schedules read from the loaded file; cleared by btnLoadFile_Click before each new
        /// file and by SetAllValuesToNull.
        /// </summary>
        private List<AccessSchedulerXMLItem> mFileAccessSchedule;

        /// <summary>
        /// Gets or sets the File Access Schedule.
        /// </summary>
        public List<AccessSchedulerXMLItem> FileAccessSchedule
        {
            get { return mFileAccessSchedule; }
            set
            {
                if (value == mFileAccessSchedule)
                {
                    return;
                }

                mFileAccessSchedule = value;
                this.NotifyPropertyChange("FileAccessSchedule");
            }
        }

        public Visibility AccessScheduleVisibility
        {
            get
            {
                // Visible only when at least one row exists; a null list and an empty list both
                // give Collapsed, e.g. a device with no access schedules and no file loaded hides
                // the expander.
                if (this.AccessScheduleCompareList != null && this.AccessScheduleCompareList.Count > 0)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility SelectedAccessScheduleVisibility
        {
            get
            {
                // Visible whenever a row is selected, so the access detail pane follows
                // SelectedCompareAccessSchedule alone.
                if (this.SelectedCompareAccessSchedule != null)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Holiday-schedule row shown in the detail pane; exclusive with the other three selections
        /// through SetHolidayScheduleView.
        /// </summary>
        private HolidayScheduleCompareEntity mSelectedCompareHolidaySchedule;

        /// <summary>
        /// Merged holiday rows, one per device index plus one per file entry whose index has no
        /// device match.
        /// </summary>
        private List<HolidayScheduleCompareEntity> mHolidayScheduleCompareList;

        public HolidayScheduleCompareEntity SelectedCompareHolidaySchedule
        {
            get { return mSelectedCompareHolidaySchedule; }
            set
            {
                // Same stop condition as the access-schedule selection: a repeated null assignment
                // returns here, ending the mutual clearing between selections.
                if (value == mSelectedCompareHolidaySchedule)
                {
                    return;
                }

                mSelectedCompareHolidaySchedule = value;
                this.NotifyPropertyChange("SelectedCompareHolidaySchedule");
                this.NotifyPropertyChange("SelectedHolidayScheduleVisibility");
                SetHolidayScheduleView();
            }
        }

        public List<HolidayScheduleCompareEntity> HolidayScheduleCompareList
        {
            get { return mHolidayScheduleCompareList; }
            set
            {
                if (value == mHolidayScheduleCompareList)
                {
                    return;
                }

                mHolidayScheduleCompareList = value;
                this.NotifyPropertyChange("HolidayScheduleCompareList");
                // HolidayScheduleVisibility is derived from this list's count, so it is raised
                // with it.
                this.NotifyPropertyChange("HolidayScheduleVisibility");
            }
        }

        /// <summary>
        /// Holiday schedules read from the device; ReadXMLDoc assigns any Schedules child that is
        /// neither the access list nor the door-open element here.
        /// </summary>
        private List<HolidaySchedulerXMLItem> mDeviceHolidaySchedule;

        /// <summary>
        /// Gets or sets the Device Holiday Schedule.
        /// </summary>
        public List<HolidaySchedulerXMLItem> DeviceHolidaySchedule
        {
            get { return mDeviceHolidaySchedule; }
            set
            {
                if (value == mDeviceHolidaySchedule)
                {
                    return;
                }

                mDeviceHolidaySchedule = value;
                this.NotifyPropertyChange("DeviceHolidaySchedule");
            }
        }

        /// <summary>
        /// Holiday schedules read from the loaded file; ReadFileEntityXMlDoc treats every
        /// unrecognized Schedules child as this list.
        /// </summary>
        private List<HolidaySchedulerXMLItem> mFileHolidaySchedule;

        /// <summary>
        /// Gets or sets the File Holiday Schedule.
        /// </summary>
        public List<HolidaySchedulerXMLItem> FileHolidaySchedule
        {
            get { return mFileHolidaySchedule; }
            set
            {
                if (value == mFileHolidaySchedule)
                {
                    return;
                }

                mFileHolidaySchedule = value;
                this.NotifyPropertyChange("FileHolidaySchedule");
            }
        }

        public Visibility HolidayScheduleVisibility
        {
            get
            {
                // Collapsed for a null or empty list, Visible as soon as one holiday row exists.
                if (this.HolidayScheduleCompareList != null && this.HolidayScheduleCompareList.Count > 0)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility SelectedHolidayScheduleVisibility
        {
            get
            {
                if (this.SelectedCompareHolidaySchedule != null)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Selected day row of the door-open schedule; unlike the other selections it is a
        /// week-range row, not a whole schedule.
        /// </summary>
        private WeekRangeCompareEntity mSelectedCompareDoorOpenSchedule;

        /// <summary>
        /// One compare entity for the single door-open schedule, not a list: it holds the device
        /// and file names and a list of day rows.
        /// </summary>
        private DoorOpenScheduleCompareEntity mDoorOpenScheduleCompareList;

        public WeekRangeCompareEntity SelectedCompareDoorOpenSchedule
        {
            get { return mSelectedCompareDoorOpenSchedule; }
            set
            {
                // The equality check stops the mutual clearing done by SetDoorOpenScheduleView
                // from recursing.
                if (value == mSelectedCompareDoorOpenSchedule)
                {
                    return;
                }

                mSelectedCompareDoorOpenSchedule = value;
                this.NotifyPropertyChange("SelectedCompareDoorOpenSchedule");
                this.NotifyPropertyChange("SelectedDoorOpenScheduleVisibility");
                SetDoorOpenScheduleView();
            }
        }

        public DoorOpenScheduleCompareEntity DoorOpenScheduleCompareList
        {
            get { return mDoorOpenScheduleCompareList; }
            set
            {
                if (value == mDoorOpenScheduleCompareList)
                {
                    return;
                }

                mDoorOpenScheduleCompareList = value;
                this.NotifyPropertyChange("DoorOpenScheduleCompareList");
                // DoorOpenScheduleVisibility reads the week list inside this entity, so it is
                // refreshed for each new entity.
                this.NotifyPropertyChange("DoorOpenScheduleVisibility");
            }
        }

        /// <summary>
        /// The single door-open schedule from the device; GetXmlFromAllEntity exports it only when
        /// it has at least one week range.
        /// </summary>
        private DoorOpenSchedulerXMLItem mDeviceDoorOpenSchedule;

        /// <summary>
        /// Gets or sets the Device Door Open Schedule.
        /// </summary>
        public DoorOpenSchedulerXMLItem DeviceDoorOpenSchedule
        {
            get { return mDeviceDoorOpenSchedule; }
            set
            {
                if (value == mDeviceDoorOpenSchedule)
                {
                    return;
                }

                mDeviceDoorOpenSchedule = value;
                this.NotifyPropertyChange("DeviceDoorOpenSchedule");
            }
        }

        /// <summary>
        /// The door-open schedule from the loaded file, matched against the device schedule day by
        /// day.
        /// </summary>
        private DoorOpenSchedulerXMLItem mFileDoorOpenSchedule;

        /// <summary>
        /// Gets or sets the File Door Open Schedule.
        /// </summary>
        public DoorOpenSchedulerXMLItem FileDoorOpenSchedule
        {
            get { return mFileDoorOpenSchedule; }
            set
            {
                if (value == mFileDoorOpenSchedule)
                {
                    return;
                }

                mFileDoorOpenSchedule = value;
                this.NotifyPropertyChange("FileDoorOpenSchedule");
            }
        }

        public Visibility DoorOpenScheduleVisibility
        {
            get
            {
                // Needs all three: an entity, a week list inside it and at least one day. An
                // entity whose WeekRangeList stayed null, as when neither side has a door-open
                // schedule, collapses the expander.
                if (this.DoorOpenScheduleCompareList != null && this.DoorOpenScheduleCompareList.WeekRangeList != null && this.DoorOpenScheduleCompareList.WeekRangeList.Count > 0)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility SelectedDoorOpenScheduleVisibility
        {
            get
            {
                // Visible whenever a door-open day row is selected.
                if (this.SelectedCompareDoorOpenSchedule != null)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Event settings read from the device, one KeyValueTypeXMLEnity per plugin type with its
        /// key/value items.
        /// </summary>
        private List<KeyValueTypeXMLEnity> mDeviceEventSettings;

        /// <summary>
        /// Gets or sets the Device Event Settings.
        /// </summary>
        public List<KeyValueTypeXMLEnity> DeviceEventSettings
        {
            get { return mDeviceEventSettings; }
            set
            {
                if (value == mDeviceEventSettings)
                {
                    return;
                }

                mDeviceEventSettings = value;
                this.NotifyPropertyChange("DeviceEventSettings");
            }
        }

        /// <summary>
        /// Event settings read from the file; when the Events element has several children, each
        /// one overwrites this property, so the last child wins.
        /// </summary>
        private List<KeyValueTypeXMLEnity> mFileEventSettings;

        /// <summary>
        /// Gets or sets the File Event Settings.
        /// </summary>
        public List<KeyValueTypeXMLEnity> FileEventSettings
        {
            get { return mFileEventSettings; }
            set
            {
                if (value == mFileEventSettings)
                {
                    return;
                }

                mFileEventSettings = value;
                this.NotifyPropertyChange("FileEventSettings");
            }
        }

        /// <summary>
        /// Merged event rows, built by CreateEventCompareList or, device side only, by
        /// CreateDefaultCompareEntityFromEvents; the chosen entry is kept in SelectedCommonCompare,
        /// shared with the common settings.
        /// </summary>
        private List<CommonCompareEntity> mEventCompareEntities;

        public List<CommonCompareEntity> EventCompareEntities 
        {
            get { return mEventCompareEntities; }
            set
            {
                if (value == mEventCompareEntities)
                {
                    return;
                }

                mEventCompareEntities = value;
                this.NotifyPropertyChange("EventCompareEntities");
                // EventCompareEnitiesVisibility is derived from this list, so its binding is
                // refreshed as well.
                this.NotifyPropertyChange("EventCompareEnitiesVisibility");
            }

        }

        public Visibility EventCompareEnitiesVisibility
        {
            get
            {
                // Collapsed for a null or empty list, Visible otherwise.
                if (this.EventCompareEntities != null && this.EventCompareEntities.Count > 0)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Device settings of every plugin that is neither schedules nor events, one entry per
        /// plugin type, plus the device-information entry added by
        /// GetTerminalInformationFromDevice. ReadXMLDoc appends to it, so it grows by one entry per
        /// plugin read.
        /// </summary>
        private List<KeyValueTypeXMLEnity> mDeviceCommonEntities;

        /// <summary>
        /// Gets or sets the Device Common Entites.
        /// </summary>
        public List<KeyValueTypeXMLEnity> DeviceCommonEntities
        {
            get { return mDeviceCommonEntities; }
            set
            {
                if (value == mDeviceCommonEntities)
                {
                    return;
                }

                mDeviceCommonEntities = value;
                this.NotifyPropertyChange("DeviceCommonEntities");
            }
        }

        /// <summary>
        /// File counterpart of DeviceCommonEntities, one entry per plugin element found in the
        /// loaded file.
        /// </summary>
        private List<KeyValueTypeXMLEnity> mFileCommonEntities;

        /// <summary>
        /// Gets or sets the File Common Entities.
        /// </summary>
        public List<KeyValueTypeXMLEnity> FileCommonEntities
        {
            get { return mFileCommonEntities; }
            set
            {
                if (value == mFileCommonEntities)
                {
                    return;
                }

                mFileCommonEntities = value;
                this.NotifyPropertyChange("FileCommonEntities");
            }
        }

        /// <summary>
        /// Merged key/value rows per plugin type for all common settings.
        /// </summary>
        private List<CommonCompareEntity> mCommonCompareEntities;

        public List<CommonCompareEntity> CommonCompareEntities 
        {
            get { return mCommonCompareEntities; }
            set
            {
                if (value == mCommonCompareEntities)
                {
                    return;
                }

                mCommonCompareEntities = value;
                // Unlike the event list, this setter does not raise
                // CommonCompareEnitiesVisibility; NotifyExpanderList refreshes it after each
                // compare.
                this.NotifyPropertyChange("CommonCompareEntities");
            }
        }

        /// <summary>
        /// Selected plugin row for the key/value detail pane; it holds either a common-settings row
        /// or an event row, both of type CommonCompareEntity.
        /// </summary>
        private CommonCompareEntity mSelectedCommonCompare;

        public CommonCompareEntity SelectedCommonCompare
        {
            get { return mSelectedCommonCompare; }
            set
            {
                // The equality check stops the mutual clearing done by SetCommonCompareView from
                // recursing.
                if (value == mSelectedCommonCompare)
                {
                    return;
                }

                mSelectedCommonCompare = value;
                this.NotifyPropertyChange("SelectedCommonCompare");
                this.NotifyPropertyChange("SelectedCommonCompareVisibility");
                SetCommonCompareView();
            }
        }

        public Visibility CommonCompareEnitiesVisibility
        {
            get
            {
                // Collapsed for a null or empty list, Visible otherwise.
                if (this.CommonCompareEntities != null && this.CommonCompareEntities.Count > 0)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility SelectedCommonCompareVisibility
        {
            get
            {
                // Visible whenever a key/value row is selected, whether it came from the common or
                // the event list.
                if (this.SelectedCommonCompare != null)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Builds one door-open compare entity: device days first, then each file day merged into
        /// the device row with the same day, or appended when the device has no such day. Time
        /// ranges inside a matched day are paired by position, not by value. Example: device Monday
        /// has ranges A and B, file Monday has X, Y and Z; the rows become A/X, B/Y and an added
        /// row holding only Z on the file side.
        /// </summary>
        private void CreateDoorOpenScheduleCompareList()
        {
            // The new entity replaces any earlier comparison; its WeekRangeList stays null until
            // one side supplies days.
            this.DoorOpenScheduleCompareList = new DoorOpenScheduleCompareEntity();
            if (this.DeviceDoorOpenSchedule != null)
            {
                this.DoorOpenScheduleCompareList.DeviceName = this.DeviceDoorOpenSchedule.Name;
                this.DoorOpenScheduleCompareList.WeekRangeList = new List<WeekRangeCompareEntity>();
                // The device schedule's WeekRangeList is enumerated without a null check, so a
                // device schedule here must carry a week list.
                foreach (WeekRangeItem weekrange in this.DeviceDoorOpenSchedule.WeekRangeList)
                {
                    WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                    weekRange.DeviceDayOfWeek = weekrange.DayOfWeek;
                    weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                    if (weekrange.TimeRangeItems != null)
                    {
                        foreach (TimeRangeItem timeranges in weekrange.TimeRangeItems)
                        {
                            TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                            // A new TimeRangeItem is made so the compare row does not share the
                            // instance with the deserialized device schedule.
                            timeRange.DeviceTimeRange = new TimeRangeItem(timeranges.Start, timeranges.Stop);
                            weekRange.TimeRangeItems.Add(timeRange);
                        }
                    }

                    this.DoorOpenScheduleCompareList.WeekRangeList.Add(weekRange);
                }
            }

            if (this.FileDoorOpenSchedule != null)
            {
                // Both names are kept on the one entity: DeviceName from the device schedule,
                // FileName from the file.
                this.DoorOpenScheduleCompareList.FileName = this.FileDoorOpenSchedule.Name;

                // As on the device side, the file schedule's WeekRangeList is enumerated without a
                // null check.
                foreach (WeekRangeItem weekrange in this.FileDoorOpenSchedule.WeekRangeList)
                {
                    WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                    weekRange.FileDayOfWeek = weekrange.DayOfWeek;
                    weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                    if (weekrange.TimeRangeItems != null)
                    {
                        foreach (TimeRangeItem timeranges in weekrange.TimeRangeItems)
                        {
                            TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                            timeRange.FileTimeRange = new TimeRangeItem();
                            timeRange.FileTimeRange.Start = timeranges.Start;
                            timeRange.FileTimeRange.Stop = timeranges.Stop;
                            weekRange.TimeRangeItems.Add(timeRange);
                        }
                    }

                    WeekRangeCompareEntity OldWeek = null;
                    if (this.DoorOpenScheduleCompareList.WeekRangeList != null)
                    {
                        // A file day is matched to a device day by equal day-of-week value; with
                        // no device schedule the list is null and every file day becomes its own
                        // row.
                        OldWeek = this.DoorOpenScheduleCompareList.WeekRangeList.FirstOrDefault(c => c.DeviceDayOfWeek == weekRange.FileDayOfWeek);
                    }

                    if (OldWeek != null)
                    {
                        OldWeek.FileDayOfWeek = weekRange.FileDayOfWeek;
                        int iTimeRange = 0;
                        foreach (TimeRangeCompareEntity uiTimeRange in weekRange.TimeRangeItems)
                        {
                            // When the file has more ranges for this day than the device, an empty
                            // compare row is appended so the extra file range has a slot, e.g. the
                            // third file range on a day with two device ranges lands in a new
                            // third row.
                            if (OldWeek.TimeRangeItems.Count <= iTimeRange)
                            {
                                OldWeek.TimeRangeItems.Add(new TimeRangeCompareEntity());
                            }

                            OldWeek.TimeRangeItems[iTimeRange].FileTimeRange = new TimeRangeItem();
                            OldWeek.TimeRangeItems[iTimeRange].FileTimeRange.Start = uiTimeRange.FileTimeRange.Start;
                            OldWeek.TimeRangeItems[iTimeRange].FileTimeRange.Stop = uiTimeRange.FileTimeRange.Stop;
                            iTimeRange++;
                        }
                    }
                    else
                    {
                        // Reached only when no device schedule was present, so the list is created
                        // by the first unmatched file day.
                        if (this.DoorOpenScheduleCompareList.WeekRangeList == null)
                        {
                            this.DoorOpenScheduleCompareList.WeekRangeList = new List<WeekRangeCompareEntity>();
                        }

                        this.DoorOpenScheduleCompareList.WeekRangeList.Add(weekRange);
                    }
                }
            }

            // The entity was filled after its assignment raised the change, so the binding is told
            // again once all days are merged.
            this.NotifyPropertyChange("DoorOpenScheduleCompareList");
        }

        /// <summary>
        /// Builds holiday rows: each device entry becomes a row keyed by its Index, then each file
        /// entry fills the file side of the first row whose DeviceIndex equals its Index or, with
        /// no match, is appended as a file-only row. Example: device indexes 1 and 2 with file
        /// indexes 2 and 3 give rows 1 (device only), 2 (both sides) and 3 (file only).
        /// </summary>
        private void CreateHolidayScheduleCompareList()
        {
            this.HolidayScheduleCompareList = new List<HolidayScheduleCompareEntity>();
            if (this.DeviceHolidaySchedule != null)
            {
                foreach (HolidaySchedulerXMLItem schedule in this.DeviceHolidaySchedule)
                {
                    HolidayScheduleCompareEntity holidayCompareEntity = new HolidayScheduleCompareEntity();
                    holidayCompareEntity.DeviceIndex = schedule.Index;
                    holidayCompareEntity.DeviceName = schedule.Name;
                    holidayCompareEntity.DeviceStartDate = schedule.StartDate;
                    holidayCompareEntity.DeviceEndDate = schedule.EndDate;
                    holidayCompareEntity.TimeRange = new TimeRangeCompareEntity();
                    // Each device holiday entry must carry a TimeRange, which is read here without
                    // a null check.
                    holidayCompareEntity.TimeRange.DeviceTimeRange = new TimeRangeItem(schedule.TimeRange.Start, schedule.TimeRange.Stop);
                    this.HolidayScheduleCompareList.Add(holidayCompareEntity);
                }
            }

            if (this.FileHolidaySchedule != null)
            {
                foreach (HolidaySchedulerXMLItem schedule in this.FileHolidaySchedule)
                {
                    HolidayScheduleCompareEntity newSchedule = new HolidayScheduleCompareEntity();
                    newSchedule.FileIndex = schedule.Index;
                    newSchedule.FileName = schedule.Name;
                    newSchedule.FileStartDate = schedule.StartDate;
                    newSchedule.FileEndDate = schedule.EndDate;
                    newSchedule.TimeRange = new TimeRangeCompareEntity();
                    // The file entry's TimeRange is likewise read without a null check.
                    newSchedule.TimeRange.FileTimeRange = new TimeRangeItem(schedule.TimeRange.Start, schedule.TimeRange.Stop);


                    // Only DeviceIndex is searched, so two file entries with an index that hits a
                    // device row both write into that one row, the later one winning.
                    var oldSchedule = this.HolidayScheduleCompareList.FirstOrDefault(c => c.DeviceIndex == newSchedule.FileIndex);
                    if (oldSchedule != null)
                    {
                        oldSchedule.FileIndex = newSchedule.FileIndex;
                        oldSchedule.FileName = newSchedule.FileName;
                        oldSchedule.FileStartDate = newSchedule.FileStartDate;
                        oldSchedule.FileEndDate = newSchedule.FileEndDate;
                        // Every row gets a TimeRange when it is built, so the file range can be
                        // written into the existing object.
                        oldSchedule.TimeRange.FileTimeRange = new TimeRangeItem(newSchedule.TimeRange.FileTimeRange.Start, newSchedule.TimeRange.FileTimeRange.Stop);
                    }
                    else
                    {
                        this.HolidayScheduleCompareList.Add(newSchedule);
                    }
                }
            }

            this.NotifyPropertyChange("HolidayScheduleCompareList");
        }

        /// <summary>
        /// Builds access-schedule rows in three levels: schedules matched by Index, days matched by
        /// day of week, and time ranges paired by position. Device schedules and their days are
        /// taken sorted, so rows appear in index and day order before file-only entries are
        /// appended at the end.
        /// </summary>
        private void CreateAccessScheduleCompareList()
        {
            this.AccessScheduleCompareList = new List<AccessScheduleCompareEntity>();
            if (this.DeviceAccessSchedule != null)
            {
                // OrderBy gives the rows index order regardless of the order the device returned
                // them in.
                foreach (AccessSchedulerXMLItem conf in this.DeviceAccessSchedule.OrderBy(c => c.Index))
                {
                    AccessScheduleCompareEntity accessScheduleCompareEntity = new AccessScheduleCompareEntity();
                    accessScheduleCompareEntity.DeviceIndex = conf.Index;
                    accessScheduleCompareEntity.DeviceName = conf.Name;

                    accessScheduleCompareEntity.WeekRangeList = new List<WeekRangeCompareEntity>();
                    // A device schedule without a week list still yields a row, with an empty
                    // WeekRangeList.
                    if (conf.WeekRangeList != null)
                    {
                        foreach (WeekRangeItem week in conf.WeekRangeList.OrderBy(c => c.DayOfWeek))
                        {
                            WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                            weekRange.DeviceDayOfWeek = week.DayOfWeek;
                            weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                            if (week.TimeRangeItems != null)
                            {
                                foreach (TimeRangeItem range in week.TimeRangeItems)
                                {
                                    TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                                    timeRange.DeviceTimeRange = new TimeRangeItem();
                                    timeRange.DeviceTimeRange.Start = range.Start;
                                    timeRange.DeviceTimeRange.Stop = range.Stop;
                                    weekRange.TimeRangeItems.Add(timeRange);
                                }
                            }

                            accessScheduleCompareEntity.WeekRangeList.Add(weekRange);
                        }
                    }

                    this.AccessScheduleCompareList.Add(accessScheduleCompareEntity);
                }
            }

            if (this.FileAccessSchedule != null)
            {
                // File schedules are sorted by Index too, so unmatched file rows are appended in
                // index order.
                foreach (AccessSchedulerXMLItem conf in this.FileAccessSchedule.OrderBy(c => c.Index))
                {
                    AccessScheduleCompareEntity fileEntity = new AccessScheduleCompareEntity();

                    fileEntity.FileIndex = conf.Index;
                    fileEntity.FileName = conf.Name;
                    fileEntity.WeekRangeList = new List<WeekRangeCompareEntity>();
                    if (conf.WeekRangeList != null)
                    {
                        foreach (WeekRangeItem week in conf.WeekRangeList.OrderBy(c => c.DayOfWeek))
                        {
                            WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                            weekRange.FileDayOfWeek = week.DayOfWeek;
                            weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                            if (week.TimeRangeItems != null)
                            {
                                foreach (TimeRangeItem range in week.TimeRangeItems)
                                {
                                    TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                                    timeRange.FileTimeRange = new TimeRangeItem();
                                    timeRange.FileTimeRange.Start = range.Start;
                                    timeRange.FileTimeRange.Stop = range.Stop;
                                    weekRange.TimeRangeItems.Add(timeRange);
                                }

                                // This Add sits inside the null check, so a file day whose
                                // TimeRangeItems list is null is left out of the comparison
                                // entirely.
                                fileEntity.WeekRangeList.Add(weekRange);
                            }
                        }
                    }

                    // Matched on DeviceIndex only; a file schedule whose Index has no device
                    // counterpart is added whole as a file-only row.
                    var oldEntity = this.AccessScheduleCompareList.FirstOrDefault(c => c.DeviceIndex == fileEntity.FileIndex);
                    if (oldEntity != null)
                    {
                        oldEntity.FileIndex = fileEntity.FileIndex;
                        oldEntity.FileName = fileEntity.FileName;
                        if (fileEntity.WeekRangeList != null)
                        {
                            // Days are sorted again here, so unmatched file days are appended to
                            // the device row in day order.
                            foreach (WeekRangeCompareEntity week in fileEntity.WeekRangeList.OrderBy(c => c.FileDayOfWeek))
                            {
                                // Every row's WeekRangeList is created when the row is built, so
                                // this lookup needs no null check.
                                var oldWeek = oldEntity.WeekRangeList.FirstOrDefault(c => c.DeviceDayOfWeek == week.FileDayOfWeek);
                                if (oldWeek != null)
                                {
                                    oldWeek.FileDayOfWeek = week.FileDayOfWeek;
                                    int iTimeRange = 0;
                                    if (week.TimeRangeItems != null)
                                    {
                                        foreach (TimeRangeCompareEntity uiTimeRange in week.TimeRangeItems)
                                        {
                                            // Same position pairing as the door-open schedule:
                                            // extra file ranges get new rows with an empty device
                                            // side.
                                            if (oldWeek.TimeRangeItems.Count <= iTimeRange)
                                            {
                                                oldWeek.TimeRangeItems.Add(new TimeRangeCompareEntity());
                                            }

                                            oldWeek.TimeRangeItems[iTimeRange].FileTimeRange = new TimeRangeItem();
                                            oldWeek.TimeRangeItems[iTimeRange].FileTimeRange.Start = uiTimeRange.FileTimeRange.Start;
                                            oldWeek.TimeRangeItems[iTimeRange].FileTimeRange.Stop = uiTimeRange.FileTimeRange.Stop;
                                            iTimeRange++;
                                        }
                                    }
                                }
                                else
                                {
                                    // The file-only day is appended after the device days, so a
                                    // file day missing on the device appears after the device's
                                    // last day.
                                    oldEntity.WeekRangeList.Add(week);
                                }
                            }
                        }
                    }
                    else
                    {
                        this.AccessScheduleCompareList.Add(fileEntity);
                    }
                }
            }

            // Rows were changed after the list was assigned, so the change is raised again for the
            // bindings.
            this.NotifyPropertyChange("AccessScheduleCompareList");
        }

        /// <summary>
        /// Builds key/value rows per plugin type: device items first, then each file plugin merged
        /// into the device entry with the same PluginType, key by key. Example: device keys A=1 and
        /// B=2 with file keys B=3 and C=4 give rows A (1, none), B (2, 3) and C (none, 4). A file
        /// plugin with no device entry is added as a file-only block.
        /// </summary>
        private void CreateCommonCompareList()
        {
            this.CommonCompareEntities = new List<CommonCompareEntity>();

            if (this.DeviceCommonEntities != null)
            {
                foreach (KeyValueTypeXMLEnity item in this.DeviceCommonEntities)
                {
                    var compareItem = new CommonCompareEntity();
                    compareItem.PluginType = item.PluginType;
                    compareItem.CompareXMLKeyValueItems = new List<CompareXMLKeyValueEntity>();
                    if (item.ExportXmlItems != null)
                    {
                        foreach (ExportXMLCommonEntity device in item.ExportXmlItems)
                        {
                            CompareXMLKeyValueEntity keyValueEntity = new CompareXMLKeyValueEntity();
                            keyValueEntity.Key = device.Key;
                            keyValueEntity.DeviceValue = device.Value;
                            compareItem.CompareXMLKeyValueItems.Add(keyValueEntity);
                        }

                        // A device entry is kept only when it has an ExportXmlItems list; one with
                        // a null list is dropped, while on the file side such an entry is kept
                        // with no keys.
                        this.CommonCompareEntities.Add(compareItem);
                    }
                }
            }

            if (this.FileCommonEntities != null)
            {
                foreach (KeyValueTypeXMLEnity fileItem in this.FileCommonEntities)
                {
                    var newCompareItem = new CommonCompareEntity();
                    newCompareItem.PluginType = fileItem.PluginType;
                    newCompareItem.CompareXMLKeyValueItems = new List<CompareXMLKeyValueEntity>();
                    if (fileItem.ExportXmlItems != null)
                    {
                        foreach (ExportXMLCommonEntity device in fileItem.ExportXmlItems)
                        {
                            CompareXMLKeyValueEntity keyValueEntity = new CompareXMLKeyValueEntity();
                            keyValueEntity.Key = device.Key;
                            keyValueEntity.FileValue = device.Value;
                            newCompareItem.CompareXMLKeyValueItems.Add(keyValueEntity);
                        }
                    }

                    // PluginType strings must match exactly; file entries get theirs from the
                    // element name with underscores turned into spaces, so they meet device
                    // entries stored under the same spaced name.
                    var item = this.CommonCompareEntities.FirstOrDefault(c => c.PluginType == fileItem.PluginType);
                    if (item != null)
                    {
                        foreach (CompareXMLKeyValueEntity fileKeyValue in newCompareItem.CompareXMLKeyValueItems)
                        {
                            // Keys are compared with case-sensitive string equality; the first
                            // device row with that key receives the file value.
                            var keyValue = item.CompareXMLKeyValueItems.FirstOrDefault(c => c.Key == fileKeyValue.Key);
                            if (keyValue != null)
                            {
                                keyValue.FileValue = fileKeyValue.FileValue;
                            }
                            else
                            {
                                // A file key missing on the device is appended at the end of the
                                // plugin's rows with only a file value.
                                item.CompareXMLKeyValueItems.Add(fileKeyValue);
                            }
                        }
                    }
                    else
                    {
                        this.CommonCompareEntities.Add(newCompareItem);
                    }
                }
            }

            this.NotifyPropertyChange("CommonCompareEntities");
        }

        /// <summary>
        /// Same merge as CreateCommonCompareList, applied to event settings: device items grouped
        /// by PluginType, then file items merged by plugin type and key, unmatched ones appended.
        /// </summary>
        private void CreateEventCompareList()
        {
            this.EventCompareEntities = new List<CommonCompareEntity>();

            if (this.DeviceEventSettings != null)
            {
                foreach (KeyValueTypeXMLEnity item in this.DeviceEventSettings)
                {
                    var compareItem = new CommonCompareEntity();
                    compareItem.PluginType = item.PluginType; 
                    compareItem.CompareXMLKeyValueItems = new List<CompareXMLKeyValueEntity>();

                    if (item.ExportXmlItems != null)
                    {
                        foreach (ExportXMLCommonEntity device in item.ExportXmlItems)
                        {
                            CompareXMLKeyValueEntity keyValueEntity = new CompareXMLKeyValueEntity();
                            keyValueEntity.Key = device.Key;
                            keyValueEntity.DeviceValue = device.Value;
                            compareItem.CompareXMLKeyValueItems.Add(keyValueEntity);
                        }

                        // A device event entry without an ExportXmlItems list is dropped, as on
                        // the common side.
                        this.EventCompareEntities.Add(compareItem);
                    }
                }
            }

            if (this.FileEventSettings != null)
            {
                foreach (KeyValueTypeXMLEnity fileItem in this.FileEventSettings)
                {
                    var newCompareItem = new CommonCompareEntity();
                    newCompareItem.PluginType = fileItem.PluginType;
                    newCompareItem.CompareXMLKeyValueItems = new List<CompareXMLKeyValueEntity>();

                    if (fileItem.ExportXmlItems != null)
                    {
                        foreach (ExportXMLCommonEntity device in fileItem.ExportXmlItems)
                        {
                            CompareXMLKeyValueEntity keyValueEntity = new CompareXMLKeyValueEntity();
                            keyValueEntity.Key = device.Key;
                            keyValueEntity.FileValue = device.Value;
                            newCompareItem.CompareXMLKeyValueItems.Add(keyValueEntity);
                        }
                    }

                    // The first device event entry whose PluginType equals the file's receives its
                    // values.
                    var item = this.EventCompareEntities.FirstOrDefault(c => c.PluginType == fileItem.PluginType);
                    if (item != null)
                    {
                        foreach (CompareXMLKeyValueEntity fileKeyValue in newCompareItem.CompareXMLKeyValueItems)
                        {
                            var keyValue = item.CompareXMLKeyValueItems.FirstOrDefault(c => c.Key == fileKeyValue.Key);
                            if (keyValue != null)
                            {
                                keyValue.FileValue = fileKeyValue.FileValue;
                            }
                            else
                            {
                                item.CompareXMLKeyValueItems.Add(fileKeyValue);
                            }
                        }
                    }
                    else
                    {
                        this.EventCompareEntities.Add(newCompareItem);
                    }
                }
            }

            this.NotifyPropertyChange("EventCompareEntities");
        }

        /// <summary>
        /// Keeps the detail views exclusive: choosing an access schedule clears the door-open,
        /// holiday and key/value selections. A null selection changes nothing, which is what stops
        /// the setters from calling each other without end.
        /// </summary>
        private void SetAccessScheduleView()
        {
            if (this.SelectedCompareAccessSchedule != null)
            {
                this.SelectedCompareDoorOpenSchedule = null;
                this.SelectedCompareHolidaySchedule = null;
                this.SelectedCommonCompare = null;
            }
        }

        /// <summary>
        /// Choosing a door-open day clears the access, holiday and key/value selections.
        /// </summary>
        private void SetDoorOpenScheduleView()
        {
            if (this.SelectedCompareDoorOpenSchedule != null)
            {
                this.SelectedCompareAccessSchedule = null;
                this.SelectedCompareHolidaySchedule = null;
                this.SelectedCommonCompare = null;
            }
        }

        /// <summary>
        /// Choosing a holiday row clears the access, door-open and key/value selections.
        /// </summary>
        private void SetHolidayScheduleView()
        {
            if (this.SelectedCompareHolidaySchedule != null)
            {
                this.SelectedCompareAccessSchedule = null;
                this.SelectedCompareDoorOpenSchedule = null;
                this.SelectedCommonCompare = null;
            }
        }

        /// <summary>
        /// Choosing a key/value row, common or event, clears the three schedule selections.
        /// </summary>
        private void SetCommonCompareView()
        {
            if (this.SelectedCommonCompare != null)
            {
                this.SelectedCompareAccessSchedule = null;
                this.SelectedCompareDoorOpenSchedule = null;
                this.SelectedCompareHolidaySchedule = null;
            }
        }

        /// <summary>
        /// Loads an XML file and compares it with the device. A plugin must already be selected,
        /// which means plugin discovery has run. After parsing, the plugin whose section the file
        /// holds is selected, or "All" for a file with several sections; that assignment itself
        /// re-reads the device and the file section through GetDeviceDiagnosticsPerameter.
        /// </summary>
        private void btnLoadFile_Click(object sender, RoutedEventArgs e)
        {
            if (this.SelectedExportablePlugin == null)
            {
                return;
            }

            EnumLogLevel logLevel;
            string result;
            // The log text starts with the device name and serial number when a device is present,
            // then the action; ";" separates the fields.
            if (this.mDevice != null)
            {
                result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_IMPORT_XML") + ";";
            }
            else
            {
                result = mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_IMPORT_XML") + ";";
            }

            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.DefaultExt = "xml";
                open.Filter = "XML(*.xml)|*.xml";
                bool? loadfile = open.ShowDialog();

                if (loadfile == true)
                {
                    // Earlier file data is dropped before parsing so a section missing from the
                    // new file cannot survive from the previous one.
                    this.FileAccessSchedule = null;
                    this.FileCommonEntities = null;
                    this.FileEventSettings = null;
                    this.FileDoorOpenSchedule = null;
                    this.FileHolidaySchedule = null;

                    XmlDocument xDoc = new XmlDocument();
                    // A null resolver keeps the loader from fetching external DTDs or entities
                    // referenced by the file.
                    xDoc.XmlResolver = null;
                    xDoc.Load(open.FileName);
                    // Stored before validation so the later selection can reload it;
                    // ShowErrorInLoadFile empties it again on failure.
                    this._filename = open.FileName;
                    XmlNode node = xDoc.FirstChild;
                    // The first node must be a Diagnostics element with at least one child;
                    // anything else is reported as an invalid file.
                    if (node.Name != "Diagnostics" || node.ChildNodes.Count == 0)
                    {
                        this.ShowErrorInLoadFile(result, null);
                        return;
                    }

                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        this.ReadFileEntityXMlDoc(childNode);
                    }

                    // A single section decides the plugin: its element name with underscores as
                    // spaces, with "Events" and "Schedules" renamed to the plugin names used in
                    // the list. E.g. an element Door_Settings would look for a plugin named "Door
                    // Settings".
                    if (node.ChildNodes.Count == 1)
                    {
                        string nodname = node.ChildNodes[0].Name.Replace('_', ' ');
                        if (nodname.Equals("Events"))
                        {
                            nodname = "Event Settings";
                        }
                        else if (nodname.Equals("Schedules"))
                        {
                            nodname = "Schedule";
                        }
                        this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault(c => c.Name == nodname);

                        // No plugin of that name in the list: the error path runs and the first
                        // entry is selected again, which starts a new read.
                        if (this.SelectedExportablePlugin == null)
                        {
                            this.ShowErrorInLoadFile(result, null);
                            this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault();
                            return;
                        }
                    }
                    else
                    {
                        // Several sections mean everything is compared, so the "All" entry is
                        // chosen by its localized name.
                        this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault(c => c.Name == mResourceManager.GetString("COMBOBOX_ITEM_ALL"));
                    }

                    // Runs after the selection has already triggered a compare, rebuilding the
                    // lists from the current Device and File values.
                    this.CompareDeviceAndLocalFileValue();
                }

                // This is also reached when the dialog is cancelled, so a cancelled open is logged
                // with the success text.
                result = result + mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                this.mDiagnosticsPlugin.Result(logLevel, result, null);
            }
            catch (Exception ex)
            {
                this.ShowErrorInLoadFile(result, ex);
            }
            finally
            {
                // The finally resets the cursor on every exit, including the early returns inside
                // the try.
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Shared failure path for file loading: shows the invalid-file message, logs the failure
        /// with any exception, forgets the file path and clears every list. Appending to result
        /// changes only this method's copy of the string.
        /// </summary>
        private void ShowErrorInLoadFile(string result, Exception ex)
        {
            MessageBox.Show(mResourceManager.GetString("DIAGNOSTICSSETTING_MSG_INVALID_XML"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            result = result + mResourceManager.GetString("FAILED");
            this._filename = string.Empty;

            this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result, ex);
            this.SetAllValuesToNull();

            if (this.ExportablePluginList != null)
            {
                // The selection setter runs GetDeviceDiagnosticsPerameter, so with a device
                // present the first entry's data is read again on a clean slate.
                this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first child whose name equals nodeName exactly, case-sensitive, or null;
        /// ReadFileEntityXMlDoc accepts the null and does nothing.
        /// </summary>
        private XmlNode FindNodeBasedOnName(XmlNodeList xmlNodeList, string nodeName)
        {
            foreach (XmlNode childNode in xmlNodeList)
            {
                if (childNode.Name.Equals(nodeName))
                {
                    return childNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads one top-level section of a file into the File* properties: Schedules children by
        /// element name, Events children as event lists, and any other element as one plugin's
        /// key/value list. A failed deserialization leaves the target null, since ConvertNode
        /// swallows errors.
        /// </summary>
        private void ReadFileEntityXMlDoc(XmlNode childNode)
        {
            if (childNode == null)
            {
                return;
            }

            if (childNode.Name == "Schedules")
            {
                foreach (XmlNode schedules in childNode)
                {
                    // XmlSerializer names the root of a List<AccessSchedulerXMLItem>
                    // ArrayOfAccessSchedulerXMLItem, which is why that element name is tested.
                    if (schedules.Name == "ArrayOfAccessSchedulerXMLItem")
                    {
                        this.FileAccessSchedule = ConvertNode<List<AccessSchedulerXMLItem>>(schedules);
                    }
                    else if (schedules.Name == "DoorOpenSchedulerXMLItem")
                    {
                        this.FileDoorOpenSchedule = ConvertNode<DoorOpenSchedulerXMLItem>(schedules);
                    }
                    else
                    {
                        // Every other Schedules child is taken as the holiday list; an element
                        // that does not deserialize gives null and overwrites any holiday list
                        // read before it.
                        this.FileHolidaySchedule = ConvertNode<List<HolidaySchedulerXMLItem>>(schedules);
                    }
                }
            }
            else if (childNode.Name == "Events")
            {
                foreach (XmlNode events in childNode)
                {
                    // Each child overwrites the previous value, so only the last child of Events
                    // is kept.
                    this.FileEventSettings = ConvertNode<List<KeyValueTypeXMLEnity>>(events);
                }
            }
            else
            {
                KeyValueTypeXMLEnity item = new KeyValueTypeXMLEnity();
                // The plugin type comes from the element name, underscores back to spaces,
                // reversing what GetXmlFromAllEntity writes.
                item.PluginType = childNode.Name.ToString().Replace('_', ' ');
                // The item list is read from the first child only; further children of the plugin
                // element are not read.
                item.ExportXmlItems = ConvertNode<List<ExportXMLCommonEntity>>(childNode.FirstChild);

                // Appends rather than replaces, so several plugin elements accumulate, one entry
                // each.
                if (this.FileCommonEntities == null)
                {
                    this.FileCommonEntities = new List<KeyValueTypeXMLEnity>();
                }

                this.FileCommonEntities.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds all five compare lists from the current Device and File values, then refreshes
        /// every expander visibility. Each Create* method replaces its list, so rows selected
        /// earlier are no longer in the shown lists.
        /// </summary>
        private void CompareDeviceAndLocalFileValue()
        {
            try
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                this.CreateAccessScheduleCompareList();
                this.CreateDoorOpenScheduleCompareList();
                this.CreateHolidayScheduleCompareList();
                this.CreateCommonCompareList();
                this.CreateEventCompareList();
                this.NotifyExpanderList();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Reads the device for the selected plugin and, when a file is loaded, re-reads the
        /// matching file section and merges both. Called from the SelectedExportablePlugin setter
        /// on every non-null assignment. Without a device only the file part runs.
        /// </summary>
        private void GetDeviceDiagnosticsPerameter()
        {
            if (this.SelectedExportablePlugin == null)
            {
                return;
            }

            GeneralMethods.CursorAnimation(CusorState.Wait);
            string result;
            EnumLogLevel logLevel;
            if (this.mDevice != null)
            {
                // The connection probe counts only an exception as failure; its result is not
                // examined.
                try
                {
                    ((IDevice)this.mDevice).IsConnected();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(mResourceManager.GetString("DEVICE_CONNECTION_FAILED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + "; " + mResourceManager.GetString("DEVICE_CONNECTION_FAILED") + ";";
                    this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result, ex);
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    // After a failed probe every list is cleared so values from an earlier read
                    // are not shown for an unreachable device.
                    this.SetAllValuesToNull();
                    return;
                }

                // Starts each read from empty lists; ReadXMLDoc appends to DeviceCommonEntities,
                // so without this each selection would add the same plugins again.
                this.SetAllValuesToNull();
                if (this.SelectedExportablePlugin.Name == mResourceManager.GetString("COMBOBOX_ITEM_ALL"))
                {
                    // The device-information and "All" entries have no PluginType and are skipped
                    // by the check below; device information is read after the loop.
                    foreach (ExportablePlugin plugin in this.ExportablePluginList)
                    {
                        result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_CONFIGURATION") + " " + plugin.Name + ";";
                        if (plugin.PluginType != null)
                        {
                            try
                            {
                                // A fresh instance per read; the plugin type needs a public
                                // parameterless constructor for Activator.CreateInstance.
                                IExportable exports = Activator.CreateInstance(plugin.PluginType) as IExportable;
                                if (exports == null)
                                {
                                    // This return leaves the whole method, so the file step below
                                    // does not run either.
                                    return;
                                }

                                // Each plugin produces a Diagnostics node for the device, which
                                // ReadXMLDoc splits into the Device* properties.
                                XmlNode reader = exports.GenerateDiagnosticExportNode(this.mDevice, this.mDiagnosticsPlugin.PluginHost, true);

                                this.ReadXMLDoc(reader, false);

                                result = result + mResourceManager.GetString("SUCCESS");
                                logLevel = EnumLogLevel.INFO;
                                this.mDiagnosticsPlugin.Result(logLevel, result, null);
                            }
                            catch (Exception ex)
                            {
                                result = result + mResourceManager.GetString("FAILED");
                                logLevel = EnumLogLevel.ERROR;
                                this.mDiagnosticsPlugin.Result(logLevel, result, ex);
                                // A failing plugin is logged and skipped, so one bad plugin does
                                // not stop the others.
                                continue;
                            }
                        }
                    }

                    // Device information is read after the loop, then device-only rows are built
                    // for common settings, schedules and events, in that order.
                    this.GetTerminalInformationFromDevice();
                    this.CreateDefaultCompareEntityFromDevice();
                    this.CreateDefaultCompareEntityForSchedules();
                    this.CreateDefaultCompareEntityFromEvents();
                    // The device-information entry is selected by its localized header, which
                    // GetTerminalInformationFromDevice also uses as its PluginType.
                    this.SelectedCommonCompare = this.CommonCompareEntities.FirstOrDefault(c => c.PluginType == mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER"));
                }
                else
                {
                    // The device-information entry has no plugin type, so it is read through
                    // GetTerminalInformationFromDevice instead of an export node.
                    if (this.SelectedExportablePlugin.Name == mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER"))
                    {
                        this.GetTerminalInformationFromDevice();
                        this.CreateDefaultCompareEntityFromDevice();

                        this.SelectedCommonCompare = this.CommonCompareEntities.FirstOrDefault(c => c.PluginType == mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER"));
                    }
                    else
                    {
                        result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_CONFIGURATION") + " " + this.SelectedExportablePlugin.Name + ";";
                        try
                        {
                            IExportable exports = Activator.CreateInstance(this.SelectedExportablePlugin.PluginType) as IExportable;
                            if (exports == null)
                            {
                                return;
                            }

                            // This single-plugin call passes false as the last argument, while the
                            // "All" loop passes true.
                            XmlNode reader = exports.GenerateDiagnosticExportNode(this.mDevice, this.mDiagnosticsPlugin.PluginHost, false);

                            this.ReadXMLDoc(reader, false);

                            // The plugin's full type name picks which device-only rows to build:
                            // schedules, events, or generic key/value settings.
                            if (this.SelectedExportablePlugin.FullName == "JALREVEX.Plugins.ScheduleManagementTab.ScheduleManagementPlugin")
                            {
                                this.CreateDefaultCompareEntityForSchedules();
                            }
                            else if (this.SelectedExportablePlugin.FullName == "JALREVEX.Plugins.EventSettingsTabFeature.EventSettingsPlugin")
                            {
                                this.CreateDefaultCompareEntityFromEvents();
                                if (this.EventCompareEntities != null && this.EventCompareEntities.Count > 0)
                                {
                                    this.SelectedCommonCompare = this.EventCompareEntities.FirstOrDefault();
                                }
                            }
                            else
                            {
                                this.CreateDefaultCompareEntityFromDevice();
                                if (this.CommonCompareEntities != null && this.CommonCompareEntities.Count > 0)
                                {
                                    // The row is found by the plugin's display name, which
                                    // ReadXMLDoc reproduced from the element name with underscores
                                    // as spaces.
                                    this.SelectedCommonCompare = this.CommonCompareEntities.FirstOrDefault(c => c.PluginType == this.SelectedExportablePlugin.Name);
                                }
                            }

                            result = result + mResourceManager.GetString("SUCCESS");
                            logLevel = EnumLogLevel.INFO;
                            this.mDiagnosticsPlugin.Result(logLevel, result, null);
                        }
                        catch (Exception ex)
                        {
                            result = result + mResourceManager.GetString("FAILED");
                            logLevel = EnumLogLevel.ERROR;
                            this.mDiagnosticsPlugin.Result(logLevel, result, ex);
                        }
                    }
                }
            }

            // The file part runs whenever a file path is set, with or without a device.
            if (!this._filename.Equals(string.Empty))
            {
                if (this.mDevice == null)
                {
                    // With no device the device branch never cleared the lists, so it is done here
                    // before reading the file.
                    this.SetAllValuesToNull();
                }

                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                // The file is read from disk again on each selection, and for a single plugin only
                // its own section is taken.
                xDoc.Load(this._filename);
                XmlNode reader = xDoc.FirstChild;
                // "All" reads every section through ReadXMLDoc; other choices locate one section
                // by name and read it through ReadFileEntityXMlDoc.
                if (this.SelectedExportablePlugin.Name == mResourceManager.GetString("COMBOBOX_ITEM_ALL"))
                {
                    this.ReadXMLDoc(reader, true);
                }
                else if (this.SelectedExportablePlugin.FullName == "JALREVEX.Plugins.ScheduleManagementTab.ScheduleManagementPlugin")
                {
                    reader = this.FindNodeBasedOnName(reader.ChildNodes, "Schedules");
                    this.ReadFileEntityXMlDoc(reader);
                }
                else if (this.SelectedExportablePlugin.FullName == "JALREVEX.Plugins.EventSettingsTabFeature.EventSettingsPlugin")
                {
                    reader = this.FindNodeBasedOnName(reader.ChildNodes, "Events");
                    this.ReadFileEntityXMlDoc(reader);
                }
                else
                {
                    // A generic plugin's section is named after its display name with spaces as
                    // underscores, matching what GetXmlFromAllEntity writes.
                    reader = this.FindNodeBasedOnName(reader.ChildNodes, this.SelectedExportablePlugin.Name.Replace(' ', '_'));
                    this.ReadFileEntityXMlDoc(reader);
                }

                // The full merge replaces the device-only rows built above with rows carrying both
                // sides.
                this.CompareDeviceAndLocalFileValue();
            }

            GeneralMethods.CursorAnimation(CusorState.Normal);
            // Visibility is refreshed even when no file was merged, so the device-only lists show
            // their expanders.
            this.NotifyExpanderList();
        }

        /// <summary>
        /// Exports the current device values to an XML file chosen by the user. Only Device* data
        /// is written; the loaded file values are not part of the export.
        /// </summary>
        private void btnexport_Click(object sender, RoutedEventArgs e)
        {
            if (this.mDevice == null)
            {
                return;
            }

            EnumLogLevel logLevel;
            string result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_EXPORT_XML") + ";";

            try
            {
                XmlDocument xmlDoc = this.GetXmlFromAllEntity();
                // GetXmlFromAllEntity appends the Diagnostics root before anything else, so a
                // returned document has at least one child and even an empty root can be saved.
                if (xmlDoc != null && xmlDoc.ChildNodes.Count > 0)
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.AddExtension = true;
                    save.DefaultExt = "xml";

                    save.Filter = "XML(*.xml)|*.xml";
                    bool? loadfile = save.ShowDialog();
                    if (loadfile == true)
                    {
                        xmlDoc.Save(save.FileName);

                        result = result + mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;
                        this.mDiagnosticsPlugin.Result(logLevel, result, null);
                        MessageBox.Show(mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_EXPORT_XML_SUCCESS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                result = result + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                this.mDiagnosticsPlugin.Result(logLevel, result, ex);

                MessageBox.Show(mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_EXPORT_XML_FAILED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Sets up the tab when it is loaded. With the tab selected and a device present it enables
        /// export, lists the plugins that suit the device and restricts the image controls by
        /// device series; otherwise it lists every plugin and disables export. Either path selects
        /// the first plugin, which starts a read.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._tabItem.IsSelected && this.mDevice != null)
            {
                this.btnexport.IsEnabled = true;
                FindExportablePlugins();
                // For the SigmaLite series the image-source choice is fixed to the second entry
                // and locked.
                if (((this.mDevice as RalsalioDevice).IsSigmaLiteSeries))
                {
                    
                    cmbImageSource.IsEnabled = false;
                    cmbImageSource.SelectedIndex = 1;

                    // For the product type that IsSigmaLite accepts, the format, capture and save
                    // controls are disabled as well.
                    if (((this.mDevice as RalsalioDevice).TerminalProductType.IsSigmaLite()))
                    {
                        cmbImageFormat.IsEnabled = false;
                        btnCaptureScreen.IsEnabled = false;
                        btnSaveScreenImage.IsEnabled = false;
                    }
                }

                // Wide or Extreme devices without a camera get the same fixed, locked second
                // image-source entry.
                if ((((mDevice as RalsalioDevice).IsSigmaWide) || ((mDevice as RalsalioDevice).TerminalProductType.IsSigmaExtreme())) && !(mDevice.HasCamera))
                {
                    cmbImageSource.SelectedIndex = 1;
                    cmbImageSource.IsEnabled = false;
                }
            }
            else
            {
                // The device-less list still allows comparing a file, since
                // GetDeviceDiagnosticsPerameter runs its file part without a device.
                FindAllPlugins();
                this.btnexport.IsEnabled = false;
            }
        }

        #region "Member"

        /// <summary>
        /// Entries shown in the plugin selector: the device-information entry first, then each
        /// discovered IExportable plugin, then the "All" entry last.
        /// </summary>
        private List<ExportablePlugin> mExportablePluginList;

        public List<ExportablePlugin> ExportablePluginList
        {
            get
            {
                return this.mExportablePluginList;
            }
            set
            {
                if (this.mExportablePluginList == value)
                {
                    return;
                }

                this.mExportablePluginList = value;
                this.NotifyPropertyChange("ExportablePluginList");
                
            }
        }

        /// <summary>
        /// Currently chosen plugin; drives both the device read and which file section is compared.
        /// </summary>
        private ExportablePlugin mSelectedExportablePlugin;

        public ExportablePlugin SelectedExportablePlugin
        {
            get
            {
                return this.mSelectedExportablePlugin;
            }
            set
            {
                // No equality check here, so assigning the same plugin again repeats the full
                // read; ShowErrorInLoadFile and the load handler rely on that.
                this.mSelectedExportablePlugin = value;
                this.NotifyPropertyChange("SelectedExportablePlugin");

                // Null skips the read, so clearing the selection leaves the lists as they are.
                if (this.mSelectedExportablePlugin != null)
                {
                    this.GetDeviceDiagnosticsPerameter();
                }

            }
        }

        #endregion

        #region "Method"

        /// <summary>
        /// Builds the plugin list for the current device by loading every .dll in the Plugins
        /// folder under the application base directory and keeping each public, non-abstract type
        /// that implements an interface named IExportable. Each kept type is instantiated once to
        /// read its ExportableName; one failing type is logged and skipped.
        /// </summary>
        private void FindExportablePlugins()
        {
            if (this.mDevice == null)
            {
                return;
            }
            
            // The Plugins folder is looked up next to the running application, whatever the
            // current directory is.
            string pluginPath = System.AppDomain.CurrentDomain.BaseDirectory + "/Plugins";
            if (string.IsNullOrEmpty(pluginPath))
            {
                return;
            }

            List<Assembly> pluginList = new List<Assembly>();
            if (Directory.Exists(pluginPath))
            {
                foreach (string fileName in Directory.GetFiles(pluginPath))
                {
                    // The extension test is an exact string compare, so a file ending in ".DLL" is
                    // not loaded.
                    if (Path.GetExtension(fileName) == ".dll")
                    {
                        var plugin = System.Reflection.Assembly.LoadFrom(fileName);
                        pluginList.Add(plugin);
                    }
                }

                EnumLogLevel loglevel;
                string result;
                result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_PLUGIN") + ";";

                try
                {
                    List<ExportablePlugin> AvailablePluginList = new List<ExportablePlugin>();
                    AvailablePluginList.Add(new ExportablePlugin() { Name = mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER"), FullName = string.Empty, PluginType = null });
                    foreach (Assembly plugin in pluginList)
                    {
                        foreach (Type type in plugin.GetTypes())
                        {
                            if (type.IsPublic)
                            {
                                if (!type.IsAbstract)
                                {
                                    // GetInterface by simple name matches any interface called
                                    // IExportable, whatever its namespace.
                                    if (type.GetInterface("IExportable") != null)
                                    {
                                        string pluginResult = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_PLUGIN") + " " + type.Name + ";";
                                        try
                                        {
                                            // On the SigmaLite series the two named plugin types
                                            // are left out of the list.
                                            if ((this.mDevice as RalsalioDevice).IsSigmaLiteSeries)
                                            {
                                                if (type.Name == "VideoPhoneSettingsPlugin" || type.Name == "JobCodesPlugin")
                                                    continue;
                                            }

                                            // The instance is used only to read the display name;
                                            // reads later create their own instances.
                                            IExportable exports = Activator.CreateInstance(type) as IExportable;
                                            if (exports == null)
                                            {
                                                continue;
                                            }

                                            ExportablePlugin exportPlugin = new ExportablePlugin();
                                            exportPlugin.FullName = type.FullName;
                                            exportPlugin.Name = exports.ExportableName;
                                            exportPlugin.PluginType = type;
                                            AvailablePluginList.Add(exportPlugin);

                                            pluginResult = pluginResult + mResourceManager.GetString("SUCCESS");
                                            loglevel = EnumLogLevel.INFO;
                                            this.mDiagnosticsPlugin.Result(loglevel, pluginResult, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            pluginResult = pluginResult + mResourceManager.GetString("FAILED");
                                            loglevel = EnumLogLevel.ERROR;
                                            this.mDiagnosticsPlugin.Result(loglevel, pluginResult, ex);
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // "All" sits last so FirstOrDefault below picks the device-information entry.
                    AvailablePluginList.Add(new ExportablePlugin() { Name = this.mResourceManager.GetString("COMBOBOX_ITEM_ALL"), FullName = string.Empty, PluginType = null });
                    this.ExportablePluginList = AvailablePluginList;
                    this.NotifyPropertyChange("ExportablePluginList");
                    // This selection starts GetDeviceDiagnosticsPerameter, so discovery ends with
                    // the device information being read.
                    this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault();

                    result = result + mResourceManager.GetString("SUCCESS");
                    loglevel = EnumLogLevel.INFO;
                    this.mDiagnosticsPlugin.Result(loglevel, result, null);
                }
                catch (Exception ex)
                {
                    result = result + mResourceManager.GetString("FAILED");
                    loglevel = EnumLogLevel.ERROR;
                    this.mDiagnosticsPlugin.Result(loglevel, result, ex);
                }
            }
        }

        /// <summary>
        /// Same discovery as FindExportablePlugins, used when no device is active: no series-based
        /// exclusions, and log texts carry no device name or serial number.
        /// </summary>
        private void FindAllPlugins()
        {
            string pluginPath = System.AppDomain.CurrentDomain.BaseDirectory + "/Plugins";
            if (string.IsNullOrEmpty(pluginPath))
            {
                return;
            }

            List<Assembly> pluginList = new List<Assembly>();
            if (Directory.Exists(pluginPath))
            {
                foreach (string fileName in Directory.GetFiles(pluginPath))
                {
                    if (Path.GetExtension(fileName) == ".dll")
                    {
                        var plugin = System.Reflection.Assembly.LoadFrom(fileName);
                        pluginList.Add(plugin);
                    }
                }

                EnumLogLevel loglevel;
                string result;
                result = mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_PLUGIN") + ";";

                try
                {
                    List<ExportablePlugin> AvailablePluginList = new List<ExportablePlugin>();
                    AvailablePluginList.Add(new ExportablePlugin() { Name = mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER"), FullName = string.Empty, PluginType = null });
                    foreach (Assembly plugin in pluginList)
                    {
                        foreach (Type type in plugin.GetTypes())
                        {
                            if (type.IsPublic)
                            {
                                if (!type.IsAbstract)
                                {
                                    if (type.GetInterface("IExportable") != null)
                                    {
                                        string pluginResult = mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_PLUGIN") + " " + type.Name + ";";
                                        try
                                        {

                                            IExportable exports = Activator.CreateInstance(type) as IExportable;
                                            if (exports == null)
                                            {
                                                continue;
                                            }

                                            ExportablePlugin exportPlugin = new ExportablePlugin();
                                            exportPlugin.FullName = type.FullName;
                                            exportPlugin.Name = exports.ExportableName;
                                            exportPlugin.PluginType = type;
                                            AvailablePluginList.Add(exportPlugin);

                                            pluginResult = pluginResult + mResourceManager.GetString("SUCCESS");
                                            loglevel = EnumLogLevel.INFO;
                                            this.mDiagnosticsPlugin.Result(loglevel, pluginResult, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            pluginResult = pluginResult + mResourceManager.GetString("FAILED");
                                            loglevel = EnumLogLevel.ERROR;
                                            this.mDiagnosticsPlugin.Result(loglevel, pluginResult, ex);
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    AvailablePluginList.Add(new ExportablePlugin() { Name = this.mResourceManager.GetString("COMBOBOX_ITEM_ALL"), FullName = string.Empty, PluginType = null });
                    this.ExportablePluginList = AvailablePluginList;
                    this.NotifyPropertyChange("ExportablePluginList");
                    // With no device this selection runs only the file part of
                    // GetDeviceDiagnosticsPerameter, and only if a file path is set.
                    this.SelectedExportablePlugin = this.ExportablePluginList.FirstOrDefault();


                    result = result + mResourceManager.GetString("SUCCESS");
                    loglevel = EnumLogLevel.INFO;
                    this.mDiagnosticsPlugin.Result(loglevel, result, null);
                }
                catch (Exception ex)
                {
                    result = result + mResourceManager.GetString("FAILED");
                    loglevel = EnumLogLevel.ERROR;
                    this.mDiagnosticsPlugin.Result(loglevel, result, ex);
                }
            }
        }

        /// <summary>
        /// Clears all fifteen data properties, compare, device and file lists alike, through their
        /// setters so each binding is notified.
        /// </summary>
        private void SetAllValuesToNull()
        {
            this.AccessScheduleCompareList = null;
            this.DoorOpenScheduleCompareList = null;
            this.HolidayScheduleCompareList = null;
            this.CommonCompareEntities = null;
            this.EventCompareEntities = null;

            this.DeviceAccessSchedule = null;
            this.DeviceCommonEntities = null;
            this.DeviceDoorOpenSchedule = null;
            this.DeviceHolidaySchedule = null;
            this.DeviceEventSettings = null;

            this.FileAccessSchedule = null;
            this.FileCommonEntities = null;
            this.FileDoorOpenSchedule = null;
            this.FileHolidaySchedule = null;
            this.FileEventSettings = null;
        }

        /// <summary>
        /// Splits a Diagnostics node into the device or file properties, chosen by isFileValue;
        /// used for plugin export nodes and for the whole file in "All" mode. Schedules and events
        /// overwrite their targets, while each other element adds a common entry, so repeated calls
        /// accumulate plugins. A root with another name only shows the invalid-file message.
        /// </summary>
        private void ReadXMLDoc(XmlNode nodes, bool isFileValue)
        {
            if (nodes.Name == "Diagnostics")
            {
                foreach (XmlNode childNode in nodes)
                {
                    if (childNode.Name == "Schedules")
                    {
                        foreach (XmlNode schedules in childNode)
                        {
                            // Element names follow XmlSerializer's root naming for the target
                            // type, e.g. ArrayOfAccessSchedulerXMLItem for a list of
                            // AccessSchedulerXMLItem.
                            if (schedules.Name == "ArrayOfAccessSchedulerXMLItem")
                            {
                                if (isFileValue == true)
                                {
                                    this.FileAccessSchedule = ConvertNode<List<AccessSchedulerXMLItem>>(schedules);
                                }
                                else
                                {
                                    this.DeviceAccessSchedule = ConvertNode<List<AccessSchedulerXMLItem>>(schedules);
                                }
                            }
                            else if (schedules.Name == "DoorOpenSchedulerXMLItem")
                            {
                                if (isFileValue == true)
                                {
                                    this.FileDoorOpenSchedule = ConvertNode<DoorOpenSchedulerXMLItem>(schedules);
                                }
                                else
                                {
                                    this.DeviceDoorOpenSchedule = ConvertNode<DoorOpenSchedulerXMLItem>(schedules);
                                }
                            }
                            else
                            {
                                // Any other Schedules child is taken as the holiday list.
                                if (isFileValue == true)
                                {
                                    this.FileHolidaySchedule = ConvertNode<List<HolidaySchedulerXMLItem>>(schedules);
                                }
                                else
                                {
                                    this.DeviceHolidaySchedule = ConvertNode<List<HolidaySchedulerXMLItem>>(schedules);
                                }
                            }
                        }
                    }
                    else if (childNode.Name == "Events")
                    {
                        // Only the last child of Events survives, each one overwriting the
                        // previous list.
                        foreach (XmlNode events in childNode)
                        {
                            if (isFileValue == true)
                            {
                                this.FileEventSettings = ConvertNode<List<KeyValueTypeXMLEnity>>(events);
                            }
                            else
                            {
                                this.DeviceEventSettings = ConvertNode<List<KeyValueTypeXMLEnity>>(events);
                            }
                        }
                    }
                    else
                    {
                        KeyValueTypeXMLEnity item = new KeyValueTypeXMLEnity();
                        // Element names cannot hold spaces, so plugin types are stored with
                        // underscores and turned back here.
                        item.PluginType = childNode.Name.ToString().Replace('_', ' ');
                        item.ExportXmlItems = ConvertNode<List<ExportXMLCommonEntity>>(childNode.FirstChild);

                        if (isFileValue == true)
                        {
                            if (this.FileCommonEntities == null)
                            {
                                this.FileCommonEntities = new List<KeyValueTypeXMLEnity>();
                            }

                            this.FileCommonEntities.Add(item);
                        }
                        else
                        {
                            if (this.DeviceCommonEntities == null)
                            {
                                this.DeviceCommonEntities = new List<KeyValueTypeXMLEnity>();
                            }

                            this.DeviceCommonEntities.Add(item);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(mResourceManager.GetString("DIAGNOSTICSSETTING_MSG_INVALID_XML"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Returns a deserialized object for an XmlNode
        /// </summary>
        /// <typeparam name="T">The type of object to deserailze the node using</typeparam>
        /// <param name="node">The node to deserialize</param>
        /// <returns>The deserialized object or null if failure</returns>
        private static T ConvertNode<T>(XmlNode node) where T : class
        {
            // Starts as null and stays so if anything below throws, since the catch swallows every
            // error.
            T result = null;
            try
            {
                MemoryStream stm = new MemoryStream();

                // StreamWriter writes UTF-8 by default, which the deserializer then reads from the
                // rewound stream.
                StreamWriter stw = new StreamWriter(stm);
                stw.Write(node.OuterXml);
                stw.Flush();
                // The stream must be rewound after writing, or the deserializer would start at the
                // end and find no data.
                stm.Position = 0;

                // XmlSerializer expects the root element name defined for T, so a node with
                // another name fails and yields null.
                XmlSerializer ser = new XmlSerializer(typeof(T));
                result = ser.Deserialize(stm) as T;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Raises change notices for the five expander visibilities, needed because the Create*
        /// methods fill lists after assigning them and some list setters do not raise their
        /// visibility.
        /// </summary>
        private void NotifyExpanderList()
        {
            this.NotifyPropertyChange("AccessScheduleVisibility");
            this.NotifyPropertyChange("HolidayScheduleVisibility");
            this.NotifyPropertyChange("DoorOpenScheduleVisibility");
            this.NotifyPropertyChange("CommonCompareEnitiesVisibility");
            this.NotifyPropertyChange("EventCompareEnitiesVisibility");
        }

        /// <summary>
        /// Adds the device's information pairs as one common entry under the localized
        /// device-information header, so they compare like any plugin's keys. A null result adds
        /// nothing and logs nothing; an exception is logged as a failure.
        /// </summary>
        private void GetTerminalInformationFromDevice()
        {
            if (this.mDevice == null)
            {
                return;
            }

            EnumLogLevel logLevel;
            string result;
            result = ((RalsalioDevice)this.mDevice).Name + " " + ((RalsalioDevice)this.mDevice).SerialNumber + ";" + mResourceManager.GetString("DIAGNOSTICSSETTING_LOG_RETRIVE_CONFIGURATION") + " " + mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER") + ";";
            try
            {

                List<KeyValuePair<string, string>> removablepairs = (this.mDevice as RalsalioDevice).GetInformationsEx();
                if (removablepairs != null)
                {
                    // Created here when needed, because SetAllValuesToNull leaves it null before
                    // each read.
                    if (this.DeviceCommonEntities == null)
                    {
                        this.DeviceCommonEntities = new List<KeyValueTypeXMLEnity>();
                    }

                    KeyValueTypeXMLEnity terminalInfo = new KeyValueTypeXMLEnity();
                    terminalInfo.PluginType = mResourceManager.GetString("DEVICEINFORMATION_EXPORT_XML_HEADER");
                    terminalInfo.ExportXmlItems = new List<ExportXMLCommonEntity>();
                    foreach (KeyValuePair<string, string> exChanged in removablepairs)
                    {
                        terminalInfo.ExportXmlItems.Add(new ExportXMLCommonEntity() { Key = exChanged.Key, Value = exChanged.Value });
                    }

                    this.DeviceCommonEntities.Add(terminalInfo);
                    result = result + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    this.mDiagnosticsPlugin.Result(logLevel, result, null);
                }
            }
            catch (Exception ex)
            {
                result = result + mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                this.mDiagnosticsPlugin.Result(logLevel, result, ex);
            }
        }

        /// <summary>
        /// Builds device-only schedule rows after a read, with no file side. If the device gave no
        /// access schedules it returns at once and leaves the holiday and door-open lists
        /// untouched. Unlike CreateAccessScheduleCompareList it enumerates WeekRangeList and
        /// TimeRangeItems without null checks, so those lists must be present.
        /// </summary>
        private void CreateDefaultCompareEntityForSchedules()
        {
            if (this.DeviceAccessSchedule == null)
            {
                return;
            }
            this.AccessScheduleCompareList = new List<AccessScheduleCompareEntity>();
            if (this.DeviceAccessSchedule != null)
            {
                foreach (AccessSchedulerXMLItem conf in this.DeviceAccessSchedule.OrderBy(c => c.Index))
                {
                    AccessScheduleCompareEntity accessScheduleCompareEntity = new AccessScheduleCompareEntity();
                    accessScheduleCompareEntity.DeviceIndex = conf.Index;
                    accessScheduleCompareEntity.DeviceName = conf.Name;

                    accessScheduleCompareEntity.WeekRangeList = new List<WeekRangeCompareEntity>();
                    foreach (WeekRangeItem week in conf.WeekRangeList.OrderBy(c => c.DayOfWeek))
                    {
                        WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                        weekRange.DeviceDayOfWeek = week.DayOfWeek;
                        weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                        foreach (TimeRangeItem range in week.TimeRangeItems)
                        {
                            TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                            timeRange.DeviceTimeRange = new TimeRangeItem();
                            timeRange.DeviceTimeRange.Start = range.Start;
                            timeRange.DeviceTimeRange.Stop = range.Stop;
                            weekRange.TimeRangeItems.Add(timeRange);
                        }

                        accessScheduleCompareEntity.WeekRangeList.Add(weekRange);
                    }

                    this.AccessScheduleCompareList.Add(accessScheduleCompareEntity);
                }
            }

            // Replaced even when the device has no holiday schedules, leaving an empty list and a
            // collapsed expander.
            this.HolidayScheduleCompareList = new List<HolidayScheduleCompareEntity>();
            if (this.DeviceHolidaySchedule != null)
            {
                foreach (HolidaySchedulerXMLItem schedule in this.DeviceHolidaySchedule)
                {
                    HolidayScheduleCompareEntity holidayCompareEntity = new HolidayScheduleCompareEntity();
                    holidayCompareEntity.DeviceIndex = schedule.Index;
                    holidayCompareEntity.DeviceName = schedule.Name;
                    holidayCompareEntity.DeviceStartDate = schedule.StartDate;
                    holidayCompareEntity.DeviceEndDate = schedule.EndDate;
                    holidayCompareEntity.TimeRange = new TimeRangeCompareEntity();
                    holidayCompareEntity.TimeRange.DeviceTimeRange = new TimeRangeItem(schedule.TimeRange.Start, schedule.TimeRange.Stop);
                    this.HolidayScheduleCompareList.Add(holidayCompareEntity);
                }
            }

            // A new entity is assigned even without a device door-open schedule; its WeekRangeList
            // then stays null and the expander collapses.
            this.DoorOpenScheduleCompareList = new DoorOpenScheduleCompareEntity();
            if (this.DeviceDoorOpenSchedule != null)
            {
                this.DoorOpenScheduleCompareList.DeviceName = this.DeviceDoorOpenSchedule.Name;
                this.DoorOpenScheduleCompareList.WeekRangeList = new List<WeekRangeCompareEntity>();
                foreach (WeekRangeItem weekrange in this.DeviceDoorOpenSchedule.WeekRangeList)
                {
                    WeekRangeCompareEntity weekRange = new WeekRangeCompareEntity();
                    weekRange.DeviceDayOfWeek = weekrange.DayOfWeek;
                    weekRange.TimeRangeItems = new List<TimeRangeCompareEntity>();
                    foreach (TimeRangeItem timeranges in weekrange.TimeRangeItems)
                    {
                        TimeRangeCompareEntity timeRange = new TimeRangeCompareEntity();
                        timeRange.DeviceTimeRange = new TimeRangeItem(timeranges.Start, timeranges.Stop);
                        weekRange.TimeRangeItems.Add(timeRange);
                    }

                    this.DoorOpenScheduleCompareList.WeekRangeList.Add(weekRange);
                }
            }

            // Raised again because the lists were filled after their assignment.
            this.NotifyPropertyChange("AccessScheduleCompareList");
            this.NotifyPropertyChange("HolidayScheduleCompareList");
            this.NotifyPropertyChange("DoorOpenScheduleCompareList");

            this.NotifyExpanderList();
        }

        /// <summary>
        /// Builds device-only key/value rows for every common entry, appending to an existing list
        /// instead of replacing it. Entries with a null item list are skipped.
        /// </summary>
        private void CreateDefaultCompareEntityFromDevice()
        {
            if (this.DeviceCommonEntities == null)
            {
                return;
            }

            if (this.CommonCompareEntities == null)
            {
                this.CommonCompareEntities = new List<CommonCompareEntity>();
            }

            foreach (KeyValueTypeXMLEnity item in this.DeviceCommonEntities)
            {
                var compareItem = new CommonCompareEntity();
                compareItem.PluginType = item.PluginType;
                compareItem.CompareXMLKeyValueItems = new List<CompareXMLKeyValueEntity>();
                if (item.ExportXmlItems != null)
                {
                    foreach (ExportXMLCommonEntity device in item.ExportXmlItems)
                    {
                        compareItem.CompareXMLKeyValueItems.Add(new CompareXMLKeyValueEntity() { Key = device.Key, DeviceValue = device.Value });
                    }

                    this.CommonCompareEntities.Add(compareItem);
                }
            }

            this.NotifyPropertyChange("CommonCompareEntities");
        }

        private void CreateDefaultCompareEntityFromEvents()
        {
            // Does nothing for a null or empty device list, leaving EventCompareEntities as it
            // was, which is null after a fresh read.
            if (this.DeviceEventSettings != null && this.DeviceEventSettings.Count > 0)
            {
                this.EventCompareEntities = new List<CommonCompareEntity>();

                foreach (KeyValueTypeXMLEnity item in this.DeviceEventSettings)
                {
                    var compareItem = new CommonCompareEntity()
                    {
                        PluginType = item.PluginType
                    };

                    // An entry with a null item list gets a null CompareXMLKeyValueItems from the
                    // helper, yet is still added.
                    compareItem.CompareXMLKeyValueItems = GetEventKeyValueCommonCompare(item.ExportXmlItems);

                    this.EventCompareEntities.Add(compareItem);
                }

                this.NotifyPropertyChange("EventCompareEntities");
            }
        }

        /// <summary>
        /// Maps export items to compare rows holding only the device value; null input gives null,
        /// an empty list gives an empty list.
        /// </summary>
        private List<CompareXMLKeyValueEntity> GetEventKeyValueCommonCompare(List<ExportXMLCommonEntity> deviceXMLList)
        {
            if (deviceXMLList == null)
            {
                return null;
            }

            List<CompareXMLKeyValueEntity> list = new List<CompareXMLKeyValueEntity>();

            foreach (ExportXMLCommonEntity item in deviceXMLList)
            {
                list.Add(new CompareXMLKeyValueEntity() { Key = item.Key, DeviceValue = item.Value });
            }

            return list;
        }

        /// <summary>
        /// Decodes image bytes into a BitmapImage from an in-memory stream; null or empty input
        /// gives null, so the screen image is blank before a capture.
        /// </summary>
        private BitmapImage byteArrayToImage(byte[] byteArrayIn)
        {
            if (byteArrayIn != null && byteArrayIn.Length > 0)
            {
                MemoryStream ms = new MemoryStream(byteArrayIn);
                BitmapImage returnImage = new BitmapImage();
                returnImage.BeginInit();
                returnImage.StreamSource = ms;
                returnImage.EndInit();
                return returnImage;
            }
            else
            {
                return null;
            }
        }

        private XmlDocument GetXmlFromAllEntity()
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                // The root is appended first, so the document has the Diagnostics element even
                // when there is nothing to export.
                XmlNode root = xml.AppendChild(xml.CreateElement("Diagnostics"));

                if (DeviceCommonEntities != null && this.DeviceCommonEntities.Count > 0)
                {
                    foreach (KeyValueTypeXMLEnity exportXML in this.DeviceCommonEntities)
                    {
                        // One element per plugin, named after the plugin type with spaces as
                        // underscores, since element names cannot contain spaces; loading reverses
                        // this.
                        XmlNode devicesNode = root.AppendChild(xml.CreateElement(exportXML.PluginType.Replace(' ', '_')));

                        List<object> devices = new List<object>();
                        devices.Add(exportXML.ExportXmlItems);

                        GeneralMethods.SerializeAppend(devicesNode, devices.ToArray());
                    }
                }

                if (this.DeviceEventSettings != null && this.DeviceEventSettings.Count > 0)
                {
                    // All event settings go under one Events element.
                    XmlNode eventsNode = root.AppendChild(xml.CreateElement("Events"));
                    List<object> events = new List<object>();
                    events.Add(this.DeviceEventSettings);
                    GeneralMethods.SerializeAppend(eventsNode, events.ToArray());
                }

                // Only non-empty schedule kinds are collected, and the Schedules element is
                // created only if at least one remains.
                List<object> schedulesItems = new List<object>();
                if (this.DeviceAccessSchedule != null && this.DeviceAccessSchedule.Count > 0)
                {
                    schedulesItems.Add(this.DeviceAccessSchedule);
                }

                // The door-open schedule counts as present only when it has at least one week
                // range.
                if (this.DeviceDoorOpenSchedule != null && this.DeviceDoorOpenSchedule.WeekRangeList != null && this.DeviceDoorOpenSchedule.WeekRangeList.Count > 0)
                {
                    schedulesItems.Add(this.DeviceDoorOpenSchedule);
                }

                if (this.DeviceHolidaySchedule != null && this.DeviceHolidaySchedule.Count > 0)
                {
                    schedulesItems.Add(this.DeviceHolidaySchedule);
                }

                if (schedulesItems != null && schedulesItems.Count > 0)
                {
                    XmlNode schedulesNode = root.AppendChild(xml.CreateElement("Schedules"));
                    GeneralMethods.SerializeAppend(schedulesNode, schedulesItems.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return xml;
        }

        /// <summary>
        /// Selected image source, an int cast to CaptureImageSource at capture time.
        /// </summary>
        int _imageSource;
        /// <summary>
        /// Selected image format, an int cast to CaptureImageType for capture and compared with its
        /// values when saving.
        /// </summary>
        int _imageFormat;
        /// <summary>
        /// Raw bytes of the last captured screen image, as returned by the capture call.
        /// </summary>
        byte[] _picture;

        public int ImageSource
        {
            get
            {
                return _imageSource;
            }

            set
            {
                if (value != _imageSource)
                {
                    _imageSource = value;
                    this.NotifyPropertyChange("ImageSource");
                }
            }
        }

        public int ImageFormat
        {
            get { return _imageFormat; }
            set
            {
                if (value != _imageFormat)
                {
                    _imageFormat = value;
                    this.NotifyPropertyChange("ImageFormat");
                }
            }
        }

        public byte[] Picture
        {
            get { return this._picture; }
            set
            {
                if (value == this._picture)
                {
                    return;
                }

                this._picture = value;
                this.NotifyPropertyChange("Picture");
                // ScreenImage is decoded from these bytes, so its binding is told to refresh too.
                this.NotifyPropertyChange("ScreenImage");
            }
        }

        public BitmapImage ScreenImage
        {
            get
            {
                // Decodes the bytes afresh on every read; nothing is cached.
                return this.byteArrayToImage(this.Picture);
            }
        }

        private void btnCaptureScreen_Click(object sender, RoutedEventArgs e)
        {
            // The cursor is reset in finally, so it returns to normal even when the capture
            // throws.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                this.CaptureScreenImage();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Captures the device screen with the chosen source and format and stores the bytes in
        /// Picture. Returns false when there is no misc device, capture is not possible, or the
        /// capture call fails or throws; an empty image still returns true but shows an error and
        /// disables saving.
        /// </summary>
        private bool CaptureScreenImage()
        {
            if (mMiscDevice == null)
                return false;

            if (!mMiscDevice.isScreenCapturePossible())
                return false;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string result = (this.mMiscDevice as RalsalioDevice).Name + " " + (this.mMiscDevice as RalsalioDevice).SerialNumber + ";" + this.mResourceManager.GetString("INFOMSG_SCREEN_CAPTURING") + ";";
            try
            {
                // Saving is enabled before the capture so a successful capture leaves it on; an
                // empty image turns it off again below.
                this.btnSaveScreenImage.IsEnabled = true;
                byte[] RawImage;

                if (mDiagnosticsPlugin.CaptureScreen(mMiscDevice, (CaptureImageSource)ImageSource, (CaptureImageType)ImageFormat, out RawImage))
                {
                    // Picture is set even for an empty array, which makes ScreenImage null and
                    // clears the displayed image.
                    Picture = RawImage;
                    if (RawImage.Length > 0)
                    {
                        result = result + mResourceManager.GetString("SUCCESS");
                        logLevel = EnumLogLevel.INFO;
                    }
                    else
                    {
                        btnSaveScreenImage.IsEnabled = false;
                        MessageBox.Show(this.mResourceManager.GetString("ERRMSG_IMAGE_CAPTURE_FAILED"), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        result = result + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;
                    }
                }
                else
                {
                    result = result + mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                    // Logged here directly because this branch returns before the shared log call
                    // below.
                    this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result, null);
                    MessageBox.Show(this.mResourceManager.GetString("ERRMSG_IMAGE_CAPTURE_FAILED"), this.mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                this.mDiagnosticsPlugin.Result(logLevel, result, null);
            }
            catch (Exception ex)
            {
                this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result = result + mResourceManager.GetString("FAILED"), ex);
                return false;
            }

            return true;
        }

        private void btnSaveScreenImage_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                this.SaveScreenImage();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Saves the last captured image to a file chosen by the user, the dialog filter following
        /// the selected format. A cancelled dialog logs nothing and returns true.
        /// </summary>
        private bool SaveScreenImage()
        {
            if (mMiscDevice == null)
                return false;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string result = (this.mMiscDevice as RalsalioDevice).Name + " " + (this.mMiscDevice as RalsalioDevice).SerialNumber + ";" + this.mResourceManager.GetString("INFOMSG_SAVING_SCREEN_IMAGE") + ";";
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.AddExtension = true;

                // A format other than JPEG, BMP and PNG leaves the dialog without a default
                // extension or filter.
                if (ImageFormat == (int)CaptureImageType.JPEG)
                {
                    save.DefaultExt = "jpeg";
                    save.Filter = "JPEG(*.jpeg)|*.jpeg";
                }
                else if (ImageFormat == (int)CaptureImageType.BMP)
                {
                    save.DefaultExt = "bmp";
                    save.Filter = "BMP(*.bmp)|*.bmp";
                }
                else if (ImageFormat == (int)CaptureImageType.PNG)
                {
                    save.DefaultExt = "png";
                    save.Filter = "PNG(*.png)|*.png";
                }

                bool? loadfile = save.ShowDialog();

                if (loadfile == true)
                {
                    // With no captured image nothing is written, yet the success entry below is
                    // still logged.
                    if (this.Picture != null && this.Picture.Length > 0)
                    {
                        // The bytes are decoded with System.Drawing; Image.Save with only a file
                        // name encodes in the image's own format, not according to the chosen
                        // extension.
                        using (System.Drawing.Image image = System.Drawing.Image.FromStream(new MemoryStream(this.Picture)))
                        {
                            image.Save(save.FileName);
                        }
                    }

                    result = result + mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                    this.mDiagnosticsPlugin.Result(logLevel, result, null);
                }
            }
            catch (Exception ex)
            {
                this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result = result + mResourceManager.GetString("FAILED"), ex);
                return false;
            }

            return true;
        }

        private void btnDownloadDiagnosticFile_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                this.DownloadDiagnosticFile();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Downloads the terminal's diagnostic file through the plugin and writes its bytes to the
        /// path chosen by the user. Returns at once without a misc device, whose name and serial
        /// number open the log text; the transfer itself is handed the config-files device
        /// reference.
        /// </summary>
        private void DownloadDiagnosticFile()
        {
            if (mMiscDevice == null)
                return;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string result = (this.mMiscDevice as RalsalioDevice).Name + " " + (this.mMiscDevice as RalsalioDevice).SerialNumber + ";" + this.mResourceManager.GetString("INFOMSG_DOWNLOADING_DIAGNOSTIC_FILE") + ";";
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.AddExtension = true;
                save.DefaultExt = "txt";
                save.Filter = "Text(*.txt)|*.txt|BIN(*.bin)|*.bin";
                if (save.ShowDialog() == true)
                {
                    JALREVEXFile file = new JALREVEXFile();

                    // Requests the terminal's diagnostic information file. The .txt or .bin choice in the
                    // dialog sets only the extension, not the content.
                    file.Type = FileType.DIAGNOSTIC_INFO;
                    file.SubType = FileSubType.NO_SUBTYPE;
                    // The chosen path travels in the request and is read back from file.Name
                    // afterward, since the plugin receives the file by reference.
                    file.Name = save.FileName;

                    if (mDiagnosticsPlugin.DownloadDiagnosticFile(mFileDevice, ref file))
                    {
                        try
                        {
                            // Writes the data the plugin placed in file.Data to file.Name as it
                            // stands after the call.
                            File.WriteAllBytes(file.Name, file.Data);
                            result = result + mResourceManager.GetString("SUCCESS");
                            logLevel = EnumLogLevel.INFO;
                        }
                        catch (Exception ex)
                        {
                            result = result + mResourceManager.GetString("FAILED");
                            logLevel = EnumLogLevel.ERROR;
                            // The write exception is logged here with an empty message, and the
                            // failure text is logged again below.
                            this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                        }
                    }
                    else
                    {
                        // A failed download adds a line break before the failure word in the log
                        // text.
                        result = result + "\n" + mResourceManager.GetString("FAILED");
                        logLevel = EnumLogLevel.ERROR;
                    }

                    // One log entry per confirmed dialog, carrying success or failure.
                    this.mDiagnosticsPlugin.Result(logLevel, result, null);
                }
            }
            catch (Exception ex)
            {
                this.mDiagnosticsPlugin.Result(EnumLogLevel.ERROR, result = result + mResourceManager.GetString("FAILED"), ex);
            }
        }
 
        #endregion

        #region "Constructor"

        /// <summary>
        /// Wires the tab: the resource manager is set first because the header name comes from it;
        /// the TabItem gets this control as content and starts unselected; DataContext is this
        /// control, so the XAML bindings read the properties above.
        /// </summary>
        public DiagnosticView(DiagnosticPlugin diagnosticPlugin, ResourceManager resourceManager)
        {
            this.mResourceManager = resourceManager;
            this._name = this.mResourceManager.GetString("CONFIG_DIAGNOSTIC_FEATURE_NAME");
            this._tabItem = new System.Windows.Controls.TabItem();
            this._tabItem.Header = _name;
            this._tabItem.Content = this;
            this._tabItem.IsSelected = false;
            this.mDiagnosticsPlugin = diagnosticPlugin;
            // InitializeComponent creates the named controls used by the handlers and by
            // SelectedDeviceChanged.
            this.InitializeComponent();
            this.DataContext = this;
        }

        #endregion "Constructor"

        #region ITabItemFeature Members

        /// <summary>
        /// Returns the TabItem for this feature.
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// Determines if the device can be used by this feature.
        /// </summary>
        /// <param name="ralsalioDevice">The device we are checking for compatibility</param>
        /// <returns>True, if the device can be processed otherwise false.</returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Checks the runtime type of the device for an interface named IDiagnosticDevice,
            // matched by simple name; a null device throws when GetType is called.
            Type type = ralsalioDevice.GetType();
            Type diagnosticDevice = type.GetInterface("IDiagnosticDevice");
            if (diagnosticDevice == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method is called when a new device is selected. It refreshes the device references
        /// and enables the tabs and buttons the device supports.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Forgets any loaded file so a comparison made for the previous device is not
            // reapplied to the new one.
            _filename = string.Empty;
            // The host is asked for the selected device once per interface; each reference is null
            // when the device lacks that interface.
            this.mDevice = this.mDiagnosticsPlugin.PluginHost.GiveSelectedDevice() as IDiagnosticDevice;

            this.tabItemCompareConfiguration.IsEnabled = true;

            this.mMiscDevice = this.mDiagnosticsPlugin.PluginHost.GiveSelectedDevice() as IMiscDevice;
            // The screen-capture tab needs a diagnostic device that also supports the misc
            // interface and reports capture as possible.
            if (mDevice == null || mMiscDevice == null || (mMiscDevice.isScreenCapturePossible()) == false)
            {
                tabItemScreenCapture.IsEnabled = false;
            }
            else
            {
                tabItemScreenCapture.IsEnabled = true;
            }

            // The download button follows only whether the device offers the config-files
            // interface.
            mFileDevice = mDiagnosticsPlugin.PluginHost.GiveSelectedDevice() as IConfigFilesDevice;
            if (mFileDevice == null)
            {
                btnDownloadDiagnosticFile.IsEnabled = false;
            }
            else
            {
                btnDownloadDiagnosticFile.IsEnabled = true;
            }
        }

        #endregion
        #endregion
    }
}
