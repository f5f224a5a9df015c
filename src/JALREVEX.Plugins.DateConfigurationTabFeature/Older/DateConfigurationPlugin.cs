#region Using Directives

using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using JALREVEX.Interfaces;
using JALREVEX.Common;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DateConfigurationTabFeature;
using JALREVEX.Device;
using System.Xml;
using System.Text;

#endregion

namespace JALREVEX.Plugins.DateConfigurationTabFeature
{
    /// <summary>
    /// Represents a plugin and acts as base class for all
    /// plugins
    /// </summary>
    public class DateConfigurationPlugin: IPlugin, IExportable
    {

        /// <summary>
        /// Stores host
        /// </summary>
        private IPluginHost mPluginHost = null;

        /// <summary>
        /// Stores name of plugin
        /// </summary>
        private String _name = null;

        /// <summary>
        /// Stores the collection of tabItemfeature
        /// </summary>
        private List<ITabItemFeature> _tabItemFeatures = null;

        /// <summary>
        /// Stores the collecction of buttonitemfeatures
        /// </summary>
        private List<IButtonFeature> _buttonItemFeatures = null;

        /// <summary>
        /// Declaration of Resource Manager Object.
        /// </summary>
        ResourceManager mResourceManager = null;

        /// <summary>
        /// Read once at construction from the PrintStackTrace app setting; when true, Result logs
        /// the message and stack trace as text instead of passing the exception object to the host.
        /// </summary>
        bool isStackTraceLogged;

        /// <summary>
        /// Default constructor to initialize plugin details.
        /// </summary>
        public DateConfigurationPlugin()
        {
            // Initializing resource manager.
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            mResourceManager = new System.Resources.ResourceManager
               ("JALREVEX.Plugins.DateConfigurationTabFeature.Resources.DateConfigurationTabFeatureResources", thisExe);

            _name = mResourceManager.GetString("CONFIG_DATETIME_FEATURE_NAME");
            // Boolean.Parse accepts only "True" or "False", ignoring case. If the setting is
            // missing, the indexer gives null and ToString throws, so the plugin cannot be built.
            // Any other value makes Parse throw a FormatException.
            isStackTraceLogged = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            
            // Stays null until Register supplies the host, so Result and any export that logs a
            // failure will throw if they are used before Register.
            mPluginHost = null; // Initial Value

            // Initialize the features collection
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        #region IPlugin Members

        /// <summary>
        /// Gets or sets Device Management plugin host.
        /// </summary>
        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }

        /// <summary>
        /// Gets or sets name of plugin.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets the List of Button Features.
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }

        /// <summary>
        /// Returns the List of tab item features.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }

        /// <summary>
        /// Registers Date Configuration plugin with PluginHost.
        /// </summary>
        /// <param name="pluginHost">Host to register plugin.</param>
        public void Register(IPluginHost pluginHost)
        {
            mPluginHost = pluginHost;
            // Initializing forms for UI elements.
            IntializeForms();
        }

        #endregion IPlugin Members

        /// <summary>
        /// Method to initialisze user interface elements.
        /// </summary>
        private void IntializeForms()
        {
            // Any failure while the view is built or attached is logged rather than thrown, so the
            // host keeps running and the tab may simply be missing. The view is added to
            // TabItemFeatureList before the host calls, so it stays in the list even if a later
            // step fails.
            try
            {
                // Steps:
                // 1. Creates object of DateConfigurationView form.
                DateConfigurationView dateConfigurationView = new DateConfigurationView(this, mResourceManager);
                // 2. Add tab in to the list of tabs.
                TabItemFeatureList.Add(dateConfigurationView);
                // 3. call addfeature on pluginHost with passing tabfeature.
                PluginHost.AddFeature(dateConfigurationView);
                // 4. Attach notification to handle events when SelectedDeviceChange event will occur.
                PluginHost.AttachSelectedDeviceChangedObserver
                    (new SelectedDeviceChangedNotificationHandler(dateConfigurationView.SelectedDeviceChanged));
                // 5. Call SelectedDeviceChanged event manually to handle user interface when plugin loads.
                dateConfigurationView.SelectedDeviceChanged();
            }
            catch (Exception ex)
            {
                // Passing string.Empty means Result logs the exception and then also logs an empty
                // ERROR line.
                Result(EnumLogLevel.ERROR,string.Empty, ex);
            }
        }

