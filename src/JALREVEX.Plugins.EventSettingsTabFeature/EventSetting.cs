/*
 * Registers an event settings tab with the plugin host, reads and writes device event
 * configuration through IConfigEventsDevice, and builds a diagnostic XML export. Register must run
 * before the view is used, because it stores PluginHost and creates the view. The view is hooked
 * to selected-device changes and then fired once. The device get and set wrappers log failures
 * through Result and return false instead of throwing. The export reads the device's supported
 * events, turns each into an EventConfigurationItem, flattens them into label/value entries, and
 * serializes them under Diagnostics/Events.
 */
using System.Collections.Generic;
using System.Xml;
using JALREVEX.PluginLoader;
using System;
using JALREVEX.Interfaces;
using JALREVEX.Common;
using System.Configuration;
using JALREVEX.Device;
using System.Diagnostics.CodeAnalysis;
namespace JALREVEX.Plugins.EventSettingsTabFeature
{
    [ExcludeFromCodeCoverage]
    public class EventSettingsPlugin : IPlugin, IExportable
    {
        /// <summary>
        /// Read once at construction. The PrintStackTrace app setting must exist and parse as a
        /// boolean, or bool.Parse throws and the plugin cannot be created.
        /// </summary>
        private readonly bool isStackTraceLogged;

        public EventSettingsPlugin()
        {
            Name = Resources.EventSettingsResource.CONFIG_EVENTS_FEATURE_NAME;
            PluginHost = null;
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            TabItemFeatureList = new List<ITabItemFeature>();
        }

        public IPluginHost PluginHost { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// This plugin contributes a tab only, so it exposes no button list.
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return null; }
        }
        public List<ITabItemFeature> TabItemFeatureList { get; }
        

        /// <summary>
        /// The host must be stored before IntializeForms runs, since that method calls PluginHost.
        /// </summary>
        public void Register(IPluginHost pluginHost)
        {
            this.PluginHost = pluginHost;
            IntializeForms();
        }

        /// <summary>
        /// The observer is attached and then invoked once by hand, so the view loads for a device
        /// already selected at registration.
        /// </summary>
        private void IntializeForms()
        {
            EventSettingView eventView = new EventSettingView(this);
            TabItemFeatureList.Add(eventView);
            PluginHost.AddFeature(eventView);
            PluginHost.AttachSelectedDeviceChangedObserver(eventView.SelectedDeviceChanged);
            eventView.SelectedDeviceChanged();
        }

