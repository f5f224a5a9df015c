/*
 * Gathers the configuration commands a request can carry into one object. Each command appears as
 * a Write flag plus a parameter object matched to it by name. Flags start false and objects start
 * null. Nothing in this class links a flag to its object, so a caller that switches a flag on must
 * also assign the matching object. The reset, IP, firmware, protocol, SSL, diagnostics, error log
 * and cryptographic key members call NotifyPropertyChange from their setters; the members from
 * WriteAuthorizeIp through DoorOpenScheduleCommand store values without it.
 */
using System.Collections.Generic;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.ThriftConfiguration
{
    public class ConfigurationParameter : BaseEntity
    {
        #region Private Members

        /// <summary>
        /// Each Write flag starts false, so a fresh instance has no command switched on.
        /// </summary>
        private bool _writeGetIPCommand;
        private bool _writeSetIPCommand;
        private bool _writeFirmwareUpgrade;
        /// <summary>
        /// The firmware upgrade input is a GetFirmwareUpgradeParameter, whose FileName carries the
        /// chosen file and whose base fields carry the command's result.
        /// </summary>
        private GetFirmwareUpgradeParameter _SetFirmwareUpgrade;
        private bool _writeResetCommand;
        private bool _writeGetProtocolCommand;
        private bool _writeUnsecureSSLCommand;
        private bool _writeDiagnosticsFileCommand;
        private bool _writeSetErrorLogCommand;
        private bool _writeAuthorizeIp;
        private bool _writeDateTime;
        private bool _writeFile;
        private bool _writeVideo;
        private bool _writeEventConfig;
        private bool _writeJobCodeConfig;
        private bool _writePasswordConfig;
        private bool _writeSerialSettingConfig;
        private bool _writeIpSettingConfig;
        private bool _writeWiFiAccessPointConfig;
        private bool _writeMobileSettingConfig;
        /// <summary>
        /// _wiegandConfig backs WriteWiegandConfig and _writeContactCardConfig backs
        /// WriteContactlessCardConfig, so trace these two by property name rather than by field
        /// name.
        /// </summary>
        private bool _wiegandConfig;
        private bool _writeContactCardConfig;
        private bool _writeContactlessKeyConfig;
        private bool _writeControllerFeedbackConfig;
        private bool _writeUserControllerConfig;
        private bool _writePassphrase;
        private bool _writeDeviceKeyConfig;
        private bool _writeAccessSchedule;
        private bool _writeHolidaySchedule;
        private bool _writeDoorOpenSchedule;
        private bool _writeResetCryptographicKeyCommand;

        /// <summary>
        /// Every parameter object starts null; reading a member of one before it is assigned throws
        /// NullReferenceException.
        /// </summary>
        private ResetCommandPerameter _resetCommandPerameter;
        private GetIPCommandParameter _getIPCommandParameters;
        private SetIPCommandParameter _setIPCommandParameters;
        /// <summary>
        /// The unsecure SSL and diagnostics file commands use the base CommandParameter directly,
        /// so they carry only a name, a success flag and result text.
        /// </summary>
        private CommandParameter _unsecureSSLCommandParameters;
        private CommandParameter _diagnosticsFileCommandParameters;
        private ErrorLogCommandParameter _setErrorLogCommandParameters;
        private ChangeProtocolCommandParameter _changeProtocolCommandParameters;
        private AuthorizeIPCommandParameter authorizeIPCommand;
        private DateTimeCommandParameter dateTimeCommand;
        /// <summary>
        /// The file command is a list, so one request can hold several FileCommandParameter
        /// entries; it is null, not empty, until assigned.
        /// </summary>
        private List<FileCommandParameter> fileCommand;
        private VideoCommandParamater _videoCommand;
        private EventConfigurationCommandParameter _eventConfigurationParam;
        private JobCodeConfigurationParamater _jobCodeConfigurationParam;
        private PasswordParameter _passwordCommand;
        private SerialParameter _serialParameter;
        private IPSettingParameters _ipParameter;
        private WIFIAccessPointParameters _wifiParameter;
        private MobileSettingParameters _mobileParameter;
        /// <summary>
        /// Five members share KeyConfigurationParameter (Wiegand, controller feedback, user
        /// controller, contactless card and device key), while contactless key configuration has
        /// its own ContactlessKeyConfigurationParameter type.
        /// </summary>
        private KeyConfigurationParameter _wiegandConfigCommand;
        private KeyConfigurationParameter _controllerFeedbackCommand;
        private ContactlessKeyConfigurationParameter _contactlesskeyConfigCommand;
        private KeyConfigurationParameter _userControllerCommand;
        private KeyConfigurationParameter _contactlessCardCommand;
        private PassphraseParameter passphraseCommand;
        private KeyConfigurationParameter _deviceKeyConfigCommand;
        private AccessScheduleCommandParameter _accessScheduleCommand;
        private HolidayScheduleCommandParameter _holidayScheduleCommand;
        private DoorOpenScheduleCommandParameter _doorOpenScheduleCommand;
        private ResetCryptographicKeys _resetCryptographicKeys;

        #endregion

        #region Public Members

        /// <summary>
        /// Each notifying setter passes its property name as a literal, so a rename must update
        /// that string by hand; nothing checks it at compile time.
        /// </summary>
        public bool WriteGetIPCommand
        {
            get { return _writeGetIPCommand; }
            set
            {
                // The setter assigns and notifies on every write, including writes of the value
                // already held, unlike the early return in ResetParamAndTerminalMap.
                _writeGetIPCommand = value;
                NotifyPropertyChange("WriteGetIPCommand");
            }
        }

        public bool WriteSetIPCommand
        {
            get { return _writeSetIPCommand; }
            set
            {
                _writeSetIPCommand = value;
                NotifyPropertyChange("WriteSetIPCommand");
            }
        }

        public bool WriteFirmwareUpgrade
        {
            get { return _writeFirmwareUpgrade; }
            set
            {
                _writeFirmwareUpgrade = value;
                NotifyPropertyChange("WriteFirmwareUpgrade");
            }
        }

        /// <summary>
        /// Pairs by name with WriteFirmwareUpgrade; the file name and the inherited result fields
        /// live on the same object.
        /// </summary>
        public GetFirmwareUpgradeParameter SetFirmwareUpgrade
        {
            get { return _SetFirmwareUpgrade; }
            set
            {
                _SetFirmwareUpgrade = value;
                NotifyPropertyChange("SetFirmwareUpgrade");
            }
        }

        public bool WriteResetCommand
        {
            get { return _writeResetCommand; }
            set
            {
                _writeResetCommand = value;
                NotifyPropertyChange("WriteResetCommand");
            }
        }

        public bool WriteGetProtocolCommand
        {
            get { return _writeGetProtocolCommand; }
            set
            {
                _writeGetProtocolCommand = value;
                NotifyPropertyChange("WriteChangeProtocolCommand");
            }
        }

        public bool WriteUnsecureSSLCommand
        {
            get { return _writeUnsecureSSLCommand; }
            set
            {
                _writeUnsecureSSLCommand = value;
                NotifyPropertyChange("WriteUnsecureSSLCommand");
            }
        }

        public bool WriteDiagnosticsFileCommand
        {
            get { return _writeDiagnosticsFileCommand; }
            set
            {
                _writeDiagnosticsFileCommand = value;
                NotifyPropertyChange("WriteDiagnosticsFileCommand");
            }
        }

        public bool WriteSetErrorLogCommand
        {
            get { return _writeSetErrorLogCommand; }
            set
            {
                _writeSetErrorLogCommand = value;
                NotifyPropertyChange("WriteSetErrorLogCommand");
            }
        }

        /// <summary>
        /// Holds a list of ResetParameterItems, so one reset command can name several reset
        /// settings, each with its own description.
        /// </summary>
        public ResetCommandPerameter ResetCommandPerameter
        {
            get { return _resetCommandPerameter; }
            set
            {
                _resetCommandPerameter = value;
                NotifyPropertyChange("ResetCommandPerameter");
            }
        }
        /// <summary>
        /// A new GetIPCommandParameter has only Ethernet and IPv4 switched on, so assigning an
        /// untouched instance selects just those two.
        /// </summary>
        public GetIPCommandParameter GetIPCommandParameters
        {
            get { return _getIPCommandParameters; }
            set
            {
                _getIPCommandParameters = value;
                NotifyPropertyChange("GetIPCommandParameters");
            }
        }
        /// <summary>
        /// Carries an IPConfiguration and a WiFiConfiguration; both are null on a new
        /// SetIPCommandParameter and must be assigned separately.
        /// </summary>
        public SetIPCommandParameter SetIPCommandParameters
        {
            get { return _setIPCommandParameters; }
            set
            {
                _setIPCommandParameters = value;
                NotifyPropertyChange("SetIPCommandParameters");
            }
        }
        public CommandParameter UnsecureSSLCommandParameters
        {
            get { return _unsecureSSLCommandParameters; }
            set
            {
                _unsecureSSLCommandParameters = value;
                NotifyPropertyChange("UnsecureSSLCommandParameters");
            }
        }
        public CommandParameter DiagnosticsFileCommandParameters
        {
            get { return _diagnosticsFileCommandParameters; }
            set
            {
                _diagnosticsFileCommandParameters = value;
                NotifyPropertyChange("DiagnosticsFileCommandParameters");
            }
        }
        /// <summary>
        /// ErrorLogCommandParameter splits each change into a Set flag and a value, so the enable
        /// state and the level can be chosen independently.
        /// </summary>
        public ErrorLogCommandParameter SetErrorLogCommandParameters
        {
            get { return _setErrorLogCommandParameters; }
            set
            {
                _setErrorLogCommandParameters = value;
                NotifyPropertyChange("SetErrorLogCommandParameters");
            }
        }

        /// <summary>
        /// Pairs by name with WriteGetProtocolCommand and starts null like the other command
        /// objects.
        /// </summary>
        public ChangeProtocolCommandParameter ChangeProtocolCommandParameters
        {
            get { return _changeProtocolCommandParameters; }
            set
            {
                _changeProtocolCommandParameters = value;
                NotifyPropertyChange("ChangeProtocolCommandParameters");
            }
        }

        /// <summary>
        /// From here through DoorOpenScheduleCommand, the setters only store the field and call no
        /// NotifyPropertyChange, so changes to these members are not announced.
        /// </summary>
        public bool WriteAuthorizeIp
        {
            get
            {
                return _writeAuthorizeIp;
            }

            set
            {
                _writeAuthorizeIp = value;
            }
        }

        /// <summary>
        /// Pairs by name with WriteAuthorizeIp; null until assigned.
        /// </summary>
        public AuthorizeIPCommandParameter AuthorizeIPCommand
        {
            get
            {
                return authorizeIPCommand;
            }

            set
            {
                authorizeIPCommand = value;
            }
        }

        public bool WriteDateTime
        {
            get
            {
                return _writeDateTime;
            }

            set
            {
                _writeDateTime = value;
            }
        }

        /// <summary>
        /// Pairs by name with WriteDateTime; null until assigned, so check it before reading its
        /// members.
        /// </summary>
        public DateTimeCommandParameter DateTimeCommand
        {
            get
            {
                return dateTimeCommand;
            }

            set
            {
                dateTimeCommand = value;
            }
        }

        public bool WriteFile
        {
            get
            {
                return _writeFile;
            }

            set
            {
                _writeFile = value;
            }
        }

        /// <summary>
        /// Assigning replaces the whole list reference, while adding to the existing list changes
        /// it in place; neither path raises a notification.
        /// </summary>
        public List<FileCommandParameter> FileCommand
        {
            get
            {
                return fileCommand;
            }

            set
            {
                fileCommand = value;
            }
        }

        /// <summary>
        /// Backed by _writeVideo and paired by name with VideoCommand.
        /// </summary>
        public bool WriteVideoConfig
        {
            get
            {
                return _writeVideo;
            }

            set
            {
                _writeVideo = value;
            }
        }

        public VideoCommandParamater VideoCommand
        {
            get
            {
                return _videoCommand;
            }

            set
            {
                _videoCommand = value;
            }
        }

        public bool WriteEventConfig
        {
            get
            {
                return _writeEventConfig;
            }

            set
            {
                _writeEventConfig = value;
            }
        }

        /// <summary>
        /// Backed by _eventConfigurationParam and paired by name with WriteEventConfig.
        /// </summary>
        public EventConfigurationCommandParameter EventConfigurationCommand
        {
            get
            {
                return _eventConfigurationParam;
            }
            set
            {
                _eventConfigurationParam = value;
            }
        }

        public bool WriteJobCodeConfig
        {
            get
            {
                return _writeJobCodeConfig;
            }
            set
            {
                _writeJobCodeConfig = value;
            }
        }

        /// <summary>
        /// Backed by _jobCodeConfigurationParam and paired by name with WriteJobCodeConfig.
        /// </summary>
        public JobCodeConfigurationParamater JobCodeConfigurationCommand
        {
            get
            {
                return _jobCodeConfigurationParam;
            }
            set
            {
                _jobCodeConfigurationParam = value;
            }
        }

        /// <summary>
        /// The object is declared before its flag WritePasswordConfig here; the order of
        /// declaration has no effect on behaviour.
        /// </summary>
        public PasswordParameter PasswordCommand
        {
            get
            {
                return _passwordCommand;
            }
            set
            {
                _passwordCommand = value;
            }
        }

        public bool WritePasswordConfig
        {
            get
            {
                return _writePasswordConfig;
            }
            set
            {
                _writePasswordConfig = value;
            }
        }

        public bool WriteSerialSettingConfig
        {
            get
            {
                return _writeSerialSettingConfig;
            }
            set
            {
                _writeSerialSettingConfig = value;
            }
        }

        /// <summary>
        /// Pairs by name with WriteSerialSettingConfig; starts null like the other command objects.
        /// </summary>
        public SerialParameter SerialSettingCommand
        {
            get
            {
                return _serialParameter;
            }
            set
            {
                _serialParameter = value;
            }
        }

        public bool WriteIpSettingConfig
        {
            get
            {
                return _writeIpSettingConfig;
            }
            set
            {
                _writeIpSettingConfig = value;
            }
        }

        /// <summary>
        /// IpSettingCommand is a separate member from SetIPCommandParameters, so the two hold
        /// independent data and assigning one leaves the other untouched.
        /// </summary>
        public IPSettingParameters IpSettingCommand
        {
            get
            {
                return _ipParameter;
            }
            set
            {
                _ipParameter = value;
            }
        }

        public bool WriteWiFiAccessPointConfig
        {
            get
            {
                return _writeWiFiAccessPointConfig;
            }
            set
            {
                _writeWiFiAccessPointConfig = value;
            }
        }

        /// <summary>
        /// The Wi-Fi access point settings use WIFIAccessPointParameters, a type distinct from the
        /// WiFiConfiguration carried inside SetIPCommandParameters.
        /// </summary>
        public WIFIAccessPointParameters WifiAccessPointCommand
        {
            get
            {
                return _wifiParameter;
            }
            set
            {
                _wifiParameter = value;
            }
        }

        public bool WriteMobileSettingConfig
        {
            get
            {
                return _writeMobileSettingConfig;
            }
            set
            {
                _writeMobileSettingConfig = value;
            }
        }

        /// <summary>
        /// Pairs by name with WriteMobileSettingConfig; null until assigned.
        /// </summary>
        public MobileSettingParameters MobileSettingCommand
        {
            get
            {
                return _mobileParameter;
            }
            set
            {
                _mobileParameter = value;
            }
        }
        /// <summary>
        /// One of the five KeyConfigurationParameter members; each has its own field, so they hold
        /// separate values unless a caller assigns the same instance to several of them.
        /// </summary>
        public KeyConfigurationParameter WiegandConfigCommand
        {
            get
            {
                return _wiegandConfigCommand;
            }
            set
            {
                _wiegandConfigCommand = value;
            }
        }
        public bool WriteWiegandConfig
        {
            get
            {
                return _wiegandConfig;
            }
            set

            {
                _wiegandConfig = value;
            }
        }

        /// <summary>
        /// Backed by _writeContactCardConfig and paired by name with ContactlessCardCommand, not
        /// with ContactlessKeyConfigCommand, which goes with WriteContactlessKeyConfig.
        /// </summary>
        public bool WriteContactlessCardConfig
        {
            get
            {
                return _writeContactCardConfig;
            }
            set

            {
                _writeContactCardConfig = value;
            }
        }

        public KeyConfigurationParameter ControllerFeedbackCommand
        {
            get
            {
                return _controllerFeedbackCommand;
            }
            set
            {
                _controllerFeedbackCommand = value;
            }
        }

        /// <summary>
        /// The only contactless member typed ContactlessKeyConfigurationParameter;
        /// ContactlessCardCommand further down uses KeyConfigurationParameter instead.
        /// </summary>
        public ContactlessKeyConfigurationParameter ContactlessKeyConfigCommand
        {
            get
            {
                return _contactlesskeyConfigCommand;
            }
            set
            {
                _contactlesskeyConfigCommand = value;
            }
        }

        public bool WriteContactlessKeyConfig
        {
            get
            {
                return _writeContactlessKeyConfig;
            }
            set

            {
                _writeContactlessKeyConfig = value;
            }
        }

        public bool WriteControllerFeedbackConfig
        {
            get
            {
                return _writeControllerFeedbackConfig;
            }
            set

            {
                _writeControllerFeedbackConfig = value;
            }
        }
        /// <summary>
        /// Pairs by name with WriteUserControllerConfig below and shares its type with the other
        /// key configuration members.
        /// </summary>
        public KeyConfigurationParameter UserControllerCommand
        {
            get
            {
                return _userControllerCommand;
            }
            set
            {
                _userControllerCommand = value;
            }
        }

        public KeyConfigurationParameter ContactlessCardCommand
        {
            get
            {
                return _contactlessCardCommand;
            }
            set
            {
                _contactlessCardCommand = value;
            }
        }
        public bool WriteUserControllerConfig
        {
            get
            {
                return _writeUserControllerConfig;
            }
            set

            {
                _writeUserControllerConfig = value;
            }
        }

        public bool WritePassphrase
        {
            get
            {
                return _writePassphrase;
            }
            set
            {
                _writePassphrase = value;
            }
        }

        /// <summary>
        /// Pairs by name with WritePassphrase; it is backed by passphraseCommand, one of the fields
        /// without an underscore prefix.
        /// </summary>
        public PassphraseParameter PassphraseCommand
        {
            get
            {
                return passphraseCommand;
            }
            set
            {
                passphraseCommand = value;
            }
        }

        public bool WriteDeviceKeyConfig
        {
            get
            {
                return _writeDeviceKeyConfig;
            }
            set

            {
                _writeDeviceKeyConfig = value;
            }
        }

        /// <summary>
        /// Pairs by name with WriteDeviceKeyConfig; the last of the five KeyConfigurationParameter
        /// members.
        /// </summary>
        public KeyConfigurationParameter DeviceKeyConfigCommand
        {
            get
            {
                return _deviceKeyConfigCommand;
            }
            set
            {
                _deviceKeyConfigCommand = value;
            }
        }

        /// <summary>
        /// The access, holiday and door open schedules each have their own flag and parameter type,
        /// so any combination of them can be switched on at once.
        /// </summary>
        public bool WriteAccessSchedule
        {
            get
            {
                return _writeAccessSchedule;
            }
            set
            {
                _writeAccessSchedule = value;
            }
        }

        public AccessScheduleCommandParameter AccessScheduleCommand
        {
            get
            {
                return _accessScheduleCommand;
            }
            set
            {
                _accessScheduleCommand = value;
            }
        }

        public bool WriteHolidaySchedule
        {
            get
            {
                return _writeHolidaySchedule;
            }
            set
            {
                _writeHolidaySchedule = value;
            }
        }

        public HolidayScheduleCommandParameter HolidayScheduleCommand
        {
            get
            {
                return _holidayScheduleCommand;
            }
            set
            {
                _holidayScheduleCommand = value;
            }
        }

        public bool WriteDoorOpenSchedule
        {
            get
            {
                return _writeDoorOpenSchedule;
            }
            set
            {
                _writeDoorOpenSchedule = value;
            }
        }

        public DoorOpenScheduleCommandParameter DoorOpenScheduleCommand
        {
            get
            {
                return _doorOpenScheduleCommand;
            }
            set
            {
                _doorOpenScheduleCommand = value;
            }
        }

        /// <summary>
        /// This flag and ResetCryptographicKeys return to notifying setters, unlike the block just
        /// above.
        /// </summary>
        public bool WriteResetCryptographicKeyCommand
        {
            get { return _writeResetCryptographicKeyCommand; }
            set
            {
                _writeResetCryptographicKeyCommand = value;
                NotifyPropertyChange("WriteResetCryptographicKeyCommand");
            }
        }

        /// <summary>
        /// The property shares its name with its type and, like the other command objects, is null
        /// until assigned.
        /// </summary>
        public ResetCryptographicKeys ResetCryptographicKeys
        {
            get { return _resetCryptographicKeys; }
            set
            {
                _resetCryptographicKeys = value;
                NotifyPropertyChange("ResetCryptographicKeys");
            }
        }

        #endregion
    }
}
