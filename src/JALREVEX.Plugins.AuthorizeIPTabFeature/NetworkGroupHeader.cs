/*
 * Supplies the group heading a host shows for this plugin: a name read from the plugin's
 * resources, with a fixed English fallback, and an image looked up in the running WPF
 * application's resources. Neither property caches its result; each get repeats the lookup. If the
 * network logo cannot be found, the image falls back to a default logo.
 */
using JALREVEX.Common;
using JALREVEX.PluginLoader;
using System.Resources;
using System.Windows;

namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    /// <summary>
    /// Network GroupHeader implementation
    /// </summary>
    public class NetworkGroupHeader : IGroupHeader
    {
        #region Variable Declaration

        /// <summary>
        /// Resource Manager object creation
        /// </summary>
        ResourceManager mResourceManager;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of NetworkGroupHeader
        /// </summary>
        public NetworkGroupHeader()
        {
            // Uses the same resource base name as AuthorizedIPPlugin, so both read the same string
            // table.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.AuthorizeIPTabFeature.Resources.AuthorizeIPTabFeatureResources", System.Reflection.Assembly.GetExecutingAssembly());
        }
        #endregion


        #region IGroupHeader Members

        /// <summary>
        /// Function to get GroupHeader
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    // A missing or empty GROUP_BUTTON string selects the fixed fallback text;
                    // otherwise the string is looked up a second time and returned.
                    if (!string.IsNullOrEmpty(mResourceManager.GetString("GROUP_BUTTON")))
                    {
                        return mResourceManager.GetString("GROUP_BUTTON");
                    }
                    else
                    {
                        return "Network and Secure communication";
                    }
                }

                // Reached only when mResourceManager is null.
                return "Network and Secure communication";
            }
        }

        /// <summary>
        /// Function to get Image
        /// </summary>
        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is not found, and the catch then looks up
                    // the default logo. That second lookup is unguarded, so its failure reaches
                    // the caller. If the found resource is not a DrawingImage, as yields null.
                    return Application.Current.FindResource("NetworkConfigLogo") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }
        #endregion
    }
}
