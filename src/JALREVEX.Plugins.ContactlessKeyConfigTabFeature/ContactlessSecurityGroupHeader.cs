/*
 * Supplies the name and icon for the contactless security group header. The name is read from the
 * resource table, with a fixed English fallback. The icon is looked up in the running WPF
 * application's resources.
 */
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources;
using System.Resources;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class ContactlessSecurityGroupHeader : IGroupHeader
    {
        private readonly ResourceManager mResourceManager;

        public ContactlessSecurityGroupHeader()
        {
            // Looks up strings from the ContactlessKeyConfigResource resources, using the current
            // UI culture.
            mResourceManager = new ResourceManager(typeof(ContactlessKeyConfigResource));
        }

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string resource = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing or empty GROUP_BUTTON entry falls back to the fixed name, so the
                    // header always has text.
                    return !string.IsNullOrEmpty(resource) ? resource : "Contactless Security";
                }
                return "Contactless Security";
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    return Application.Current.FindResource("KeyConfig") as DrawingImage;
                }
                catch // We handle any exception that we get and we load a default image return
                {
                    // Runs only when the KeyConfig lookup throws; a KeyConfig resource of another
                    // type gives null instead.
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
