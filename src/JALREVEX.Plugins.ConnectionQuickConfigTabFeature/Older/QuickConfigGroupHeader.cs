/*
 * Supplies a group header with a display name from the assembly's embedded string resources and an
 * icon from the application's WPF resources. Each lookup falls back to a fixed default when the
 * preferred value is unavailable.
 */
using System.Windows;
using System.Windows.Media;
using JALREVEX.Common;
using JALREVEX.PluginLoader;
using JALREVEX.Interfaces;
using System.Resources;
using System.Reflection;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
    {
    public class QuickConfigGroupHeader : IGroupHeader
        {
        private ResourceManager mResourceManager;
       
        public QuickConfigGroupHeader()
            {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources.ConnectionQuickConfigResource", Assembly.GetExecutingAssembly());
            }

        public string GroupHeaderName
            {
            get
                {
                if (mResourceManager != null)
                    {
                    var test = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing or empty GROUP_BUTTON string gets the same literal fallback as a
                    // null manager, so the name returned is never empty.
                    if (!string.IsNullOrEmpty(test))
                        {
                        return test;
                        }
                    return "Quick Configuration";
                    }
                return "Quick Configuration";
                }
            }

        public DrawingImage ImagePath
            {
            get
                {
                try
                    {                   
                    // FindResource throws when the key is absent, and the catch swaps in the
                    // default logo; a resource that is not a DrawingImage yields null instead.
                    return Application.Current.FindResource("QuickConfig") as DrawingImage;
                    }
                catch
                    {
                    return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    }
                }
            }
        }
}
