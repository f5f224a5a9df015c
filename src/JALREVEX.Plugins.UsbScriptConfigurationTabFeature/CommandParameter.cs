/*
 * Holds one command's name, whether it succeeded, and its result text; each setter stores the
 * value and then calls the inherited NotifyPropertyChange with that property's own name.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public class CommandParameter : BaseEntity
    {
        /// <summary>
        /// Both strings start empty rather than null, so these getters return null only if a caller
        /// assigns null.
        /// </summary>
        string _commandName = string.Empty;
        string _commandExecutionResult = string.Empty;
        bool _commandExecutionSuccess = false;

        public string CommandName
        {
            get { return _commandName; }
            set 
            { 
                // The value is stored before notifying, so a handler that reads CommandName sees
                // the new value.
                _commandName = value;
                NotifyPropertyChange("CommandName");
            }
        }
        /// <summary>
        /// true: getting success from command
        /// false: error or timeout
        /// </summary>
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
}
