/*
 * Holds the outcome of configuration commands. CommandParameter carries one command's name, a
 * success flag and result text. CommandResponseResult gathers a list of such per-command results
 * alongside two replies that carry data: an IP configuration and a diagnostics file as raw bytes.
 * CommandParameter is also the base class of the command input types in this namespace, so each of
 * those objects carries these three result fields too.
 */
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;
using JALREVEX.Common.Infrastructure;
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class CommandParameter : BaseEntity
    {
        /// <summary>
        /// Both strings start empty rather than null and the success flag starts false, so a
        /// command that has not run reads as unsuccessful with no result text.
        /// </summary>
        private string _commandName = string.Empty;
        private bool _commandExecutionSuccess;
        private string _commandExecutionResult = string.Empty;

        public string CommandName
        {
            get { return _commandName; }
            set
            {
                _commandName = value;
                NotifyPropertyChange("CommandName");
            }
        }

        public bool CommandExecutionSuccess
        {
            get { return _commandExecutionSuccess; }
            set
            {
                _commandExecutionSuccess = value;
                NotifyPropertyChange("CommandExecutionSuccess");
            }
        }

        public string CommandExecutionResult
        {
            get { return _commandExecutionResult; }
            set
            {
                _commandExecutionResult = value;
                NotifyPropertyChange("CommandExecutionResult");
            }
        }
    }
    public class CommandResponseResult : BaseEntity
    {
        /// <summary>
        /// All three result slots are null until assigned, so callers must check them before
        /// iterating or reading members.
        /// </summary>
        private List<CommandParameter> _commandParameterResults;
        private SetIPCommandParameter _getIPConfigResult;
        private List<byte> _getDiagnosticsFileResult;

        //Below matched CommandParameter Entity For result 
        public List<CommandParameter> CommandParameterResults { get { return _commandParameterResults; } set { _commandParameterResults = value; NotifyPropertyChange("CommandParameterResults"); } }
        /// <summary>
        /// The IP configuration reply reuses SetIPCommandParameter, so the result has the same
        /// IPConfig and WiFiConfig shape that is used when setting the configuration.
        /// </summary>
        public SetIPCommandParameter GetIPConfigResult { get { return _getIPConfigResult; } set { _getIPConfigResult = value; NotifyPropertyChange("GetIPConfigResult"); } }
        /// <summary>
        /// The diagnostics file is held as a growable list of bytes; List.ToArray gives a byte
        /// array where one is needed.
        /// </summary>
        public List<byte> GetDiagnosticsFileResult { get { return _getDiagnosticsFileResult; } set { _getDiagnosticsFileResult = value; NotifyPropertyChange("GetDiagnosticsFileResult"); } }
    }
}
