/*
 * Carries a list of Jobcode_list entries as a command parameter; the list is returned and replaced
 * by reference and is null until assigned.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class JobCodeConfigurationParamater : CommandParameter
    {
        private List<Jobcode_list> _jobCodeCommandPerameter;
        public List<Jobcode_list> JobCodeCommandParameter
        {
            get { return _jobCodeCommandPerameter; }
            set { _jobCodeCommandPerameter = value; }
        }
    }
}
