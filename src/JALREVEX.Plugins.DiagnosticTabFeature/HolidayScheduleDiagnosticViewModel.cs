/*
 * Models schedules read from a file and from a device, and compares them for the diagnostics view.
 * The XMLItem classes, WeekRangeItem and TimeRangeItem are the loaded or exported shapes. Each
 * CompareEntity pairs a file-side value with a device-side value and derives an EntityStatus,
 * built from the bottom up: time ranges compare start and stop, week ranges fold their time ranges
 * with the day, access and door-open schedules fold their week ranges with names, and holiday
 * schedules fold one time range with names, dates and indexes. Each setter that feeds a status
 * also notifies EntityStatus, so bound views recompute it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using DayOfWeek = JALREVEX.Interfaces.DayOfWeek;
#endregion

#region Class Definitions
namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    /// <summary>
    /// Plain holiday record with an index, a name, date text and one time range; unlike the compare
    /// entities it raises no change notifications.
    /// </summary>
    public class HolidaySchedulerXMLItem
    {
        #region Properties
        public uint Index { get; set; }
        public string Name { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public TimeRangeItem TimeRange { get; set; }
        #endregion
    }

    #region DoorOpenSchedulerXMLItem
    /// <summary>
    /// Shape of a door-open schedule: a name and its per-day ranges, with no index.
    /// </summary>
    public class DoorOpenSchedulerXMLItem
    {
        #region Properties
        public string Name { get; set; }
        public List<WeekRangeItem> WeekRangeList { get; set; }
        #endregion
    }
    #endregion

    #region AccessSchedulerXMLItem
    /// <summary>
    /// Shape of an access schedule: an index, a name and its per-day ranges.
    /// </summary>
    public class AccessSchedulerXMLItem
    {
        #region Properties
        public uint Index { get; set; }
        public string Name { get; set; }
        public List<WeekRangeItem> WeekRangeList { get; set; }
        #endregion
    }

    #endregion

    #region WeekRangeItem

    public class WeekRangeItem : BaseEntity
    {
        #region Variables
        private DayOfWeek mDayOfWeek;
        private List<TimeRangeItem> mTimeRangeItems;

        #endregion

        #region Properties		
		public DayOfWeek DayOfWeek
		{
		    get { return mDayOfWeek; }
		    set 
            {
                if (value == mDayOfWeek)
                    return;
                                
                mDayOfWeek = value;
                NotifyPropertyChange("DayOfWeek");
            }
		}

        /// <summary>
        /// The list is compared by reference, so adding or removing items in the same list raises
        /// nothing; only assigning a different list notifies.
        /// </summary>
        public List<TimeRangeItem> TimeRangeItems
        {
            get { return mTimeRangeItems; }
            set
            {
                if (mTimeRangeItems == value)
                    return;

                mTimeRangeItems = value;
                NotifyPropertyChange("TimeRangeItems");
            }
        }
        #endregion
    }
    #endregion

    #region TimeRangeItem

    /// <summary>
    /// Start and stop are kept as text and are compared as text by TimeRangeCompareEntity.
    /// </summary>
    public class TimeRangeItem : BaseEntity
    {
        #region Variables
        private string mStart;
        private string mStop;

        #endregion

        #region Constructor
        public TimeRangeItem()
        { 
            
        }

        /// <summary>
        /// Sets the fields directly, so construction raises no change notifications.
        /// </summary>
        public TimeRangeItem(string start, string stop)
        {
            mStart = start;
            mStop = stop;
        }

        #endregion

        #region Properties		
        public string Start
        {
            get { return mStart; }
            set
            {
                if (value == mStart)
                    return;

                mStart = value;
                NotifyPropertyChange("Start");
            }
        }

        public string Stop
        {
            get { return mStop; }
            set
            {
                if (value == mStop)
                    return;

                mStop = value;
                NotifyPropertyChange("Stop");
            }
        }

        #endregion
    }
    #endregion

    #region AccessScheduleCompareEntity

    /// <summary>
    /// Pairs an access schedule from the file with the device's copy. The File and Device members
    /// hold each side, and EntityStatus sums up how they differ.
    /// </summary>
    public class AccessScheduleCompareEntity : BaseEntity
    {
        #region Variables

        private uint mFileIndex;
        private uint mDeviceIndex;
        private string mFileName;
        private string mDeviceName;
        private List<WeekRangeCompareEntity> mWeekRangeList;
        #endregion

        #region Properties		

        /// <summary>
        /// Shows the device's name when it has one and otherwise the file's, so an entry missing on
        /// the device still gets a label.
        /// </summary>
        public string AccessScheduleName
        {
            get
            {
                if (String.IsNullOrEmpty(DeviceName))
                {
                    return FileName;
                }

                return DeviceName;
            }
        }

        public uint FileIndex
        {
            get { return mFileIndex; }
            set
            {
                if (value == mFileIndex)
                    return;

                mFileIndex = value;
                NotifyPropertyChange("FileIndex");
                // Every setter also notifies EntityStatus, because the status getter reads this
                // value.
                NotifyPropertyChange("EntityStatus");
            }
        }

        public uint DeviceIndex
        {
            get { return mDeviceIndex; }
            set
            {
                if (value == mDeviceIndex)
                    return;

                mDeviceIndex = value;
                NotifyPropertyChange("DeviceIndex");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string FileName
        {
            get { return mFileName; }
            set
            {
                if (value == mFileName)
                    return;

                mFileName = value;
                NotifyPropertyChange("FileName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string DeviceName
        {
            get { return mDeviceName; }
            set 
            {
                if (value == mDeviceName)
                    return;

                mDeviceName = value;
                NotifyPropertyChange("DeviceName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// Only replacing the list notifies; status changes inside the existing week range items do
        /// not raise this object's EntityStatus.
        /// </summary>
        public List<WeekRangeCompareEntity> WeekRangeList
        {
            get { return mWeekRangeList; }
            set
            {
                if (mWeekRangeList == value) return;

                mWeekRangeList = value;
                NotifyPropertyChange("WeekRangeList");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public EntityStatus EntityStatus
        {
            get
            {
                // An empty or missing week list takes priority over everything else, even when
                // both names are set.
                if (WeekRangeList == null || WeekRangeList.Count == 0)
                {
                    return EntityStatus.VALUENOTFOUNDINBOTH;
                }

                // Children marked VALUENOTFOUNDINBOTH are not treated as differences; only CHANGE
                // or a child present on one side counts.
                List<WeekRangeCompareEntity> WeekRangeChanges = WeekRangeList.Where(c => c.EntityStatus == EntityStatus.CHANGE 
                    || c.EntityStatus == EntityStatus.VALUENOTINDEVICE || c.EntityStatus == EntityStatus.VALUENOTINFILE).ToList();

                // The file side is checked first, so when the week list is non-empty and both
                // names are empty the result is VALUENOTINFILE.
                if (String.IsNullOrEmpty(FileName))
                {
                    return EntityStatus.VALUENOTINFILE;
                }

                if (String.IsNullOrEmpty(DeviceName))
                {
                    return EntityStatus.VALUENOTINDEVICE;
                }

                // Example: the name "Staff" on both sides, indexes 4 and 4, and one week range
                // with status CHANGE give CHANGE. With every week range NOCHANGE the result is
                // NOCHANGE. The same contents under indexes 4 and 5 still give CHANGE.
                if ((FileName != DeviceName) || (WeekRangeChanges != null && WeekRangeChanges.Count != 0)
                    || (FileIndex != DeviceIndex))
                {
                    return EntityStatus.CHANGE;
                }

                return EntityStatus.NOCHANGE;
            }
        }
        #endregion
    }
    #endregion

    #region WeekRangeCompareEntity

    /// <summary>
    /// Pairs one day of a schedule from the file with the device's day, along with comparisons of
    /// that day's time ranges.
    /// </summary>
    public class WeekRangeCompareEntity : BaseEntity
    {
        #region Variables
        private ResourceManager rm;
        private DayOfWeek mFileDayOfWeek;
        private DayOfWeek mDeviceDayOfWeek;
        private List<TimeRangeCompareEntity> mTimeRangeItems;

        #endregion

        #region Constructor
        public WeekRangeCompareEntity()
        {
            // Loads the localized day names that GetDayOfWeekFromEnum returns.
            rm = new ResourceManager("JALREVEX.Plugins.DiagnosticTabFeature.Resources.DiagnosticResource", System.Reflection.Assembly.GetExecutingAssembly());
        }
        #endregion
        
        #region Properties
        public string FileNameOfDay
        {
            get { return GetDayOfWeekFromEnum(FileDayOfWeek); }
        }

        public string DeviceNameOfDay
        {
            get { return GetDayOfWeekFromEnum(DeviceDayOfWeek); }
        }

        /// <summary>
        /// Returns the localized name for one of the seven days, or an empty string for any other
        /// value or when no resources are loaded.
        /// </summary>
        private string GetDayOfWeekFromEnum(DayOfWeek day)
        {
            if (rm == null)
            {
                return String.Empty;
            }

            switch (day)
            {
                case DayOfWeek.SUNDAY:
                    return rm.GetString("SUNDAY");
                case DayOfWeek.MONDAY:
                    return rm.GetString("MONDAY");
                case DayOfWeek.TUESDAY:
                    return rm.GetString("TUESDAY");
                case DayOfWeek.WEDNESDAY:
                    return rm.GetString("WEDNESDAY");
                case DayOfWeek.THURSDAY:
                    return rm.GetString("THURSDAY");
                case DayOfWeek.FRIDAY:
                    return rm.GetString("FRIDAY");
                case DayOfWeek.SATURDAY:
                    return rm.GetString("SATURDAY");
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Prefers the device's day name and falls back to the file's when the device side gives
        /// empty text.
        /// </summary>
        public string WeekRangeDay
        {
            get
            {
                if (String.IsNullOrEmpty(DeviceNameOfDay))
                {
                    return FileNameOfDay;
                }

                return DeviceNameOfDay;
            }
        }

        /// <summary>
        /// Unlike the schedule entities, this reports only VALUENOTFOUNDINBOTH, CHANGE or NOCHANGE;
        /// a time range present on only one side shows up here as CHANGE.
        /// </summary>
        public EntityStatus EntityStatus
        {
            get
            {
                // With no time ranges the day counts as absent from both sides, whatever the day
                // values are.
                if (TimeRangeItems == null || TimeRangeItems.Count == 0)
                {
                    return EntityStatus.VALUENOTFOUNDINBOTH;
                }

                List<TimeRangeCompareEntity> TimeRangeChanges = TimeRangeItems.Where(c => c.EntityStatus == EntityStatus.CHANGE
                || c.EntityStatus == EntityStatus.VALUENOTINDEVICE || c.EntityStatus == EntityStatus.VALUENOTINFILE).ToList();

                // Example: MONDAY on both sides with one time range whose status is
                // VALUENOTINDEVICE gives CHANGE. A file TUESDAY against a device MONDAY gives
                // CHANGE even when every range matches.
                if (FileDayOfWeek != DeviceDayOfWeek || (TimeRangeChanges != null && TimeRangeChanges.Count != 0))
                {
                    return EntityStatus.CHANGE;
                }

                return EntityStatus.NOCHANGE;
            }
        }
        #endregion

        #region Properties		
        public DayOfWeek FileDayOfWeek
        {
            get { return mFileDayOfWeek; }
            set 
            {
                if (value == mFileDayOfWeek)
                    return;
                                
                mFileDayOfWeek = value;
                NotifyPropertyChange("FileDayOfWeek");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public DayOfWeek DeviceDayOfWeek
        {
            get { return mDeviceDayOfWeek; }
            set
            {
                if (value == mDeviceDayOfWeek)
                    return;

                mDeviceDayOfWeek = value;
                NotifyPropertyChange("DeviceDayOfWeek");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// Compared by reference here too, so editing the time range objects inside this list does
        /// not notify EntityStatus again.
        /// </summary>
        public List<TimeRangeCompareEntity> TimeRangeItems
        {
            get { return mTimeRangeItems; }
            set
            {
                if (mTimeRangeItems == value)
                    return;

                mTimeRangeItems = value;
                NotifyPropertyChange("TimeRangeItems");
                NotifyPropertyChange("EntityStatus");
            }
        }
        #endregion
    }
    #endregion

    #region TimeRangeCompareEntity

    /// <summary>
    /// Compares one time range from the file with the device's. Either side may be null when the
    /// range exists on only one side.
    /// </summary>
    public class TimeRangeCompareEntity : BaseEntity
    {
        #region Variables
        private TimeRangeItem mFileTimeRange;
        private TimeRangeItem mDeviceTimeRange;
        #endregion

        #region Properties
        public TimeRangeItem FileTimeRange
        {
            get { return mFileTimeRange; }
            set
            {
                if (value == mFileTimeRange)
                    return;

                mFileTimeRange = value;
                NotifyPropertyChange("FileTimeRange");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public TimeRangeItem DeviceTimeRange
        {
            get { return mDeviceTimeRange; }
            set
            {
                if (value == mDeviceTimeRange)
                    return;

                mDeviceTimeRange = value;
                NotifyPropertyChange("DeviceTimeRange");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// The null checks come before any property access, so the Start and Stop comparison runs
        /// only when both sides exist.
        /// </summary>
        public EntityStatus EntityStatus
        {
            get
            {
                if (FileTimeRange == null && DeviceTimeRange == null)
                {
                    return EntityStatus.VALUENOTFOUNDINBOTH;
                }

                if (FileTimeRange == null)
                {
                    return EntityStatus.VALUENOTINFILE;
                }

                if (DeviceTimeRange == null)
                {
                    return EntityStatus.VALUENOTINDEVICE;
                }

                // Uses exact string equality: "08:00" against "8:00" is a CHANGE, and so is a null
                // Start on one side against any text on the other.
                if (FileTimeRange.Start != DeviceTimeRange.Start || FileTimeRange.Stop != DeviceTimeRange.Stop)
                {
                    return EntityStatus.CHANGE;
                }

                return EntityStatus.NOCHANGE;
            }
        }
        #endregion
    }
    #endregion

    #region HolidayScheduleCompareEntity

    /// <summary>
    /// Pairs a holiday schedule from the file with the device's copy, comparing names, start and
    /// end date text, indexes and a single time range.
    /// </summary>
    public class HolidayScheduleCompareEntity : BaseEntity
    {
        #region Variables
        private uint mFileIndex;
        private uint mDeviceIndex;
        private string mFileName;
        private string mDeviceName;
        private string mFileStartDate;
        private string mDeviceStartDate;
        private string mFileEndDate;
        private string mDeviceEndDate;
        private TimeRangeCompareEntity mTimeRange;
        #endregion

        #region Properties		

        /// <summary>
        /// With no name on either side, the entry is labeled by index. DeviceIndex 0 with FileIndex
        /// 3 gives "Holiday 3"; DeviceIndex 2 gives "Holiday 2" whatever the file index is.
        /// </summary>
        public string HolidayScheduleName
        {
            get
            {
                if (String.IsNullOrEmpty(DeviceName) && String.IsNullOrEmpty(FileName))
                {
                    // A device index of zero falls through to the file's index.
                    string index = DeviceIndex == 0 ? FileIndex.ToString() : DeviceIndex.ToString();
                    return "Holiday " + index;
                }

                if (String.IsNullOrEmpty(DeviceName))
                {
                    return FileName;
                }

                return DeviceName;
            }
        }

        public uint FileIndex
        {
            get { return mFileIndex; }
            set
            {
                if (value == mFileIndex)
                    return;

                mFileIndex = value;
                NotifyPropertyChange("FileIndex");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public uint DeviceIndex
        {
            get { return mDeviceIndex; }
            set
            {
                if (value == mDeviceIndex)
                    return;

                mDeviceIndex = value;
                NotifyPropertyChange("DeviceIndex");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string FileName
        {
            get { return mFileName; }
            set
            {
                if (value == mFileName)
                    return;

                mFileName = value;
                NotifyPropertyChange("FileName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string DeviceName
        {
            get { return mDeviceName; }
            set 
            {
                if (value == mDeviceName)
                    return;

                mDeviceName = value;
                NotifyPropertyChange("DeviceName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// Dates are held as text and compared as text in EntityStatus, so the same date written
        /// two ways counts as a difference.
        /// </summary>
        public string FileStartDate
        {
            get { return mFileStartDate; }
            set
            {
                if (value == mFileStartDate)
                    return;

                mFileStartDate = value;
                NotifyPropertyChange("FileStartDate");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string DeviceStartDate
        {
            get { return mDeviceStartDate; }
            set
            {
                if (value == mDeviceStartDate)
                    return;

                mDeviceStartDate = value;
                NotifyPropertyChange("DeviceStartDate");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string FileEndDate
        {
            get { return mFileEndDate; }
            set
            {
                if (value == mFileEndDate)
                    return;

                mFileEndDate = value;
                NotifyPropertyChange("FileEndDate");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string DeviceEndDate
        {
            get { return mDeviceEndDate; }
            set
            {
                if (value == mDeviceEndDate)
                    return;

                mDeviceEndDate = value;
                NotifyPropertyChange("DeviceEndDate");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// Only assigning a different TimeRangeCompareEntity notifies; changing its file or device
        /// range later does not refresh this entity's EntityStatus.
        /// </summary>
        public TimeRangeCompareEntity TimeRange
        {
            get { return mTimeRange; }
            set
            {
                if (value == mTimeRange)
                    return;

                mTimeRange = value;
                NotifyPropertyChange("TimeRange");
                NotifyPropertyChange("EntityStatus");
            }
        }

        /// <summary>
        /// The order of checks decides the result: a missing time range first, then the device
        /// side, then the file side, then field-by-field differences.
        /// </summary>
        public EntityStatus EntityStatus
        {
            get
            {
                if (TimeRange == null)
                {
                    return EntityStatus.VALUENOTFOUNDINBOTH;
                }

                // The device side is checked before the file side, the reverse of the access and
                // door-open schedules. So a holiday with a time range and both names empty reports
                // VALUENOTINDEVICE. An empty name, start date or end date each counts as missing.
                if (String.IsNullOrEmpty(DeviceName) || String.IsNullOrEmpty(DeviceEndDate) || String.IsNullOrEmpty(DeviceStartDate))
                {
                    return EntityStatus.VALUENOTINDEVICE;
                }

                if (String.IsNullOrEmpty(FileName) || String.IsNullOrEmpty(FileEndDate) || String.IsNullOrEmpty(FileStartDate))
                {
                    return EntityStatus.VALUENOTINFILE;
                }

                // Any time range status other than NOCHANGE counts as a change, including
                // VALUENOTFOUNDINBOTH. Example: matching names, dates and indexes, with a time
                // range whose starts are "09:00" in the file and "10:00" on the device, give
                // CHANGE.
                if (FileName != DeviceName || FileStartDate != DeviceStartDate || DeviceEndDate != FileEndDate
                    || (TimeRange.EntityStatus == EntityStatus.VALUENOTFOUNDINBOTH || TimeRange.EntityStatus == EntityStatus.CHANGE
                    || TimeRange.EntityStatus == EntityStatus.VALUENOTINDEVICE || TimeRange.EntityStatus == EntityStatus.VALUENOTINFILE)
                    || (FileIndex != DeviceIndex))
                {
                    return EntityStatus.CHANGE;
                }

                return EntityStatus.NOCHANGE;
            }
        }
        #endregion
    }
    #endregion

    #region DoorOpenScheduleCompareEntity

    /// <summary>
    /// Pairs a door-open schedule from the file with the device's copy by name and week ranges;
    /// unlike access schedules, there is no index to compare.
    /// </summary>
    public class DoorOpenScheduleCompareEntity : BaseEntity
    {
        #region Variables
        private string mFileName;
        private string mDeviceName;
        private List<WeekRangeCompareEntity> mWeekRangeList;
        #endregion

        #region Properties		

        /// <summary>
        /// Uses the device name first and the file name when the device has none.
        /// </summary>
        public string DoorOpenScheduleName
        {
            get 
            {
                if (String.IsNullOrEmpty(DeviceName))
                {
                    return FileName;
                }

                return DeviceName;
            }
        }
        
        public string FileName
        {
            get { return mFileName; }
            set
            {
                if (value == mFileName)
                    return;

                mFileName = value;
                NotifyPropertyChange("FileName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public string DeviceName
        {
            get { return mDeviceName; }
            set 
            {
                if (value == mDeviceName)
                    return;

                mDeviceName = value;
                NotifyPropertyChange("DeviceName");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public List<WeekRangeCompareEntity> WeekRangeList
        {
            get { return mWeekRangeList; }
            set
            {
                if (mWeekRangeList == value) return;

                mWeekRangeList = value;
                NotifyPropertyChange("WeekRangeList");
                NotifyPropertyChange("EntityStatus");
            }
        }

        public EntityStatus EntityStatus
        {
            get
            {
                // An empty or missing week list gives VALUENOTFOUNDINBOTH even when names are set.
                if (WeekRangeList == null || WeekRangeList.Count == 0)
                {
                    return EntityStatus.VALUENOTFOUNDINBOTH;
                }

                // The filter is deferred and runs only inside Any, after both name checks pass.
                // Week ranges that report VALUENOTFOUNDINBOTH are not counted as differences.
                IEnumerable<WeekRangeCompareEntity> WeekRangeChanges = WeekRangeList.Where(c => c.EntityStatus == EntityStatus.CHANGE
                    || c.EntityStatus == EntityStatus.VALUENOTINDEVICE || c.EntityStatus == EntityStatus.VALUENOTINFILE);

                // The file side is checked first, so when both names are empty the result is
                // VALUENOTINFILE.
                if (String.IsNullOrEmpty(FileName))
                {
                    return EntityStatus.VALUENOTINFILE;
                }

                if (String.IsNullOrEmpty(DeviceName))
                {
                    return EntityStatus.VALUENOTINDEVICE;
                }

                // Names are compared case-sensitively, so the file name "Lobby" against the device
                // name "lobby" is a CHANGE.
                if (FileName != DeviceName || (WeekRangeChanges != null && WeekRangeChanges.Any()))
                {
                    return EntityStatus.CHANGE;
                }

                return EntityStatus.NOCHANGE;
            }
        }
        #endregion
    }
    #endregion
}
#endregion
