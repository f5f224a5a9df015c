/*
 * Plugin entry point for the terminal security tab. Register or RegisterSimplified stores the host
 * and builds a CryptoManager tab, which receives this plugin. It also offers UpdatePassword, which
 * changes a device password and reports failure as false. Errors are routed through Result, which
 * logs either the stack trace text or the exception object, depending on a setting read once at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Internal only used in DLL")]
    public class SecurityConfigurationPlugin : ISimplifiablePlugin
    {
        public List<ITabItemFeature> TabItemFeatureList { get; private set; }
        private readonly bool isStackTraceLogged;
        public SecurityConfigurationPlugin()
        {
            TabItemFeatureList = new List<ITabItemFeature>();
            // bool.Parse throws if the PrintStackTrace setting is missing or is not "true" or
            // "false", so construction requires that setting.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        public IPluginHost PluginHost { get; set; }

        #region IPlugin Members

        public string Name
        {
            get { return Resources.SecurityConfigurationResource.CONFIG_TERMINAL_SECURITY_FEATURE_NAME; }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            get { return new List<IButtonFeature>(); }
        }
        /// <summary>
        /// Both registration paths differ only in IsSimplified. Each call runs IntializeForms
        /// again, so registering twice adds a second tab.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            IsSimplified = false;
            IntializeForms();
        }
        #endregion

        #region ISimplifiablePlugin
        public bool IsSimplified { get; private set; }
        public void RegisterSimplified(IPluginHost hostPlugin)
        {
            PluginHost = hostPlugin;
            IsSimplified = true;
            IntializeForms();
        }

        /// <summary>
        /// Returns true only when SetPassword completes. Every exception is logged and turned into
        /// false, and only a locked-after-max-retries password error carries a user message; every
        /// other failure logs an empty message.
        /// </summary>
        public bool UpdatePassword(ICryptoDevice device, PasswordId id, string oldPassword, string newPassword)
        {



            try
            {
                device.SetPassword(id, oldPassword, newPassword);
                return true;
            }
            catch (DevicePasswordException passwordException)
            {
                string data = passwordException.PasswordError == DevicePasswordException.PasswordErrorCode.TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED
                              ? Resources.SecurityConfigurationResource.ERRMSG_PASSWORD_LOCKED
                              : string.Empty;
                Result(EnumLogLevel.ERROR, data, passwordException);
                return false;
            }
            catch (DeviceException exception)
            {
                Result(EnumLogLevel.ERROR, String.Empty, exception);
                return false;
            }
            catch (Exception exception)
            {
                Result(EnumLogLevel.ERROR, String.Empty, exception);
                return false;
            }

        }

    #endregion

        /// <summary>
        /// PluginHost must already be set. The initial SelectedDeviceChanged call runs once without
        /// waiting for a change, so the tab matches whichever device is already selected.
        /// </summary>
        private void IntializeForms()
        {
            ITabItemFeature tabItemFeature = new CryptoManager(this);
            TabItemFeatureList.Add(tabItemFeature);
            PluginHost.AddFeature(tabItemFeature);
            PluginHost.AttachSelectedDeviceChangedObserver(tabItemFeature.SelectedDeviceChanged);
            tabItemFeature.SelectedDeviceChanged();
        }
        /// <summary>
        /// For an ERROR with an exception, the exception is logged first, as message plus stack
        /// trace or as the exception object. The data text is then always logged as a second entry,
        /// even when it is empty.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace );
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            PluginHost.Log(level, data);
        }
    }
}
