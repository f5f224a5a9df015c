/*
 * Gives the plugin loader the name and icon of the file management button group. The name comes
 * from the GROUP_BUTTON resource, with fixed English text as a fallback. The icon comes from the
 * application's resources, with a default logo as a fallback.
 */
#region Using Directives

using System.Resources;
using System.Reflection;
using System.IO;
using System.Windows.Media;
using System.Windows;

#endregion

namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public class FileManagmentGroupHeader : JALREVEX.PluginLoader.IGroupHeader
    {
        #region Variables
        private ResourceManager mResourceManager;
        #endregion

        #region Constructor

        public FileManagmentGroupHeader()
	    {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.DiagnosticTabFeature.Resources.DiagnosticResource", Assembly.GetExecutingAssembly());        
        }
        #endregion

        #region Group Header Members

        public string GroupHeaderName
        {
            get 
            {
                // The literal text is used when the resource is missing or empty, as well as when
                // there is no resource manager.
                if (mResourceManager != null)
                {
                    string GetHeaderName = mResourceManager.GetString("GROUP_BUTTON");
                    if (!(string.IsNullOrEmpty(GetHeaderName)))
                    {
                        return GetHeaderName;
                    }
                    else
                    {
                        return "File Managment";
                    }
                }
                else
                {
                    return "File Managment";
                }
            }
        }

        public DrawingImage ImagePath
        {
            get 
            {
                DrawingImage image;
                // FindResource throws when the key is absent, which switches to the default logo;
                // if that key is also absent, the exception leaves this getter. A resource that is
                // found but is not a DrawingImage yields null, with no fallback.
                try
                {                   
                    image = Application.Current.FindResource("FileManagment") as DrawingImage;
                    return image;
                }
                catch
                {
                    image = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return image;
                }                
            }
        }
        #endregion
    }
}
