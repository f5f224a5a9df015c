using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    /// <summary>
    /// Entity class representing the videophone parameters
    /// </summary>
    public class VideophoneParameters : BaseEntity
    {
        #region Member Fields
        
        /// <summary>
        /// Represents field for Profile Name of the new Videophone
        /// </summary>
        private string _profileName;
        /// <summary>
        /// Represents field for Ip Address of the new Videophone
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// Represents field for Port Number of the new Videophone
        /// </summary>
        private uint _portNumber;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the VideophoneParameters Profile Name
        /// </summary>
        public string ProfileName
        {
            get { return _profileName; }
            set
            {
                // Skipping equal values keeps a two-way binding from raising a change notice for a
                // value it just pushed.
                if (value == _profileName)
                {
                    return;
                }
                _profileName = value;
                this.NotifyPropertyChange("ProfileName");
            }
        }

        /// <summary>
        /// Gets or sets the VideophoneParameters IpAddress
        /// </summary>
        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                // Unlike the other setters this one raises a change notice even when the value is
                // the same, so bound controls always refresh.
                _ipAddress = value;
                this.NotifyPropertyChange("IpAddress");
            }
        }

        /// <summary>
        /// Gets or sets the VideophoneParameters PortNumber
        /// </summary>
        public uint PortNumber
        {
            get { return _portNumber; }
            set
            {
                // The port is unsigned, so the view rejects zero and values above 65535 rather
                // than negative numbers.
                if (value == _portNumber)
                {
                    return;
                }
                _portNumber = value;
                this.NotifyPropertyChange("PortNumber");
            }
        }

        #endregion

    }
}
