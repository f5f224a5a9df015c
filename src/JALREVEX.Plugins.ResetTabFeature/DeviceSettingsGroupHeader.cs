/*
 * Supplies the reset tab's group header: a name from the resource strings and an icon looked up in
 * the application resources, with a fallback to a default icon.
 */
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ResetTabFeature.Resources;
using System;
using System.Windows;
using System.Windows.Media;

namespace JALREVEX.Plugins.ResetTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        public string GroupHeaderName { get { return ResetConfigurationResource.GROUP_BUTTON; } }

        /// <summary>
        /// Gets icon for Group header.
        /// </summary>
        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage drawingImage;
                try
                {
                    drawingImage = Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch (Exception) { drawingImage = null; }
                // Both a failed lookup and a resource that is not a DrawingImage reach this
                // fallback.
                if (drawingImage is null)
                {
                    drawingImage = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
                return drawingImage;
            }
        }
    }
}
