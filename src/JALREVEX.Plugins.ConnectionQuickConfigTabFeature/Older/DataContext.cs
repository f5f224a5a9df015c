/*
 * Holds the state that a configuration UI binds to for one device: a connection flag, flags for
 * which channels can be configured, SSL settings and certificate paths, and a few device
 * credential strings. Each setter raises PropertyChanged with its property's name so bound views
 * refresh, and most setters stay silent when the value is unchanged. Several setters cascade. The
 * Ethernet, Wi-Fi and serial flags recompute CanConfigureDeviceCommunication, SslFileType
 * recomputes CanConfigureDeviceSsl, and the path setters re-run file-existence checks that update
 * the validity flags. Those derived flags have private setters, so they change only through these
 * cascades.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    /// <summary>
    ///     The main data context for the this project - all data will be encapsulated in this class and published
    ///     upon request to any UI requiring it.
    /// </summary>
    internal class DataContext : INotifyPropertyChanged
    {
        /// <summary>
        ///     This is a flag that returns true if the device is connected, otherwise, returns false.
        /// </summary>
        private bool _isDeviceConnected;       
        #region Event to Expose PropertyChanged Event
        /// <summary>
        /// Raised for every property below. Bindings match the name string in the event arguments
        /// against the property name, so each string passed must match its property exactly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChange(String propertyName)
        {
            // Copying the delegate to a local before the null check means a handler removed by
            // another thread between the check and the call cannot cause a call through null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion Event to Expose PropertyChanged Event

        #region Device/UI configuration data
        public bool IsDeviceConnected
        {
            get { return _isDeviceConnected; }
            // Unlike the other setters, this one has no equality guard, so assigning the current
            // value again still raises a notification.
            internal set
            {
                _isDeviceConnected = value;
                this.NotifyPropertyChange("IsDeviceConnected");
            }
        }

        private bool _canConfigureDeviceCommunication;
        public bool CanConfigureDeviceCommunication
        {
            get{return _canConfigureDeviceCommunication;}
            private set 
            {
                // Each of the three channel setters assigns this property. A channel change that
                // leaves the combined result unchanged therefore raises no notification here.
                if (value != _canConfigureDeviceCommunication)
                {
                    _canConfigureDeviceCommunication = value;
                    NotifyPropertyChange("CanConfigureDeviceCommunication");
                }
            }
        }

        /// <summary>
        /// Logical OR of the three channel flags. With Ethernet true and Wi-Fi and serial false the
        /// result is true, and clearing Ethernet afterwards makes it false.
        /// </summary>
        private bool CheckCanConfigureDeviceCommunication()
        {
            return (this.CanConfigureDeviceEthernet || this.CanConfigureDeviceWifi || this.CanConfigureDeviceSerial);
        }

        private bool _canConfigureDeviceEthernet;
        public bool CanConfigureDeviceEthernet
        {
            get { return _canConfigureDeviceEthernet; }
            internal set
            {
                if (value != _canConfigureDeviceEthernet)
                {
                    _canConfigureDeviceEthernet = value;
                    this.NotifyPropertyChange("CanConfigureDeviceEthernet");
                    // The channel flag is notified first and the aggregate is recomputed second,
                    // so listeners see this property change before CanConfigureDeviceCommunication
                    // does. The recomputation reads the field that was just updated.
                    this.CanConfigureDeviceCommunication = this.CheckCanConfigureDeviceCommunication();
                }
            }
        }

        private bool _canConfigureDeviceWifi;
        public bool CanConfigureDeviceWifi
        {
            get { return _canConfigureDeviceWifi; }
            internal set
            {
                if (value != _canConfigureDeviceWifi)
                {
                    _canConfigureDeviceWifi = value;
                    this.NotifyPropertyChange("CanConfigureDeviceWifi");
                    this.CanConfigureDeviceCommunication = this.CheckCanConfigureDeviceCommunication();
                }
            }
        }

        private bool _canConfigureDeviceSerial;
        public bool CanConfigureDeviceSerial
        {
            get { return _canConfigureDeviceSerial; }
            internal set
            {
                if (value != _canConfigureDeviceSerial)
                {
                    _canConfigureDeviceSerial = value;
                    this.NotifyPropertyChange("CanConfigureDeviceSerial");
                    this.CanConfigureDeviceCommunication = this.CheckCanConfigureDeviceCommunication();
                }
            }
        }

        /// <summary>
        /// This flag is independent of the channel flags and does not feed
        /// CanConfigureDeviceCommunication.
        /// </summary>
        private bool _deviceSupportsFullDuplexSerial;
        public bool DeviceSupportsFullDuplexSerial
        {
            get { return this._deviceSupportsFullDuplexSerial; }
            internal set
            {
                if (value != this._deviceSupportsFullDuplexSerial)
                {
                    this._deviceSupportsFullDuplexSerial = value;
                    this.NotifyPropertyChange("DeviceSupportsFullDuplexSerial");
                }
            }
        }

        private bool _canConfigureDeviceSsl;
        public bool CanConfigureDeviceSsl
        {
            get { return this._canConfigureDeviceSsl; }
            private set
            {
                if (value != this._canConfigureDeviceSsl)
                {
                    this._canConfigureDeviceSsl = value;
                    this.NotifyPropertyChange("CanConfigureDeviceSsl");
                }
            }
        }

        private SslFileType _sslFileType;
        public SslFileType SslFileType
        {
            get { return this._sslFileType; }
            internal set
            {
                if (value != this._sslFileType)
                {
                    this._sslFileType = value;
                    this.NotifyPropertyChange("SslFileType");
                    // Any file type other than None enables SSL configuration. Returning to None
                    // disables it again, and that change is notified only when the resulting flag
                    // differs from its previous value.
                    this.CanConfigureDeviceSsl = (value != SslFileType.None);
                }
            }
        }

        private int _selectedSslProfile;
        public int SelectedSslProfile
        {
            get { return this._selectedSslProfile; }
            // This setter is public and performs no range check, so any integer is stored as
            // given.
            set
            {
                if (value != this._selectedSslProfile)
                {
                    this._selectedSslProfile = value;
                    this.NotifyPropertyChange("SelectedSslProfile");
                }
            }
        }

        /// <summary>
        /// Starts empty, which matches the initial false value of IsSslProfileDataValid, because
        /// File.Exists returns false for an empty path.
        /// </summary>
        private string _sslProfilePath = string.Empty;
        public string SslProfilePath
        {
            get { return this._sslProfilePath; }
            set
            {
                if (value != this._sslProfilePath)
                {
                    this._sslProfilePath = value;
                    this.NotifyPropertyChange("SslProfilePath");
                    // Validity is computed only when the path changes. The flag reflects the file
                    // system at the moment of assignment, and creating or deleting the file later
                    // does not update it.
                    this.IsSslProfileDataValid = this.CheckSslProfileDataValidity();
                }
            }
        }
        
        private bool _isSslProfileDataValid;
        public bool IsSslProfileDataValid
        {
            get { return this._isSslProfileDataValid; }
            private set
            {
                if (value != this._isSslProfileDataValid)
                {
                    this._isSslProfileDataValid = value;
                    this.NotifyPropertyChange("IsSslProfileDataValid");
                }
            }
        }
        private bool CheckSslProfileDataValidity()
        {
            // File.Exists returns false rather than throwing for null, empty or malformed paths
            // and for files the caller cannot access, so any of these gives an invalid profile.
            return File.Exists(this.SslProfilePath);
        }
        
        private string _terminalCertificatePath = string.Empty;
        public string TerminalCertificatePath
        {
            get { return this._terminalCertificatePath; }
            set
            {
                if (value != this._terminalCertificatePath)
                {
                    this._terminalCertificatePath = value;
                    this.NotifyPropertyChange("TerminalCertificatePath");
                    // Either certificate path changing re-runs the combined check below, so the
                    // flag depends on both paths together.
                    this.IsLegacySslDataValid = this.CheckLegacySslDataValidity();
                }
            }
        }

        private string _peerCertificateAuthorityPath = string.Empty;
        public string PeerCertificateAuthorityPath
        {
            get { return this._peerCertificateAuthorityPath; }
            set
            {
                if (value != this._peerCertificateAuthorityPath)
                {
                    this._peerCertificateAuthorityPath = value;
                    this.NotifyPropertyChange("PeerCertificateAuthorityPath");
                    this.IsLegacySslDataValid = this.CheckLegacySslDataValidity();
                }
            }
        }

        private bool _islegacySslDataValid;
        public bool IsLegacySslDataValid
        {
            get { return this._islegacySslDataValid; }
            private set
            {
                if (value != this._islegacySslDataValid)
                {
                    this._islegacySslDataValid = value;
                    this.NotifyPropertyChange("IsLegacySslDataValid");
                }
            }
        }

        private bool CheckLegacySslDataValidity()
        {
            // Both paths must be non-blank and both files must exist. For example, with the
            // terminal certificate pointing at an existing file but the authority path still
            // empty, the result is false. It becomes true only once the authority path also names
            // an existing file.
            return !string.IsNullOrWhiteSpace(this.TerminalCertificatePath) && !string.IsNullOrWhiteSpace(this.PeerCertificateAuthorityPath) && File.Exists(this.TerminalCertificatePath) && File.Exists(this.PeerCertificateAuthorityPath);
        }

        /// <summary>
        /// The port is kept as text with a default, and this class neither parses it nor checks its
        /// range.
        /// </summary>
        private string _requestedSslPort = "11010";
        public string RequestedSslPort
        {
            get { return this._requestedSslPort; }
            set
            {
                if (value != this._requestedSslPort)
                {
                    this._requestedSslPort = value;
                    this.NotifyPropertyChange("RequestedSslPort");
                }
            }
        }


        private bool _canDisableClearTextPort;
        public bool CanDisableCleartextPort
        {
            get { return _canDisableClearTextPort; }
            // The field is spelled differently from the property, but the notification uses the
            // property name, which is the name bindings listen for.
            internal set
            {
                if (value != this._canDisableClearTextPort)
                {
                    this._canDisableClearTextPort = value;
                    this.NotifyPropertyChange("CanDisableCleartextPort");
                }
            }
        }

        private bool _canChangeSslConfiguration;
        public bool CanChangeSslConfiguration
        {
            get { return _canChangeSslConfiguration; }
            // This flag and CanDisableCleartextPort are set from outside through the internal
            // setters and trigger no other recomputation.
            internal set
            {
                if (value != this._canChangeSslConfiguration)
                {
                    this._canChangeSslConfiguration = value;
                    this.NotifyPropertyChange("CanChangeSslConfiguration");
                }
            }
        }

        private string _nextStepsText = string.Empty;
        public string NextStepsText
        {
            get { return this._nextStepsText; }
            // Shown text for the user; it starts empty rather than null, so bindings display
            // nothing until it is set.
            internal set
            {
                if (value != this._nextStepsText)
                {
                    this._nextStepsText = value;
                    this.NotifyPropertyChange("NextStepsText");
                }
            }
        }
        #endregion Device/UI configuration data

        #region Device Data Properties
        /// <summary>
        /// These device values start empty, so an unset value binds as an empty string. Assigning
        /// null differs from empty and raises a notification.
        /// </summary>
        private string mAccessPointName = string.Empty;
        public string AccessPointName
        {
            get { return mAccessPointName; }
            set
            {
                // An early return when the value is unchanged gives the same
                // no-duplicate-notification rule as the guarded setters above.
                if (value == mAccessPointName)
                    return;

                mAccessPointName = value;
                NotifyPropertyChange("AccessPointName");
            }
        }

        private string mAccessNumber = string.Empty;
        public string AccessNumber
        {
            get { return mAccessNumber; }
            set
            {
                if (value == mAccessNumber)
                    return;

                // The stored value is replaced before the notification is raised, so handlers that
                // read AccessNumber see the new value.
                mAccessNumber = value;
                NotifyPropertyChange("AccessNumber");
            }
        }

        private string mUserName = string.Empty;
        public string UserName
        {
            get { return mUserName; }
            set
            {
                if (value == mUserName)
                    return;

                // As with the other device strings, no validation is done here; any string,
                // including null, is stored and announced.
                mUserName = value;
                NotifyPropertyChange("UserName");
            }
        }
        #endregion Device Data Properties
    }
}
