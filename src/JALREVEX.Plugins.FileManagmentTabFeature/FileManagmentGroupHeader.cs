/*
 * Supplies the plugin's group header: a localized display name and an icon. The constructor
 * creates a resource manager. The name property reads the GROUP_BUTTON string from it and falls
 * back to a fixed English label. The image property looks up a WPF application resource and falls
 * back to a default logo key.
 */
using System.Resources;
using System.Reflection;

namespace JALREVEX.Plugins.FileManagmentTabFeature
{
    public class FileManagmentGroupHeader : JALREVEX.PluginLoader.IGroupHeader
    {
        private System.Resources.ResourceManager mResourceManager;

        /// <summary>
        /// Initializes the resource manager used for the header name
        /// </summary>
        public FileManagmentGroupHeader()
        {
            // Lookups resolve against the embedded FileManagmentResource set in this assembly; the
            // plugin class builds its own manager with the same base name.
            this.mResourceManager = new System.Resources.ResourceManager("JALREVEX.Plugins.FileManagmentTabFeature.Resources.FileManagmentResource", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// This method return the GroupHeaderName value which has header name of the specific plugin
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string value = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing or empty GROUP_BUTTON entry gives the same fixed label as the
                    // outer return.
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    else
                    {
                        return "File Managment";
                    }

                }
                return "File Managment";

            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                System.Windows.Media.DrawingImage reference;

                try
                {
                    // FindResource throws when the key is absent, which moves to the fallback key;
                    // a resource that exists but is not a DrawingImage makes the as cast return
                    // null, and null is returned with no fallback.
                    reference = System.Windows.Application.Current.FindResource("FileManagment") as System.Windows.Media.DrawingImage;
                    return reference;
                }
                catch
                {
                    // This lookup is outside any try, so a missing default logo throws to the
                    // caller.
                    reference = System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                    return reference;
                }
            }

        }
    }
}
