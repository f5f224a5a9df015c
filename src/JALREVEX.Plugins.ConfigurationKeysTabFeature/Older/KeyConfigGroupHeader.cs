/*
 * Supplies the group header for the key configuration features. Its name is read from the plugin's
 * resource file, falling back to the fixed text Key Configuration when the GROUP_BUTTON string is
 * missing or empty. Its icon is looked up among the application's resources.
 */
using System;
using System.Text;
using JALREVEX.PluginLoader;
using System.Windows.Media;
using System.Windows;
using System.Resources;
using System.Reflection;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    public class KeyConfigGroupHeader : IGroupHeader
    {
        ResourceManager mResourceManager;

        public KeyConfigGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ConfigurationKeysTabFeature.Resources.ConfigurationKeysResource",Assembly.GetExecutingAssembly());  
        }

        public string GroupHeaderName
        {
            get 
            {
                if(mResourceManager!=null)
                {
                    string headerName=mResourceManager.GetString("GROUP_BUTTON");
                    if(!string.IsNullOrEmpty(headerName))
                    {
                        return headerName;
                    }
                    else
                    {
                        return "Key Configuration";
                    }
                }
                else
                {
                    return "Key Configuration";
                }
            }
        }

        /// <summary>
        /// Icon of the group header, falling back to the default logo
        /// </summary>
        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage drawingImage;

                try
                {
                    // FindResource throws when the key is not found, which switches to the default
                    // logo; if that key is missing too, the exception reaches the caller, and a
                    // resource of another type yields null without any fallback.
                    drawingImage = Application.Current.FindResource("KeyConfig") as DrawingImage;
                    return drawingImage;
                }
                catch (Exception)
                {
                    drawingImage = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return drawingImage;
                }
            }
        }    
    }
}
