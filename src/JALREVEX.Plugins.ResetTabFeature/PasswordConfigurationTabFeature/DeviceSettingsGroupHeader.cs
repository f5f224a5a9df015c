/*
 * Supplies a group header's display name and icon, reading the name from an embedded string table
 * with a fixed English fallback and the icon from application resources with a fallback key.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using JALREVEX.Interfaces;
using JALREVEX.Common.Logging;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.PasswordConfigurationTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ResetTabFeature.Resources.ResetConfigurationResource", Assembly.GetExecutingAssembly());
        }

        public string GroupHeaderName
        {
            get 
            {
                if (mResourceManager != null)
                {
                    string groupName = mResourceManager.GetString("GROUP_BUTTON");
                    // A missing or empty "GROUP_BUTTON" entry falls through to the literal default
                    // name.
                    if (!String.IsNullOrEmpty(groupName))
                    {
                        return groupName;
                    }
                    return "Device Settings";
                }
                return "Device Settings";
            }
        } 

        public DrawingImage ImagePath 
		{
			get
			{
				// FindResource throws when the key is absent, so the catch retries with the
				// default logo key; a resource of another type yields null through the as cast.
				try
				{
					// Attempt to access the resource
					return Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
				}
				catch
				{
					// soft fail, but prefer a backup resource
					return Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
				}
			}
		}
    }
}
