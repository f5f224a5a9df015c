using System;
using System.Collections.Generic;
using System.Configuration;

using JALREVEX.Common;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

using JALREVEX.Plugins.ContactlessCardConfigTabFeature.Resources;

namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature
{
    /// <summary>
    /// This Late-Bind plugin adds the contactless card configuration tab (HID verify and enroll user ID).
    /// </summary>
    public class ContactlessCardConfigPlugin : IPlugin
    {
        private readonly bool isStackTraceLogged;

        public IPluginHost PluginHost { get; set; }

        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        public string Name => ContactlessCardConfigResource.GROUP_HEADER_CONTACTLESS_CONFIGURATION;

        public List<IButtonFeature> ButtonFeatureList => new List<IButtonFeature>();

        public ContactlessCardConfigPlugin()
        {
            // bool.Parse throws if PrintStackTrace is missing or not a boolean.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        /// <summary>
        /// Register the plugin with main application. Main application calls this method on loading a plugin.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            IntializeForms();
        }

        private void IntializeForms()
        {
            ContactlessCardConfigView view = new ContactlessCardConfigView(this, ContactlessCardConfigResource.ResourceManager);
            TabItemFeatureList.Add(view);
            PluginHost.AddFeature(view);
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(view.SelectedDeviceChanged));
            // Fills the view for the device already selected.
            view.SelectedDeviceChanged();
        }

        /// <summary>
        /// Logs data; an error with an exception also logs the exception (with stack trace when enabled).
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            PluginHost.Log(level, data, null);
        }

        /// <summary>
        /// Reads a device key; empty on a null device or a failure (logged).
        /// </summary>
        public string GetDeviceKey(IConfigDevice configDevice, string key)
        {
            try
            {
                if (configDevice == null)
                    return string.Empty;

                return configDevice.GetConfig(key);
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, ContactlessCardConfigResource.ERRMSG_FAILED_TO_RETRIEVE_KEY + key, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes a device key; false on a failure (logged).
        /// </summary>
        public bool SetDeviceKey(IConfigDevice configDevice, string key, string value)
        {
            try
            {
                configDevice.SetConfig(key, value);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, ContactlessCardConfigResource.ERRMSG_FAILED_TO_SET_KEY + key + GeneralMethods.GetMACIExceptionCode(ex), ex);
                return false;
            }
        }
    }
}
