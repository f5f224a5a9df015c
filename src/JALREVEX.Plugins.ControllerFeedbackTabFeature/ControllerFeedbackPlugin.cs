using System;
using System.Collections.Generic;
using System.Configuration;

using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

using JALREVEX.Plugins.ControllerFeedbackTabFeature.Resources;


namespace JALREVEX.Plugins.ControllerFeedbackTabFeature
{
    /// <summary>
    /// This Late-Bind plugin implements ControllerFeedback Features.
    /// </summary>
    public class ControllerFeedbackPlugin : IPlugin
    {
        /// <summary>
        /// property for plugin host.
        /// </summary>
        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// property for TabItemFeature list.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// get property for name.
        /// </summary>
        public string Name => ControllerFeedbackResource.CONFIG_FEATURE_NAME;

        /// <summary>
        /// get property for button feature list.
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList => new List<IButtonFeature>();

        /// <summary>
        /// private readonly bool variable to store stack trace logged value.
        /// </summary>
        private readonly bool isStackTraceLogged;

        /// <summary>
        /// This constructor assigns value to isStackTraceLogged.
        /// </summary>
        public ControllerFeedbackPlugin()
        {
            // bool.Parse throws if PrintStackTrace is missing or is not "True" or "False"
            // (case-insensitive), so a bad setting stops the plugin from being constructed at all.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        /// <summary>
        /// This function registers plugin as a feature within feature tab.
        /// </summary>
        /// <param name="pluginHost"></param>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            // PluginHost has to be set before the forms are built, because IntializeForms calls
            // into it straight away.
            IntializeForms();
        }

        /// <summary>
        /// This function generates ControllerFeedbackView's form, sets it's properties and subscribes it to SelectedDeviceChanged notifications.
        /// </summary>
        private void IntializeForms()
        {
            ControllerFeedbackView mView = new ControllerFeedbackView(this);
            TabItemFeatureList.Add(mView);

            PluginHost.AddFeature(mView);
            // The observer is attached before the first manual call, so the view never misses a
            // device change. It still has to be primed by hand because it has no selection yet.
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(mView.SelectedDeviceChanged));
            // This fills the view once for whatever device is selected right now, since no change
            // event arrives for it.
            mView.SelectedDeviceChanged();
        }

        /// <summary>
        /// This function handles logging.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="data"></param>
        /// <param name="ex"></param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // Exception details are logged only for Error level with a non-null exception. Any
            // other level logs just the data line.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                // With stack traces on, message and trace are written as one text entry. With them
                // off, the exception object is passed through and the host decides how to show it.
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }

            // This always runs, so an error produces two log entries: the exception detail first,
            // then the data message.
            PluginHost.Log(level, data, null);
        }

        /// <summary>
        /// This function gets device key.
        /// </summary>
        /// <param name="configDevice"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetDeviceKey(IConfigDevice configDevice, string key)
        {
            try
            {
                // A null device returns an empty string with no log entry, so callers cannot tell
                // it apart from a key whose value is empty or from a failed read.
                if (configDevice == null)
                    return string.Empty;

                return configDevice.GetConfig(key);
            }
            catch (DeviceException dex)
            {
                // The DeviceException and general branches do the same thing here, and every
                // failure is returned as an empty string.
                Result(EnumLogLevel.ERROR, ControllerFeedbackResource.ERRMSG_FAILED_TO_RETRIEVE_KEY + key, dex);
                return string.Empty;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, ControllerFeedbackResource.ERRMSG_FAILED_TO_RETRIEVE_KEY + key, ex);
                return string.Empty;
            }
        }


        /// <summary>
        /// This function sets device key.
        /// </summary>
        /// <param name="configDevice"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetDeviceKey(IConfigDevice configDevice, string key, string value)
        {
            try
            {
                // Unlike GetDeviceKey there is no null check, so a null device ends up in the
                // general catch, is logged, and returns false.
                configDevice.SetConfig(key, value);
                return true;
            }
            catch (DeviceException dex)
            {
                // The exception code text is added straight after the key name with no separator.
                Result(EnumLogLevel.ERROR, ControllerFeedbackResource.ERRMSG_FAILED_TO_SET_KEY + key + GeneralMethods.GetMACIExceptionCode(dex), dex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, ControllerFeedbackResource.ERRMSG_FAILED_TO_SET_KEY + key + GeneralMethods.GetMACIExceptionCode(ex), ex);
                return false;
            }
        }

        /// <summary>
        /// This function sets device serial configuration.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="serialSeetings"></param>
        /// <returns></returns>
        public bool SetDeviceSerialConfig(IConfigCommLayersDevice device, SerialSettings serialSeetings)
        {
            try
            {
                device.setSerialConfig(serialSeetings);
                return true;
            }
            catch (Exception ex) 
            {
                // Failures are logged with an empty data line, so the second log entry carries no
                // message.
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This function gets device serial configuration.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="serialSettings"></param>
        /// <returns></returns>
        public bool GetDeviceSerialConfig(IConfigCommLayersDevice device, out SerialSettings serialSettings)
        {
            try
            {
                // The out value comes only from the device. It is set to null on failure so the
                // out parameter is always assigned before returning.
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
