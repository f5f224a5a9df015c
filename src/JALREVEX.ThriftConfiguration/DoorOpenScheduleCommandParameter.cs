/*
 * Carries a list of Door_open_schedule entries as a command parameter; the property returns and
 * replaces the list reference directly, and it is null until assigned.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class DoorOpenScheduleCommandParameter : CommandParameter
    {
        private List<Door_open_schedule> _doorOpenCommandParameter;
        public List<Door_open_schedule> DoorOpenScheduleParamater
        {
            get { return _doorOpenCommandParameter; }
            set { _doorOpenCommandParameter = value; }
        }
    }
}
