/*
 * Plugin entry point that hosts a single passphrase tab. The host hands itself over through
 * Register, which builds the view, adds it to the tab list and to the host, and subscribes it to
 * selected-device changes. The view later calls ChangePassphrase to write to the device and Result
 * to log. Both of these go through the stored host, so Register must run before either is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using JALREVEX.PluginLoader;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using System.Resources;
using System.Reflection;

namespace JALREVEX.Plugins.PassphraseConfigurationTabFeature
{
    public class PassphraseConfigurationPlugin : IPlugin
    {
        private IPluginHost mPluginHost;
        private string _name;
        List<ITabItemFeature> _tabItemFeatures;
        List<IButtonFeature> _buttonItemFeatures;
        private ResourceManager mResourceManager = null;

        private bool isStackTraceLogged;

        public PassphraseConfigurationPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.PassphraseConfigurationTabFeature.Resources.PassphraseConfigurationResource",  Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_PASSWORD_FEATURE_NAME");
            // The PrintStackTrace app setting must exist and read as true or false: a missing
            // entry fails on ToString, and any other text makes Boolean.Parse throw, which aborts
            // construction.
            isStackTraceLogged = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mPluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        #region Public Members

        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }

        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }

        public void Register(IPluginHost pluginHost)
        {
            mPluginHost = pluginHost;
            IntializeForms();
        }

        /// <summary>
        /// Reports success as the absence of an exception. It returns true when SetPassphrase
        /// returns and false after logging any thrown error, so callers never see the exception
        /// itself.
        /// </summary>
        public bool ChangePassphrase(ICryptoDevice device, PassphraseId id, string passphrase)
        {
            try
            {
                device.SetPassphrase(id, passphrase);
                return true;
            }
            catch (DeviceException deEx)
            {
                Result(EnumLogLevel.ERROR, string.Empty, deEx);
                return false;
            }
            catch (System.Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Order matters: the view joins the tab list and the host before it observes device
        /// changes. The direct call at the end sets its enabled state for whichever device is
        /// already selected, instead of waiting for a change notification.
        /// </summary>
        private void IntializeForms()
        {
            PassphraseConfigurationView passphraseView = new PassphraseConfigurationView(this, mResourceManager);
            TabItemFeatureList.Add(passphraseView);

            PluginHost.AddFeature(passphraseView);
            PluginHost.AttachSelectedDeviceChangedObserver(new JALREVEX.PluginLoader.SelectedDeviceChangedNotificationHandler(passphraseView.SelectedDeviceChanged));
            passphraseView.SelectedDeviceChanged();
        }
        #endregion

        /// <summary>
        /// An ERROR with an exception is logged twice. The first entry is the exception, written as
        /// its message plus stack trace in plain text when PrintStackTrace is on, or passed as the
        /// exception object otherwise. The second is the level-and-data line that every call logs.
        /// For example, a failed change passed empty data yields an exception entry followed by an
        /// empty ERROR entry.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if(level == EnumLogLevel.ERROR && ex != null)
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
            mPluginHost.Log(level, data, null);
        }
    }
}
