using JALREVEX.PluginLoader;
using System.Reflection;
using JALREVEX.Plugins.RebootFeature.Resources;
using System.Resources;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.RebootFeature
{
    /// <summary>
    /// This class represents the group header and its associated button in the feature bar.
    /// The button will be navigated to the Group page which could contain one or many child features.
    /// </summary>
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        #region Private Fields

        ResourceManager mResourceManager;
        #endregion

        /// <summary>
        /// This is DeviceSettingsGroupHeader plugin constructor.
        /// </summary>
        public DeviceSettingsGroupHeader()
        {
            // The base name must match the embedded resource name exactly, or every GetString call
            // throws MissingManifestResourceException.
            mResourceManager = new System.Resources.ResourceManager("JALREVEX.Plugins.RebootFeature.Resources.RebootFeatureResources", Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// Property to get the name of the button.
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string strGroupButton = mResourceManager.GetString("GROUP_BUTTON");
                    // The literal text is the fallback when the resource is missing or empty, so
                    // the header never shows a blank label.
                    return (!(string.IsNullOrEmpty(strGroupButton)) ? strGroupButton : "Device Settings");
                }
                else return "Device Settings";
            }
        }

        /// <summary>
        /// Image path of the button to be shown.
        /// </summary>
        public DrawingImage ImagePath
        {
            get 
            {
                try 
                {
                    // FindResource throws when the key is absent; the catch then falls back to the
                    // default logo, which throws in the same way if it is absent too.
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
