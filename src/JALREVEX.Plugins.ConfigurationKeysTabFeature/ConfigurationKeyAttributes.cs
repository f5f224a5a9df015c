using JALREVEX.Common.Infrastructure;



namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    /// <summary>
    /// Class to hold all the key's attributes (value, type, present)
    /// </summary>
    public class ConfigurationKeyAttributes:BaseEntity
    {
        #region Data members
        private string _value = string.Empty;

        /// <summary>
        /// The type string is written to and read from the XML only when IsTypePresent is set.
        /// </summary>
        public string type = string.Empty;

        public bool present = false;

        public bool IsValuePresent = false;

        public bool IsTypePresent = false;
        #endregion
        /// <summary>
        /// Gets or sets the value of the configuration key
        /// </summary>
        /// <value>the configuration key's value</value>
        public string value
        {
            get
            {
                 
                 return _value;
            }

            set
            {
                // Any assignment, even of an equal string or an empty one, flags the key as
                // present with a value; only the change event is skipped on equal input.
                present = true;
                IsValuePresent = true;

                if (value != _value)
                {
                    _value = value;
                    NotifyPropertyChange("value");
                }
            }
        }
    }
}
