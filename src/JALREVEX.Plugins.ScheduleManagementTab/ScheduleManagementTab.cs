/*
 * Defines bindable entities for a weekly schedule, in which a WeekRangeItem pairs a day with a
 * list of TimeRangeItem start and stop strings. Both derive from BaseEntity and call
 * NotifyPropertyChange only when a setter receives a different value, so bound views refresh only
 * on real changes. WeekRangeItem also exposes a localized day name read from the plugin's resource
 * table.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace JALREVEX.Plugins.ScheduleManagementTab
{
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Interfaces;
    using System.Reflection;
    using System.Resources;

    public class WeekRangeItem : BaseEntity
    {
        private ResourceManager rm;
        public WeekRangeItem()
        {
            // Each instance opens its own ResourceManager on the same embedded table.
            rm = new ResourceManager("JALREVEX.Plugins.ScheduleManagementTab.Resources.ScheduleManagementResource", Assembly.GetExecutingAssembly());
        }

        private DayOfWeek mDayOfWeek;
        public DayOfWeek DayOfWeek
        {
            get { return this.mDayOfWeek; }
            set
            {
                // Setting the same day twice, for example MONDAY then MONDAY, raises no
                // notification.
                if (value == this.mDayOfWeek)
                {
                    return;
                }
                this.mDayOfWeek = value;
                this.NotifyPropertyChange("DayOfWeek");
                // NameOfDay is computed from DayOfWeek, so it must be announced here too, or a
                // bound label would keep the old day name.
                this.NotifyPropertyChange("NameOfDay");

            }
        }
        public string NameOfDay
        {
            get
            {
                // Each day maps to a resource key of the same uppercase name, and any other value
                // returns an empty string; a key absent from the table makes GetString return
                // null.
                switch (this.DayOfWeek)
                {
                    case DayOfWeek.SUNDAY:
                        return this.rm.GetString("SUNDAY");
                    case DayOfWeek.MONDAY:
                        return this.rm.GetString("MONDAY");
                    case DayOfWeek.TUESDAY:
                        return this.rm.GetString("TUESDAY");
                    case DayOfWeek.WEDNESDAY:
                        return this.rm.GetString("WEDNESDAY");
                    case DayOfWeek.THURSDAY:
                        return this.rm.GetString("THURSDAY");
                    case DayOfWeek.FRIDAY:
                        return this.rm.GetString("FRIDAY");
                    case DayOfWeek.SATURDAY:
                        return this.rm.GetString("SATURDAY");

                    default:
                        return string.Empty;
                }
            }
        }

        private List<TimeRangeItem> mTimeRangeItems;
        public List<TimeRangeItem> TimeRangeItems
        {
            get { return this.mTimeRangeItems; }
            set
            {
                // This compares by reference, so assigning a new list with the same items still
                // notifies, while adding to the current list raises nothing because the setter is
                // not called.
                if (value == this.mTimeRangeItems)
                {
                    return;
                }
                this.mTimeRangeItems = value;
                this.NotifyPropertyChange("TimeRangeItems");
            }
        }
    }

    public class TimeRangeItem : BaseEntity
    {
        private string mStart;
        public string Start
        {
            get { return this.mStart; }
            set
            {
                // String == compares contents, so reassigning equal text does not notify.
                if (value == this.mStart)
                {
                    return;
                }
                this.mStart = value;
                this.NotifyPropertyChange("Start");
            }
        }

        private string mStop;
        public string Stop
        {
            get { return this.mStop; }
            set
            {
                if (value == this.mStop)
                {
                    return;
                }
                this.mStop = value;
                this.NotifyPropertyChange("Stop");
            }
        }
        public TimeRangeItem()
        { }
        /// <summary>
        /// Assigns the fields directly and bypasses the setters, so construction raises no change
        /// notification.
        /// </summary>
        public TimeRangeItem(string start, string stop)
        {
            this.mStart = start;
            this.mStop = stop;
        }
    }
}
