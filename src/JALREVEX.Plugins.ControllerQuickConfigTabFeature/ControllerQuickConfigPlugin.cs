using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;

using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    /// <summary>
    /// This Late-Bind plugin implements the controller quick configuration feature: Wiegand,
    /// triggers and controller feedback in one tab.
    /// </summary>
    public class ControllerQuickConfigPlugin : IPlugin
    {
        /// <summary>
        /// Resource manager shared with the view.
        /// </summary>
        private readonly ResourceManager mResourceManager;

        /// <summary>
        /// Flag indicating whether the stack trace is logged.
        /// </summary>
        private readonly bool isStackTraceLogged;

        public ControllerQuickConfigPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ControllerQuickConfigTabFeature.Resources.ControllerQuickConfigResource", Assembly.GetExecutingAssembly());
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        /// <summary>
        /// Plugin host
        /// </summary>
        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// Plugin name
        /// </summary>
        public string Name => mResourceManager.GetString("CONFIG_FEATURE_NAME");

        /// <summary>
        /// Returns list of tab features of this plugin
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// Returns list of button features of this plugin
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList { get; } = new List<IButtonFeature>();

        /// <summary>
        /// Stores the host, then builds the view, hands it to the host and fills it for the
        /// device selected now; later selections reach it through the observer.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            ControllerQuickConfigView view = new ControllerQuickConfigView(this, mResourceManager);
            TabItemFeatureList.Add(view);
            PluginHost.AddFeature(view);
            PluginHost.AttachSelectedDeviceChangedObserver(view.SelectedDeviceChanged);
            view.SelectedDeviceChanged();
        }

        /// <summary>
        /// Update operation log; an error with an exception logs the exception first.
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
        /// Fetches the key's current value; empty when there is no device or the read fails.
        /// </summary>
        public string GetDeviceKey(IConfigDevice configDevice, string key)
        {
            try
            {
                if (configDevice == null)
                    return string.Empty;
                return configDevice.GetConfig(key);
            }
            catch (Exception exception)
            {
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_RETRIEVE_KEY") + key, exception);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the key's value on the device; false when it fails.
        /// </summary>
        public bool SetDeviceKey(IConfigDevice configDevice, string key, string value)
        {
            try
            {
                configDevice.SetConfig(key, value);
                return true;
            }
            catch (Exception exception)
            {
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_SET_KEY") + key + GeneralMethods.GetMACIExceptionCode(exception), exception);
                return false;
            }
        }

        /// <summary>
        /// Sets the device's serial configuration; false when it fails.
        /// </summary>
        public bool SetDeviceSerialConfig(IConfigCommLayersDevice device, SerialSettings serialSettings)
        {
            try
            {
                device.setSerialConfig(serialSettings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Gets the device's serial configuration; null settings and false when it fails.
        /// </summary>
        public bool GetDeviceSerialConfig(IConfigCommLayersDevice device, out SerialSettings serialSettings)
        {
            try
            {
                device.getSerialConfig(out serialSettings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                serialSettings = null;
                return false;
            }
        }
    }
}
