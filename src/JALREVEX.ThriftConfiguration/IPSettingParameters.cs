/*
 * Wraps a list of IP_settings as a command parameter; IpSettings reads and replaces that list
 * reference directly.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class IPSettingParameters : CommandParameter
    {
        private List<IP_settings> _list_settings;
        public List<IP_settings> IpSettings
        {
            get { return _list_settings; }
            set { _list_settings = value; }
        }
    }
}
