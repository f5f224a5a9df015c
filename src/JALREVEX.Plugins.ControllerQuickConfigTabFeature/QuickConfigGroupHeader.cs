/*
 * Supplies a plugin group header's display name and icon: the name comes from the assembly's
 * embedded string resources and the icon from the running WPF application's resources. Each getter
 * falls back to a fixed default when its lookup fails.
 */
using System.Text;
using System.Windows.Media;
using JALREVEX.PluginLoader;
using System.Reflection;
using System.Resources;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    public class QuickConfigGroupHeader:IGroupHeader
    {
        private ResourceManager mResourceManager = null;

        public QuickConfigGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ControllerQuickConfigTabFeature.Resources.ControllerQuickConfigResource", Assembly.GetExecutingAssembly());
        }
        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {

                    // GetString resolves the key for the current UI culture; a null or empty
                    // result falls back to the literal default below.
                    string headerName = mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(headerName))
                    {

                        return headerName;
                    }
                    else
                    {
                        return "Quick Configuration";
                    }
                }
                else
                {
                    return "Quick Configuration";
                }
            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {

                try
                {
                  // FindResource throws when the key is absent, which is what reaches the
                  // fallback; a resource of another type yields null instead.
                  return System.Windows.Application.Current.FindResource("QuickConfig") as DrawingImage;


                }
                catch
                {

                    return System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;

                }
                
            }
        }
    }
}
