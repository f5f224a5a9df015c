/*
 * Pairs a Terminal_protocol value with a description text on top of BaseEnumEntity, so that one
 * item can stand for one selectable protocol option.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.ThriftConfiguration
{
    public class ChangeProtocolParameterItems : BaseEnumEntity
    {
        private Terminal_protocol _terminalProtocolOption;
        public Terminal_protocol TerminalProtocolOption
        {
            get { return _terminalProtocolOption; }
            set
            {
                _terminalProtocolOption = value;
                this.NotifyPropertyChange(nameof(TerminalProtocolOption));
            }
        }

        public ChangeProtocolParameterItems()
        {

        }

        public ChangeProtocolParameterItems(Terminal_protocol protocolOption, string description)
        {
            // Assigning through the property rather than the field also calls
            // NotifyPropertyChange, and Description is set on the base afterwards.
            TerminalProtocolOption = protocolOption;
            base.Description = description;
        }
    }
}
