/*
 * Plain string-only data holders for access schedules: one row type carries a day label plus 24
 * separately named cells, and the other carries a day with start and end times. Neither type has
 * logic, so callers fill and read the properties directly.
 */
namespace JALREVEX.Plugins.ScheduleManagementTab
{
    public class accessScheduleBindData
    {
        public string _dayOfWeek { get; set; }
        /// <summary>
        /// Index_0 through Index_23 are separate properties rather than an array, so code that
        /// fills them by position must name each one; every cell starts as null.
        /// </summary>
        public string Index_0 { get; set; }
        public string Index_1 { get; set; }
        public string Index_2 { get; set; }
        public string Index_3 { get; set; }
        public string Index_4 { get; set; }
        public string Index_5 { get; set; }
        public string Index_6 { get; set; }
        public string Index_7 { get; set; }
        public string Index_8 { get; set; }
        public string Index_9 { get; set; }
        public string Index_10 { get; set; }
        public string Index_11 { get; set; }
        public string Index_12 { get; set; }
        public string Index_13 { get; set; }
        public string Index_14 { get; set; }
        public string Index_15 { get; set; }
        public string Index_16 { get; set; }
        public string Index_17 { get; set; }
        public string Index_18 { get; set; }
        public string Index_19 { get; set; }
        public string Index_20 { get; set; }
        public string Index_21 { get; set; }
        public string Index_22 { get; set; }
        public string Index_23 { get; set; }
    }

    /// <summary>
    /// Times are kept as strings, so nothing checks their format or that startTime comes before
    /// endTime.
    /// </summary>
    public class accessScheduleDisplayData
    {
        public string day { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
    }
}
