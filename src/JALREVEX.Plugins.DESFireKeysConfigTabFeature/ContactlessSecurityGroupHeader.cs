/*
 * Supplies the label and icon of a group header for the host's plugin UI. The label comes from the
 * plugin's embedded string table, with a fixed English fallback. The icon comes from the running
 * WPF application's resources, with a default logo as fallback.
 */
using JALREVEX.PluginLoader;
using System.Resources;
using System.Windows;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    public class ContactlessSecurityGroupHeader : IGroupHeader
    {
        /// <summary>
        /// Resources reader
        /// </summary>
        private ResourceManager mResourceManager;
        public ContactlessSecurityGroupHeader()
        {
            mResourceManager =
                new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources"
                                    , System.Reflection.Assembly.GetExecutingAssembly());

        }
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string groupHeaderName = mResourceManager.GetString("GROUP_BUTTON");
                    // GetString returns null when the key is absent. That case and an empty entry
                    // both fall back to the fixed name.
                    if (!string.IsNullOrEmpty(groupHeaderName))
                    {
                        return groupHeaderName;
                    }
                    return "Contactless Security";
                }
                return "Contactless Security";
            }
        }
        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is not found, which sends control to the
                    // catch. A resource of another type does not throw; the as-cast yields null
                    // instead.
                    return Application.Current.FindResource("KeyConfig") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }
    }
}
