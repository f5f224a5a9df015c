/*
 * Acts as the plugin entry point: the constructor loads the localized strings and reads the
 * PrintStackTrace application setting. Register then stores the host and builds one CryptoManager
 * tab feature, adds it to the tab list and to the host, and subscribes it to selected-device
 * changes. Result is the internal logging path, routing messages and exceptions to the host.
 * Register must run before Result, because Result calls through the stored host. The button
 * feature list is created empty and nothing shown here fills it.
 */
namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    using JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources;
    using JALREVEX.PluginLoader;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using System.Resources;
    
    /// <summary>
    /// Contact key config plugin feature
    /// </summary>
    public class ContactlessKeyConfigPlugin : IPlugin
    {
        #region Variables

        private IPluginHost mPluginHost;
        private string _name;
        private bool isStackTraceLogged;
        private CryptoManager mCryptoFeature;
        private ResourceManager mResourceManager;

        #endregion

        #region Properties

        private List<ITabItemFeature> mTabItemFeatures;
        private List<IButtonFeature> mButtonItemFeatures;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ContactlessKeyConfigPlugin class.
        /// </summary>
        public ContactlessKeyConfigPlugin()
        {
            // The base name must match the embedded resource name, or GetString throws
            // MissingManifestResourceException.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources.ContactlessKeyConfigResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("PLUGIN_TAB_NAME");
            mPluginHost = null;
            // Construction fails when the PrintStackTrace setting is absent, since calling
            // ToString on null throws, or when it is not a boolean text such as "true" or "false",
            // which makes Parse throw FormatException.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mTabItemFeatures = new List<ITabItemFeature>();
            mButtonItemFeatures = new List<IButtonFeature>();
        }

        #endregion

        #region IPlugin Members

        /// <summary>
        /// Gets pluginhost.
        /// </summary>
        public IPluginHost PluginHost
        {
            get
            {
                return mPluginHost;
            }
            set
            {
                mPluginHost = value;
            }
        }

        /// <summary>
        /// Gets name.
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
        /// Gets the data collection of ButtonFeatureList
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return mButtonItemFeatures; }
        }

        /// <summary>
        /// Gets the data collection of TabItemFeatureList
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get
            {
                return mTabItemFeatures;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Register method
        /// </summary>
        /// <param name="pluginHost">pluginHost parameter</param>
        public void Register(IPluginHost pluginHost)
        {
            // The host is stored first because IntializeForms calls into mPluginHost.
            mPluginHost = pluginHost;
            IntializeForms();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets log switch details and logs
        /// </summary>
        /// <param name="level">Loglevel</param>
        /// <param name="data">instance may used depending on log switch level</param>
        /// <param name="ex">exception occured</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An error with an exception writes one extra entry before the data: either the
            // message and stack trace as text, or an empty message with the exception object. For
            // example, Result(Error, "Save failed", ex) with PrintStackTrace true logs the message
            // plus stack, then "Save failed".
            if (level == EnumLogLevel.Error && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.Error, ex.Message + "\n" + ex.StackTrace);
                else
                    PluginHost.Log(EnumLogLevel.Error, string.Empty, ex);
            }
            // This runs for every level, so the data line is always logged, including after the
            // extra error entry.
            mPluginHost.Log(level, data);
        }
        /// <summary>
        /// Initializes forms.
        /// </summary>
        private void IntializeForms()
        {
            // The feature receives this plugin and the shared resource manager, so it uses the
            // same localized strings as the plugin.
            mCryptoFeature = new CryptoManager(this, mResourceManager);
            mTabItemFeatures.Add(mCryptoFeature);
            mPluginHost.AddFeature(mCryptoFeature);
            // Each call to Register repeats these steps, adding another CryptoManager to both
            // lists and attaching another device-change handler.
            mPluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(mCryptoFeature.SelectedDeviceChanged));
        }
        #endregion
    }
}
