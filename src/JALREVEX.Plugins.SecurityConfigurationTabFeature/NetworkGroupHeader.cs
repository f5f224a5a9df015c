/*
 * Supplies the group heading text and logo for the security configuration group. The logo comes
 * from the application's resources, with a default logo used when the network logo is missing.
 */
using System.Windows;
using System.Windows.Media;
using JALREVEX.PluginLoader;
using Resources = JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;

namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    public class NetworkGroupHeader : IGroupHeader
    {
        public string GroupHeaderName { get { return Resources.SecurityConfigurationResource.GROUP_BUTTON; } }

        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage image;
                try
                {
                    // FindResource throws when the key is not found, so the catch turns a missing
                    // logo into null and lets the fallback below run.
                    image = Application.Current.FindResource("NetworkConfigLogo") as DrawingImage;
                }
                catch
                {
                    image = null;
                }
                if (image == null)
                {
                    // This lookup is outside the try block, so if the default logo is also
                    // missing, the exception leaves the getter.
                    image = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
                return image;
            }
        }
    }
}
