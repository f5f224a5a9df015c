/*
 * Supplies the display name and icon for the log group header through IGroupHeader. The name comes
 * from the plugin's embedded resource table and the icon from the running WPF application's
 * resources, with a fixed fallback for each.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Resources;
using System.Reflection;

using JALREVEX.PluginLoader;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.Common.Validations;
using System.Windows.Interactivity;
using JALREVEX.Plugins.Common;
using System.Windows.Controls.Primitives;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    public class LogGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        public LogGroupHeader()
        {
            // Reads the resource table embedded in this assembly; GetString throws if the table
            // itself is missing, because only a missing key falls back to the fixed text.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.TransactionLogTabFeature.Resources.TransactionLogResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get
            {
                if (mResourceManager != null)
                {
                    string ButtonContent = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing key yields null and is treated like an empty entry; both give the
                    // fixed text.
                    if (!string.IsNullOrEmpty(ButtonContent))
                    {
                        return ButtonContent;
                    }
                    else
                    {
                        return "Logs";
                    }
                }
                else
                {
                    return "Logs";
                }


            }
        }

        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    return System.Windows.Application.Current.FindResource("TransactionLog") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    // FindResource throws when a key is absent, so this fallback covers only a
                    // missing TransactionLog entry. If ButtonDefaultLogo is also absent, the
                    // exception reaches the caller, and a resource of another type gives null with
                    // no fallback.
                    return System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }
    }
}
