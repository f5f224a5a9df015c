/*
 * Supplies the label and icon for a device settings group header. It uses its own ResourceManager
 * over the same resource set as the plugin. Each property falls back to a fixed default when its
 * lookup yields nothing usable.
 */
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.CalibrateTouchscreenFeature.Resources;
using System.Resources;
using System.Reflection;
using System.Runtime;
using System.Windows.Media;
using System.Windows;
using System.Text;
using System.Windows.Controls;

namespace JALREVEX.Plugins.CalibrateTouchscreenFeature
{
    public class DeviceSettingsGroupHeader: IGroupHeader
    {
        ResourceManager mResourceManager;

        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.CalibrateTouchscreenFeature.Resources.CalibrateTouchscreenResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    // GetString returns null when the key is not found for the current culture or
                    // its fallbacks.
                    string groupButtonText = mResourceManager.GetString("GROUP_BUTTON");
                    // Both null and empty text fall back to the literal label.
                    if (!string.IsNullOrEmpty(groupButtonText))
                    {
                        return groupButtonText;
                    }
                    else
                    {
                        return "Device Settings";
                    }
                }
                else
                {
                    return "Device Settings";
                }
            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {

            get
            {
                try
                {
                    // FindResource throws when the key is absent, which triggers the default logo.
                    // `as` yields null if the resource is not a DrawingImage.
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    // If this key is also absent, the exception leaves the getter.
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
