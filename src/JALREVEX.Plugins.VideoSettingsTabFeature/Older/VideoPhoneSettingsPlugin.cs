/*
 * Acts as the plugin entry point for videophone settings. Register stores the host and builds the
 * settings tab view, which it adds as a host feature and as the observer of selected-device
 * changes. The view calls back into GetDeviceVideophoneConfig and SetDeviceVideophoneConfig, which
 * wrap the device calls and turn any exception into a logged error and a false result. Result
 * routes all logging to the host, and GenerateDiagnosticExportNode reuses the read path to write
 * the stored profiles into a diagnostics XML fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JALREVEX.PluginLoader;
using JALREVEX.Interfaces;
using System.Resources;
using System.Reflection;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Common;
using System.Configuration;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    public class VideoPhoneSettingsPlugin : IPlugin, IExportable
    {
        private IPluginHost _pluginHost;
        private string _name;
        private ResourceManager mResourceManager;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;
        private bool isStackTraceLogged;
        #region Constructor
        public VideoPhoneSettingsPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.VideoSettingsTabFeature.Resources.VideoSettingsResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIG_VIDEOPHONE_FEATURE_NAME");
            // The PrintStackTrace app setting must exist and parse as a boolean ("true" or
            // "false", any case). A missing key makes ToString throw and other text makes
            // bool.Parse throw, so the plugin cannot be constructed without it.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            _pluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();

        }
        #endregion

        #region Properties
        public IPluginHost PluginHost
        {
            get { return _pluginHost; }
            set { _pluginHost = value; }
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
        #endregion

        #region Methods

        public void Register(IPluginHost pluginHost)
        {
            // The host has to be stored before the view is built, because the view's constructor
            // asks PluginHost for the selected device.
            _pluginHost = pluginHost;
            IntializeForms();
        }

        private void IntializeForms()
        {
            VideoPhoneSettingsView videoPhoneSettingsView = new VideoPhoneSettingsView(this, mResourceManager);
            TabItemFeatureList.Add(videoPhoneSettingsView);
            PluginHost.AddFeature(videoPhoneSettingsView);
            // From here on, a device selection change in the host calls the view's
            // SelectedDeviceChanged, which enables or disables the tab.
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(videoPhoneSettingsView.SelectedDeviceChanged));
        }

        /// <summary>
        /// For an error that carries an exception, two entries are logged: first the exception,
        /// then data at the given level. Example: Result(LOG_ERROR, "", ex) with stack traces
        /// enabled logs "message\nstack" and then an empty error line. Without an exception, only
        /// the second entry is written.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.LOG_ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.LOG_ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.LOG_ERROR, string.Empty, ex);
                }
            }
            _pluginHost.Log(level, data);
        }

        /// <summary>
        /// Returns true with the device's list on success. On any exception it logs the exception,
        /// sets settings to null and returns false, so callers test the result before touching
        /// settings.
        /// </summary>
        public bool GetDeviceVideophoneConfig(IConfigVideophoneDevice device, out List<VideophoneParams> settings)
        {
            try
            {
                settings = device.getVideophoneParameters();
                return true;
            }
            catch (DeviceException d)
            {
                Result(EnumLogLevel.LOG_ERROR, string.Empty, d);
                settings = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
                settings = null;
                return false;
            }
        }

        /// <summary>
        /// The view passes the complete profile list built from its displayed entries. Failures are
        /// logged and reported as false instead of being thrown.
        /// </summary>
        public bool SetDeviceVideophoneConfig(IConfigVideophoneDevice device, List<VideophoneParams> settings)
        {
            try
            {
                device.setVideophoneParameters(settings);
                return true;
            }
            catch (DeviceException dex)
            {
                Result(EnumLogLevel.LOG_ERROR, string.Empty, dex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
                return false;
            }
        }

        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode rootNode = doc.AppendChild(doc.CreateElement("Diagnostics"));
            // The child element is named after ExportableName with spaces turned into underscores,
            // since XML names cannot hold spaces; e.g. "Video Phone" becomes Video_Phone.
            XmlNode child = rootNode.AppendChild(doc.CreateElement(this.ExportableName.Replace(' ', '_')));
            IConfigVideophoneDevice device = pdevice as IConfigVideophoneDevice;
            if (device != null)
            {
                List<ExportXMLCommonEntity> listXml = new List<ExportXMLCommonEntity>();
                List<VideophoneParams> settings;
                // If the read fails, the root is still returned with an empty child element. Only
                // a device without the videophone interface yields null.
                if (GetDeviceVideophoneConfig(device, out settings))
                {
                    if (settings != null && settings.Count > 0)
                    {
                        ExportXMLCommonEntity xmlObject;
                        foreach (var eachSetting in settings)
                        {
                            if (eachSetting != null && eachSetting.ipAddress != "::" && eachSetting.portNumber != 0)
                            {
                                xmlObject = new ExportXMLCommonEntity();
                                xmlObject.Key = eachSetting.profileName;
                                xmlObject.Value = (eachSetting.ipAddress + ":" + eachSetting.portNumber);
                                listXml.Add(xmlObject);
                            }
                        }
                    }

                    // Add to List Object
                    List<Object> listObject = new List<object>();
                    if (listXml != null && listXml.Count > 0)
                    {
                        listObject.Add(listXml);
                    }

                    // The profile list is wrapped in an object array and serialized into the child
                    // only when at least one profile passed the filter.
                    if (listObject.Count > 0)
                        GeneralMethods.SerializeAppend(child, listObject.ToArray());
                }
                return rootNode;
            }
            return null;
        }
        public string ExportableName { get { return mResourceManager.GetString("VIDEOPHONESETTING_EXPORT_XML_HEADER"); } }
        #endregion
    }
}
