/*
 * Holds the settings for a USB script: one on/off flag per device command plus an object carrying
 * that command's parameters. Every property setter stores its value and then calls
 * NotifyPropertyChange from BaseEntity with the property's own name, so bound views can react.
 * ChangeProtocolCommandParameter extends the shared CommandParameter type with one extra
 * selectable value for the protocol-change command. Nothing here ties a flag to its parameter
 * object; each is read and written on its own.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common.Interfaces.Services;
using JALREVEX.Common.Infrastructure.Commands;
using JALREVEX.Device;
using JALREVEX.Device.UsbScript;
using JALREVEX.Common.Interfaces;
using JALREVEX.Common.Interfaces.Device;
using JALREVEX.ThriftConfiguration;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    /// <summary>
    /// This Class holds the Configuration Command Parameters
    /// </summary>
    public class ConfigurationParameter : BaseEntity
    {
        #region Variables

        /// <summary>
        /// The write flags all start false, so a new instance has every command turned off until a
        /// caller sets them.
        /// </summary>
        private bool _writeGetIPCommand = false;
        private bool _writeSetIPCommand = false;
        private bool _writeFirmwareUpgrade = false;
        /// <summary>
        /// Unlike the flags, this field and the parameter fields below have no initializer, so they
        /// stay null until assigned through their properties.
        /// </summary>
        private GetFirmwareUpgradeParameter _SetFirmwareUpgrade;
        private bool _writeResetCommand = false;
        private bool _writeChangeProtocolCommand = false;
        private bool _writeUnsecureSSLCommand = false;
        private bool _writeDiagnosticsFileCommand = false;
        private bool _writeSetErrorLogCommand = false;
        private ResetCommandPerameter _resetCommandPerameter;
        private GetIPCommandParameter _getIPCommandParameters;
        private SetIPCommandParameter _setIPCommandParameters;
        private CommandParameter _unsecureSSLCommandParameters;
        private ChangeProtocolCommandParameter _changeProtocolCommandParameters;
        private CommandParameter _diagnosticsFileCommandParameters;
        private ErrorLogCommandParameter _setErrorLogCommandParameters;
        #endregion

        #region Functions
        /// <summary>
        /// Each flag property follows the same shape: assign the field, then notify with the
        /// property name.
        /// </summary>
        public bool WriteGetIPCommand
        {
            get { return _writeGetIPCommand; }
            set
            {
                _writeGetIPCommand = value;
                // The string passed must match the property name exactly; renaming the property
                // without also changing this literal sends a notification under the old name.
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
        /// This property pairs with the WriteFirmwareUpgrade flag, even though its name and type
        /// name differ from that flag's pattern; the names are used as they stand.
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
                // The setter does not compare the new value with the old one, so assigning the
                // same value again still raises a notification.
                _writeResetCommand = value;
                NotifyPropertyChange("WriteResetCommand");
            }
        }

        public bool WriteChangeProtocolCommand
        {
            get { return _writeChangeProtocolCommand; }
            set
            {
                _writeChangeProtocolCommand = value;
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
        /// Setting a write flag to true does not create this object, so it may still be null while
        /// WriteResetCommand is true.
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

        public GetIPCommandParameter GetIPCommandParameters
        {
            get { return _getIPCommandParameters; }
            set
            {
                _getIPCommandParameters = value;
                NotifyPropertyChange("GetIPCommandParameters");
            }
        }

        public SetIPCommandParameter SetIPCommandParameters
        {
            get { return _setIPCommandParameters; }
            set
            {
                _setIPCommandParameters = value;
                NotifyPropertyChange("SetIPCommandParameters");
            }
        }

        /// <summary>
        /// The unsecure SSL command and the diagnostics file command (below) both use the plain
        /// CommandParameter type, because neither has a dedicated subclass in this file.
        /// </summary>
        public CommandParameter UnsecureSSLCommandParameters
        {
            get { return _unsecureSSLCommandParameters; }
            set
            {
                _unsecureSSLCommandParameters = value;
                NotifyPropertyChange("UnsecureSSLCommandParameters");
            }
        }

        public ChangeProtocolCommandParameter ChangeProtocolCommandParameters
        {
            get { return _changeProtocolCommandParameters; }
            set
            {
                _changeProtocolCommandParameters = value;
                NotifyPropertyChange("ChangeProtocolCommandParameters");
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
        /// Pairs with WriteSetErrorLogCommand and holds an ErrorLogCommandParameter instance.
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
        #endregion
    }

    /// <summary>
    /// Because this class derives from CommandParameter, it can be stored anywhere a
    /// CommandParameter is expected, in addition to ChangeProtocolCommandParameters above.
    /// </summary>
    public class ChangeProtocolCommandParameter : CommandParameter
    {
        private ChangeProtocolParameterItems _selectedChangeProtocolParameter;

        /// <summary>
        /// Holds the option chosen for the protocol change; it starts null until a value is
        /// assigned.
        /// </summary>
        public ChangeProtocolParameterItems SelectedChangeProtocolParameter
        {
            get { return _selectedChangeProtocolParameter; }
            set 
            {
                _selectedChangeProtocolParameter = value;
                // NotifyPropertyChange is reached through CommandParameter, which gives this
                // subclass the same notification behaviour as the other parameter types.
                NotifyPropertyChange("SelectedChangeProtocolParameter");
            }
        }
    }
}
