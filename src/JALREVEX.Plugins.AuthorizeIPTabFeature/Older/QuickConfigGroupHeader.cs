using System.Text;
using JALREVEX.PluginLoader;
using System.Windows.Media;
using System.Resources;
using System.Reflection;
using System.Windows;

namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    /// <summary>
    /// Holds the group header details
    /// </summary>
    public class QuickConfigGroupHeader : IGroupHeader
    {
        /// <summary>
        /// The resource manager
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickConfigGroupHeader" /> class.
        /// </summary>
        public QuickConfigGroupHeader()
        {
            // Resources are loaded from this assembly under the given base name, independent of
            // the view's resource manager.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.AuthorizeIPTabFeature.Resources.AuthorizeIPTabFeatureResources", Assembly.GetExecutingAssembly());
        }
        #region IGroupHeader Members

        /// <summary>
        /// Gets the name of the group header.
        /// </summary>
        /// <value>The name of the group header.</value>
        public string GroupHeaderName
        {
            get 
            {
                // Falls back to the fixed English name when the resource is missing or empty.
                if (mResourceManager != null)
                {
                    string name = mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(name))
                        return name;
                    else
                        return "Quick Configuration";
                }
                else
                {
                    return "Quick Configuration";
                }
            }
        }

        /// <summary>
        /// Gets the image path.
        /// </summary>
        /// <value>The image path.</value>
        public DrawingImage ImagePath
        {
            get 
            {
                DrawingImage drawingItem;
                try
                {
                    // FindResource throws when the key is not found, which sends control to the
                    // default logo. A resource of another type yields null here instead.
                    drawingItem = Application.Current.FindResource("QuickConfig") as DrawingImage;
                    return drawingItem;
                }
                catch
                {
                    // If the default logo is missing as well, the exception propagates to the
                    // caller.
                    drawingItem = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return drawingItem;
                }
            }
        }

        #endregion IGroupHeader Members
    }
}
