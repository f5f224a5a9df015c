/*
 * Carries a list of Holiday_schedule entries as a command parameter. The list is kept by reference
 * with no change notification and is null until set.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class HolidayScheduleCommandParameter : CommandParameter
    {
        private List<Holiday_schedule> _holidaytCommandPerameter;
        public List<Holiday_schedule> HolidayScheduleParamater
        {
            get { return _holidaytCommandPerameter; }
            set { _holidaytCommandPerameter = value; }
        }
    }
}
