/*
 * Supplies the title and icon for a group button. The title comes from the string resource
 * "GROUP_BUTTON", falling back to "Key Configuration". The icon comes from the application-wide
 * resource "KeyConfig", falling back to "ButtonDefaultLogo".
 */
using System.Text;
using JALREVEX.PluginLoader;
using JALREVEX.Common.Infrastructure;
using System.Reflection;
using JALREVEX.Common;
using System.Resources;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class KeyConfigGroupHeader: IGroupHeader
    {
        ResourceManager mResourceManager;
        public KeyConfigGroupHeader()
        {
           mResourceManager=new ResourceManager("JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources.DESFireKeysConfigResources", Assembly.GetExecutingAssembly());
        }

        #region IGroupHeader Members

        public string GroupHeaderName
        {
            get
            {
                // The literal fallback is used both when there is no resource manager and when the
                // lookup returns null or an empty string.
                if (mResourceManager != null)
                {
                    string grlabel = mResourceManager.GetString("GROUP_BUTTON");
                    if (!string.IsNullOrEmpty(grlabel))
                        return grlabel;
                    else
                        return "Key Configuration";
                }
                else
                    return "Key Configuration";
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                // FindResource throws when the key is not found, so the catch switches to the
                // default logo. A resource that exists but is not a DrawingImage is not caught;
                // the as cast returns null for it instead.
                try
                {
                    //Return the DrawingImage to show the logo on the group button
                    DrawingImage drawingImageResource = Application.Current.FindResource("KeyConfig") as DrawingImage;
                    return drawingImageResource;
                }
                catch
                {
                    DrawingImage drawingImageResource = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                    return drawingImageResource;
                }
            }
        }
        #endregion   
        
    }
}
