/*
 * Supplies the name and icon that the plugin host shows for the key configuration group header.
 * The name comes from the GROUP_BUTTON resource and falls back to a fixed English text when that
 * resource is empty or missing. The icon is looked up by key in the application resources, with a
 * default logo used when the first lookup throws.
 */
namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    using JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources;
    using JALREVEX.PluginLoader;
    using System.Resources;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Media;
    /// <summary>
    /// Class available to store the groupHeader details
    /// </summary>
    public class KeyConfigGroupHeader : IGroupHeader
    {
        #region Variables
        private ResourceManager mResourceManager;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor KeyConfigGroupHeader
        /// </summary>
        public KeyConfigGroupHeader()
        {
            // Creates its own ResourceManager over the same resource base name the plugin uses,
            // rather than sharing the plugin's instance.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources.ContactlessKeyConfigResource", Assembly.GetExecutingAssembly());
        }
        #endregion

        #region IGroupHeader Members

        /// <summary>
        /// Gets GroupHeader Name. 
        /// </summary>
        /// <value>GroupHeaderName.</value>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string header = mResourceManager.GetString("GROUP_BUTTON");
                    // GetString returns null for a key missing from an existing resource set, so
                    // both a missing and an empty entry lead to the fallback text.
                    if (!string.IsNullOrEmpty(header))
                    {
                        return header;
                    }
                    return "Key Configuration";
                }
                else
                {
                    return "Key Configuration";
                }
            }
        }

        /// <summary>
        /// Gets Image Path.
        /// </summary>
        /// <value>ImagePath.</value>
        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage image = null;
                try
                {
                    // FindResource throws when the key is not found, which leads to the fallback;
                    // a resource of another type yields null through the cast instead.
                    image = Application.Current.FindResource("KeyConfig") as DrawingImage;
                    return image;
                }
                catch
                {
                    // If the default logo is also missing, this call throws from inside the catch
                    // block and the exception reaches the caller.
                    image = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return image;
                }
            }
        }
        #endregion
    }
}
