/*
 * Severity levels passed to the host's Log and SpecificLog methods.
 */
namespace JALREVEX.PluginLoader
{
    public enum EnumLogLevel { DEBUG, INFO, WARN, ERROR, FATAL }
}
