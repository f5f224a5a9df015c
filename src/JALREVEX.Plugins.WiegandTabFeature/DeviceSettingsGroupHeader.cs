/*
 * Supplies the name and icon for the device settings group header. The name is read from the
 * plugin's embedded string resources and falls back to fixed English text. The icon is looked up
 * in the running application's resources and falls back to a default logo.
 */
using JALREVEX.Common;
using System.Windows.Media;
using System.Windows;
using System.Reflection;
using System.Resources;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceSettingsGroupHeader()
        {
            // The base name has to match the full name of the embedded resource in this assembly,
            // or lookups fail.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.WiegandTabFeature.Resources.WiegandConfigResource", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Group Header Name.
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string resValue = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing entry and an empty entry both lead to the fixed text, so the name
                    // returned is never null or empty.
                    if (!string.IsNullOrEmpty(resValue))
                        return resValue;
                    else//Default value.
                        return "Device Settings";
                }
                else//Default value.
                    return "Device Settings";
            }
        }

        /// <summary>
        /// Image Path for Group Header.
        /// </summary>
        public DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is absent, which sends control to the
                    // default logo. A resource found under this key but of another type gives null
                    // instead.
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    // If the default logo is missing too, this call's exception leaves the getter.
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
    }
}
