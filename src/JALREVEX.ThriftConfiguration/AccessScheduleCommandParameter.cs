/*
 * Carries a list of Access_schedule entries as a command parameter, stored and returned by
 * reference and null until set.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class AccessScheduleCommandParameter : CommandParameter
    {
        private List<Access_schedule> _accessCommandParameter;
        public List<Access_schedule> AccessScheduleParamater
        {
            get { return _accessCommandParameter; }
            set { _accessCommandParameter = value; }
        }
    }
}
