/*
 * Supplies a group header with a caption from the plugin's resources and an image looked up in
 * application resources, falling back to a default logo.
 */
using JALREVEX.Plugins.DateConfigurationTabFeature.Resources;
using System.Windows;
using System.Windows.Media;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.DateConfigurationTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        public DeviceSettingsGroupHeader()
        {
        }

        #region IGroupHeader Members

        public string GroupHeaderName
        {
            get 
            {
                return DateConfigurationTabFeatureResources.GROUP_BUTTON;
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is missing, which leads to the fallback; a
                    // resource of another type gives null through the as cast instead.
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }

        #endregion
    }
}
