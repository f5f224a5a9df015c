/*
 * Supplies a group header's display text from a localized resource string and its icon from the
 * running WPF application's resources, falling back to a default icon.
 */
using System.Windows;
using System.Windows.Media;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ControllerFeedbackTabFeature.Resources;

namespace JALREVEX.Plugins.ControllerFeedbackTabFeature {
    public class DeviceSettingsGroupHeader: IGroupHeader
    {
        public string GroupHeaderName
        {
            get
            {
                return ControllerFeedbackResource.GROUP_BUTTON;
            }
        }

        public DrawingImage ImagePath
        {
            get
            {
                DrawingImage drawingImage;
                // FindResource throws when the key is missing, so the catch turns that into null
                // and lets the fallback run.
                try
                {
                    drawingImage = Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    drawingImage = null;
                }

                // Also reached when the resource exists but is not a DrawingImage, because the as
                // cast yields null.
                if (drawingImage == null)
                {
                    // This lookup is not guarded, so a missing fallback key throws to the caller.
                    drawingImage = Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }

                return drawingImage;
            }
        }
    }
}