        /// <summary>
        /// For an ERROR that carries an exception, the exception is logged first. It is written
        /// either as message plus stack text or handed to the host, depending on the
        /// PrintStackTrace setting. The data line is then logged at the given level in every case,
        /// so an error produces two entries, the second possibly an empty string.
        /// </summary>
        internal void Result(EnumLogLevel level, String data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, String.Empty, ex);
                }
            }

            PluginHost.Log(level, data);
        }

        /// <summary>
        /// On success, the output lists are whatever the device returns. On any exception, both
        /// outputs are null and the result is false, so callers must check the return value before
        /// using the lists.
        /// </summary>
        public bool GetDeviceEventsConfig(IConfigEventsDevice device, List<EventId> requestedEventIds, out List<EventId> RetrievedIds, out List<EventConfig> RetrievedEventConfigs)
        {
            try
            {
                RetrievedIds = new List<EventId>();
                RetrievedEventConfigs = new List<EventConfig>();
                device.GetEventsConfiguration(requestedEventIds, out RetrievedIds, out RetrievedEventConfigs);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, String.Empty, ex);
                RetrievedIds = null;
                RetrievedEventConfigs = null;
                return false;
            }
        }

        /// <summary>
        /// Same pattern without outputs: device exceptions are logged and turned into false.
        /// </summary>
        public bool SetDeviceEventsConfig(IConfigEventsDevice device, List<EventId> eventIds, List<EventConfig> eventConfigs)
        {
            try
            {
                device.SetEventsConfiguration(eventIds, eventConfigs);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, String.Empty, ex);
                return false;
            }
        }

        #region EXPORT
        /// <summary>
        /// Copies only the fields the item marks as editable; all others keep the constructor
        /// defaults. For example, a TERMINAL_BOOT_COMPLETED item keeps the ClockNDataId from the
        /// DefaultClockNData app setting whatever the device holds.
        /// </summary>
        private void GenerateEventConfigurationItem(ref EventConfigurationItem item, EventConfig settings)
        {
             
            if (item.ClockNDataIdIsConfigurable)
                item.ClockNDataId = settings.ClockNDataID;
            if (item.TriggerTTL0IsConfigurable)
                item.TriggerTTL0 = settings.TriggerTTL0;
            if (item.TriggerTTL1IsConfigurable)
                item.TriggerTTL1 = settings.TriggerTTL1;
            if (item.TriggerTTL2IsConfigurable)
                item.TriggerTTL2 = settings.TriggerTTL2;

        }

        /// <summary>
        /// Returns null when the host is null or the device is not an IConfigEventsDevice.
        /// Otherwise it returns the Diagnostics root, even when no events were read.
        /// </summary>
        public System.Xml.XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode rootnodes = doc.AppendChild(doc.CreateElement("Diagnostics"));
            XmlNode eventsNode = rootnodes.AppendChild(doc.CreateElement("Events"));

            // The cast throws if the object is not an IPluginHost. The host stored here is the one
            // EventConfigurationItem queries for MULTI_USER_INTERMEDIATE_ID.
            PluginHost = (IPluginHost)pluginHost;
            if (PluginHost == null) { return null; }

            IConfigEventsDevice ralsalioDevice = device as IConfigEventsDevice;
            if (ralsalioDevice != null)
            {
                List<EventConfigurationItem> events = new List<EventConfigurationItem>();
                List<EventId> RequestEventIds = ralsalioDevice.GetSupportedEvents();
                List<EventId> RetrievedIds;
                List<EventConfig> RetrievedEventConfigs;

                if (GetDeviceEventsConfig(ralsalioDevice, RequestEventIds, out RetrievedIds, out RetrievedEventConfigs))
                {
                    // IDs and configs are paired by index, so the device must return the two lists
                    // in matching order and length.
                    for (int i = 0; i < RetrievedIds.Count; i++)
                    {
                        // The object initializer runs the setters after the constructor, which can
                        // set IsChanged. The reset below makes loaded values count as unchanged.
                        EventConfigurationItem item =
                            new EventConfigurationItem(RetrievedIds[i], this)
                            {
                                Enable = RetrievedEventConfigs[i].Enable,
                                SendToController = RetrievedEventConfigs[i].SendToController
                            };
                        GenerateEventConfigurationItem(ref item, RetrievedEventConfigs[i]);
                        item.IsChanged = false;

                        events.Add(item);
                    }

                }

                List<KeyValueTypeXMLEntity> LstExportableDetails;
                LstExportableDetails = new List<KeyValueTypeXMLEntity>();

                // Each event becomes one group, named by its display name, holding six entries in
                // fixed order: activate, controller, TTL0, TTL1, TTL2 and clock-and-data id.
                // Booleans are written via ToString, so they appear as "True" or "False".
                if (events?.Count > 0)
                {
                    foreach (EventConfigurationItem lstItem in events)
                    {
                        KeyValueTypeXMLEntity pluginDetails;
                        ExportXMLCommonEntity kvpSerialDetails;
                        pluginDetails = new KeyValueTypeXMLEntity();

                        pluginDetails.PluginType = lstItem.Name;
                        pluginDetails.ExportXmlItems = new List<ExportXMLCommonEntity>();

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_ACTIVATE;
                        kvpSerialDetails.Value = lstItem.Enable.ToString();
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_CONTROLLER;
                        kvpSerialDetails.Value = lstItem.SendToController.ToString();
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_TTL0;
                        kvpSerialDetails.Value = lstItem.TriggerTTL0.ToString();
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_TTL1;
                        kvpSerialDetails.Value = lstItem.TriggerTTL1.ToString();
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_TTL2;
                        kvpSerialDetails.Value = lstItem.TriggerTTL2.ToString();
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        kvpSerialDetails = new ExportXMLCommonEntity();
                        kvpSerialDetails.Key = Resources.EventSettingsResource.EVENTS_LABEL_TEXT_ID_CLOCK_DATA;
                        kvpSerialDetails.Value = lstItem.ClockNDataId;
                        pluginDetails.ExportXmlItems.Add(kvpSerialDetails);

                        LstExportableDetails.Add(pluginDetails);
                    }
                }

                // Serialization runs only when at least one event was collected. Otherwise the
                // Events element stays empty.
                List<Object> exportableObjects = new List<Object>();
                if (LstExportableDetails?.Count > 0)
                {
                    exportableObjects.Add(LstExportableDetails);
                }

                if (exportableObjects.Count > 0)
                {
                    GeneralMethods.SerializeAppend(eventsNode, exportableObjects.ToArray());
                }

                return rootnodes;
            }
            return null;
        }

        public string ExportableName
        {
            get { return Resources.EventSettingsResource.EVENTSETTING_EXPORT_XML_HEADER; }
        }

        /// <summary>
        /// This check requires a concrete RalsalioDevice that is not a border-control device. The
        /// export itself separately requires IConfigEventsDevice.
        /// </summary>
        public bool CanExportFrom(object device)
        {
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            return ((ralsalioDevice != null) && (!ralsalioDevice.IsBorderControlDevice));
        }
        #endregion
    }

    #region EXPORT

    /// <summary>
    /// One exported group: PluginType carries the event's display name, and ExportXmlItems holds
    /// its label/value pairs.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class KeyValueTypeXMLEntity
    {
        public string PluginType { get; set; }
        public List<ExportXMLCommonEntity> ExportXmlItems { get; set; }
    }

    #endregion
}
