using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    /// <summary>
    /// Class to hold all the configuration attributes
    /// </summary>
    public class ConfigKey : BaseEntity
    {
        #region Data members
        private bool _Highlighted;
        private string _Name = string.Empty;
        private ConfigurationKeyAttributes _LocalKeyAttr = new ConfigurationKeyAttributes();
        private ConfigurationKeyAttributes _RemoteKeyAttr = new ConfigurationKeyAttributes();
        #endregion

        /// <summary>
        /// Initializes a new instance of the ConfigKey class
        /// </summary>
        public ConfigKey()
        {
            // Both attribute objects created by the field initializers are subscribed here, so
            // edits to their values re-raise LocalValue and RemoteValue and recompute Highlighted.
            _LocalKeyAttr.PropertyChanged += LocalKeyAttrChanged;
            _RemoteKeyAttr.PropertyChanged += RemoteKeyAttrChanged;
        }

        #region Local Changed Functions
        /// <summary>
        /// This function is called when LocalKeyAttr's value is changed
        /// </summary>
        private void LocalKeyAttrChanged(object obj, System.ComponentModel.PropertyChangedEventArgs args)
        {
            NotifyPropertyChange("LocalKeyAttr");
            NotifyPropertyChange("LocalValue");

            // Highlighted is recomputed after every change on either side, so the flag always
            // reflects the current pair of values.
            Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
        }

        /// <summary>
        /// This function is called when RemoteKeyAttr's value is changed
        /// </summary>
        private void RemoteKeyAttrChanged(object obj, System.ComponentModel.PropertyChangedEventArgs args)
        {
            NotifyPropertyChange("RemoteKeyAttr");
            NotifyPropertyChange("RemoteValue");

            // Same recomputation as the local side, so a changed device value can turn the
            // highlight on or off without any edit to the local value.
            Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Name of the configuration key
        /// </summary>
        /// <value>the configuration key's Name</value>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                if (value != _Name)
                {
                    _Name = value;
                    NotifyPropertyChange("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the local value of the configuration key
        /// </summary>
        /// <value>the configuration key's value</value>
        public string LocalValue
        {
            get
            {
                return _LocalKeyAttr.value;
            }

            set
            {

                 // Returning early on an equal value keeps a repeated assignment from raising
                 // LocalValue twice, since the attribute's own change event already raises it
                 // again.
                 if (_LocalKeyAttr.value == value)
                {

                    return;
                }

                // Setting value also marks the local attribute as present and value-present, even
                // when the string is unchanged.
                _LocalKeyAttr.value = value;

                NotifyPropertyChange("LocalValue");
            }
        }

        /// <summary>
        /// Gets the remote value of the configuration key
        /// </summary>
        /// <value>the configuration key's value</value>
        public string RemoteValue
        {
            get
            {
                return _RemoteKeyAttr.value;
            }
        }

        /// <summary>
        /// Gets or sets the highlighted data of the configuration key
        /// </summary>
        /// <value>the configuration key's highlighted</value>
        public bool Highlighted
        {
            get
            {
                return _Highlighted;
            }

            set
            {
                if (value != _Highlighted)
                {
                    _Highlighted = value;
                    NotifyPropertyChange("Highlighted");
                }
            }
        }

        /// <summary>
        /// Gets or sets the local key attribute of the configuration key
        /// </summary>
        /// <value>the configuration key's localKeyAttr</value>
        public ConfigurationKeyAttributes LocalKeyAttr
        {
            get
            {
                return _LocalKeyAttr;
            }

            set
            {
                if (value != _LocalKeyAttr)
                {
                    _LocalKeyAttr = value;
                    // Only the new object is subscribed; the previous attribute object keeps its
                    // handler, so later changes to it still reach this key.
                    _LocalKeyAttr.PropertyChanged += LocalKeyAttrChanged;

                    NotifyPropertyChange("LocalKeyAttr");
                    NotifyPropertyChange("LocalValue");

                    // Replacing the whole attribute object raises no change event on it, so the
                    // highlight has to be recomputed here directly.
                    Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
                }
            }
        }

        /// <summary>
        /// Gets or sets the remote key attribute of the configuration key
        /// </summary>
        /// <value>the configuration key's remoteKeyAttr</value>
        public ConfigurationKeyAttributes RemoteKeyAttr
        {
            get
            {
                return _RemoteKeyAttr;
            }

            set
            {
                if (value != _RemoteKeyAttr)
                {
                    _RemoteKeyAttr = value;
                    // As with the local side, the replaced object stays subscribed, and the new
                    // one is subscribed here.
                    _RemoteKeyAttr.PropertyChanged += RemoteKeyAttrChanged;
                    
                    NotifyPropertyChange("RemoteKeyAttr");
                    NotifyPropertyChange("RemoteValue");

                    Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
                }
            }
        }
        #endregion

        /// <summary>
        /// Decision to highlight a config key
        /// </summary>
        /// <param name="localAttr">local config attribute</param>
        /// <param name="remoteAttr">remote config attribute</param>
        private bool HighlightKeyDecision(ConfigurationKeyAttributes localAttr, ConfigurationKeyAttributes remoteAttr)
        {
            // A key is highlighted when both sides carry a value and the values differ, e.g. local
            // "5" against remote "7". It is also highlighted when the key exists locally but not
            // on the device. Every other combination, including a device key with no local
            // counterpart, is not highlighted.
            if (localAttr.IsValuePresent && remoteAttr.IsValuePresent)
            {
                if (localAttr.value != remoteAttr.value)
                {
                    return true;
                }
            }
            else if (localAttr.present && !remoteAttr.present)
            {
                return true;
            }
            return false;
        }
    }
}