        /// <summary>
        /// Displays Debug or Error messages to the log panel.
        /// </summary>
        internal void Result(EnumLogLevel level, String data, Exception ex = null)
        {
            // The exception is logged only for ERROR with a non-null exception. In every case the
            // data line is logged afterwards, so one failure gives two log entries, the second
            // with empty text when data is empty.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    // The stack trace is added to the message text and no exception object is
                    // passed, so the host receives only the text.
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // This goes through the field rather than PluginHost. The two give the same value,
            // since the property only wraps the field.
            mPluginHost.Log(level, data, null);
        }

        /// <summary>
        /// Allows to get DateTime Details from the RTC device connected.
        /// </summary>
        /// <param name="rtcDevice">Object of the connected RTC device.</param>
        /// <param name="datetime">Stores the date and time details.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool GetDeviceDateTime(IRTCDevice rtcDevice, out DateTime datetime)
        {
            // Invoke the driver method and get date/time from the device .  
            try
            {
                // Every getter and setter below uses the same pattern: device and other errors are
                // logged, never thrown, and the bool result is the only failure signal. The two
                // catch blocks act the same; DeviceException is caught first only because it is
                // the more specific type.
                datetime = rtcDevice.GetDateTime();
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                // On failure the caller receives DateTime.MinValue, 01/01/0001 00:00:00, which a
                // caller that ignores the return value could show as a real time.
                datetime = default(DateTime);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                datetime = default(DateTime);
                return false;
            }
        }

