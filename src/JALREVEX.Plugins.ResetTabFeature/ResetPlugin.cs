/*
 * Adds a single reset tab to the plugin host and wraps the device reset calls, so that any
 * exception is logged and turned into a false result. Register stores the host, creates the view
 * once, adds it as a feature, subscribes it to selected-device changes and then calls it once so
 * it reflects the current device. Errors are written through Result, whose format depends on the
 * PrintStackTrace app setting read at construction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ResetTabFeature.Resources;

namespace JALREVEX.Plugins.ResetTabFeature
{
    public class ResetPlugin : IPlugin
    {
        private readonly bool isStackTraceLogged;
        private ResetView mResetView;

        public ResetPlugin()
        {
            Name = ResetConfigurationResource.RESET_BUTTON;
            // Boolean.Parse throws when the setting is missing or is not true or false, so
            // construction fails in that case.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            PluginHost = null;
            TabItemFeatureList = new List<ITabItemFeature>();
        }

        #region Implementation of IPlugin

        public IPluginHost PluginHost { get; set; }

        public string Name { get; }

        /// <summary>
        /// Returns a new empty list on each read, because this plugin contributes no buttons.
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return new List<IButtonFeature>(); }
        }

        public List<ITabItemFeature> TabItemFeatureList { get; }

        /// <summary>
        /// PluginHost must be assigned before IntializeForms runs, because that method uses it to
        /// add the feature and attach the observer.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            IntializeForms();
        }
        #endregion

        private void IntializeForms()
        {
            //Run in all cases (when connected or not).
            try
            {
                // The null check keeps the view from being created and added a second time if
                // Register runs again.
                if (mResetView is null)
                {
                    mResetView = new ResetView(this);
                    TabItemFeatureList.Add(mResetView);
                    PluginHost.AddFeature(mResetView);
                }
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
            }

            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(mResetView.SelectedDeviceChanged));
            // The immediate call brings the view up to date without waiting for the first device
            // change.
            mResetView.SelectedDeviceChanged();
        }

        /// <summary>
        /// Processing to confirm the plugin's behavior by log.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An error that carries an exception is logged first, and then data is logged as well,
            // so Result(ERROR, "", ex) writes two entries, the second one empty.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }

            PluginHost.Log(level, data);
        }


        /// <summary>
        /// Returns true when the device call returns without throwing; otherwise the exception is
        /// logged and the method yields false.
        /// </summary>
        internal bool ResetConfigToFactory(IConfigDevice device, List<FactoryResetSettings> list)
        {
            try
            {
                device.ResetConfigToFactory(list);
                return true;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }

        /// <summary>
        /// This follows the same pattern for cryptographic keys.
        /// </summary>
        internal bool ResetCryptoKeysToFactory(IConfigDevice device, List<CryptographicKeyType> list)
        {
            try
            {
                device.ResetCryptoKeysToFactory(list);
                return true;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }
        internal bool HardReset(IConfigResetSettingsDevice device, bool keep_ethernet)
        {
            try
            {
                device.HardReset(keep_ethernet);
                Result(EnumLogLevel.INFO, ResetConfigurationResource.FORCED_DISCONNECT);
                // The host is disconnected only after HardReset returns; if it throws, the
                // connection stays and false is returned.
                PluginHost.Disconnect();
                return true;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }
    }
}
