using System;
using System.Collections.Generic;
using System.Linq ;
using System.Text;
using JALREVEX.PluginLoader;
using System.Resources;
using JALREVEX.Device;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using System.Reflection;
using JALREVEX.Common;
using System.Configuration;
using System.Windows.Forms;
using JALREVEX.Common.Validation;
using System.Windows;


namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// This is configuration plugin. This plugin will contain all configuration related forms.
    /// </summary>
    public class WiegandConfigurationPlugin : IPlugin
    {
        /// <summary>
        ///Pluginhost reference.  
        /// </summary>
        IPluginHost _pluginHost;

        /// <summary>
        /// Plugin name
        /// </summary>
        string _name;

        /// <summary>
        /// Resource manager for Configuration plugin
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// Flag indicating that whether we need to log stack trace or not
        /// </summary>
        private bool isStackTraceLogged;

        /// <summary>
        /// Features this plugin exposes to the host; filled once in IntializeForms when the plugin
        /// is registered.
        /// </summary>
        List<ITabItemFeature> _tabItemFeatures;

        List<IButtonFeature> _buttonItemFeatures;

        /// <summary>
        /// Constructor
        /// </summary>
        public WiegandConfigurationPlugin()
        {
            //Intialize resource
            mResourceManager = new ResourceManager("JALREVEX.Plugins.WiegandTabFeature.Resources.WiegandConfigResource", Assembly.GetExecutingAssembly());
            // The name comes from the resource file, so it follows the UI culture of the executing
            // assembly's satellite resources.
            _name = mResourceManager.GetString("CONFIG_FEATURE_NAME");
            _pluginHost = null;

            //Get stack trace logging flag from configuration file
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());

            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        /// <summary>
        /// Plugin host
        /// </summary>
        public IPluginHost PluginHost
        {
            get { return _pluginHost; }
            set { _pluginHost = value; }
        }

        /// <summary>
        /// Plugin name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Returns list of button features of this plugin
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }

        /// <summary>
        /// Returns list of tab features of this plugin
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }

        /// <summary>
        /// Intializes plugin.
        /// </summary>
        /// <param name="pluginHost">Plugin host reference.</param>
        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before IntializeForms, which calls AddFeature and attaches
            // the observer through PluginHost.
            _pluginHost = pluginHost;
            IntializeForms();
        }

        /// <summary>
        /// Intializes feature configuration form.
        /// </summary>
        private void IntializeForms()
        {
            WiegandConfigurationView wiegandConfigurationView = new WiegandConfigurationView(this, mResourceManager);

            TabItemFeatureList.Add(wiegandConfigurationView);

            // Add feature to plugin host
            PluginHost.AddFeature(wiegandConfigurationView);

            // Later device selections reach the view through this observer; the direct call below
            // covers the device already selected at registration.
            PluginHost.AttachSelectedDeviceChangedObserver(wiegandConfigurationView.SelectedDeviceChanged);
            
            //Call Selected Device change observer to initiate call to refresh
            wiegandConfigurationView.SelectedDeviceChanged();
        }
        /// <summary>
        /// Update operation log
        /// </summary>
        /// <param name="level">log level</param>
        /// <param name="data">data</param>
        /// <param name="ex">exception(only use in case of error and debug)</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // For errors with an exception, one extra entry is logged before the message: either
            // message plus stack trace as text, or the exception object itself, depending on the
            // PrintStackTrace setting.
            if (level == EnumLogLevel.ERROR)
            {
                if (ex != null)
                {
                    if (isStackTraceLogged)
                    {
                        PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                    }
                    else
                    {
                        PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                    }
                }
            }

            // The message itself is always logged at the given level, including errors without an
            // exception.
            PluginHost.Log(level, data, null);
        }

        /// <summary>
        /// Fetches specified key's current value.
        /// </summary>
        /// <param name="configDevice">Device from which data is to be fetched.</param>
        /// <param name="key">Specific key whose value is to be retrieved.</param>
        /// <returns>Key's current value.</returns>
        public string GetDeviceKey(IConfigDevice configDevice, string key)
        {
            string value = string.Empty;

            try
            {
                // A null device yields an empty string rather than an exception, so callers cannot
                // tell "no device" from "read failed" or an empty value.
                if (configDevice == null)
                {
                    return string.Empty;
                }

                value = configDevice.GetConfig(key);

                return value;
            }
            catch (DeviceException exception)
            {
                // Device errors are logged and swallowed; the caller only sees an empty string.
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_RETRIEVE_KEY") + key, exception);
                return string.Empty;
            }
            catch (Exception exception)
            {
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_RETRIEVE_KEY") + key, exception);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets specified key's value to target device.
        /// </summary>
        /// <param name="configDevice">Target device.</param>
        /// <param name="key">Specified key.</param>
        /// <param name="value">Key'd corresponding value.</param>
        /// <returns>Whether the key's value is set or not.</returns>
        public bool SetDeviceKey(IConfigDevice configDevice, String key, String value)
        {
            try
            {
                // A null device raises an exception here, which the general catch logs and turns
                // into false.
                configDevice.SetConfig(key, value);

                return true;
            }
            catch (DeviceException exception)
            {
                string exceptionString = GeneralMethods.GetMACIExceptionCode(exception);

                //If length of exception string is greater than zero,append ':' at the beginning.
                exceptionString = String.IsNullOrEmpty(exceptionString) ? String.Empty : " : " + exceptionString;

                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_SET_KEY") + key + exceptionString, exception);
                return false;
            }
            catch (Exception exception)
            {
                // Unlike the DeviceException path, the code is appended with no separator.
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_FAILED_TO_SET_KEY") + key + GeneralMethods.GetMACIExceptionCode(exception), exception);
                return false;
            }
        }

    }
}