        /// <summary>
        /// Allows to set the DateTime to the RTC device connected.
        /// </summary>
        /// <param name="rtcDevice">Object of the connected RTC device.</param>
        /// <param name="dateTime">Stores the date and time details.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool SetDeviceDateTime(IRTCDevice rtcDevice, DateTime dateTime)
        {
            try
            {
                // Invokes the driver method and set the date/time to the device.
                rtcDevice.SetDateTime(dateTime);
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
        /// Allows to get the DateTime display formats from the device.
        /// </summary>
        /// <param name="rtcDevice">Object of the connected RTC device.</param>
        /// <param name="dateFormat">Stores format of date.</param>
        /// <param name="timeFormat">Stores time format.</param>
        /// <param name="hourDisplay">Stores hour display mode.</param>
        /// <returns></returns>
        public bool GetDeviceDateTimeDisplayFormats(
            IRTCDevice rtcDevice, out DateDisplayFormat dateFormat, out TimeDisplayFormat timeFormat, out TimeHourDisplay hourDisplay)
        {
            try
            {
                // Invokes the driver method and get DateTimeDisplayFormat from the device.
                rtcDevice.GetDisplayFormat(out dateFormat, out timeFormat, out hourDisplay);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                // These fallbacks are filled in only because C# requires every out parameter to be
                // assigned. Callers must check the return value rather than treat them as the
                // device's settings.
                dateFormat = DateDisplayFormat.DD_MM_YYYY;
                timeFormat = TimeDisplayFormat.HHMMSS;
                hourDisplay = TimeHourDisplay.AM_PM;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                dateFormat = DateDisplayFormat.DD_MM_YYYY;
                timeFormat = TimeDisplayFormat.HHMMSS;
                hourDisplay = TimeHourDisplay.AM_PM;
                return false;
            }
        }

        /// <summary>
        /// Allows to set the DateTime display formats to the device.
        /// </summary>
        /// <param name="rtcDevice">Object of the connected RTC device.</param>
        /// <param name="dateFormat">Stores format of date.</param>
        /// <param name="timeFormat">Stores time format.</param>
        /// <param name="hourDisplay">Stores hour display mode.</param>
        /// <returns></returns>
        public bool SetDeviceDateTimeDisplayFormats(
            IRTCDevice rtcDevice, DateDisplayFormat dateFormat, TimeDisplayFormat timeFormat, TimeHourDisplay hourDisplay)
        {
            try
            {
                // Invokes the driver method and set DateTimeDisplayFormat to the device.
                rtcDevice.SetDisplayFormat(dateFormat, timeFormat, hourDisplay);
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
        /// Allows to get the supported time zone list from the device.
        /// </summary>
        /// <param name="rtcDevice">Object of the connected RTC device.</param>
        /// <param name="list">Returns List of TimeZones.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool GetDevicePredefinedTimeZonesList(IRTCDevice rtcDevice, out List<string> list)
        {
            try
            {
                // Invokes the driver method and gets time zone list from the device.
                list = rtcDevice.GetPredefinedTimeZones();
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                // Callers must handle a null list on failure; an empty list means the device
                // reported no zones.
                list = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                list = null;
                return false;
            }
        }

        /// <summary>
        /// Allows to set time zone to the device
        /// </summary>
        /// <param name="rtcDevice">Driver object holds connected device.</param>
        /// <param name="observeDaylightSavingTime">Denotes if device observes day light saving time.</param>
        /// <param name="predefinedTimezone">Denotes selected time zone.</param>
        /// <param name="customTimezone">Denotes the custom time zone entered by the user.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool SetDeviceTimezone(IRTCDevice rtcDevice, bool observeDaylightSavingTime, string predefinedTimezone, CustomTimezone customTimezone)
        {
            try
            {
                // Invokes the driver method and sets time zone to the device.
                rtcDevice.SetTimezone(observeDaylightSavingTime, predefinedTimezone, customTimezone);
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
        /// Allows to gets time zone settings from the device.
        /// </summary>
        /// <param name="rtcDevice">Driver object holds connected device.</param>
        /// <param name="observeDaylightSavingTime">Denotes if device observes day light saving time.</param>
        /// <param name="predefinedTimezone">Denotes selected time zone.</param>
        /// <param name="customTimezone">Denotes the custom time zone entered by the user.</param>
        /// <returns>true if success, otherwise false.</returns>
        public bool GetDeviceTimezone(IRTCDevice rtcDevice, out bool observeDaylightSavingTime, out string predefinedTimezone, out CustomTimezone customTimezone)
        {
            try
            {
                // Invokes the driver method and gets time zone from the device.  
                rtcDevice.GetTimezone(out observeDaylightSavingTime, out predefinedTimezone, out customTimezone);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                observeDaylightSavingTime = false;
                // An empty predefined name and a null custom zone mean only that the read failed;
                // check the return value to tell this apart from a device that truly has no zone
                // set.
                predefinedTimezone = "";
                customTimezone = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                observeDaylightSavingTime = false;
                predefinedTimezone = "";
                customTimezone = null;
                return false;
            }
        }

        #region IExportable Members

        /// <summary>
        /// Returns the Diagnostics root element, or null when pdevice is not an IRTCDevice. The
        /// pluginHost argument is not used.
        /// </summary>
        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode rootElement = doc.AppendChild(doc.CreateElement("Diagnostics"));
            XmlNode mainElement = rootElement.AppendChild(
                doc.CreateElement(mResourceManager.GetString("DATETIMESETTINGS_EXPORT_XML_HEADER").Replace(' ', '_')));   

            IRTCDevice device = pdevice as IRTCDevice;
            if (device != null)
            {
                //Exports - List of selected Exports to be generated.
                List<ExportXMLCommonEntity> exprotsList = new List<ExportXMLCommonEntity>();
                ExportXMLCommonEntity exparams = new ExportXMLCommonEntity();
                exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_FORMAT_LABEL_DATE");
                DateTime dateTimeResult;
                // The return value is ignored here, so a failed read exports DateTime.MinValue as
                // the date rather than leaving the entry out.
                GetDeviceDateTime(device, out dateTimeResult);
                // ToString uses the current culture, so the exported date text depends on the
                // machine running the export.
                exparams.Value = dateTimeResult.ToString();
                exprotsList.Add(exparams);
                DateDisplayFormat dateFormat;
                TimeDisplayFormat timeFormat;
                TimeHourDisplay hourDisplay;
                // Getting display formats
                if (GetDeviceDateTimeDisplayFormats(device, out dateFormat, out timeFormat, out hourDisplay))
                { 
                    exparams = new ExportXMLCommonEntity();
                    exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_LABEL_DATE_DISPLAY_FORMAT");
                    // The resource key is built from the enum name, for example
                    // DATEFORMAT_DD_MM_YYYY. An enum value with no matching resource exports a
                    // null Value.
                    exparams.Value = mResourceManager.GetString("DATEFORMAT_" + dateFormat.ToString());
                    exprotsList.Add(exparams);

                    exparams = new ExportXMLCommonEntity();
                    exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_LABEL_TIME_DISPLAY_FORMAT");
                    exparams.Value = mResourceManager.GetString("TIMEFORMAT_" + timeFormat.ToString());
                    exprotsList.Add(exparams);

                    exparams = new ExportXMLCommonEntity();
                    exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_LABEL_HOUR_DISPLAY_FORMAT");
                    // AM_PM exports as "12" and every other hour mode as "24".
                    if (hourDisplay == TimeHourDisplay.AM_PM)
                    {
                        exparams.Value = "12";
                    }
                    else
                    {
                        exparams.Value = "24";
                    }
                    exprotsList.Add(exparams);
                }

                bool observeDaylightSaving;
                string predefinedTimezone;
                CustomTimezone customTimezone;
                // Getting setting values
                if (GetDeviceTimezone(device, out observeDaylightSaving, out predefinedTimezone, out customTimezone))
                {
                    exparams = new ExportXMLCommonEntity();
                    exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_LABEL_OBSERVE");
                    exparams.Value = observeDaylightSaving.ToString();
                    exprotsList.Add(exparams);

                    exparams = new ExportXMLCommonEntity();
                    exparams.Key = mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_LABEL_PREDEFINEDLIST");
                    exparams.Value = predefinedTimezone;
                    exprotsList.Add(exparams);

                    // for custom timezone details ( enhacement in getting/setting timezone )
                    if (customTimezone != null)
                    { 
                        List<ExportXMLCommonEntity> subList =new List<ExportXMLCommonEntity>();
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_START_MONTH"),
                            Value = mResourceManager.GetString("DAYLIGHT_"+customTimezone.daylightStartMonth.ToString()) });
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_START_DAY"),
                            Value = mResourceManager.GetString("DAYLIGHT_"+customTimezone.daylightStartDayInWeek.ToString()) });
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_START_WEEK"),
                            Value = customTimezone.daylightStartWeekInMonth.ToString() });
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_START_HOUR"),
                            Value = customTimezone.daylightStartHourOfDay.ToString() });

                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_END_MONTH"),
                            Value = mResourceManager.GetString("DAYLIGHT_"+customTimezone.daylightEndMonth.ToString()) });
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_END_DAY"),
                            Value = mResourceManager.GetString("DAYLIGHT_"+customTimezone.daylightEndDayInWeek.ToString()) });
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYLIGHT_END_WEEK"),
                            Value = customTimezone.daylightEndWeekInMonth.ToString() });
                        // The key is spelled DAYIGHT_END_HOUR, unlike its DAYLIGHT_ siblings; the
                        // resource file must use this exact spelling or the key comes back null.
                        subList.Add(new ExportXMLCommonEntity() { Key = mResourceManager.GetString("DAYIGHT_END_HOUR"),
                            Value = customTimezone.daylightEndHourOfDay.ToString() });
                        exprotsList.AddRange(subList);
                    }
                }
                List<object> exList = new List<object>();

                // The list always holds at least the date entry, so it is never empty here. The
                // whole list goes in as one object, so SerializeAppend receives an array with a
                // single element.
                if (exprotsList != null && exprotsList.Count > 0)
                    exList.Add(exprotsList);

                if (exList.Count > 0)
                    GeneralMethods.SerializeAppend(mainElement, exList.ToArray());

                // The root is returned, not mainElement. The node still belongs to the local
                // XmlDocument, so a caller placing it in another document must import it first.
                return rootElement;
            }
            return null;
        }

        public string ExportableName
        {
            get { return mResourceManager.GetString("DATETIMESETTINGS_EXPORT_XML_HEADER"); }
        }

        #endregion
    }

    #region Device Maintanance Group Header
    /// <summary>
    /// Denotes header for Device management features.
    /// </summary>
    public class DeviceSettingsGroupHeader : IGroupHeader
    {
        private ResourceManager mResourceManager;

        /// <summary>
        /// Constructor to initialize grouo header properties for Configuration Settings top level menu.
        /// </summary>
        public DeviceSettingsGroupHeader()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.DateConfigurationTabFeature.Resources.DateConfigurationTabFeatureResources",
                Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Gets name of Group header.
        /// </summary>
        public string GroupHeaderName
        {
            // The fallback text is used when the resource is missing or empty, so the menu header
            // is never blank.
            get
            {
                if (mResourceManager != null)
                {
                    string strGroupHeaderButton = mResourceManager.GetString("GROUP_BUTTON");
                    if (!String.IsNullOrEmpty(strGroupHeaderButton))
                        return strGroupHeaderButton;
                    else
                        return "Device Settings";
                }
                return "Device Settings";
            }
        }

        /// <summary>
        /// Get Image path for Group header.
        /// </summary>
        public System.Windows.Media.DrawingImage ImagePath
        {
            get
            {
                try
                {
                    // FindResource throws when the key is missing, and the catch then falls back
                    // to the default logo. If that key is also missing, the exception is not
                    // caught. The as cast gives null when the resource is not a DrawingImage.
                    return System.Windows.Application.Current.FindResource("DeviceSettingsLogo") as System.Windows.Media.DrawingImage;
                }
                catch
                {
                    return System.Windows.Application.Current.FindResource("ButtonDefaultLogo") as System.Windows.Media.DrawingImage;
                }
            }
        }
    }
    #endregion Device Maintanance Group Header
}
