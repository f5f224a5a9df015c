/*
 * Plugs the contactless key configuration tab into a plugin host. The constructor loads the
 * localized tab name and reads the PrintStackTrace app setting. Register or RegisterSimplified
 * then stores the host and records the mode. It also builds a CryptoManager that is listed
 * locally, added to the host and subscribed to selected-device changes. Result routes log messages
 * to the host.
 */
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class ContactlessKeyConfigPlugin : ISimplifiablePlugin
    {
        private readonly ResourceManager mResourceManager;
        private readonly bool isStackTraceLogged;

        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        public ContactlessKeyConfigPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources.ContactlessKeyConfigResource", Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("PLUGIN_TAB_NAME");
            PluginHost = null;
            // bool.Parse throws if the PrintStackTrace setting is missing or is not a boolean, so
            // construction fails without it.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        public IPluginHost PluginHost { get; set; }

        public string Name { get; set; }

        public List<IButtonFeature> ButtonFeatureList { get; } = new List<IButtonFeature>();

        public void Register(IPluginHost pluginHost)
        {
            this.PluginHost = pluginHost;
            IsSimplified = false;
            IntializeForms();
        }

        public bool IsSimplified { get; private set; }


        public void RegisterSimplified(IPluginHost hostPlugin)
        {
            PluginHost = hostPlugin;
            IsSimplified = true;
            IntializeForms();
        }

        /// <summary>
        /// For an ERROR that carries an exception, the exception is logged first: either as its
        /// message plus stack trace, or handed to the host with empty data. The data is then logged
        /// as a separate entry. In every other case only the data is logged.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    // Logging stacktrace of an exception.
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, data: string.Empty, ex: ex);
                }
            }

            PluginHost.Log(level, data);
        }

        /// <summary>
        /// Loads all forms under the JALREVEX Tab panel.
        /// </summary>
        private void IntializeForms()
        {
            // Each call creates and registers another CryptoManager, so registering twice leaves
            // two of them in TabItemFeatureList and on the host.
            CryptoManager cryptoManager = new CryptoManager(this, mResourceManager);
            TabItemFeatureList.Add(cryptoManager);
            PluginHost.AddFeature(cryptoManager);
            PluginHost.AttachSelectedDeviceChangedObserver(cryptoManager.SelectedDeviceChanged);
        }
    }
}
