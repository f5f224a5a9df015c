/*
 * Maps each Transaction_log_action_code to one Event_config, so a command carries at most one
 * configuration per action code.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class EventConfigurationCommandParameter : CommandParameter
    {
        private Dictionary<Transaction_log_action_code, Event_config> _eventConfig;
        public Dictionary<Transaction_log_action_code, Event_config> EventConfigParam
        {
            get { return _eventConfig; }
            set { _eventConfig = value; }
        }
    }
}
