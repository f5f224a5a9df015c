/*
 * Supplies the plugin loader's IGroupHeader with a display name and an icon. The name comes from
 * the plugin's embedded resource table, with fixed English text as a fallback. The icon is looked
 * up in the running WPF application's resources. The resource manager is built once in the
 * constructor and read on each access.
 */
namespace JALREVEX.Plugins.ScheduleManagementTab
{
    using JALREVEX.PluginLoader;
    using System.Reflection;
    using System.Resources;
    using System.Windows;
    using System.Windows.Media;

    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;
        public DeviceSettingsGroupHeader()
        {
            // The base name must match the embedded resources manifest name; otherwise GetString
            // throws MissingManifestResourceException rather than returning null.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ScheduleManagementTab.Resources.ScheduleManagementResource", Assembly.GetExecutingAssembly());
        }
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string groupHeaderName = this.mResourceManager.GetString("GROUP_BUTTON");
                    // A missing key gives null and an empty entry counts the same, so either case
                    // falls through to the fixed text.
                    if (!string.IsNullOrEmpty(groupHeaderName))
                    {
                        return groupHeaderName;
                    }
                    return "Device Settings"; // 保底文本
                }
                return "Device Settings"; // 保底文本
            }
        }
        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is absent, and the catch turns that into a
                    // lookup of the default logo; the as cast yields null if the resource is not a
                    // DrawingImage.
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
