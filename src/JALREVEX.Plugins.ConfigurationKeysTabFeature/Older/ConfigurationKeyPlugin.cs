/*
 * Acts as the plugin for viewing and editing device configuration keys: Register stores the host
 * and creates a ConfigurationKeyView that becomes a tab feature subscribed to selected-device
 * changes. The view receives this instance, whose public methods read and write the whole device
 * configuration as a Hashtable or single keys. They also save and load key sets as XML SortedLists
 * of ConfigurationKeyAttributes and reboot a device with a reconnect wait. Device and save
 * failures are logged through Result and turned into false, empty results or nothing, while load
 * errors at file or root level reach the caller. It also exports the device's current
 * configuration as diagnostic XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Xml;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.ConfigurationKeysTabFeature
{
    public class ConfigurationKeyPlugin : IPlugin, IExportable
    {
        private IPluginHost mPluginHost;
        private string _name;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;
        private ResourceManager mResourceManager;
        private int mDeviceConnectionAttempt;
        private int mDeviceConnectionBufferTime;
        private int mAfterRebootBufferTime;
        /// <summary>
        /// Read once from the PrintStackTrace app setting; when true, errors are logged as message
        /// plus stack trace text instead of passing the exception object to the host.
        /// </summary>
        private bool isStackTraceLogged;  
        public ConfigurationKeyPlugin()
        {
            mResourceManager=new ResourceManager("JALREVEX.Plugins.ConfigurationKeysTabFeature.Resources.ConfigurationKeysResource",Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CONFIGURATION_FEATURE_NAME");
            mPluginHost = null;
            // The PrintStackTrace setting must exist and read as true or false, otherwise
            // construction throws.
            isStackTraceLogged= bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures=new List<IButtonFeature>();
            
        }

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
        public List<IButtonFeature> ButtonFeatureList
        {
            get 
            { 
                return _buttonItemFeatures; 
            }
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
        /// For an ERROR with an exception, logs the exception first and then always logs data at
        /// the given level, so an error call with empty data still adds a second, empty entry;
        /// other levels or a null exception log only data.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR)
            {
                if(ex != null)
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
            mPluginHost.Log(level, data, null);
        }
        /// <summary>
        /// Returns true only when SetFullConfig completed without throwing; both catch branches log
        /// the exception and return false.
        /// </summary>
        public bool SetDeviceConfiguration(IConfigDevice configDevice, Hashtable localConfiguration)
        {
            try
            {
                configDevice.SetFullConfig(localConfiguration);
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
            return true;
        }
        /// <summary>
        /// On failure returns an empty table rather than null, so callers that only test Count
        /// treat a failed read like a device with no keys.
        /// </summary>
        public Hashtable GetDeviceConfiguration(IConfigDevice configDevice)
        {
            try
            {
                Hashtable deviceConfiguration = configDevice.GetFullConfig();
                return deviceConfiguration;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return new Hashtable();
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return new Hashtable();
            }
            
        }
        /// <summary>
        /// Writes a CONFIGURATION element of TYPE apply and VERSION 1, holding one CONFIG_MA
        /// element with a KEY child per entry. Each KEY carries NAME and PRESENT, plus TYPE and
        /// VALUE only when their flags are set, the layout LoadConfigurationKeys reads back. Any
        /// exception is logged and not rethrown, including an entry whose value is not
        /// ConfigurationKeyAttributes, where the as cast gives null.
        /// </summary>
        public void SaveConfigurationKeys(string fileName, SortedList configuration)
        {
            try
            {
                XmlTextWriter mXmlTextWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                mXmlTextWriter.WriteStartDocument();
                mXmlTextWriter.WriteStartElement("CONFIGURATION");
                mXmlTextWriter.WriteAttributeString("TYPE", "apply");
                mXmlTextWriter.WriteAttributeString("VERSION", "1");
                mXmlTextWriter.WriteStartElement("CONFIG_MA");

                // For example a list of 3 keys writes NUMBER_KEYS="3" followed by 3 KEY elements
                // in the SortedList's key order.
                mXmlTextWriter.WriteAttributeString("NUMBER_KEYS", configuration.Count.ToString());

                var enumerator = configuration.GetEnumerator();

                ConfigurationKeyAttributes runItemAttr;

                while (enumerator.MoveNext())
                {
                    mXmlTextWriter.WriteStartElement("KEY");
                    mXmlTextWriter.WriteAttributeString("NAME", enumerator.Key.ToString());
                    runItemAttr = enumerator.Value as ConfigurationKeyAttributes;

                    if (runItemAttr.present)
                    {
                        mXmlTextWriter.WriteAttributeString("PRESENT", "true");
                    }
                    else
                    {
                        mXmlTextWriter.WriteAttributeString("PRESENT", "false");
                    }
                    /// If type is present, write it to the file
                    if (runItemAttr.IsTypePresent)
                    {
                        mXmlTextWriter.WriteAttributeString("TYPE", runItemAttr.type);
                    }
                    /// If value is present, write it to the file
                    if (runItemAttr.IsValuePresent)
                    {
                        mXmlTextWriter.WriteAttributeString("VALUE", runItemAttr.value);
                    }

                    mXmlTextWriter.WriteEndElement();
                }

                mXmlTextWriter.WriteEndElement();
                mXmlTextWriter.WriteEndElement();
                mXmlTextWriter.WriteEndDocument();
                mXmlTextWriter.Close();


            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }
        /// <summary>
        /// Builds a SortedList from KEY elements under CONFIGURATION/CONFIG_MA, accepting only
        /// roots whose TYPE is apply or verify and ignoring other elements. Errors from loading the
        /// file or from a root without TYPE reach the caller; an error within one KEY drops only
        /// that key.
        /// </summary>
        public SortedList LoadConfigurationKeys(string fileName)
        {
            /// Create new configuration file which will load from the specified file
            SortedList configurationFile = new SortedList();

            /// Load the specified file
            XmlDocument myXmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched while loading.
            myXmlDoc.XmlResolver = null;
            myXmlDoc.Load(fileName);
            /// Get root node - CONFIGURATION
            foreach (XmlNode firstChild in myXmlDoc.ChildNodes)
            {
                if (firstChild.Name == "CONFIGURATION")
                {
                    /// Parse the configuration only 
                    /// if the file is of type "apply" or "verify"
                    if (firstChild.Attributes["TYPE"].Value == "apply" ||
                        firstChild.Attributes["TYPE"].Value == "verify")
                    {
                        /// Get 2nd level tags
                        foreach (XmlNode item in firstChild.ChildNodes)
                        {
                            /// Start parsing for the 3rd level tags
                            if (item.Name == "CONFIG_MA")
                            {
                                /// Get 3rd level tags - KEY
                                foreach (XmlNode subItem in item.ChildNodes)
                                {
                                    if (subItem.Name == "KEY")
                                    {
                                        // A missing NAME or PRESENT attribute makes the indexer
                                        // return null and throws here, and a repeated key name
                                        // makes SortedList.Add throw. Both are swallowed, so the
                                        // key is skipped, and for duplicates the first entry wins.
                                        try
                                        {
                                            /// Get Key Name
                                            string keyName = subItem.Attributes["NAME"].Value;
                                            /// Strip preceeding /, to uniform with configuration file key name
                                            if (keyName.StartsWith("/"))
                                            {
                                                // For example NAME="/A/B" is stored as "A/B", so
                                                // names with or without the leading slash load under
                                                // the same key.
                                                keyName = keyName.Substring(1);
                                            }
                                            ConfigurationKeyAttributes keyAttributes = new ConfigurationKeyAttributes();
                                            /// First check whether the configuration parameter is present or not
                                            if (subItem.Attributes["PRESENT"].Value == "true")
                                            {
                                                // Only the exact string true counts as present; any
                                                // other PRESENT value yields an absent key whose
                                                // value and type stay unread.
                                                keyAttributes.present = true;
                                                /// Now check is VALUE is present or not
                                                try
                                                {
                                                    /// Value element is present, get the parameter value
                                                    keyAttributes.value = subItem.Attributes["VALUE"].Value;
                                                    // Repeats what the value setter already did; a
                                                    // missing VALUE attribute throws on .Value before
                                                    // either runs, leaving IsValuePresent false and
                                                    // value empty.
                                                    keyAttributes.IsValuePresent = true;
                                                }
                                                catch
                                                {
                                                    /// Value element is not present, mark it down
                                                    keyAttributes.IsValuePresent = false;
                                                }

                                                try
                                                {
                                                    /// TYPE element is present, get the parameter value
                                                    keyAttributes.type = subItem.Attributes["TYPE"].Value;
                                                    keyAttributes.IsTypePresent = true;
                                                }
                                                catch
                                                {
                                                    /// TYPE element is not present, mark it down
                                                    keyAttributes.IsTypePresent = false;
                                                }
                                            }
                                            else
                                            {
                                                keyAttributes.present = false;
                                            }
                                            configurationFile.Add(keyName, keyAttributes);
                                        }
                                        catch
                                        {
                                            /// Ignore the element, if there are no PRESENT attribute
                                            ;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return configurationFile;
        }

        public bool SetDeviceKey(IConfigDevice configDevice, string key, string value)
        {
            try
            {
                configDevice.SetConfig(key, value);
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
        /// Returns the device's string for the key, or an empty string after logging a failure, so
        /// an empty result may mean either an empty value or an error.
        /// </summary>
        public string GetDeviceKey(IConfigDevice configDevice, string key)
        {
            try
            {
                string ret = configDevice.GetConfig(key);
                return ret;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return String.Empty;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return String.Empty;
            }
        }       

        /// <summary>
        /// Runs from Register after the host is set; the view gets this plugin and the shared
        /// resource manager, is listed as a tab feature, handed to the host and subscribed to
        /// selected-device changes.
        /// </summary>
        private void IntializeForms()
        {
            ConfigurationKeyView configView = new ConfigurationKeyView(this,mResourceManager);
            TabItemFeatureList.Add(configView);
            PluginHost.AddFeature(configView);
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(configView.SelectedDeviceChanged));
        }

        /// <summary>
        /// Reboots, waits AfterRebootBufferTime milliseconds, then polls IsConnected up to
        /// DeviceConnectionMaxAttempt times, sleeping DeviceConnectionBufferTime after each failed
        /// poll. With 5 attempts and 2000 ms, a device that never answers costs the first wait plus
        /// 5 × 2000 = 10000 ms before the not-connected message is logged and false returned. The
        /// calling thread is blocked for the whole wait.
        /// </summary>
        public bool RebootDevice(IDevice device)
        {
            try
            {
                /// Reboot the device
                device.Reboot();
                bool result=false;
                // All three settings are read on every reboot and must exist; the first two must
                // fit Int16 and the after-reboot time UInt16, else conversion throws into the
                // general catch. An attempt count of 0 skips polling and reports failure.
                mDeviceConnectionAttempt = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionMaxAttempt"].ToString());
                mDeviceConnectionBufferTime = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionBufferTime"].ToString());
                mAfterRebootBufferTime = Convert.ToUInt16(ConfigurationManager.AppSettings["AfterRebootBufferTime"].ToString());
            /// Before checking whether the device is connected or not give some 
                /// buffer time for the device to restart.
                /// Note: Device might restart without disconnecting, so before checking
                /// for connection status give this buffer time.
                /// Value set in App.config
                Thread.Sleep(mAfterRebootBufferTime);
                /// Retry mechanism added to check whether the device is connected or not
                for (int i = 0; i < mDeviceConnectionAttempt; ++i)
                {
                    try
                    {
                        // Only whether this call throws decides the outcome; its return value is
                        // not examined.
                        device.IsConnected();
                        result = true;
                        break;
                    }
                    catch
                    {
                        result = false;
                        /// Try after some time
                        Thread.Sleep(mDeviceConnectionBufferTime);
                    }
                }
                if (!result)
                {
                    /// Device is still not connected, no point in reading
                    /// return false and exit.
                    Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_DEVICE_NOT_CONNECTED"));
                    return false;
                }                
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
        /// Builds a Diagnostics element with one child named after the export header resource,
        /// spaces turned into underscores because XML names can not contain spaces. Returns null
        /// when the host is null or the device is not an IConfigDevice. Otherwise it returns
        /// Diagnostics, with the key list serialized into the child only when the device returned
        /// at least one key.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost)
        {
            XmlDocument doc = new XmlDocument();
            var diagStringTags = doc.AppendChild(doc.CreateElement("Diagnostics"));
            var allDiagXml = diagStringTags.AppendChild(doc.CreateElement(mResourceManager.GetString("CONFIGURATIONSETTING_EXPORT_XML_HEADER").Replace(' ', '_')));

            // Replaces the host stored by Register, so later logging goes to this host; an object
            // that is not an IPluginHost throws InvalidCastException.
            mPluginHost = (IPluginHost)pluginHost;

            if (mPluginHost == null)
                return null;

            var device = pdevice as IConfigDevice;
            if (device != null)
            {
                // Export Current Configuration
                List<ExportXMLCommonEntity> entities = new List<ExportXMLCommonEntity>();
                Hashtable currentConfiguration = GetDeviceConfiguration(device);
                if ((currentConfiguration != null) && (currentConfiguration.Count > 0))
                {
                    foreach (Object keyName in currentConfiguration.Keys)
                    {
                        ExportXMLCommonEntity entity = new ExportXMLCommonEntity();
                        entity.Key = keyName.ToString();
                        // Each key and value are exported as their ToString text; a null value in
                        // the table would throw here.
                        entity.Value = currentConfiguration[keyName].ToString();
                        entities.Add(entity);
                    }
                }

                List<object> listToSerialize = new List<object>();
                if ((entities != null) && (entities.Count > 0))
                {
                    listToSerialize.Add(entities);
                }

                if (listToSerialize.Count > 0)
                {
                    GeneralMethods.SerializeAppend(allDiagXml, listToSerialize.ToArray());
                }                

                return diagStringTags;
            }

            return null;
        }

        public string ExportableName
        {
            // Returns the header text with its spaces, unlike the underscored element name used in
            // the export.
            get { return mResourceManager.GetString("CONFIGURATIONSETTING_EXPORT_XML_HEADER"); }
        }
    }
}
