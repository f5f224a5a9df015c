/*
 * Supplies the group name and icon for the contactless card tab, using a fixed name when the
 * resource string is empty and a default logo when the icon lookup throws.
 */
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ContactlessCardConfigTabFeature.Resources;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature
{
    /// <summary>
    /// Puts the contactless card tab into the Contactless Security group.
    /// </summary>
    public class ContactlessSecurityGroupHeader : IGroupHeader
    {
        public string GroupHeaderName
        {
            get
            {
                string name = ContactlessCardConfigResource.GROUP_BUTTON;
                return !string.IsNullOrEmpty(name) ? name : "Contactless Security";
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
                catch
                {
                    // FindResource throws on a missing key, so this fallback runs; a missing
                    // fallback key throws out of the getter.
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
