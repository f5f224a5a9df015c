/*
 * Represents one day of a schedule with its list of time ranges, used for XML import and export
 * and for data binding. The day name shown to users is derived from DayOfWeek through resource
 * strings, so the DayOfWeek setter also announces a change to NameOfDay.
 */
namespace JALREVEX.Plugins.ScheduleManagmentTab
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Resources;
    using System.Reflection;

    using JALREVEX.Interfaces;
    using JALREVEX.Common.Infrastructure;

    public class WeekRangeItem : BaseEntity
    {
       /// <summary>
       /// Each instance loads its own manager on the same resource base as the plugin, and uses it
       /// only for day names.
       /// </summary>
       private ResourceManager rm;

        /// <summary>
        /// Day of week for the schedule
        /// </summary>
        private JALREVEX.Interfaces.DayOfWeek mDayOfWeek; 

        /// <summary>
        /// Week time schedule items
        /// </summary>
        private List<TimeRangeItem> mTimeRangeItems;

        /// <summary>
        /// Parameterless so that XmlSerializer can create items when reading a schedule file.
        /// </summary>
        public WeekRangeItem()
        {
            rm = new ResourceManager("JALREVEX.Plugins.ScheduleManagmentTab.Resources.ScheduleManagmentResource", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Gets or sets day of week
        /// </summary>
        public JALREVEX.Interfaces.DayOfWeek DayOfWeek
        {
            get
            {
                return this.mDayOfWeek;
            }

            set
            {
                if (value == this.mDayOfWeek)
                {
                    return;
                }

                this.mDayOfWeek = value;
                this.NotifyPropertyChange("DayOfWeek");
                // NameOfDay has no field of its own and is derived from DayOfWeek, so bound views
                // must also be told that it changed.
                this.NotifyPropertyChange("NameOfDay");
            }
        }

        /// <summary>
        /// Gets day of week name
        /// </summary>
        public string NameOfDay
        {
            get
            {
                // The resource keys match the enum member names; a value outside SUNDAY to
                // SATURDAY gives an empty string.
                switch (this.DayOfWeek)
                {
                    case JALREVEX.Interfaces.DayOfWeek.SUNDAY:
                        return rm.GetString("SUNDAY");

                    case JALREVEX.Interfaces.DayOfWeek.MONDAY:
                        return rm.GetString("MONDAY");

                    case JALREVEX.Interfaces.DayOfWeek.TUESDAY:
                        return rm.GetString("TUESDAY");

                    case JALREVEX.Interfaces.DayOfWeek.WEDNESDAY:
                        return rm.GetString("WEDNESDAY");

                    case JALREVEX.Interfaces.DayOfWeek.THURSDAY:
                        return rm.GetString("THURSDAY");

                    case JALREVEX.Interfaces.DayOfWeek.FRIDAY:
                        return rm.GetString("FRIDAY");

                    case JALREVEX.Interfaces.DayOfWeek.SATURDAY:
                        return rm.GetString("SATURDAY");

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets tiem range item list
        /// </summary>
        public List<TimeRangeItem> TimeRangeItems
        {
            get
            {
                return this.mTimeRangeItems;
            }

            set
            {
                // The comparison is by reference, so adding or removing items in the existing list
                // raises no notification; only assigning a different list does.
                if (value == this.mTimeRangeItems)
                {
                    return;
                }

                this.mTimeRangeItems = value;
                this.NotifyPropertyChange("TimeRangeItems");
            }
        }
    }
}
