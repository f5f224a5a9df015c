/*
 * Supplies the caption and icon for a settings group header. The caption comes from the embedded
 * resource table, with a fixed fallback, and the icon comes from application-wide WPF resources,
 * with a fallback image.
 */
using System.Resources;
using System.Reflection;
using System.Windows;
using JALREVEX.PluginLoader;
using System.Windows.Media;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    public class VideoPhoneSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        public VideoPhoneSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.VideoSettingsTabFeature.Resources.VideoSettingsResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                // Falls back to the fixed caption both when no resource table exists and when the
                // GROUP_BUTTON entry is null or empty.
                if (mResourceManager != null)
                {
                    string groupButton = mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(groupButton))
                        return groupButton;
                    return "Video Settings";
                }
                else
                    return "Video Settings";
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage image;
                try
                {
                    image = Application.Current.FindResource("VideoPhoneSetting") as DrawingImage;
                }
                catch
                {
                    // FindResource throws when the key is absent, so a missing VideoPhoneSetting
                    // resource switches to the default logo. A resource of another type does not
                    // throw; the as cast makes it null.
                    image = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
                return image;
            }
        }
    }
}
