/*
 * Pairs a key name with a local and a remote ConfigurationKeyAttributes and keeps a Highlighted
 * flag marking the two sides as differing. The class listens to PropertyChanged on both attribute
 * objects. Any change to either side re-raises the LocalKeyAttr/LocalValue or
 * RemoteKeyAttr/RemoteValue notifications and recomputes Highlighted through HighlightKeyDecision.
 * Such a change can come through LocalValue, through an attribute's own value setter or from
 * swapping in a new attribute object. RemoteValue has no setter, so the remote side changes only
 * through RemoteKeyAttr or its attribute object.
 */
using System.ComponentModel;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    public class ConfigKey : BaseEntity
    {
        private bool _Highlighted;
        private string _Name = string.Empty;

        private ConfigurationKeyAttributes _LocalKeyAttr = new ConfigurationKeyAttributes();
        private ConfigurationKeyAttributes _RemoteKeyAttr = new ConfigurationKeyAttributes();
        public ConfigKey()
        {
            _LocalKeyAttr.PropertyChanged += LocalKeyAttrChanged;
            _RemoteKeyAttr.PropertyChanged += RemoteKeyAttrChanged;
        }

        /// <summary>
        /// Forwards a change inside the local attributes as changes of both LocalKeyAttr and
        /// LocalValue, then re-evaluates the highlight against the remote side.
        /// </summary>
        private void LocalKeyAttrChanged(object obj, PropertyChangedEventArgs args)
        {
            NotifyPropertyChange("LocalKeyAttr");
            NotifyPropertyChange("LocalValue");
            Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
        }
        private void RemoteKeyAttrChanged(object obj, PropertyChangedEventArgs args)
        {
            NotifyPropertyChange("RemoteKeyAttr");
            NotifyPropertyChange("RemoteValue");
            Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
        }        


        public string Name
        {
            get{ return _Name; }
            set
            {
                if (value != _Name)
                {
                    _Name = value;
                    NotifyPropertyChange("Name");
                }
            }
        }
        public string LocalValue
        {
            
            get { return _LocalKeyAttr.value; }
            set
            {
                // An equal string returns here before touching the attribute, so its present flags
                // stay as they were. A different string goes through the attribute's value setter,
                // which sets present and IsValuePresent and, through LocalKeyAttrChanged,
                // recomputes Highlighted.
                if (_LocalKeyAttr.value == value)
                {
                    return;
                }
                else
                {
                    _LocalKeyAttr.value = value;
                    NotifyPropertyChange("LocalValue");
                }
            }
        }
        public string RemoteValue
        {            
            get { return _RemoteKeyAttr.value; }
        }
        public bool Highlighted
        {
            get { return _Highlighted; }
            set
            {
                if (value != _Highlighted)
                {
                    _Highlighted = value;
                    NotifyPropertyChange("Highlighted");
                }
            }
        }

        public ConfigurationKeyAttributes LocalKeyAttr
        {
            get { return _LocalKeyAttr; }
            set
            {
                // The new object must not be null, since the handler is attached to it, and its
                // flags count in the highlight at once.
                if (!ReferenceEquals(value, _LocalKeyAttr))
                {
                    _LocalKeyAttr = value;
                    _LocalKeyAttr.PropertyChanged += LocalKeyAttrChanged;
                    NotifyPropertyChange("LocalKeyAttr");
                    NotifyPropertyChange("LocalValue");
                    Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
                }
            }
        }

        public ConfigurationKeyAttributes RemoteKeyAttr
        {
            get { return _RemoteKeyAttr; }
            set
            {
                if (!ReferenceEquals(value, _RemoteKeyAttr))
                {
                    _RemoteKeyAttr = value;
                    _RemoteKeyAttr.PropertyChanged += RemoteKeyAttrChanged;
                    NotifyPropertyChange("RemoteKeyAttr");
                    NotifyPropertyChange("RemoteValue");
                    Highlighted = HighlightKeyDecision(LocalKeyAttr, RemoteKeyAttr);
                }
            }
        }

        /// <summary>
        /// Highlights when both sides carry a value and the strings differ: "5" against "6" gives
        /// true, "5" against "5" gives false. When either side lacks a value, it highlights only if
        /// the key is present locally and absent remotely. Any other case gives false, such as both
        /// sides present with only one holding a value.
        /// </summary>
        private bool HighlightKeyDecision(ConfigurationKeyAttributes localAttr, ConfigurationKeyAttributes remoteAttr)
        {
 
            if (localAttr.IsValuePresent && remoteAttr.IsValuePresent)
            {
                if (localAttr.value == remoteAttr.value)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (localAttr.present == true && remoteAttr.present == false)
                {
                    return true;
                }
            }

            return false;
        }
        
    }
}
