using System;

namespace JALREVEX.PluginLoader
{
    /// <summary>
    /// Raised when the plugins found in the Plugins folder cannot be loaded; Core shows the
    /// message with the buffered load results and ends the application.
    /// </summary>
    public class PluginLoadException : Exception
    {
        public PluginLoadException(string message) : base(message)
        {
        }

        public PluginLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
