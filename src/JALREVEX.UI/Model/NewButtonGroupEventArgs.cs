using JALREVEX.PluginLoader;
using System;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// EventArgs for GroupButton event
    /// </summary>
    public class NewButtonGroupEventArgs : EventArgs
    {

        /// <summary>
        /// The header of the new button group; it may be null, since the constructor does not check
        /// it.
        /// </summary>
        public IGroupHeader Header { get; }

        /// <summary>
        /// Initializes a new instance of the NewButtonGroupEventArgs class with the specific header
        /// </summary>
        /// <param name="header">the new group header</param>
        public NewButtonGroupEventArgs(IGroupHeader header)
        {
            Header = header;
        }

    }
}
