/*
 * Gives a plugin group its header: a localized title from this assembly's embedded string
 * resources and an icon from the running WPF application's resources, each with a fallback.
 */
using JALREVEX.PluginLoader;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;
        public DeviceSettingsGroupHeader()
        {
            // The base name must match an embedded resource in this assembly; lookups then follow
            // the current UI culture.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.EventSettingsTabFeature.Resources.EventSettingsResource",
                                                    Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string strValue = mResourceManager.GetString("GROUP_BUTTON");
                    // GetString returns null for a missing key; null or empty both give the fixed
                    // English title.
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        return strValue;
                    }
                    else
                    {
                        return "Device Settings";
                    }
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
                    // A missing key makes FindResource throw and switches to the default logo; a
                    // resource of another type yields null instead.
                    DrawingImage returnString = Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                    return returnString;
                }
                catch
                {
                    DrawingImage returnString = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return returnString;
                }
            }
        }
    }
}
