/*
 * Parameterless callback that plugins attach through AttachSelectedDeviceChangedObserver.
 */
namespace JALREVEX.PluginLoader
{
    public delegate void SelectedDeviceChangedNotificationHandler();
}
