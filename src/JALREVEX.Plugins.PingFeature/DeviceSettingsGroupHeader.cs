/*
 * Supplies the display name and icon for the plugin's device-settings group. The name comes from
 * the plugin's embedded string table and the icon from application-level WPF resources, with a
 * fixed English name and a default logo as fallbacks.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Resources;
using System.Reflection;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.PingFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;
        public DeviceSettingsGroupHeader()
        {
            // The base name must match the embedded resource's namespace-qualified name; a
            // mismatch surfaces only when GetString runs, not at construction.
            this.mResourceManager = new ResourceManager("JALREVEX.Plugins.PingFeature.Resources.PingFeatureResources", Assembly.GetExecutingAssembly());
        }
        public String GroupHeaderName
        {
            get
            {
                if (this.mResourceManager != null)
                {
                    String data = this.mResourceManager.GetString("GROUP_BUTTON");
                    if (!String.IsNullOrEmpty(data))
                        return data;
                    else
                        return "Device Settings";
                }
                else
                    return "Device Settings";
            }
        }
        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is absent, which sends control to the
                    // default logo; a resource of another type yields null instead.
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
