/*
 * Holds one configuration key's value and type, with flags telling whether the key, its value and
 * its type were given; assigning value always sets present and IsValuePresent, and only a changed
 * string raises a notification.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    public class ConfigurationKeyAttributes : BaseEntity
    {       

        public bool present;
        public bool IsValuePresent;
        public bool IsTypePresent;

        private string _value = string.Empty;
        public string value
        {
            get { return _value; }
            set 
            { 
                present = true;
                IsValuePresent = true;
                if (value != _value)
                {
                    _value = value;
                    NotifyPropertyChange("value");
                }
            }
        }
        public string type = string.Empty;
    }
}
