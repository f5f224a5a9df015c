/*
 * Supplies the caption and icon for a plugin group header. The caption comes from the plugin's
 * embedded string resources, with a fixed English fallback. The icon comes from application-wide
 * resources, with a default logo as fallback.
 */
using System.Resources;
using System.Reflection;
using JALREVEX.PluginLoader;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.JobCodesTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.JobCodesTabFeature.Resources.JobCodesResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string name = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing or empty GROUP_BUTTON entry falls back to the same literal as the
                    // branch with no resource manager.
                    return !string.IsNullOrEmpty(name) ? name : "Device Settings";
                }
                else
                    return "Device Settings";
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    // FindResource throws when a key is not found, so the catch swaps in the
                    // default logo; this second lookup is not itself guarded.
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
