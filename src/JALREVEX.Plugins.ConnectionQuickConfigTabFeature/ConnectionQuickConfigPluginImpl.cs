/*
 * Connects the plugin host to device communication settings. Construction reads the retry and
 * logging settings from the application configuration. Each call to Register or RegisterSimplified
 * stores the host and adds one more view. Every device get or set wrapper catches exceptions, logs
 * them through Result and returns false, so callers only need to check a boolean and the out
 * values. GenerateDiagnosticExportNode uses those same wrappers to collect the IP, serial and
 * Wi-Fi settings into key/value entries and serialize them under one XML node.
 */
using JALREVEX.PluginLoader;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Text;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.Common;
using System.Configuration;
using System.Xml;
using static JALREVEX.Common.GeneralMethods;
using JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    public partial class ConnectionQuickConfigPlugin
    {
        /// <summary>
        /// Gets one more view on each Register or RegisterSimplified call, and nothing in this
        /// class removes entries, so registering twice leaves two views here and with the host.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        /// <summary>
        /// The three readonly fields can only be assigned here, so changes to the settings take
        /// effect only when the plugin is constructed again.
        /// </summary>
        public ConnectionQuickConfigPlugin()
        {
            // bool.Parse throws when PrintStackTrace is missing or not "true" or "false", so that
            // setting is required for the plugin to be constructed.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            // A value of 0 still means one attempt, since the retry filter then never matches and
            // the first exception rolls back.
            if (!uint.TryParse(ConfigurationManager.AppSettings["NbTriesOnCertificateRotation"], out _maxNumberTriesConnectTLS))
                _maxNumberTriesConnectTLS = DEFAULT_NB_TRIES;
            // For example, "250" gives 250 ms, while "abc", a missing key, "0" or "-5" all give
            // DEFAULT_WAIT_MS. The second test matters because int.TryParse accepts negative
            // values, which Thread.Sleep would reject or treat as an infinite wait.
            if (!int.TryParse(ConfigurationManager.AppSettings["WaitBetweenTriesOnRotation"], out _millisecWaitBetweenTries)
                || _millisecWaitBetweenTries <= 0)
            {
                _millisecWaitBetweenTries = DEFAULT_WAIT_MS;
            }
        }

        /// <summary>
        /// Result and the logging overloads call PluginHost.Log, so this must be set through
        /// Register, RegisterSimplified or GenerateDiagnosticExportNode before any wrapper that
        /// logs is used.
        /// </summary>
        public IPluginHost PluginHost { get; set; }

        /// <summary>
        /// The name comes from the resource class, so the host sees the localized text rather than
        /// a fixed identifier.
        /// </summary>
        public string Name
        {
            get
            {
                return
                    ConnectionQuickConfigResource
                    .CONFIG_COMM_LAYERS_FEATURE_NAME;
            }
        }
        /// <summary>
        /// This plugin adds no buttons.
        /// </summary>
        public List<IButtonFeature>
            ButtonFeatureList
        {
            get
            {
                // A new empty list is built on every get, so any button a caller adds to the
                // returned list is lost on the next read.
                return new List<IButtonFeature>();
            }
        }

        /// <summary>
        /// Register and RegisterSimplified differ only in the IsSimplified flag; each call adds
        /// another view.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            // The host is stored before IntializeForms runs, because that method calls AddFeature
            // and the observer registration on PluginHost.
            PluginHost = pluginHost;
            IsSimplified = false;
            IntializeForms();
        }

        #region ISimplifiablePlugin Members

        /// <summary>
        /// Only the two registration methods set this, so the most recent registration decides its
        /// value for every view already created.
        /// </summary>
        public bool IsSimplified { get; private set; }

        public void RegisterSimplified(IPluginHost hostPlugin)
        {
            PluginHost = hostPlugin;
            IsSimplified = true;
            IntializeForms();
        }

        #endregion

        /// <summary>
        /// The view is built with a reference to this plugin, so it can call the wrappers below,
        /// which log through the shared PluginHost.
        /// </summary>
        void IntializeForms()
        {
            var view =
                new ConnectionQuickConfigView(this);
            TabItemFeatureList.Add(view);
            // The same view object is both kept in TabItemFeatureList and handed to the host.
            PluginHost.AddFeature(view);
            // The observer is attached before the first manual call, so the view starts in step
            // with the device currently selected.
            PluginHost.AttachSelectedDeviceChangedObserver(view.SelectedDeviceChanged);
            view.SelectedDeviceChanged();
        }

        /// <summary>
        /// With an exception at error level, the exception is logged first, as message and stack
        /// trace or as the exception object depending on PrintStackTrace. The data line is then
        /// always logged as a separate entry, even when it is empty.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An exception is logged only at ERROR level, so an exception passed with INFO or
            // another level is dropped and only the data line is written.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    // In this mode the exception is flattened into text and no exception object
                    // reaches the host.
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    // In this mode the message is empty and the host gets the exception object to
                    // format as it chooses.
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // The level given by the caller is used here, so a successful LogFormattedResult call
            // produces one INFO entry.
            PluginHost.Log(level, data, null);
        }

        /// <summary>
        /// The log line has the form "&lt;model&gt; &lt;serial&gt;;&lt;localized
        /// label&gt;;&lt;success or failed&gt;". A null device or a blank resource name leaves that
        /// field empty.
        /// </summary>
        internal void LogFormattedResult(RalsalioDevice device, string resourceName, bool status)
        {
            // ResourceManager.GetString returns null for a name it does not know, and string
            // interpolation renders null as empty, so an unknown resource name also leaves the
            // label field empty.
            string label = string.IsNullOrWhiteSpace(resourceName) ? "" : ConnectionQuickConfigResource.ResourceManager.GetString(resourceName);
            string success = status ? ConnectionQuickConfigResource.SUCCESS : ConnectionQuickConfigResource.FAILED;
            string modelName = device == null ? "" : device.Name;
            string serialNumber = device == null ? "" : device.SerialNumber;
            // For example, a device named M with serial S, resource name R and status true gives
            // "M S;<text of R>;<SUCCESS text>". A null device gives a line that starts with " ;"
            // because the space between the two fields is always written.
            string data = $"{modelName} {serialNumber};{label};{success}";

            // Because no exception is passed on, Result writes exactly one entry at this level.
            EnumLogLevel level = (status ? EnumLogLevel.INFO : EnumLogLevel.ERROR);
            Result(level, data);
        }

        /// <summary>
        /// This overload always records a failure at ERROR level. Because the exception is passed
        /// on, Result writes two entries: first the exception, then the formatted line.
        /// </summary>
        internal void LogFormattedResult(RalsalioDevice device, string resourceName, Exception ex)
        {
            string label = string.IsNullOrWhiteSpace(resourceName) ? "" : ConnectionQuickConfigResource.ResourceManager.GetString(resourceName);
            string success = ConnectionQuickConfigResource.FAILED;
            string modelName = device == null ? "" : device.Name;
            string serialNumber = device == null ? "" : device.SerialNumber;
            string data = $"{modelName} {serialNumber};{label};{success}";

            Result(EnumLogLevel.ERROR, data, ex);
        }
        /// <summary>
        /// Like every wrapper below, this turns any device exception into a logged error and a
        /// false result. On failure the out value is reset to null so callers never see partial
        /// data.
        /// </summary>
        public bool GetDeviceIPConfig(IConfigCommLayersDevice device, IPChannel channel, IPVersion version, out IPSettings ipSeetings)
        {
            try
            {
                device.getIpConfig(channel, version, out ipSeetings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                ipSeetings = null;
                return false;
            }
        }

        /// <summary>
        /// Setting has no out value, so on failure the caller learns only false, and the details go
        /// to the log.
        /// </summary>
        public bool SetDeviceIPConfig(IConfigCommLayersDevice device, IPSettings ipSeetings)
        {
            try
            {
                device.setIpConfig(ipSeetings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Fetches serial communication settings from the given device.
        /// </summary>
        public bool GetDeviceSerialConfig(IConfigCommLayersDevice device, out SerialSettings serialSeetings)
        {
            try
            {
                device.getSerialConfig(out serialSeetings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                serialSeetings = null;
                return false;
            }
        }

        /// <summary>
        /// Sets the serial communication settings on the given device.
        /// </summary>
        public bool SetDeviceSerialConfig(IConfigCommLayersDevice device, SerialSettings serialSettings)
        {
            try
            {
                device.setSerialConfig(serialSettings);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Mobile network settings follow the same pattern as the IP and serial wrappers, and the
        /// out value is null on failure.
        /// </summary>
        public bool GetMobileNetworkConfig(IConfigCommLayersDevice device, out MobileNetworkConfig mobileNetworkConfig)
        {
            try
            {
                device.getMobileNetworkConfig(out mobileNetworkConfig);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                mobileNetworkConfig = null;
                return false;
            }
        }

        public bool SetMobileNetworkConfig(IConfigCommLayersDevice device, MobileNetworkConfig mobileNetworkConfig)
        {
            try
            {
                device.setMobileNetworkConfig(mobileNetworkConfig);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// The configuration interface takes precedence, so when both are given the legacy device
        /// is never queried.
        /// </summary>
        public bool ScanWifiNetworks(ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice, out List<WifiNetworkInfo> networks)
        {
            try
            {
                if (configDevice != null)
                {
                    configDevice.getAvailableWifiNetworks(out networks);
                    return true;
                }

                if (legacyDevice != null)
                {
                    legacyDevice.getAvailableWifiNetworks(out networks);
                    return true;
                }
                // With neither interface given, the method returns false without writing any log
                // entry, unlike the exception path.
                networks = null;
                return false;
            }
            catch (Exception ex)
            {
                // The "SD card not found" device error code is reported as the Wi-Fi license
                // message; this check is repeated in each Wi-Fi method.
                if (GeneralMethods.GetMACIExceptionCode(ex).Contains("SD card not found"))
                    Result(EnumLogLevel.ERROR, Resources.ConnectionQuickConfigResource.WIFI_LICENSE_NOT_FOUND, ex);
                else
                    Result(EnumLogLevel.ERROR, string.Empty, ex);
                // On either error message the caller still gets false and a null list.
                networks = null;
                return false;
            }
        }

        /// <summary>
        /// The configuration interface is tried before the legacy one. Only the legacy path can
        /// report a connection state; the configuration path always gives false.
        /// </summary>
        public bool GetDeviceWifiConfig(ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice, out WifiNetworkInfo network, out bool isWifiConnected)
        {
            try
            {
                if (configDevice != null)
                {
                    configDevice.getWifiConfig(out network);
                    isWifiConnected = false;
                    return true;
                }

                if (legacyDevice != null)
                {
                    legacyDevice.getWifiConfig(out network, out isWifiConnected);
                    return true;
                }

                // As in ScanWifiNetworks, a missing interface gives false and no log entry.
                network = null;
                isWifiConnected = false;
                return false;
            }
            catch (Exception ex)
            {
                if (GeneralMethods.GetMACIExceptionCode(ex).Contains("SD card not found"))
                    Result(EnumLogLevel.ERROR, Resources.ConnectionQuickConfigResource.WIFI_LICENSE_NOT_FOUND, ex);
                else
                    Result(EnumLogLevel.ERROR, string.Empty, ex);
                network = null;
                isWifiConnected = false;
                return false;
            }
        }

        /// <summary>
        /// The legacy path here takes only the network and has no connection flag, unlike
        /// GetDeviceWifiConfig.
        /// </summary>
        public bool SetDeviceWifiConfig(ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice, WifiNetworkInfo network)
        {
            try
            {
                if (configDevice != null)
                {
                    configDevice.setWifiConfig(network);
                    return true;
                }

                if (legacyDevice != null)
                {
                    legacyDevice.setWifiConfig(network);
                    return true;
                }
                // Returns false without logging when neither device interface is given.
                return false;
            }
            catch (Exception ex)
            {
                if (GeneralMethods.GetMACIExceptionCode(ex).Contains("SD card not found"))
                    Result(EnumLogLevel.ERROR, Resources.ConnectionQuickConfigResource.WIFI_LICENSE_NOT_FOUND, ex);
                else
                    Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Only the concrete device type is checked, but the export needs IConfigCommLayersDevice,
        /// so a device that passes this check but lacks that interface gets a null node from
        /// GenerateDiagnosticExportNode.
        /// </summary>
        public bool CanExportFrom(object device)
        {
            return device is RalsalioDevice;
        }

        /// <summary>
        /// This function generates connection configurations of the device:
        /// IPSettings, SerialSettings, WiFiSettings
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            // The host passed in replaces the stored PluginHost, since Result logs through that
            // property during the export.
            PluginHost = (IPluginHost)pluginHost;
            // A null host ends the export before anything can be logged.
            if (PluginHost == null)
            {
                return null;
            }

            var targetSelectedDevice = device as IConfigCommLayersDevice;
            // A device without the communication-layer interface produces no node, and no error is
            // logged.
            if (targetSelectedDevice == null)
            {
                return null;
            }
            // Each call builds a new document, so the returned node belongs to it and must be
            // imported before it is appended to a different XmlDocument.
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode node = xmlDocument.AppendChild(xmlDocument.CreateElement("Diagnostics"));
            // Spaces are replaced with underscores because XML element names cannot contain
            // spaces.
            XmlNode configurationNodes = node.AppendChild(xmlDocument.CreateElement(ConnectionQuickConfigResource.CONNECTIONSETTING_EXPORT_XML_HEADER.Replace(' ', '_')));

            // All groups share this single list, so entries appear in reading order: Ethernet
            // IPv4, Ethernet IPv6, Wi-Fi IPv4, Wi-Fi IPv6, serial, then Wi-Fi network.
            var newEntities = new List<ExportXMLCommonEntity>();
            string keyStart;

            // Each group is read on its own, so a failed read logs an error through Result and
            // drops only that group. For example, a device without Wi-Fi still exports its
            // Ethernet and serial entries.
            if (GetDeviceIPConfig(targetSelectedDevice, IPChannel.ETHERNET, IPVersion.IPv4, out var ipSeetingsEth))
            {
                // The prefix joins the link label and the version label with an underscore, for
                // example "<Ethernet label>_<IPv4 label>". GetKeyValueFromIPSettings then appends
                // a space and the field label to it.
                keyStart = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_ETHERNET + "_" + ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_4;
                GetKeyValueFromIPSettings(ipSeetingsEth, newEntities, keyStart);
            }

            if (GetDeviceIPConfig(targetSelectedDevice, IPChannel.ETHERNET, IPVersion.IPv6, out var ipSeetingsEth6))
            {
                keyStart = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_ETHERNET + "_" + ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_6;
                GetKeyValueFromIPSettings(ipSeetingsEth6, newEntities, keyStart);
            }

            if (GetDeviceIPConfig(targetSelectedDevice, IPChannel.WIFI, IPVersion.IPv4, out var ipSeetingsWifi))
            {
                keyStart = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_WIFI + "_" + ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_4;
                GetKeyValueFromIPSettings(ipSeetingsWifi, newEntities, keyStart);
            }

            if (GetDeviceIPConfig(targetSelectedDevice, IPChannel.WIFI, IPVersion.IPv6, out var ipSeetingsWifi6))
            {
                keyStart = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_WIFI + "_" + ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_6;
                GetKeyValueFromIPSettings(ipSeetingsWifi6, newEntities, keyStart);
            }

            // Serial entries carry no prefix, because only one serial configuration is read.
            if (GetDeviceSerialConfig(targetSelectedDevice, out var serialSeetings))
            {
                GetKeyValueFromSerialSettings(serialSeetings, newEntities);
            }

            // Only the configuration interface is passed here, so any Wi-Fi connection state is
            // ignored in the export.
            if (GetDeviceWifiConfig(null, targetSelectedDevice, out var wiFiSettings, out var isWifiConnected))
            {
                GetKeyValueFromWiFiSettings(wiFiSettings, newEntities);
            }
            // The whole entity list goes in as one element, so SerializeAppend receives an array
            // holding a single list and not the individual entries.
            var configurationWriteList = new List<object>();

            // The node is returned even when no group could be read, in which case it has an empty
            // header element.
            if (newEntities.Count > 0)
            {
                configurationWriteList.Add(newEntities);
            }

            if (configurationWriteList.Count > 0)
            {
                // This runs only when at least one entry was collected, so the serializer is never
                // called with an empty array.
                GeneralMethods.SerializeAppend(configurationNodes, configurationWriteList.ToArray());
            }
            return node;
        }
        /// <summary>
        /// Appends entries to the given list; when the list is null, they go to a new list that is
        /// then discarded.
        /// </summary>
        private void GetKeyValueFromWiFiSettings(WifiNetworkInfo wiFiSettings, List<ExportXMLCommonEntity> newEntities = null)
        {
            // A null network adds no entries, so an export can hold IP and serial data with no
            // Wi-Fi block at all.
            if (wiFiSettings == null)
            {
                return;
            }
            if (newEntities == null)
            {
                newEntities = new List<ExportXMLCommonEntity>();
            }
            ExportXMLCommonEntity newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_SSID,
                Value = wiFiSettings.SSID
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_BSSID,
                Value = wiFiSettings.BSSID
            };

            newEntities.Add(newEntity);

            // Only the key is set here, and the value is chosen by the switch below before the
            // entity is added.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_TYPE,
            };
            // Encryption types not listed here are exported as an empty string.
            switch (wiFiSettings.encryption)
            {

                case WifiEncryptionType.NONE:
                    newEntity.Value = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_TYPE_NONE;
                    break;
                case WifiEncryptionType.WEP:
                    newEntity.Value = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WEP;
                    break;
                case WifiEncryptionType.WPA_PSK:
                    newEntity.Value = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA_PSK;
                    break;
                case WifiEncryptionType.WPA2_PSK:
                    newEntity.Value = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA2_PSK;
                    break;
                default:
                    newEntity.Value = string.Empty;
                    break;
            }

            newEntities.Add(newEntity);

            // The Wi-Fi password is written into the export as it is.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_ENCRYPTION_KEY,
                Value = wiFiSettings.password
            };

            newEntities.Add(newEntity);

            // The three numeric fields are written with ToString, so they appear as plain numbers
            // without any unit label.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_FREQUENCY,
                Value = wiFiSettings.frequency.ToString()
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_SIGNAL_LEVEL,
                Value = wiFiSettings.signalLevel.ToString()
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.WIFISETTINGS_LABEL_WEP_KEY_INDEX,
                Value = wiFiSettings.wepKeyIndex.ToString()
            };

            newEntities.Add(newEntity);
        }

        /// <summary>
        /// Same pattern as the Wi-Fi method: null settings add nothing, and a null list means the
        /// entries are built and then lost.
        /// </summary>
        private void GetKeyValueFromSerialSettings(SerialSettings serialSettings, List<ExportXMLCommonEntity> newEntities = null)
        {
            if (serialSettings == null)
            {
                return;
            }
            if (newEntities == null)
            {
                newEntities = new List<ExportXMLCommonEntity>();
            }

            // As with encryption type, the key is set first and the value is filled in by the type
            // check below.
            var newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_TYPE,
            };
            // A type that is neither Half nor Full is exported as null, unlike the empty string
            // used for unknown parity.
            if (serialSettings.communicationSystemType is SerialCommunicationSystemType.HALF_DUPLEX)
            {
                newEntity.Value = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_TYPE_HALF;
            }
            else if (serialSettings.communicationSystemType is SerialCommunicationSystemType.FULL_DUPLEX)
            {
                newEntity.Value = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_TYPE_FULL;
            }
            else
            {
                newEntity.Value = null;
            }

            newEntities.Add(newEntity);

            // The enum values are cast to int, so the export holds their numeric values rather
            // than their names.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_BAUDRATE,
                Value = ((int)serialSettings.baudRate).ToString()
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_DATABITS,
                Value = ((int)serialSettings.dataBits).ToString()
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_STOPBITS,
                Value = ((int)serialSettings.stopBits).ToString()
            };

            newEntities.Add(newEntity);

            // The parity value is chosen by the switch below.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_PARITYBIT,
            };
            // Any parity other than the three listed is exported as an empty string.
            switch (serialSettings.parityBit)
            {

                case ParityBit.NO_PARITY:
                    newEntity.Value = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_PARITYBIT_NO;
                    break;
                case ParityBit.ODD_PARITY:
                    newEntity.Value = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_PARITYBIT_ODD;
                    break;
                case ParityBit.EVEN_PARITY:
                    newEntity.Value = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_PARITYBIT_EVEN;
                    break;
                default:
                    newEntity.Value = string.Empty;
                    break;
            }

            newEntities.Add(newEntity);

            // The network ID is written as its plain numeric text, with no label mapping.
            newEntity = new ExportXMLCommonEntity
            {
                Key = ConnectionQuickConfigResource.SERIALSETTINGS_LABEL_NETID,
                Value = serialSettings.netID.ToString()
            };

            newEntities.Add(newEntity);
        }

        /// <summary>
        /// The key prefix plus a space starts every entry name, which keeps the four channel and
        /// version groups distinct in one list.
        /// </summary>
        private void GetKeyValueFromIPSettings(IPSettings ipSettings, List<ExportXMLCommonEntity> newEntities = null, string key = "")
        {
            // A null settings object adds nothing, which matches the caller skipping groups that
            // failed to read.
            if (ipSettings == null)
            {
                return;
            }
            if (newEntities == null)
            {
                newEntities = new List<ExportXMLCommonEntity>();
            }

            // For example, with key "<Ethernet label>_<IPv4 label>" this entry's key is "<Ethernet
            // label>_<IPv4 label> <link label>".
            ExportXMLCommonEntity newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK
            };
            // Any channel other than ETHERNET is labelled as Wi-Fi, so the link value is always
            // one of those two labels.
            if (ipSettings.Channel == IPChannel.ETHERNET)
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_ETHERNET;
            }
            else
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_LINK_WIFI;
            }
            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION
            };
            // Any version other than IPv4 is labelled as version 6.
            if (ipSettings.Version == IPVersion.IPv4)
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_4;
            }
            else
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_VERSION_6;
            }
            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_MODE
            };

            // Any value other than true gives the static label.
            if (ipSettings.DHCP == true)
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_MODE_DHCP;
            }
            else
            {
                newEntity.Value = ConnectionQuickConfigResource.IPSETTINGS_LABEL_MODE_STATIC;
            }
            newEntities.Add(newEntity);

            // The address fields below are copied from the settings as they are, with no
            // formatting or validation, so a null field becomes a null value in the export.
            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_IPADDRESS,
                Value = ipSettings.IPAddress
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_MASK,
                Value = ipSettings.NetworkMaskOrPrefixLength
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_GATEWAY,
                Value = ipSettings.GatewayAddress
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_HOSTNAME,
                Value = ipSettings.HostName
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_DNS_PREFERRED,
                Value = ipSettings.PreferredDNS
            };

            newEntities.Add(newEntity);

            newEntity = new ExportXMLCommonEntity
            {
                Key = key + " " + ConnectionQuickConfigResource.IPSETTINGS_LABEL_DNS_ALTERNATE,
                Value = ipSettings.AlternateDNS
            };

            newEntities.Add(newEntity);
        }
        /// <summary>
        /// This keeps the header's spaces, while GenerateDiagnosticExportNode replaces them with
        /// underscores for the element name, so the two strings differ whenever the header contains
        /// a space.
        /// </summary>
        public string ExportableName
        {
            get
            {
                return ConnectionQuickConfigResource.CONNECTIONSETTING_EXPORT_XML_HEADER;
            }
        }

        /// <summary>
        /// Inner classes
        /// </summary>
        internal class TlsProfile
        {
            /// <summary>
            /// RotateTlsCertificate maps this index with ToFileSubType, and the resulting sub-type
            /// also forms the uploaded file name.
            /// </summary>
            public int ProfileIndex { get; set; }
            /// <summary>
            /// RotateTlsCertificate reads this file whole with File.ReadAllBytes, so a missing file
            /// throws before anything is sent to the device.
            /// </summary>
            public string Pkcs12Path { get; set; }
            /// <summary>
            /// Passed unchanged with the certificate to UpdateCertificate.
            /// </summary>
            public string Passphrase { get; set; }
        }

        /// <summary>
        /// Holds the values RotateTlsCertificate passes to CreateNetworkDevice to open the TLS
        /// connection that confirms a rotated certificate.
        /// </summary>
        internal class ConnectionParameters
        {
            public string TerminalCaPath { get; set; }
            public string ClientCertPath { get; set; }
            public string CertPassphrase { get; set; }
            /// <summary>
            /// A ushort, so only ports 0 to 65535 can be stored here.
            /// </summary>
            public ushort ConnectionPort { get; set; }
        }
    }
}
