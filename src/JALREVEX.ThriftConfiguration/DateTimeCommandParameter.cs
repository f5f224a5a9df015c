/*
 * Holds everything a date and time command needs. That covers the DateTime value, the date, time
 * and hour display types, a PredefinedTimeZone string and a UTCOffsetQuarter value. It also covers
 * a daylight saving switch with start and end rule fields. Every property is a plain get and set
 * over its field with no notification, so the parameter stores exactly what a caller puts in.
 */
using Thrift.Protocol;
using Thrift.Transport;
using System;

namespace JALREVEX.ThriftConfiguration
{
    public class DateTimeCommandParameter : CommandParameter
    {
        /// <summary>
        /// DateTime is a struct, so this field holds default(DateTime) until it is set rather than
        /// null.
        /// </summary>
        private DateTime _datetime;
        private Date_display_format_type _dateDispFormatType;
        private Time_display_format_type _timeDispFormatType;
        private Time_hour_display_type _timeHourDispType;
        private bool _daylightSavingTime;
        /// <summary>
        /// This starts as an empty string rather than null, so PredefinedTimeZone returns a string
        /// even if it was never assigned, unless a caller sets it to null.
        /// </summary>
        private string _predefinedTimeZone = string.Empty;
        /// <summary>
        /// This is a signed int, so it can store negative as well as positive values, which the
        /// unsigned daylight fields below cannot.
        /// </summary>
        private int _UTCOffsetQuarter;

        /// <summary>
        /// The daylight saving rule is stored as start and end pairs of hour, month, weekday and
        /// week-in-month. These fields are independent of DaylightSavingTime, and this class does
        /// not clear them or tie them to that flag.
        /// </summary>
        private uint _daylightStartHourOfDay;
        private uint _daylightEndHourOfDay;
        private Month_in_year _daylightStartMonth;
        private Month_in_year _daylightEndMonth;
        private Day_in_week _daylightStartDayInWeek;
        private Day_in_week _daylightEndDayInWeek;
        /// <summary>
        /// This field is unsigned and has no bounds here, so any week number from 0 up to
        /// uint.MaxValue is accepted.
        /// </summary>
        private uint _daylightStartWeekInMonth;
        private uint _daylightEndWeekInMonth;

        public DateTime DateTime
        {
            get { return _datetime; }
            set { _datetime = value; }
        }

        public Date_display_format_type DateDispFormatType
        {
            get { return _dateDispFormatType; }
            set { _dateDispFormatType = value; }
        }

        public Time_display_format_type TimeDispFormatType
        {
            get { return _timeDispFormatType; }
            set { _timeDispFormatType = value; }
        }

        public Time_hour_display_type TimeHourDispType
        {
            get { return _timeHourDispType; }
            set { _timeHourDispType = value; }
        }

        public bool DaylightSavingTime
        {
            get { return _daylightSavingTime; }
            set { _daylightSavingTime = value; }
        }

        public string PredefinedTimeZone
        {
            get { return _predefinedTimeZone; }
            set { _predefinedTimeZone = value; }
        }

        public int UTCOffsetQuarter
        {
            get { return _UTCOffsetQuarter; }
            set { _UTCOffsetQuarter = value; }
        }

        public uint DaylightStartHourOfDay
        {
            get { return _daylightStartHourOfDay; }
            set { _daylightStartHourOfDay = value; }
        }
        public uint DaylightEndHourOfDay
        {
            get { return _daylightEndHourOfDay; }
            set { _daylightEndHourOfDay = value; }
        }
        public Month_in_year DaylightStartMonth
        {
            get { return _daylightStartMonth; }
            set { _daylightStartMonth = value; }
        }
        public Month_in_year DaylightEndMonth
        {
            get { return _daylightEndMonth; }
            set { _daylightEndMonth = value; }
        }
        public Day_in_week DaylightStartDayInWeek
        {
            get { return _daylightStartDayInWeek; }
            set { _daylightStartDayInWeek = value; }
        }
        public Day_in_week DaylightEndDayInWeek
        {
            get { return _daylightEndDayInWeek; }
            set { _daylightEndDayInWeek = value; }
        }
        public uint DaylightStartWeekInMonth
        {
            get { return _daylightStartWeekInMonth; }
            set { _daylightStartWeekInMonth = value; }
        }
        public uint DaylightEndWeekInMonth
        {
            get { return _daylightEndWeekInMonth; }
            set { _daylightEndWeekInMonth = value; }
        }

    }

}
