/*
 * Carries Variant values keyed by string name, one value per name; the dictionary reference is
 * null until set.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class KeyConfigurationParameter : CommandParameter
    {
        private Dictionary<string, Variant> _keyConfigParamater;

        public Dictionary<string, Variant> KeyConfigParamater
        {
            get { return _keyConfigParamater; }
            set { _keyConfigParamater = value; }
        }
    }
}
