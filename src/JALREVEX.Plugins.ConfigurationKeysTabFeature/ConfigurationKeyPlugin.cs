using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Configuration;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Common;


namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    /// <summary>
    /// Class that defines all the features(commands) that are supported
    /// </summary>
    public class ConfigurationKeyPlugin : IPlugin, IExportable
    {
        #region Data members
        /// <summary>
        /// A list of all the features supported by the Plugin
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        //ResourceManager to read the language data
        readonly ResourceManager mResourceManager;

        //Flag that stores the value of stack trace dump of exception
        readonly bool isStackTraceLogged;
        #endregion
        /// <summary>
        /// Initializes a new instance of the Configuration Key Plugin
        /// </summary>
        public ConfigurationKeyPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ConfigurationKeysTabFeature.Resources.ConfigurationKeysResource", Assembly.GetExecutingAssembly());
            Name = mResourceManager.GetString("CONFIGURATION_FEATURE_NAME");
            PluginHost = null;

            // This throws when the PrintStackTrace app setting is missing or not "true"/"false",
            // so the plugin cannot be constructed without it.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        #region Properties

        public IPluginHost PluginHost { get; set; }
        /// <summary>
        /// Gets or sets the name of the Plugin
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets a list of all the button features supported by the Plugin
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            // A fresh empty list is returned on each call; this plugin contributes no buttons,
            // only a tab.
            get { return new List<IButtonFeature>(); }
        }
        #endregion

        #region Register function
        /// <summary>
        /// Implements the Register function of IPlugin
        /// </summary>      
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            IntializeForms();
        }
        #endregion

        #region Result
        /// <summary>
        /// Method to display log messages.
        /// </summary>
        /// <param name="level">enum to indicate the log level.</param>
        /// <param name="data">Message to write to log file.</param>
        /// <param name="ex">Exception containing data</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // For errors with an exception, the exception is logged first, either as message plus
            // stack text or handed to the host, and then the data line is logged separately, so an
            // empty data string still produces a second log entry.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged == true)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }

            PluginHost.Log(level, data, null);
        }
        #endregion

        #region Config Get and Set Methods

        /// <summary>
        /// Set a Configuration Key for the device
        /// </summary>
        /// <returns>true if successful, otherwise false</returns>
        public bool SetDeviceConfiguration(IConfigDevice configDevice, Hashtable localConfiguration)
        {
            try
            {
                configDevice.SetFullConfig(localConfiguration);
            }
            catch (DeviceException exDev)
            {
                Result(EnumLogLevel.ERROR, string.Empty, exDev);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets the Configuration Keys from the device. This will have key/value pair
        /// </summary>
        /// <returns>hashtable of key value pairs</returns>
        public Hashtable GetDeviceConfiguration(IConfigDevice configDevice)
        {
            try
            {
                // Any failure yields an empty table rather than null, so callers can iterate the
                // result without a null check.
                return configDevice.GetFullConfig();
            }
            catch (DeviceException exDev)
            {
                Result(EnumLogLevel.ERROR, string.Empty, exDev);
                return new Hashtable();
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return new Hashtable();
            }
        }
            
        /// <summary>
        /// Saves the key configuration from a SORTED LIST. Write the configuration file as CFG-XML.
        /// Format of Key = {File, Function} Value = {Key Value}
        /// </summary>
        public void SaveConfigurationKeys(string fileName, SortedList configuration)
        {
            // If writing throws, the writer is not closed here and the error is only logged, so a
            // partial file may remain.
            try
            {
                /* create xml file */
                XmlTextWriter xmlWriter = new XmlTextWriter(fileName, Encoding.UTF8);

                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("CONFIGURATION");
                xmlWriter.WriteAttributeString("TYPE", "apply");
                xmlWriter.WriteAttributeString("VERSION", "1");

                xmlWriter.WriteStartElement("CONFIG_MA");
                // NUMBER_KEYS records the count of entries passed in, one KEY element per entry.
                xmlWriter.WriteAttributeString("NUMBER_KEYS", configuration.Count.ToString());

                IDictionaryEnumerator entry = configuration.GetEnumerator();
                while (entry.MoveNext())
                {
                    xmlWriter.WriteStartElement("KEY");
                    xmlWriter.WriteAttributeString("NAME", entry.Key.ToString());

                    // Each value must be a ConfigurationKeyAttributes, or the following access
                    // throws and ends the save.
                    ConfigurationKeyAttributes attributes = entry.Value as ConfigurationKeyAttributes;

                    if (attributes.present)
                    {
                        xmlWriter.WriteAttributeString("PRESENT", "true");
                    }
                    else
                    {
                        xmlWriter.WriteAttributeString("PRESENT", "false");
                    }

                    if (attributes.IsTypePresent)
                    {
                        xmlWriter.WriteAttributeString("TYPE", attributes.type);
                    }

                    // VALUE and TYPE are written only when their flags are set, so loading the
                    // file restores the same flags.
                    if (attributes.IsValuePresent)
                    {
                        xmlWriter.WriteAttributeString("VALUE", attributes.value);
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement(); //KEY CONFIGURATION
                xmlWriter.WriteEndElement(); //CONFIGURATION

                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }
        
        /// <summary>
        /// Loads configuration xml and returns a sorted list of configuration keys.
        /// </summary>
        /// <returns>Sorted list of Keys</returns>
        public SortedList LoadConfigurationKeys(string fileName)
        {
            SortedList keyList = new SortedList();
            bool malformedXml = false;

            XmlDocument xmlDoc = new XmlDocument();
            // Read and parse errors are not caught here and reach the caller; only errors inside a
            // single KEY are absorbed.
            string xmlFileData = File.ReadAllText(fileName);

            xmlDoc.LoadXml(xmlFileData);

            foreach (XmlNode node in xmlDoc.ChildNodes)
            {
                /* process configuration xml */
                if (node.Name != "CONFIGURATION")
                {
                    continue;
                }

                string type = node.Attributes["TYPE"]?.Value;
                // Only documents typed "apply" or "verify" are read; any other or missing TYPE
                // skips the whole CONFIGURATION element.
                if (type != "apply" && type != "verify")
                {
                    continue;
                }

                foreach (XmlNode config in node.ChildNodes)
                {
                    /* process Key CONFIGURATION */
                    if (config.Name != "CONFIG_MA")
                    {
                        continue;
                    }

                    foreach (XmlNode key in config.ChildNodes)
                    {
                        if (key.Name != "KEY")
                        {
                            continue;
                        }

                        try
                        {
                            string keyName = RetrieveKeyName(key);
                            ConfigurationKeyAttributes keyAttr = RetriveKeyAttributes(key);
                            // A key with a missing NAME or PRESENT attribute, or a name already in
                            // the list, throws and is skipped. Loading continues, and a single
                            // warning is logged at the end.
                            keyList.Add(keyName, keyAttr);
                        }
                        catch
                        {
                            malformedXml = true;
                        }
                    }
                }
            }

            if (malformedXml == true)
            {
                Result(EnumLogLevel.WARN, mResourceManager.GetString("MSG_MALFORMED_KEYS_IGNORED"), null);
            }
            return keyList;
        }

        /// <summary>
        /// Set a Configuration Key for the device
        /// </summary>
        /// <param name="configDevice"> Configuration Device </param>
        /// <param name="key">Key name</param>
        /// <param name="value">Key value</param>
        /// <returns>true or false</returns>
        public bool SetDeviceKey(IConfigDevice configDevice, string key, string value)
        {
            try
            {
                configDevice.SetConfig(key, value);
                return true;
            }
            catch (DeviceException exDev)
            {
                Result(EnumLogLevel.ERROR, string.Empty, exDev);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Gets a Configuration Key from the device.
        /// </summary>
        /// <param name="key">Key Name</param>
        /// <returns>Key Value</returns>
        public string GetDeviceKey(IConfigDevice configDevice,string key)
        {
            try
            {
                return configDevice.GetConfig(key);
            }
            catch (DeviceConnectionException)
            {
                // A lost connection returns null, while other failures are logged and return an
                // empty string, so callers can tell the two apart.
                return null;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return (string.Empty);
            }
        }
        #endregion

        #region Form Initialization
        /// <summary>
        /// Function to create and register tab forms
        /// </summary>
        private void IntializeForms()
        {
            ConfigurationKeyView configurationKeyView = new ConfigurationKeyView(this, mResourceManager);
            TabItemFeatureList.Add(configurationKeyView);
            PluginHost.AddFeature(configurationKeyView);
            PluginHost.AttachSelectedDeviceChangedObserver(configurationKeyView.SelectedDeviceChanged);
        }
        #endregion
        #region ConfigurationKeyPlugin
        /// <summary>
        /// Function to retrieve key name data from config xml file.
        /// </summary>
        /// <param name="key"> xml node </param>
        /// <returns></returns>
        private string RetrieveKeyName(XmlNode key)
        {
            // The leading slash is dropped so "/a/b" and "a/b" load under the same name; only one
            // slash is removed.
            string keyName = key.Attributes["NAME"].Value;

            /* Removing '/' from the Key Name */
            if (keyName.StartsWith("/"))
            {
                keyName = keyName.Substring(1);
            }
            return keyName;
        }

        /// <summary>
        /// Function to retrieve key attributes data from config xml file.
        /// </summary>
        /// <param name="key"> xml node </param>
        private ConfigurationKeyAttributes RetriveKeyAttributes(XmlNode key)
        {
            ConfigurationKeyAttributes attr = new ConfigurationKeyAttributes();

            if (key.Attributes["PRESENT"].Value == "true")
            {
                attr.present = true;

                try
                {
                    // Assigning value sets present and IsValuePresent via the property setter; the
                    // catch clears IsValuePresent when the VALUE attribute is absent.
                    attr.value = key.Attributes["VALUE"].Value;
                    attr.IsValuePresent = true;
                }
                catch
                {
                    attr.IsValuePresent = false;
                }

                try
                {
                    attr.type = key.Attributes["TYPE"].Value;
                    attr.IsTypePresent = true;
                }
                catch
                {
                    attr.IsTypePresent = false;
                }
            }
            else
            {
                // A non-present key keeps an empty value and no type, and both flags stay false.
                attr.present = false;
            }

            return attr;
        }
        #endregion

        #region Device Specific Functions

        /// <summary>
        /// Reboot the device
        /// </summary>
        /// <returns></returns>
        public bool RebootDevice(IDevice device)
        {
            try
            {
                device.Reboot();
                RalsalioDevice ralsalioDevice = device as RalsalioDevice;
                // Success needs both a RalsalioDevice and a restored connection; any other device
                // type is reported as not connected and the host disconnects.
                if (ralsalioDevice != null && ralsalioDevice.RestoreConnectionAfterReboot())
                {
                    return true;
                }
                else
                {
                    Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_DEVICE_NOT_CONNECTED"), null);
                    PluginHost.Disconnect();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }
        #endregion

        #region Export

        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            // The host passed in replaces the stored one, so later logging from this plugin uses
            // it.
            PluginHost = (IPluginHost)pluginHost;
            if (PluginHost == null)
            {
                return null;
            }
            IConfigDevice configDevice = device as IConfigDevice;
            if (configDevice == null)
            {
                return null;
            }

            var xmlDoc = new XmlDocument();
            XmlNode rootNode = xmlDoc.AppendChild(xmlDoc.CreateElement("Diagnostics"));
            // Spaces become underscores because the resource text is used as an XML element name,
            // which cannot contain spaces.
            String expressionalDataHeader = mResourceManager.GetString("CONFIGURATIONSETTING_EXPORT_XML_HEADER").Replace(' ', '_');
            XmlNode configurationSettingNode = rootNode.AppendChild(xmlDoc.CreateElement(expressionalDataHeader));

            //Common Configuration Properties

            List<ExportXMLCommonEntity> xmlCommonEntities = new List<ExportXMLCommonEntity>();
            var configuration = GetDeviceConfiguration(configDevice);
            if (configuration != null && configuration.Count > 0)
            {
                // A value of null in the table would throw on ToString and abort the export.
                foreach (var item in configuration.Keys)
                {
                    ExportXMLCommonEntity commonEntity = new ExportXMLCommonEntity()
                    {
                        Key = item.ToString(),
                        Value = configuration[item].ToString()
                    };
                    xmlCommonEntities.Add(commonEntity);
                }
            }

            var exportNodes = new List<object>();

            if (xmlCommonEntities.Count > 0)
            {
                exportNodes.Add(xmlCommonEntities);
            }

            // With no keys, the section element is still returned, empty.
            if (exportNodes.Count > 0)
            {
                GeneralMethods.SerializeAppend(configurationSettingNode, exportNodes.ToArray());
            }

            return rootNode;
        }

        /// <summary>
        /// Returns the Exportable Name for the feature
        /// </summary>
        public string ExportableName => mResourceManager.GetString("CONFIGURATIONSETTING_EXPORT_XML_HEADER");

        /// <summary>
        /// Specifies whether an Export can be done based on the Type of Device passed
        /// </summary>
        /// <param name="device">Device Object</param>
        /// <returns>True for Export to proceed. False to restrict the Export</returns>
        public bool CanExportFrom(object device)
        {
            // Export is offered only for RalsalioDevice, even though the export itself accepts any
            // IConfigDevice.
            return device is RalsalioDevice;
        }
        #endregion

    }
}
