/*
 * Holds the bindable state for a connection tab: device capability flags, TLS file paths and their
 * validity, TCP and TLS port values, LTE credentials and TLS profile selection. Every setter
 * reports changes through NotifyPropertyChange, and all but IsDeviceConnected and
 * SupportedTlsProfilesList stay silent when the new value equals the old one. Several values are
 * derived from others, so an input's setter either recomputes a stored result (communication, TLS
 * and legacy validity flags) or raises change events for computed names that have no backing field
 * (IsTlsProfileDataValid, CommitRequired, CanUpdateActiveProfile, NextStepsText) so bindings
 * re-read them. The file checks call File.Exists when they run, so a file that appears or vanishes
 * later is only noticed when a related input changes again.
 */
using JALREVEX.PluginLoader;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    /// <summary>
    /// Data context class for the connection tab view.
    /// </summary>
    internal class DataContext : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsDeviceConnected; its setter raises a change event on every
        /// assignment, even when the value is the same.
        /// </summary>
        private bool _isDeviceConnected;

        /// <summary>
        /// Cached result of CheckCanConfigureDeviceCommunication; it is only refreshed from the
        /// Ethernet, Wi-Fi and Serial setters, so it stays false until one of them changes.
        /// </summary>
        private bool _canConfigureDeviceCommunication;
        private bool _canConfigureDeviceEthernet;
        private bool _canConfigureDeviceWifi;
        private bool _canConfigureDeviceSerial;
        private bool _deviceSupportsFullDuplexSerial;

        private bool _canConfigureDeviceTls;
        /// <summary>
        /// Starts at the enum's default value; CanConfigureDeviceTls is only recomputed when
        /// TlsFileType is assigned a different value, so it stays false until then.
        /// </summary>
        private TlsFileType _tlsFileType;
        /// <summary>
        /// Cached legacy certificate validity; it is recomputed only when TerminalCertificatePath
        /// or PeerCertificateAuthorityPath changes.
        /// </summary>
        private bool _islegacyTlsDataValid;
        private string _tlsProfilePath = string.Empty;
        private string _terminalCertificatePath = string.Empty;
        private string _peerCertificateAuthorityPath = string.Empty;

        private ushort _currentTcpPort = 0;

        /// <summary>
        /// Kept as raw text; nothing in this class parses or range-checks the requested port.
        /// </summary>
        private string _requestedTlsPort = "11010";
        private bool _canDisableClearTextPort;
        private bool _canChangeTlsConfiguration;

        /// <summary>
        /// Property-changed event invoked when any of the properties change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method used to notify bindings when a property changes.
        /// </summary>
        public void NotifyPropertyChange(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing; otherwise handlers run
            // synchronously on the caller's thread before the setter continues.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Boolean a device is connected/disconnected
        /// </summary>
        public bool IsDeviceConnected
        {
            get { return _isDeviceConnected; }
            // Unlike the other setters, there is no equality check here, so bindings are notified
            // even if the connection state did not change.
            internal set
            {
                _isDeviceConnected = value;
                NotifyPropertyChange(nameof(IsDeviceConnected));
            }
        }

        /// <summary>
        /// Indicates if the device can be configured.
        /// </summary>
        public bool CanConfigureDeviceCommunication
        {
            get { return _canConfigureDeviceCommunication; }

            // Private because the value is only ever derived; callers change it indirectly through
            // the three transport flags.
            private set
            {
                if (value != _canConfigureDeviceCommunication)
                {
                    _canConfigureDeviceCommunication = value;
                    NotifyPropertyChange(nameof(CanConfigureDeviceCommunication));
                }
            }
        }

        /// <summary>
        /// True when at least one transport can be configured, e.g. Ethernet false, Wi-Fi true,
        /// Serial false gives true; clearing Wi-Fi then gives false.
        /// </summary>
        private bool CheckCanConfigureDeviceCommunication()
        {
            return CanConfigureDeviceEthernet || CanConfigureDeviceWifi || CanConfigureDeviceSerial;
        }

        /// <summary>
        /// Property used to indicate if Ethernet can be configured.
        /// </summary>
        public bool CanConfigureDeviceEthernet
        {
            get { return _canConfigureDeviceEthernet; }
            internal set
            {
                if (value != _canConfigureDeviceEthernet)
                {
                    _canConfigureDeviceEthernet = value;
                    NotifyPropertyChange(nameof(CanConfigureDeviceEthernet));
                    // The flag's own event goes out first, then the aggregate is recomputed; the
                    // aggregate setter raises its event only if the result actually flips.
                    CanConfigureDeviceCommunication = CheckCanConfigureDeviceCommunication();
                }
            }
        }

        /// <summary>
        /// Property used to indicate if Wi-Fi can be configured.
        /// </summary>
        public bool CanConfigureDeviceWifi
        {
            get { return _canConfigureDeviceWifi; }
            internal set
            {
                if (value != _canConfigureDeviceWifi)
                {
                    _canConfigureDeviceWifi = value;
                    NotifyPropertyChange(nameof(CanConfigureDeviceWifi));
                    CanConfigureDeviceCommunication = CheckCanConfigureDeviceCommunication();
                }
            }
        }

        /// <summary>
        /// Property used to indicate if Serial can be configured.
        /// </summary>
        public bool CanConfigureDeviceSerial
        {
            get { return _canConfigureDeviceSerial; }
            internal set
            {
                if (value != _canConfigureDeviceSerial)
                {
                    _canConfigureDeviceSerial = value;
                    NotifyPropertyChange(nameof(CanConfigureDeviceSerial));
                    CanConfigureDeviceCommunication = CheckCanConfigureDeviceCommunication();
                }
            }
        }

        /// <summary>
        /// Property set if device can support serial full duplex.
        /// </summary>
        public bool DeviceSupportsFullDuplexSerial
        {
            get { return _deviceSupportsFullDuplexSerial; }
            internal set
            {
                if (value != _deviceSupportsFullDuplexSerial)
                {
                    _deviceSupportsFullDuplexSerial = value;
                    NotifyPropertyChange(nameof(DeviceSupportsFullDuplexSerial));
                }
            }
        }

        /// <summary>
        /// Indicates if the device can be configured.
        /// </summary>
        public bool CanConfigureDeviceTls
        {
            // Private setter: the value follows TlsFileType and is not set directly.
            get { return _canConfigureDeviceTls; }
            private set
            {
                if (value != _canConfigureDeviceTls)
                {
                    _canConfigureDeviceTls = value;
                    NotifyPropertyChange(nameof(CanConfigureDeviceTls));
                }
            }
        }

        /// <summary>
        /// TLS files type.
        /// </summary>
        public TlsFileType TlsFileType
        {
            get { return _tlsFileType; }
            internal set
            {
                if (value != _tlsFileType)
                {
                    _tlsFileType = value;
                    NotifyPropertyChange(nameof(TlsFileType));
                    // TLS is configurable for any file type except None.
                    CanConfigureDeviceTls = (value != TlsFileType.None);
                }
            }
        }

        /// <summary>
        /// TLS archive path.
        /// </summary>
        public string TlsProfilePath
        {
            get { return _tlsProfilePath; }
            set
            {
                if (value != _tlsProfilePath)
                {
                    _tlsProfilePath = value;
                    NotifyPropertyChange(nameof(TlsProfilePath));
                    // IsTlsProfileDataValid has no backing field, so its event must be raised by
                    // every input that feeds it: this path, the two TlsConnect paths and the
                    // values behind CommitRequired.
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                }
            }
        }

        /// <summary>
        /// Indicates if TLS Profile path/password is valid.
        /// </summary>
        public bool IsTlsProfileDataValid
        {
            // The profile file must exist; when CommitRequired is true, both TlsConnect files must
            // exist as well. E.g. rotation supported, selected and active profile both 0,
            // configuration not changeable, so CommitRequired is true and all three files are
            // needed; with selected 1 and active 0 only the profile file counts.
            get { return File.Exists(TlsProfilePath) && (!CommitRequired || IsTlsConnectDataValid); }
        }

        /// <summary>
        /// Indicates if additional files for connecting to a TLS server are valid.
        /// </summary>
        private bool IsTlsConnectDataValid
        {
            // File.Exists returns false for null or empty paths, so unset TlsConnect paths make
            // this false.
            get { return File.Exists(TlsConnectTerminalCaPath) && File.Exists(TlsConnectClientCertificatePath); }
        }

        /// <summary>
        /// Terminal certificate path.
        /// </summary>
        public string TerminalCertificatePath
        {
            get { return _terminalCertificatePath; }
            set
            {
                if (value != _terminalCertificatePath)
                {
                    _terminalCertificatePath = value;
                    NotifyPropertyChange(nameof(TerminalCertificatePath));
                    // Validity is recomputed after the new path is stored, since
                    // CheckLegacyTlsDataValidity reads the properties, not the incoming value.
                    IsLegacyTlsDataValid = CheckLegacyTlsDataValidity();
                }
            }
        }

        /// <summary>
        /// Peer certificate path.
        /// </summary>
        public string PeerCertificateAuthorityPath
        {
            get { return _peerCertificateAuthorityPath; }
            set
            {
                if(value != _peerCertificateAuthorityPath)
                {
                    _peerCertificateAuthorityPath = value;
                    NotifyPropertyChange(nameof(PeerCertificateAuthorityPath));
                    // Same recomputation as the terminal path, so either path can be set first.
                    IsLegacyTlsDataValid = CheckLegacyTlsDataValidity();
                }
            }
        }

        /// <summary>
        /// Indicates if the TLS Certificate & Key pair file(s) are valid.
        /// </summary>
        public bool IsLegacyTlsDataValid
        {
            get { return _islegacyTlsDataValid; }
            // Private because the value is derived from the two certificate paths.
            private set
            {
                if (value != _islegacyTlsDataValid)
                {
                    _islegacyTlsDataValid = value;
                    NotifyPropertyChange(nameof(IsLegacyTlsDataValid));
                }
            }
        }

        /// <summary>
        /// Function used to check validity of the Certificates.
        /// </summary>
        private bool CheckLegacyTlsDataValidity()
        {
            // Both paths must be non-blank and point to existing files; e.g. terminal path set to
            // an existing file but peer path empty gives false.
            return !string.IsNullOrWhiteSpace(TerminalCertificatePath) && !string.IsNullOrWhiteSpace(PeerCertificateAuthorityPath)
                                                                       && File.Exists(TerminalCertificatePath) && File.Exists(PeerCertificateAuthorityPath);
        }

        /// <summary>
        /// Current TCP port, 0 to 65535.
        /// </summary>
        public ushort CurrentTcpPort
        {
            get { return _currentTcpPort; }
            internal set
            {
                // The ushort type alone bounds the port to 0 to 65535; no further validation
                // happens here.
                if (value != _currentTcpPort)
                {
                    _currentTcpPort = value;
                    NotifyPropertyChange(nameof(CurrentTcpPort));
                }
            }
        }

        /// <summary>
        /// TLS requested port string.
        /// </summary>
        public string RequestedTlsPort
        {
            get { return _requestedTlsPort; }
            set
            {
                // Plain string comparison, so "11010" and " 11010" count as different values and
                // both raise change events.
                if (value != _requestedTlsPort)
                {
                    _requestedTlsPort = value;
                    NotifyPropertyChange(nameof(RequestedTlsPort));
                }
            }
        }

        /// <summary>
        /// Indicates if the clear text port can be disabled.
        /// </summary>
        public bool CanDisableCleartextPort
        {
            get { return _canDisableClearTextPort; }
            internal set
            {
                if (value != _canDisableClearTextPort)
                {
                    _canDisableClearTextPort = value;
                    NotifyPropertyChange(nameof(CanDisableCleartextPort));
                    NotifyPropertyChange(nameof(NextStepsText));
                }
            }
        }

        /// <summary>
        /// Indicates if the TLS configuration can be changed.
        /// </summary>
        public bool CanChangeTlsConfiguration
        {
            get { return _canChangeTlsConfiguration; }
            internal set
            {
                if (value != _canChangeTlsConfiguration)
                {
                    _canChangeTlsConfiguration = value;
                    NotifyPropertyChange(nameof(CanChangeTlsConfiguration));
                    // Raises events for every computed property that reads
                    // CanChangeTlsConfiguration, so bound views refresh the derived state along
                    // with the flag.
                    NotifyPropertyChange(nameof(CanUpdateActiveProfile));
                    NotifyPropertyChange(nameof(CommitRequired));
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                    NotifyPropertyChange(nameof(NextStepsText));
                }
            }
        }

        /// <summary>
        /// Property used to set the text showed on the next step area.
        /// </summary>
        public string NextStepsText
        {
            get
            {
                // With rotation support, a selected profile different from the active one always
                // yields the other-profile text; otherwise the commit variants apply. E.g.
                // selected 2, active 2, configuration not changeable gives the TLS commit text.
                if (SupportsSecuredTlsRotation)
                {
                    if (SelectedTlsProfile != ActiveTlsProfile)
                    {
                        return Resources.ConnectionQuickConfigResource.TLS_LABEL_NEXT_STEPS_OTHER_PROFILE;
                    }
                    return !CanChangeTlsConfiguration
                        ? Resources.ConnectionQuickConfigResource.TLS_LABEL_NEXT_STEPS_TLS_COMMIT
                        : Resources.ConnectionQuickConfigResource.TLS_LABEL_NEXT_STEPS_TCP_COMMIT;
                }
                
                // Without rotation support the profile indexes are ignored and only
                // CanChangeTlsConfiguration picks between the TLS and TCP texts.
                return !CanChangeTlsConfiguration
                        ? Resources.ConnectionQuickConfigResource.TLS_LABEL_NEXT_STEPS_TLS
                        : Resources.ConnectionQuickConfigResource.TLS_LABEL_NEXT_STEPS_TCP;
            }
        }

        /// <summary>
        /// LTE Access point name.
        /// </summary>
        public string AccessPointName
        {
            // The LTE text fields start as empty strings, not null, so bindings see an empty value
            // until something is assigned.
            get { return mAccessPointName; }
            set
            {
                if (value != mAccessPointName)
                {
                    mAccessPointName = value;
                    NotifyPropertyChange(nameof(AccessPointName));
                }
            }
        }

        /// <summary>
        /// LTE Access number.
        /// </summary>
        public string AccessNumber
        {
            get { return mAccessNumber; }
            set
            {
                if (value !=  mAccessNumber)
                {
                    mAccessNumber = value;
                    NotifyPropertyChange(nameof(AccessNumber));
                }
            }
        }

        /// <summary>
        /// LTE User name.
        /// </summary>
        public string UserName
        {
            get { return mUserName; }
            set
            {
                if (value != mUserName)
                {
                    mUserName = value;
                    NotifyPropertyChange(nameof(UserName));
                }
            }
        }

        /// <summary>
        /// Property indicating that the firmware version on the connected device supports SecuredTLSKeyRotationRequest.
        /// </summary>
        public bool SupportsSecuredTlsRotation
        {
            // Backed by mSupportsCertificateRotation; this flag gates both CommitRequired and the
            // first branch of NextStepsText.
            get { return mSupportsCertificateRotation; }
            set
            {
                if (value != mSupportsCertificateRotation)
                {
                    mSupportsCertificateRotation = value;
                    NotifyPropertyChange(nameof(SupportsSecuredTlsRotation));
                    // The same set of computed properties is refreshed here as in the
                    // CanChangeTlsConfiguration setter, since both flags feed them.
                    NotifyPropertyChange(nameof(CanUpdateActiveProfile));
                    NotifyPropertyChange(nameof(CommitRequired));
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                    NotifyPropertyChange(nameof(NextStepsText));
                }
            }
        }

        /// <summary>
        /// Stores the profile index back from the combo box.
        /// </summary>
        public int SelectedTlsProfile
        {
            // Both profile indexes start at 0, so they compare equal until one is changed;
            // CommitRequired then depends only on the two flags.
            get { return mSelectedTlsProfile; }
            set
            {
                if (value != mSelectedTlsProfile)
                {
                    mSelectedTlsProfile = value;
                    NotifyPropertyChange(nameof(SelectedTlsProfile));
                    // CommitRequired compares the selected index with the active one, so changing
                    // either index refreshes it, the profile validity and the next-steps text.
                    NotifyPropertyChange(nameof(CommitRequired));
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                    NotifyPropertyChange(nameof(NextStepsText));
                }
            }
        }

        /// <summary>
        /// Stores the TLS active profile index.
        /// </summary>
        public int ActiveTlsProfile
        {
            get { return mActiveTlsProfile; }
            set
            {
                if (value != mActiveTlsProfile)
                {
                    // CanUpdateActiveProfile does not read the indexes, so unlike the two flag
                    // setters this setter does not raise its event.
                    mActiveTlsProfile = value;
                    NotifyPropertyChange(nameof(ActiveTlsProfile));
                    NotifyPropertyChange(nameof(CommitRequired));
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                    NotifyPropertyChange(nameof(NextStepsText));
                }
            }
        }
        
        /// <summary>
        /// Property that returns if active profile can be updated.
        /// </summary>
        public bool CanUpdateActiveProfile => SupportsSecuredTlsRotation || CanChangeTlsConfiguration;
        
        /// <summary>
        /// Property that describes when a commit is required to the approved key request on Secured TLS.
        /// </summary>
        public bool CommitRequired => SupportsSecuredTlsRotation && SelectedTlsProfile == ActiveTlsProfile && !CanChangeTlsConfiguration;
        
        /// <summary>
        /// TlsConnect terminal CA path (used when device supports Secure Key Management).
        /// </summary>
        public string TlsConnectTerminalCaPath
        {
            // Starts empty, so IsTlsProfileDataValid is false whenever CommitRequired is true
            // until this path and the client certificate path both point to existing files.
            get => mTlsConnectTerminalCaPath;
            set
            {
                if (value != mTlsConnectTerminalCaPath)
                {
                    mTlsConnectTerminalCaPath = value;
                    NotifyPropertyChange(nameof(TlsConnectTerminalCaPath));
                    // Only IsTlsProfileDataValid depends on this path, and only while
                    // CommitRequired is true.
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                }
            }
        }
        
        /// <summary>
        /// TlsConnect client certificate path (used when device supports Secure Key Management).
        /// </summary>
        public string TlsConnectClientCertificatePath
        {
            get => mTlsConnectClientCertificatePath;
            set
            {
                if (value != mTlsConnectClientCertificatePath)
                {
                    mTlsConnectClientCertificatePath = value;
                    NotifyPropertyChange(nameof(TlsConnectClientCertificatePath));
                    NotifyPropertyChange(nameof(IsTlsProfileDataValid));
                }
            }
        }
        
        /// <summary>
        /// Supported Tls profile list
        /// </summary>
        public List<string> SupportedTlsProfilesList
        {
            get => mSupportedTlsProfilesList;
            set
            {
                // Stores the given list reference as is and raises an event on every assignment;
                // editing the list's items afterwards raises no change event.
                mSupportedTlsProfilesList = value;
                NotifyPropertyChange(nameof(SupportedTlsProfilesList));
            }
        }

        /// <summary>
        /// Backing fields for the LTE, profile and TlsConnect properties; mSupportedTlsProfilesList
        /// starts null until assigned.
        /// </summary>
        private bool mSupportsCertificateRotation;
        private int mSelectedTlsProfile;
        private int mActiveTlsProfile;
        private List<string> mSupportedTlsProfilesList;
        private string mAccessPointName = string.Empty;
        private string mAccessNumber = string.Empty;
        private string mUserName = string.Empty;
        private string mTlsConnectTerminalCaPath = string.Empty;
        private string mTlsConnectClientCertificatePath = string.Empty;
    }
}
