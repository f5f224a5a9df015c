/*
 * Holds a videophone profile's name, IP address and port, and each setter that stores a value
 * raises the inherited NotifyPropertyChange with that property's name.
 */
using System;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    public class VideophoneParameters : BaseEntity 
    {
        #region Private Attribute

        private string _profileName;
        private string _ipAddress;
        private uint _portNumber;
        #endregion Private Attribute
        #region Public Properties

        public string ProfileName
        {
            get
            {
                return _profileName;
            }
            set
            {
                // An equal string (ordinal comparison) returns before storing, so reassigning the
                // same name raises no notification.
                if (value == _profileName)
                {
                    return;
                }
                _profileName = value;
                NotifyPropertyChange("ProfileName");
            }
        }
        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                // With no equality check, every assignment raises a notification, even one that
                // repeats the current address.
                _ipAddress = value;
                NotifyPropertyChange("IpAddress");
            }
        }
        public uint PortNumber
        {
            get
            {
                return _portNumber;
            }
            set
            {
                // Same early return as ProfileName, so assigning 0 to a new instance raises
                // nothing because the field already starts at 0.
                if (value == _portNumber)
                {
                    return;
                }
                _portNumber = value;
                NotifyPropertyChange("PortNumber");
            }
        }

        #endregion Public Properties
    }
}
