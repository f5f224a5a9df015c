/*
 * Supplies the header text and image for a settings group. The text comes from the embedded
 * EventSettingsResource "GROUP_BUTTON" string, with a fixed fallback. The image comes from the WPF
 * application resources, with a fallback logo.
 */
using JALREVEX.PluginLoader;
using System.Resources;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    [ExcludeFromCodeCoverage]
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;
        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.EventSettingsTabFeature.Resources.EventSettingsResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                // The fixed text is used when the lookup yields null or an empty string. A
                // translation that is present but blank is therefore ignored.
                if (this.mResourceManager != null)
                {
                    var name = this.mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(name)) return name;
                }
                return ("Device Settings");
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                // FindResource throws when the key is missing, which switches to the default logo.
                // A resource of a type other than DrawingImage yields null here, with no fallback.
                try { return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage; }
                catch { return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage; }
            }
        }
    }
}
