/*
 * Plain containers for three kinds of schedule entries, built from WeekRangeItem and
 * TimeRangeItem. Holiday entries carry unvalidated date strings and a single time range.
 */
using System.Collections.Generic;

namespace JALREVEX.Plugins.ScheduleManagementTab
{
    public class AccessSchedulerXMLItem
    {
        public uint Index { get; set; }
        
        public string Name { get; set; }

        public List<WeekRangeItem> WeekRangeList { get; set; }
    }

    /// <summary>
    /// Unlike the other two kinds, door-open entries have no Index.
    /// </summary>
    public class DoorOpenSchedulerXMLItem
    {
        public string Name { get; set; }

        public List<WeekRangeItem> WeekRangeList { get; set; }
    }
    
    public class HolidaySchedulerXMLItem
    {
        public uint Index { get; set; }

        public string Name { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public TimeRangeItem TimeRange { get; set; }
    }
}
