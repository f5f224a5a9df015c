using System;
using System.Collections.Generic;
using System.Configuration;
using System.Resources;
using System.Windows.Media;
using System.Xml;

using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        #region Fields

        /// <summary>
        /// Represents the mMenuResources
        /// </summary>
        private ResourceManager mResourceManager;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.VideoSettingsTabFeature.Resources.VideoSettingsResource", System.Reflection.Assembly.GetExecutingAssembly());
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the Menu name
        /// </summary>
        public string GroupHeaderName
        {
            get
            {
                // Falls back to the fixed English label when the resource is missing or blank, so
                // the group button never shows an empty name.
                if (mResourceManager == null)
                {
                    return "Device Settings";
                }

                string headerName = mResourceManager.GetString("GROUP_BUTTON");
                if (string.IsNullOrEmpty(headerName))
                {
                    return "Device Settings";
                }

                return headerName;
            }
        }

        /// <summary>
        /// Gets the ImagePath of the menu
        /// </summary>
        public DrawingImage ImagePath
        {
            get
            {
                // FindResource throws when the key is absent, so the default logo stands in for a
                // missing device settings logo.
                try
                {
                    return System.Windows.Application.Current.FindResource("DeviceSettingsLogo") as DrawingImage;
                }
                catch
                {
                    return System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as DrawingImage;
                }
            }
        }
        #endregion
    }

    public class VideoPhoneSettingsPlugin : IPlugin, IExportable
    {
        #region Fields

        /// <summary>
        /// Represents the mResourceManager
        /// </summary>
        private readonly ResourceManager mResourceManager;

        /// <summary>
        /// The Enable or Disable stack trace Login
        /// </summary>
        private readonly bool isStackTraceLogged = false;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the menu features the plugin provide
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VideoPhoneSettingsPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.VideoSettingsTabFeature.Resources.VideoSettingsResource", System.Reflection.Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("CONFIG_VIDEOPHONE_FEATURE_NAME");
            // bool.Parse throws when the PrintStackTrace setting is missing or not "true"/"false",
            // so plugin construction fails on a bad config.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            PluginHost = null;
        }

        #endregion

        #region IPlugin Members

        /// <summary>
        /// Gets or sets Plugin Host
        /// </summary>
        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// Gets or sets the module name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the menu features the plugin provide
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets called when the plugin is loaded to register all the features provide
        /// </summary>
        /// <param name="pluginHost">IPluginHost</param>
        public void Register(IPluginHost pluginHost)
        {
            // Keep an instance of the Plugin Host
            PluginHost = pluginHost;
            // PluginHost must be set before this call, since the view constructor asks the host
            // for the selected device.
            IntializeForms();
        }

        /// <summary>
        /// Method to initializing form
        /// </summary>
        private void IntializeForms()
        {
            VideoPhoneSettingsView videoPhoneView = new VideoPhoneSettingsView(this, mResourceManager);
            TabItemFeatureList.Add(videoPhoneView);
            PluginHost.AddFeature(videoPhoneView);
            // Attach the selected device change observer.
            PluginHost.AttachSelectedDeviceChangedObserver(videoPhoneView.SelectedDeviceChanged);
        }

        /// <summary>
        /// Method to log the messages
        /// </summary>
        /// <param name="level">EnumLogLevel e.g., Info, Debug, Warn, Error etc.</param>
        /// <param name="data">The results</param>
        /// <param name="ex">Exception Object</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An error with an exception is logged twice: once for the exception, then once more
            // with the data text, which may be empty.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged == true)
                {
                    this.PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    this.PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            this.PluginHost.Log(level, data);
        }

        /// <summary>
        /// Gets videophone parameters from device.
        /// </summary>
        /// <param name="device">Represents the RalsalioDevice</param>
        /// <param name="settings">List of Videophone Parameter</param>
        /// <returns>True if it reads successfully</returns>
        public bool GetDeviceVideophoneConfig(IConfigVideophoneDevice device, out List<VideophoneParams> settings)
        {
            try
            {
                // A false return means the device threw; the out list is then null, so callers
                // must check the result before using it.
                settings = device.getVideophoneParameters();
                
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                settings = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                settings = null;
                return false;
            }
        }

        /// <summary>
        /// Set videophone parameters to device.
        /// </summary>
        /// <param name="device">Represents the RalsalioDevice</param>
        /// <param name="settings">List of Videophone Parameter</param>
        /// <returns>True if it sets successfully</returns>
        public bool SetDeviceVideophoneConfig(IConfigVideophoneDevice device, List<VideophoneParams> settings)
        {
            try
            {
                // The whole list replaces what the device holds, so callers pass every profile to
                // keep, not just the one that changed.
                device.setVideophoneParameters(settings);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }

        }

        /// <summary>
        /// Generates data for the current plugin to be written to diagnostic file.
        /// </summary>
        /// <param name="device">Current Device</param>
        /// <param name="pluginHost">Plugin Host</param>
        /// <param name="isAllSelected">When true indicates Export All button is played, false when Export button is played.</param>
        /// <returns>The generated xml nodes which consists the data to be written to file.</returns>
        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost,bool isAllSelected)
        {
            // The export caller's host is used for logging during export.
            PluginHost = (IPluginHost)pluginHost;
            var ralsalioDevice = device as IConfigVideophoneDevice;
            if (ralsalioDevice == null)
            {
                return null;
            }

            XmlDocument doc = new XmlDocument();
            XmlNode rootNode = doc.AppendChild(doc.CreateElement("Diagnostics"));
            XmlNode videoPhoneSettingsNode;
            //WaveXP
            if ((ralsalioDevice as RalsalioDevice)?.IsRalsalioWaveXP ?? false)
            {
                videoPhoneSettingsNode = rootNode.AppendChild(doc.CreateElement("Audiophone Settings".Replace(' ', '_')));
            }
            else
            {
                videoPhoneSettingsNode = rootNode.AppendChild(doc.CreateElement(ExportableName.Replace(' ', '_')));
            }

            List<ExportXMLCommonEntity> videoPhoneSettings = new List<ExportXMLCommonEntity>();
            List<VideophoneParams> currentVideophoneSettings;

            // Get the current Videophone Settings from the device.
            if (this.GetDeviceVideophoneConfig(ralsalioDevice, out currentVideophoneSettings) && currentVideophoneSettings?.Count > 0)
            {
                foreach (VideophoneParams param in currentVideophoneSettings)
                {
                    //exports only if video phone profile have the new parameters
                    if (param != null && param.ipAddress != "::" && param.portNumber != 0) //wavexp
                    {
                        ExportXMLCommonEntity entity = new ExportXMLCommonEntity();
                        entity.Key = param.profileName;
                        entity.Value = param.ipAddress + ':' + param.portNumber.ToString();
                        videoPhoneSettings.Add(entity);
                    }
                }
            }

            List<object> xmlDataRepository = new List<object>();
            if (videoPhoneSettings?.Count > 0)
            {
                xmlDataRepository.Add(videoPhoneSettings);
            }

            // With no profiles the node is left empty, but the root is still returned.
            if (xmlDataRepository.Count > 0)
            {
                GeneralMethods.SerializeAppend(videoPhoneSettingsNode, xmlDataRepository.ToArray());
            }

            return rootNode;
        }

        /// <summary>
        /// Name of the exportable data.
        /// </summary>
        public string ExportableName
        {
            get { return mResourceManager.GetString("VIDEOPHONESETTING_EXPORT_XML_HEADER"); }
        }

        /// <summary>
        /// Flag to determine whether the current device type can export
        /// </summary>
        /// <param name="device">The current device</param>
        /// <returns>Returns true or false</returns>
        public bool CanExportFrom(object device)
        {
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            // Export needs a speaker; this differs from the tab's CanProcess checks.
            return ralsalioDevice != null && ralsalioDevice.HasSpeaker;
        }
        #endregion
    }
}
