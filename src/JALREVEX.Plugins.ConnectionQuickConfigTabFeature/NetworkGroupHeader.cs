namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    using System.Windows.Media;

    using JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources;
    using JALREVEX.PluginLoader;

    /// <summary>
    /// The Network Group Header defines which image and name group the tabs
    /// of a plugin. The PluginLoader will call `GroupHeaderName` and `ImagePath` and
    /// put a button in a dropdown menu (the plugin bar).
    /// </summary>
    public class NetworkGroupHeader : IGroupHeader
    {
        public string GroupHeaderName
        {
            get
            {
                return ConnectionQuickConfigResource.GROUP_BUTTON;
            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                System.Windows.Media.DrawingImage networkHeaderImage;

                // FindResource throws when the key is missing, so the catch turns that into null
                // and lets the fallback below run.
                try
                {
                    networkHeaderImage = (System.Windows.Application.Current.FindResource("NetworkConfigLogo") as DrawingImage);
                }
                catch
                {
                    networkHeaderImage = null;
                }

                if (networkHeaderImage == null)
                {
                    networkHeaderImage = (System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage);
                }

                return networkHeaderImage;
            }
        }
    }
}
