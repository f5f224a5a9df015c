/*
 * Registers a date and time settings tab with a plugin host, gives the host's real-time-clock
 * devices a set of calls that report failure as false, and exports a device's clock settings as
 * diagnostic XML. Register stores the host, builds one view that is handed this plugin and the
 * resource manager, adds it to the tab list and the host, and subscribes it to device-selection
 * changes. Each device wrapper catches any exception, logs it through Result, fills its out
 * parameters with fallback values and returns false, so callers branch on the bool rather than on
 * exceptions. The diagnostic export calls the getters itself, turns each value into a labelled
 * key/value entity, and serializes them under one element inside a Diagnostics wrapper.
 */
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DateConfigurationTabFeature.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace JALREVEX.Plugins.DateConfigurationTabFeature
{
    /// <summary>
    /// Acts as both the tab provider for the host and the diagnostic exporter for the same clock
    /// settings.
    /// </summary>
    public class DateConfigurationPlugin : IPlugin, IExportable
    {
        /// <summary>
        /// Read once when the instance is constructed; Boolean.Parse throws if the PrintStackTrace
        /// setting is missing or is not a true/false string, so the plugin cannot be created
        /// without it.
        /// </summary>
        private readonly bool isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);

        public string Name { get; } = DateConfigurationTabFeatureResources.CONFIG_DATETIME_FEATURE_NAME;

        /// <summary>
        /// Filled only by IntializeForms, one view per Register call; calling Register twice adds a
        /// second view and a second observer.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();

        public IPluginHost PluginHost { get; set; }

        public List<IButtonFeature> ButtonFeatureList => throw new NotImplementedException();

        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before IntializeForms runs, because AddFeature, the observer
            // hookup and the error path through Result all go through PluginHost.
            PluginHost = pluginHost;
            IntializeForms();
        }

        private void IntializeForms()
        {
            try
            {
                DateConfigurationView dateConfigurationView = new DateConfigurationView(this, DateConfigurationTabFeatureResources.ResourceManager);
                TabItemFeatureList.Add(dateConfigurationView);
                PluginHost.AddFeature(dateConfigurationView);

                // The observer makes later device selections re-run SelectedDeviceChanged; the
                // direct call on the next line covers the device already selected at registration,
                // which no notification would report.
                PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(dateConfigurationView.SelectedDeviceChanged));
                dateConfigurationView.SelectedDeviceChanged();
            }
            catch (Exception e)
            {
                // Setup failures are logged rather than rethrown, so Register returns normally
                // even if the view was added to the list but a later host call failed.
                Result(EnumLogLevel.ERROR, string.Empty, e);
            }
        }

        /// <summary>
        /// For ERROR with an exception, the exception is logged first, as message plus stack trace
        /// text when isStackTraceLogged is set, otherwise passed to the host as an object; data is
        /// then logged in every case. Example: Result(ERROR, "", e) with the flag on gives
        /// Log(ERROR, "msg\ntrace") followed by Log(ERROR, "").
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }

            PluginHost.Log(level, data);
        }

        #region Device method access

        /// <summary>
        /// On failure datetime is the default DateTime value, which a caller cannot tell apart from
        /// a real reading except by the returned bool.
        /// </summary>
        internal bool GetDeviceDateTime(IRTCDevice rtcDevice, out DateTime datetime)
        {
            try
            {
                datetime = rtcDevice.GetDateTime();
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                datetime = new DateTime();
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                datetime = new DateTime();
                return false;
            }
        }

        /// <summary>
        /// Passes dateTime through unchanged; nothing here checks its range or converts its kind
        /// before the device receives it.
        /// </summary>
        internal bool SetDeviceDateTime(IRTCDevice rtcDevice, DateTime dateTime)
        {
            try
            {
                rtcDevice.SetDateTime(dateTime);
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }

        /// <summary>
        /// On failure the outs fall back to month/day/year, hh:mm:ss and 24-hour display, so the
        /// values look valid; only the false result shows they were not read from the device.
        /// </summary>
        internal bool GetDeviceDateTimeDisplayFormats(IRTCDevice rtcDevice, out DateDisplayFormat dateFormat, out TimeDisplayFormat timeFormat, out TimeHourDisplay hourDisplay)
        {
            try
            {
                rtcDevice.GetDisplayFormat(out dateFormat, out timeFormat, out hourDisplay);
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                dateFormat = DateDisplayFormat.MM_SLASH_DD_SLASH_YYYY;
                timeFormat = TimeDisplayFormat.HH_COLON_MM_COLON_SS;
                hourDisplay = TimeHourDisplay.TIME_24_HOUR;
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                dateFormat = DateDisplayFormat.MM_SLASH_DD_SLASH_YYYY;
                timeFormat = TimeDisplayFormat.HH_COLON_MM_COLON_SS;
                hourDisplay = TimeHourDisplay.TIME_24_HOUR;
                return false;
            }
        }

        internal bool SetDeviceDateTimeDisplayFormats(IRTCDevice rtcDevice, DateDisplayFormat dateFormat, TimeDisplayFormat timeFormat, TimeHourDisplay hourDisplay)
        {
            try
            {
                rtcDevice.SetDisplayFormat(dateFormat, timeFormat, hourDisplay);
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }

        /// <summary>
        /// On failure list is null rather than empty, so callers must check the result or null
        /// before enumerating.
        /// </summary>
        internal bool GetDevicePredefinedTimeZonesList(IRTCDevice rtcDevice, out List<string> list)
        {
            try
            {
                list = rtcDevice.GetPredefinedTimeZones();
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                list = null;
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Hands the daylight saving flag, the predefined name and the custom rules to the device
        /// together; which of them the device applies is decided by the device.
        /// </summary>
        internal bool SetDeviceTimezone(IRTCDevice rtcDevice, bool observeDaylightSavingTime, string predefinedTimezone, CustomTimezone customTimezone)
        {
            try
            {
                rtcDevice.SetTimezone(observeDaylightSavingTime, predefinedTimezone, customTimezone);
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }
        /// <summary>
        /// On failure the outs become false, an empty string and null, matching the null check the
        /// export makes on customTimezone.
        /// </summary>
        internal bool GetDeviceTimezone(IRTCDevice rtcDevice, out bool observeDaylightSavingTime, out string predefinedTimezone, out CustomTimezone customTimezone)
        {
            try
            {
                rtcDevice.GetTimezone(out observeDaylightSavingTime, out predefinedTimezone, out customTimezone);
                return true;
            }
            catch (DeviceException e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                observeDaylightSavingTime = false;
                predefinedTimezone = "";
                customTimezone = null;
                return false;
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, string.Empty, e);
                observeDaylightSavingTime = false;
                predefinedTimezone = "";
                customTimezone = null;
                return false;
            }

        }

        #endregion Device method access

        #region Diagnostic Logs

        /// <summary>
        /// Returns null for any device that is not an IRTCDevice, so callers must handle a missing
        /// node.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            if (device is IRTCDevice rtcDevice)
            {
                return PrivateGenerateDiagnosticExportNode(rtcDevice);
            }
            else
                return null;
        }

        private XmlNode PrivateGenerateDiagnosticExportNode(IRTCDevice rtcDevice)
        {
            XmlDocument root = new XmlDocument();
            XmlNode node = root.AppendChild(root.CreateElement("Diagnostics"));
            // Spaces in the resource header become underscores because XML element names cannot
            // contain spaces; a header "A B" gives the element A_B.
            XmlNode dateTimeNode = node.AppendChild(root.CreateElement(DateConfigurationTabFeatureResources.DATETIMESETTINGS_EXPORT_XML_HEADER.Replace(' ', '_')));

            List<ExportXMLCommonEntity> list = new List<ExportXMLCommonEntity>();

            // The result is ignored, so the date entry is always exported; after a failed read it
            // holds the default DateTime formatted with the current culture.
            GetDeviceDateTime(rtcDevice, out DateTime datetime);
            ExportXMLCommonEntity temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_FORMAT_LABEL_DATE, Value = datetime.ToString() };
            list.Add(temp);

            // Display Formats
            if (GetDeviceDateTimeDisplayFormats(rtcDevice, out DateDisplayFormat dateFormat, out TimeDisplayFormat timeFormat, out TimeHourDisplay hourDisplay))
            {
                // The value comes from a resource key built from the enum name, so
                // MM_SLASH_DD_SLASH_YYYY looks up DATEFORMAT_MM_SLASH_DD_SLASH_YYYY; GetString
                // returns null when no such key exists.
                temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_LABEL_DATE_DISPLAY_FORMAT, Value = DateConfigurationTabFeatureResources.ResourceManager.GetString("DATEFORMAT_" + dateFormat.ToString()) };
                list.Add(temp);

                temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_LABEL_TIME_DISPLAY_FORMAT, Value = DateConfigurationTabFeatureResources.ResourceManager.GetString("TIMEFORMAT_" + timeFormat.ToString()) };
                list.Add(temp);

                temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_LABEL_HOUR_DISPLAY_FORMAT};
                // Any value other than TIME_12_HOUR is exported as "24".
                temp.Value = hourDisplay == TimeHourDisplay.TIME_12_HOUR ? "12" : "24";
                list.Add(temp);
            }

            // Timezone settings
            if (GetDeviceTimezone(rtcDevice, out bool timezoneDaylightSaving, out string timezonePredefined, out CustomTimezone timezoneCustom))
            {
                // bool.ToString writes True or False, not a localized label.
                temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_TIMEZONE_LABEL_OBSERVE, Value = timezoneDaylightSaving.ToString() };
                list.Add(temp);

                temp = new ExportXMLCommonEntity() { Key = DateConfigurationTabFeatureResources.DATETIMESETTINGS_TIMEZONE_LABEL_PREDEFINEDLIST, Value = timezonePredefined };
                list.Add(temp);

                // Custom rules are exported only when the device returned them; months and days go
                // through DAYLIGHT_-prefixed resource keys, while week and hour are written with
                // plain ToString.
                if (timezoneCustom != null)
                {
                    List<ExportXMLCommonEntity> daylightSavingEntries = new List<ExportXMLCommonEntity>()
                    {
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_START_MONTH, Value=DateConfigurationTabFeatureResources.ResourceManager.GetString("DAYLIGHT_" + timezoneCustom.daylightStartMonth.ToString())},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_START_DAY, Value=DateConfigurationTabFeatureResources.ResourceManager.GetString("DAYLIGHT_" + timezoneCustom.daylightStartDayInWeek.ToString())},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_START_WEEK, Value=timezoneCustom.daylightStartWeekInMonth.ToString()},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_START_HOUR, Value=timezoneCustom.daylightStartHourOfDay.ToString()},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_END_MONTH, Value=DateConfigurationTabFeatureResources.ResourceManager.GetString("DAYLIGHT_" + timezoneCustom.daylightEndMonth.ToString())},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_END_DAY, Value=DateConfigurationTabFeatureResources.ResourceManager.GetString("DAYLIGHT_" + timezoneCustom.daylightEndDayInWeek.ToString())},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYLIGHT_END_WEEK, Value=timezoneCustom.daylightEndWeekInMonth.ToString()},
                        new ExportXMLCommonEntity(){ Key=DateConfigurationTabFeatureResources.DAYIGHT_END_HOUR, Value=timezoneCustom.daylightEndHourOfDay.ToString()},
                    };
                    list.AddRange(daylightSavingEntries);
                }
            }

            List<object> entityList = new List<object>();

            // The date entry is always added earlier, so this holds in every call; the whole list
            // goes in as a single element of the array passed to SerializeAppend.
            if (list.Count > 0)
                entityList.Add(list);

            if (entityList.Count > 0)
                GeneralMethods.SerializeAppend(dateTimeNode, entityList.ToArray());
            // Returns the Diagnostics wrapper, not dateTimeNode, so callers get the section together with
            // its parent element.
            return node;
        }

        /// <summary>
        /// Uses the header text as-is, spaces included, while the XML element built from the same
        /// resource has them replaced by underscores.
        /// </summary>
        public string ExportableName => DateConfigurationTabFeatureResources.DATETIMESETTINGS_EXPORT_XML_HEADER;

        /// <summary>
        /// Export eligibility is decided by the concrete RalsalioDevice type, separately from the
        /// IRTCDevice check in GenerateDiagnosticExportNode.
        /// </summary>
        public bool CanExportFrom(object device)
        {
            // If a RalsalioDevice were not also an IRTCDevice, it would pass this check yet get
            // null from GenerateDiagnosticExportNode.
            return device is RalsalioDevice;
        }
        #endregion Diagnostic Logs
    }
}
