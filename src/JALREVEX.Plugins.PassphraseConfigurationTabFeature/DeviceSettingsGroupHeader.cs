/*
 * Supplies the title and icon for a settings group. The title comes from the plugin's embedded
 * resource table under GROUP_BUTTON and falls back to a fixed English label. The icon is looked up
 * in the running application's resources.
 */
using System.Windows;
using System.Windows.Media;

using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.PassphraseConfigurationTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        #region Members
        private System.Resources.ResourceManager mResourceManager = null;
        #endregion

        #region Constructor
        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new System.Resources.ResourceManager(
                    "JALREVEX.Plugins.PassphraseConfigurationTabFeature.Resources.PassphraseConfigurationResource", System.Reflection.Assembly.GetExecutingAssembly());
        }
        #endregion
        #region Public Properties

        public string GroupHeaderName
        {
            get
            {
                
                // GetString returns null for an absent key, so an absent entry and an empty entry
                // both fall through to the literal default.
                if (mResourceManager != null)
                {
                    string groupHeaderName = mResourceManager.GetString("GROUP_BUTTON"); 
                    if (!string.IsNullOrEmpty(groupHeaderName))
                    {
                        return groupHeaderName;
                    }
                }
                return "Device Settings";
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                // FindResource throws when the key is not found, so the catch swaps in the generic
                // button logo; a resource found but not a DrawingImage yields null rather than the
                // fallback.
                try
                {
                    return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
        #endregion
    }
}
