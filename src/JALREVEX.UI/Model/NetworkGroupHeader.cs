using System.Resources;
using System.Configuration;
using System.Reflection;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// Class for Menu header related flag and link color
    /// </summary>
    public class NetworkGroupHeader : JALREVEX.PluginLoader.IGroupHeader
    {
        /// <summary>
        /// Resource manager to handle resources
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// constructor to initialize instance variables and GUI attributes
        /// </summary>
        public NetworkGroupHeader()
        {
            // The resource base name is read from the app config key ApplicationResourceFileName
            // and looked up in this assembly; a missing resource set surfaces only when GetString
            // is called, not here.
            mResourceManager = new ResourceManager(
                    ConfigurationManager.AppSettings["ApplicationResourceFileName"],
                    Assembly.GetExecutingAssembly()
                    );
        }

        /// <summary>
        ///Group header name
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                // Kept as a guard; the constructor always assigns the manager.
                if (mResourceManager != null)
                {                    
                    string text = mResourceManager.GetString("GROUP_BUTTON");
                    // Both a missing key (null) and an empty string fall back to the fixed default
                    // name.
                    if (!string.IsNullOrEmpty(text))
                    {
                        return text;
                    }
                    else
                    {
                        return "Network";
                    }
                }
                else
                {
                    return "Network";
                }
            }
        }

        /// <summary>
        /// Group button image, falling back to the default logo
        /// </summary>
        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                System.Windows.Media.DrawingImage groupHeaderImage;
                try
                {
                    groupHeaderImage = System.Windows.Application.Current.FindResource("NetworkConfigLogo") as System.Windows.Media.DrawingImage;
                    return groupHeaderImage;
                }
                catch
                {
                    // FindResource throws when the key is absent, so the catch swaps in the
                    // default logo; a resource of another type gives null without throwing. If the
                    // default is also missing, this call throws out of the getter.
                    groupHeaderImage = System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                    return groupHeaderImage;
                }
            }
        }

    }//END      
}
