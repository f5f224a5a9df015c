namespace JALREVEX.ThriftConfiguration
{
    using Common.Infrastructure;
    using JALREVEX.Common.ErrorLog;
    using System;

    /// <summary>
    /// Represents a terminal type item
    /// </summary>
    public class TerminalTypeItem : BaseEnumEntity
    {
        /// <summary>
        /// Starts at the enum's zero value, so the setter below raises no change notification when
        /// that value is assigned first.
        /// </summary>
        private TerminalType _terminalType;

        /// <summary>
        /// Gets or sets the terminal type enumeration value.
        /// </summary>
        public TerminalType TerminalType
        {
            get { return _terminalType; }
            set
            {
                // Returning early on an equal value keeps bound listeners from being told of
                // changes that did not happen.
                if (value == _terminalType)
                    return;
                _terminalType = value;
                // The string must match the property name exactly, or bindings listening for this
                // property miss the update.
                NotifyPropertyChange("TerminalType");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalTypeItem"/> class.
        /// </summary>
        public TerminalTypeItem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalTypeItem"/> class.
        /// </summary>
        /// <param name="terminalType">
        /// Terminal Type
        /// </param>
        /// <param name="description">
        /// Terminal Type Description
        /// </param>
        public TerminalTypeItem(TerminalType terminalType, string description)
        {
            // Assigning through the property, not the field, raises the change notification.
            TerminalType = terminalType;
            Description = description;
        }
    }
}
