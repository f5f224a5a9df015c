/*
 * Bridges the schedule-management tab to a device. It registers a single view with the plugin host
 * and wraps each device call for door-open, access and holiday schedules, so that a failure is
 * logged and returned as false. Import walks a Schedules node, deserializes each child with
 * XmlSerializer, rewrites times into colon-free strings and sends each schedule through the Set
 * wrappers. Export reads access and holiday indices up to limits taken from app settings, plus the
 * door-open schedule, converts them to XML item types and appends them under
 * Diagnostics/Schedules. Logging goes through the host held in mPluginHost, so Register or the
 * export call must set it before any wrapped call fails.
 */
namespace JALREVEX.Plugins.ScheduleManagmentTab
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Configuration;
    using System.Resources;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Markup;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Globalization;

    using JALREVEX.Common;
    using JALREVEX.Device;
    using JALREVEX.Interfaces;
    using JALREVEX.PluginLoader;
    using JALREVEX.Common.Infrastructure;
    using DayOfWeek = JALREVEX.Interfaces.DayOfWeek;

    /// <summary>
    /// Implements IPlugin for host registration and IExportable for the diagnostic export; each
    /// instance owns the view it creates on registration.
    /// </summary>
    public class ScheduleManagmentPlugin : IPlugin, IExportable
    {
        #region data
        /// <summary>
        /// pluginHost to log error/info messages
        /// </summary>
        private IPluginHost mPluginHost;
        /// <summary>
        /// Name of feature
        /// </summary>
        private string _name;

        /// <summary>
        /// Reource manager
        /// </summary>
        private System.Resources.ResourceManager mResourceManager;

        /// <summary>
        /// List of tab items for feature
        /// </summary>
        private List<ITabItemFeature> _tabItemFeatures;

        private List<IButtonFeature> _buttonItemFeatures = null;

        /// <summary>
        /// Whether the stack trace of an exception is logged.
        /// </summary>
        private bool isStackTraceLogged;

        /// <summary>
        /// Text a device reports for an unset holiday start or stop; export compares both start and
        /// stop against it and skips the holiday on a match.
        /// </summary>
        private string TIME_RANGE_START_NOT_SET = "indefinite";
        #endregion

        #region public method & data

        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduleManagmentPlugin" /> class.
        /// </summary>
        public ScheduleManagmentPlugin()
        {
            // The base name must match the embedded resource path, and every string lookup in this
            // class goes through this manager; WeekRangeItem uses the same base name for day
            // names.
            this.mResourceManager = new System.Resources.ResourceManager("JALREVEX.Plugins.ScheduleManagmentTab.Resources.ScheduleManagmentResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("SCHEDULESCONFIG_FEATURE_NAME");
            // The PrintStackTrace app setting must be present and read True or False, because
            // bool.Parse throws otherwise and the plugin cannot be constructed.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            // The host stays null until Register or GenerateDiagnosticExportNode assigns it.
            mPluginHost = null;

            this._tabItemFeatures = new List<ITabItemFeature>();
            this._buttonItemFeatures = new List<IButtonFeature>();
        }

        /// <summary>
        /// Send data to plugin host 
        /// </summary>
        /// <param name="level">ELogLevel level</param>
        /// <param name="data">string data</param>
        /// <param name="ex">Exception object</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // Exceptions are logged only at error level; with any other level the exception is
            // dropped and only data is written.
            if (level == EnumLogLevel.ELOGLEVEL_ERROR && ex != null)
            {
                // With the setting on, the message and stack trace go out as one text entry; with
                // it off, the host receives the exception object and an empty message.
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ELOGLEVEL_ERROR, ex.Message + "\n" + ex.StackTrace, null);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, ex);
                }
            }

            // Data is logged separately from the exception, so the wrappers below, which pass
            // string.Empty, produce exactly one log entry per failure.
            if (!string.IsNullOrEmpty(data))
            {
                mPluginHost.Log(level, data, null);
            }
        }

        /// <summary>
        /// Gets or sets pluginHost object
        /// </summary>
        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }

        }

        /// <summary>
        /// Name of the feature
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { this._name = value; }
        }

       /// <summary>
        /// ButtonFeature List
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get
            {
                return this._buttonItemFeatures;
            }

        }

        /// <summary>
        /// Tab Item Feature List
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get
            {
                return this._tabItemFeatures;
            }
        }

        /// <summary>
        /// Register with Plugin Host
        /// </summary>
        /// <param name="pluginHost">IPluginHost object</param>
        public void Register(IPluginHost pluginHost)
        {
            // The host must be stored before IntializeForms runs, because that method calls
            // AddFeature and AttachSelectedDeviceChangedObserver on it.
            mPluginHost = pluginHost;
            this.IntializeForms();
        }

        /// <summary>
        /// To Delete Door Schelule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <returns>Delete payload</returns>
        public bool DeleteDoorOpenSchedule(IConfigSchedulesDevice device)
        {
            // Every device wrapper follows this pattern: it returns true when the device call
            // returns and false after logging when it throws. DeviceException and other exceptions
            // are handled the same way.
            try
            {
                device.deleteDoorOpenSchedule();
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Delete Access Schedule
        /// </summary>
        /// <param name="index">schedule id</param>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <returns>delete payload</returns>
        public bool DeleteAccessSchedule(IConfigSchedulesDevice device, uint index)
        {
            try
            {
                device.deleteAccessSchedule(index);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Delete Holiday Schedule
        /// </summary>
        /// <param name="index">Schedule id</param>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <returns>delete payload</returns>
        public bool DeleteHolidaySchedule(IConfigSchedulesDevice device, uint index)
        {
            try
            {
                device.deleteHolidaySchedule(index);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Set Door Schedue
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">schedule object</param>
        /// <returns>set payload</returns>
        public bool SetDoorOpenSchedule(IConfigSchedulesDevice device, WeekSchedule schedule)
        {
            try
            {
                device.setDoorOpenSchedule(schedule);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);

                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Set Access Schedule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">schedule object</param>
        /// <returns>set payload</returns>
        public bool SetAccessSchedule(IConfigSchedulesDevice device, AccessSchedule schedule)
        {
            try
            {
                // The device API takes a list, so the single schedule goes in as a one-item list;
                // SetHolidaySchedule does the same.
                List<AccessSchedule> scheduleList = new List<AccessSchedule>();
                scheduleList.Add(schedule);
                device.setAccessSchedule(scheduleList);

                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Set Holiday Schedule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">schedule object</param>
        /// <returns>set payload</returns>
        public bool SetHolidaySchedule(IConfigSchedulesDevice device, HolidaySchedule schedule)
        {
            try
            {
                List<HolidaySchedule> scheduleList = new List<HolidaySchedule>();
                scheduleList.Add(schedule);
                device.setHolidaySchedule(scheduleList);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                return false;
            }
        }

        /// <summary>
        /// To Get Door Open Schedule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">out schedule object</param>
        /// <returns>Get payload</returns>
        public bool GetDoorOpenSchedule(IConfigSchedulesDevice device, out WeekSchedule schedule)
        {
            try
            {
                schedule = device.getDoorOpenSchedule();
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                // On failure the out value is null, so callers must check the return value before
                // using the schedule.
                schedule = null;
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                schedule = null;
                return false;
            }

        }

        /// <summary>
        /// To Get Access Schedule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">out schedule object</param>
        /// <returns>Get payload</returns>
        public bool GetAccessSchedule(IConfigSchedulesDevice device, uint index, out AccessSchedule schedule)
        {
            try
            {
                schedule = device.getAccessSchedule(index);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                schedule = null;
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                schedule = null;
                return false;
            }
        }

        /// <summary>
        /// To Get Holiday Schedule
        /// </summary>
        /// <param name="device">IConfigScheduleDevice object</param>
        /// <param name="schedule">out schedule object</param>
        /// <returns>Get payload</returns>
        public bool GetHolidaySchedule(IConfigSchedulesDevice device, uint index, out Interfaces.HolidaySchedule schedule)
        {
            try
            {
                schedule = device.getHolidaySchedule(index);
                return true;
            }
            catch (DeviceException deviceException)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, deviceException);
                schedule = null;
                return false;
            }
            catch (Exception exp)
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, string.Empty, exp);
                schedule = null;
                return false;
            }
        }

        /// <summary>
        /// To initialize forms & Deivce Event Handler
        /// </summary>
        private void IntializeForms()
        {
            // One view is created per registration, kept in TabItemFeatureList and shown through
            // the host.
            ScheduleManagmentView view1 = new ScheduleManagmentView(this, this.mResourceManager);
            this.TabItemFeatureList.Add(view1);
            PluginHost.AddFeature(view1);
            PluginHost.AttachSelectedDeviceChangedObserver(view1.SelectedDeviceChanged);
            // Called once right away so the view loads the currently selected device before any
            // change notification arrives.
            view1.SelectedDeviceChanged();
        }

        #endregion

        #region Import from xml file
        /// <summary>
        /// Set Schedules from local File
        /// </summary>
        /// <param name="scheduleNode">Schedules XML node</param>
        /// <param name="device">Device Object</param>
        /// <returns>true if the node holds schedules</returns>
        public bool SetSchedulesFromLocalFile(XmlNode scheduleNode, IConfigSchedulesDevice device)
        {
            // Null input returns false without logging; a root with the wrong name is logged and
            // also returns false.
            if (scheduleNode == null || device == null)
            {
                return false;
            }

            if (scheduleNode.Name == "Schedules")
            {
                // Children are handled in document order, and each kind is sent to the device as
                // soon as it is parsed, so a failure later in the loop leaves earlier writes in
                // place.
                foreach (System.Xml.XmlNode node in scheduleNode)
                {
                    // XmlSerializer names the root of a List<AccessSchedulerXMLItem>
                    // ArrayOfAccessSchedulerXMLItem, and that is the element ConvertNode expects
                    // here.
                    if (node.Name == "ArrayOfAccessSchedulerXMLItem")
                    {
                        List<AccessSchedulerXMLItem> accessSchedules = ConvertNode<List<AccessSchedulerXMLItem>>(node);
                        if (accessSchedules != null)
                        {
                            this.SetAccessScheduleFromXMLData(accessSchedules, device);
                        }
                    }
                    else if (node.Name == "DoorOpenSchedulerXMLItem")
                    {
                        DoorOpenSchedulerXMLItem doorOpenSchedule = ConvertNode<DoorOpenSchedulerXMLItem>(node);
                        if (doorOpenSchedule != null)
                        {
                            this.SetDoorOpenSchesuleFromXMLData(doorOpenSchedule, device);
                        }
                    }
                    else
                    {
                        // Any other child is tried as a holiday list; ConvertNode returns null
                        // when the element does not match, so unknown nodes are skipped silently.
                        List<HolidaySchedulerXMLItem> holidaySchedules = ConvertNode<List<HolidaySchedulerXMLItem>>(node);
                        if (holidaySchedules != null)
                        {
                            this.SetHolidaySchesulesFromXMLData(holidaySchedules, device);
                        }
                    }
                }

                // True means only that the root was a Schedules node; failed device writes are
                // logged by the Set wrappers but do not change this result.
                return true;
            }
            else
            {
                this.Result(EnumLogLevel.ELOGLEVEL_ERROR, mResourceManager.GetString("SCHEDULESCONFIG_ERRMSG_INVALID_XML"));
                return false;
            }
        }

        /// <summary>
        /// Set Holiday Schedules from XML
        /// </summary>
        /// <param name="holidaySchedules">List of holiday Schedules</param>
        /// <param name="device">Device Object</param>
        private void SetHolidaySchesulesFromXMLData(List<HolidaySchedulerXMLItem> holidaySchedules, IConfigSchedulesDevice device)
        {
            if (holidaySchedules == null || holidaySchedules.Count == 0 || device == null)
            {
                return;
            }

            foreach (HolidaySchedulerXMLItem holidaySchedule in holidaySchedules)
            {
                JALREVEX.Interfaces.HolidaySchedule holiday = new HolidaySchedule();
                holiday.index = holidaySchedule.Index;
                holiday.name = holidaySchedule.Name;
                holiday.timeRange = new TimeRange();

                // A missing TimeRange is replaced on the XML item itself with an empty start and
                // stop, so a valid date still forms a value with nothing after the T.
                if (holidaySchedule.TimeRange == null)
                {
                    holidaySchedule.TimeRange = new TimeRangeItem() { Start = string.Empty, Stop = string.Empty };
                }

               // Start and stop each combine a yyyy-MM-dd date with an hh:mm time; for a start
               // time of 08:30 the result is the date as yyyyMMdd followed by T0830.
               holiday.timeRange.start = this.GetPlainStringForHolidayTime(holidaySchedule.StartDate, holidaySchedule.TimeRange.Start);
               holiday.timeRange.stop = this.GetPlainStringForHolidayTime(holidaySchedule.EndDate, holidaySchedule.TimeRange.Stop);

               // A holiday is sent only when both dates parsed; an empty or badly formatted
               // StartDate or EndDate drops the whole entry without logging.
               if (!string.IsNullOrEmpty(holiday.timeRange.start) && !string.IsNullOrEmpty(holiday.timeRange.stop))
               {
                    this.SetHolidaySchedule(device, holiday);
               }
            }
        }

        /// <summary>
        /// Set Door Open Schedules from XMl
        /// </summary>
        /// <param name="doorSchedule">DoorOpenSchedule file</param>
        /// <param name="device">Device Object</param>
        private void SetDoorOpenSchesuleFromXMLData(DoorOpenSchedulerXMLItem doorSchedule, IConfigSchedulesDevice device)
        {
            if (doorSchedule == null || device == null || doorSchedule.WeekRangeList == null || doorSchedule.WeekRangeList.Count == 0)
            {
                return;
            }

            // All days are collected into one WeekSchedule and written with a single device call
            // after the loop.
            WeekSchedule schedule = new WeekSchedule();

            foreach (WeekRangeItem weekItem in doorSchedule.WeekRangeList)
            {
                List<TimeRange> timeRangeList = new List<TimeRange>();

                // A day with no TimeRangeItems still gets setDaySchedule with an empty list, and
                // null entries are skipped; colons are stripped, so 08:30 becomes 0830.
                if (weekItem.TimeRangeItems != null)
                {
                    foreach (TimeRangeItem item in weekItem.TimeRangeItems)
                    {
                        if (item != null)
                        {
                            timeRangeList.Add(new TimeRange() { start = this.GetPlainString(item.Start), stop = this.GetPlainString(item.Stop) });
                        }
                    }
                }

                schedule.setDaySchedule(weekItem.DayOfWeek, timeRangeList);
            }

            this.SetDoorOpenSchedule(device, schedule);
        }

        /// <summary>
        /// Set Access Schedules from XML
        /// </summary>
        /// <param name="accessSchedules">List of Access Schedule</param>
        /// <param name="device">Device Object</param>
        private void SetAccessScheduleFromXMLData(List<AccessSchedulerXMLItem> accessSchedules, IConfigSchedulesDevice device)
        {
            if (accessSchedules == null || accessSchedules.Count == 0 || device == null)
            {
                return;
            }

            AccessSchedule schedule;
            List<TimeRange> timeRangeList;
            foreach (AccessSchedulerXMLItem accessschedule in accessSchedules)
            {
                // Each access schedule has its own try, so a bad entry is skipped without logging
                // and the rest are still sent; for example, a null WeekRangeList makes the foreach
                // throw and is caught here.
                try
                {
                    // A fresh schedule, and for each day a fresh range list, is created on every
                    // pass, so nothing carries over from the previous entry.
                    schedule = new AccessSchedule();
                    schedule.index = accessschedule.Index;
                    schedule.name = accessschedule.Name;
                    foreach (WeekRangeItem weekItem in accessschedule.WeekRangeList)
                    {
                        timeRangeList = new List<TimeRange>();

                        if (weekItem.TimeRangeItems != null)
                        {
                            foreach (TimeRangeItem item in weekItem.TimeRangeItems)
                            {
                                if (item != null)
                                {
                                    timeRangeList.Add(new TimeRange() { start = this.GetPlainString(item.Start), stop = this.GetPlainString(item.Stop) });
                                }
                            }
                        }

                        schedule.setDaySchedule(weekItem.DayOfWeek, timeRangeList);
                    }

                    // Schedules are written one at a time, each keyed by the index from the file.
                    this.SetAccessSchedule(device, schedule);
                }
                catch
                {
                }
            }
        }
        #endregion

       #region  Exportable interface implementation

        /// <summary>
        /// Gets ExportableName
        /// </summary>
        public string ExportableName
        {
            get
            {
                // The header text comes from resources, so it follows the culture the resource
                // manager resolves.
                return mResourceManager.GetString("SCHEDULESCONFIG_EXPORT_XML_HEADER");
            }
        }

        /// <summary>
        /// Generage Diagnostic export xml
        /// </summary>
        /// <param name="pdevice">Device object</param>
        /// <param name="pluginHost">Plugin host object</param>
        /// <returns>Diagnostics node or null</returns>
        public XmlNode GenerateDiagnosticExportNode(object pdevice, object pluginHost)
        {
            // The document is built before the checks run; a null host, or a device that is not
            // IConfigSchedulesDevice, returns null rather than the empty root.
            XmlDocument xd = new XmlDocument();
            XmlNode xRoot = xd.AppendChild(xd.CreateElement("Diagnostics"));
            XmlNode handNode = xRoot.AppendChild(xd.CreateElement("Schedules"));

            // The host passed in replaces the stored one, so logging from this call and from later
            // calls goes to it.
            mPluginHost = (IPluginHost)pluginHost;
            if (this.mPluginHost == null)
            {
                return null;
            }

            IConfigSchedulesDevice deivce = pdevice as IConfigSchedulesDevice;
            if (deivce == null)
            {
                return null;
            }

            List<AccessSchedulerXMLItem> accessSchedules = new List<AccessSchedulerXMLItem>();
            int maxAccessScheduleIndex = 0;
            // int.TryParse leaves 0 when the setting does not parse. The loop below is inclusive,
            // so a value of 0 still queries index 0, and a setting of 5 queries indices 0 to 5.
            int.TryParse(ConfigurationManager.AppSettings["AccessScheduleMaxIndex"].ToString(), out maxAccessScheduleIndex);

            for (uint index = 0; index <= maxAccessScheduleIndex; index++)
            {
                AccessSchedule accessSchedule = new AccessSchedule();
                // GetAccessSchedule logs each index the device rejects as an error, and that index
                // is skipped; the out value always replaces the new AccessSchedule created above.
                if (this.GetAccessSchedule(deivce, index, out accessSchedule))
                {
                    accessSchedules.Add(new AccessSchedulerXMLItem()
                    {
                        Name = accessSchedule.name,
                        Index = index,
                        WeekRangeList = this.GenrateAccessScheduleWeekRangeItems(accessSchedule)
                    });
                }
            }

            List<HolidaySchedulerXMLItem> holidaySchedules = new List<HolidaySchedulerXMLItem>();
            maxAccessScheduleIndex = 0;
            // The same variable is reused for the holiday limit, but this loop is exclusive: a
            // setting of 5 queries indices 0 to 4, and 0 or an unparsable value queries none.
            int.TryParse(ConfigurationManager.AppSettings["HolidayScheduleMaxIndex"].ToString(), out maxAccessScheduleIndex);

            for (uint index = 0; index < maxAccessScheduleIndex; index++)
            {
                HolidaySchedule holidaySchedule = new HolidaySchedule();
                if (this.GetHolidaySchedule(deivce, index, out holidaySchedule))
                {
                    // A holiday is exported only if it has a name and neither its start nor its
                    // stop equals the unset marker.
                    if (holidaySchedule != null && !string.IsNullOrEmpty(holidaySchedule.name) && holidaySchedule.timeRange.start != TIME_RANGE_START_NOT_SET && holidaySchedule.timeRange.stop != TIME_RANGE_START_NOT_SET)
                    {
                        HolidaySchedulerXMLItem holidaySchedulerXMLItem = this.GetHolidayXMLFromHolidaySchedule(holidaySchedule);
                        holidaySchedules.Add(holidaySchedulerXMLItem);
                    }
                }
            }

            WeekSchedule doorOpenSchedule = new WeekSchedule();
            DoorOpenSchedulerXMLItem doorOpenSchedulerXMLItem = null;
            // The door-open schedule is a single object, so at most one item is added, and it gets
            // a fixed name.
            if (this.GetDoorOpenSchedule(deivce, out doorOpenSchedule) && doorOpenSchedule != null)
            {
                doorOpenSchedulerXMLItem = new DoorOpenSchedulerXMLItem()
                {
                    Name = "Door Open Schedule",
                    WeekRangeList = this.GenrateDoorOpenSchedulerXMLItem(doorOpenSchedule)
                };
            }

            // Only non-empty results are added, in the order access, holiday, door open; when
            // nothing qualifies, the Schedules element stays empty but the root is still returned.
            List<object> data = new List<object>();
            if (accessSchedules != null && accessSchedules.Count > 0)
            {
                data.Add(accessSchedules);
            }

            if (holidaySchedules != null && holidaySchedules.Count > 0)
            {
                data.Add(holidaySchedules);
            }

            if (doorOpenSchedulerXMLItem != null)
            {
                data.Add(doorOpenSchedulerXMLItem);
            }

            if (data.Count > 0)
            {
                JALREVEX.Common.GeneralMethods.SerializeAppend(handNode, data.ToArray());
            }

            return xRoot;
        }

        /// <summary>
        /// Generate Access Schdule week range list
        /// </summary>
        /// <param name="schedule">Acess Schedule Object</param>
        /// <returns>List of WeekRangeItem</returns>
        private List<WeekRangeItem> GenrateAccessScheduleWeekRangeItems(AccessSchedule schedule)
        {
            // Produces one WeekRangeItem for each DayOfWeek value from SUNDAY to SATURDAY,
            // stepping the enum by one. Each item gets a list even when the device reports no
            // ranges for that day.
            List<WeekRangeItem> accessScheduleRangeList = new List<WeekRangeItem>();
            for (DayOfWeek dayOfWeek = DayOfWeek.SUNDAY; dayOfWeek <= DayOfWeek.SATURDAY; dayOfWeek++)
            {
                WeekRangeItem weekItem = new WeekRangeItem() { DayOfWeek = dayOfWeek };
                weekItem.TimeRangeItems = new List<TimeRangeItem>();

                List<TimeRange> timeRanges = schedule.getDaySchedule(dayOfWeek);
                foreach (TimeRange timerange in timeRanges)
                {
                    // Device time strings are rendered with GeneralMethods.GetTimeFormatedString
                    // for the file.
                    weekItem.TimeRangeItems.Add(new TimeRangeItem() { Start = GeneralMethods.GetTimeFormatedString(timerange.start), Stop = GeneralMethods.GetTimeFormatedString(timerange.stop) });
                }

                accessScheduleRangeList.Add(weekItem);
            }

            return accessScheduleRangeList;
        }

        /// <summary>
        /// Generate Door Open Schdule week range list
        /// </summary>
        /// <param name="schedule">WeekSchedule object</param>
        /// <returns>List of WeekRangeItem</returns>
        private List<WeekRangeItem> GenrateDoorOpenSchedulerXMLItem(WeekSchedule schedule)
        {
            // Same conversion as GenrateAccessScheduleWeekRangeItems, applied to the door-open
            // WeekSchedule.
            List<WeekRangeItem> accessScheduleRangeList = new List<WeekRangeItem>();

            for (DayOfWeek dayOfWeek = DayOfWeek.SUNDAY; dayOfWeek <= DayOfWeek.SATURDAY; dayOfWeek++)
            {
                WeekRangeItem weekItem = new WeekRangeItem() { DayOfWeek = dayOfWeek };
                weekItem.TimeRangeItems = new List<TimeRangeItem>();

                List<TimeRange> timeRanges = schedule.getDaySchedule(dayOfWeek);
                foreach (TimeRange timerange in timeRanges)
                {
                    weekItem.TimeRangeItems.Add(new TimeRangeItem() { Start = GeneralMethods.GetTimeFormatedString(timerange.start), Stop = GeneralMethods.GetTimeFormatedString(timerange.stop) });
                }

                accessScheduleRangeList.Add(weekItem);
            }

            return accessScheduleRangeList;
        }

        /// <summary>
        /// Convert HolidaySchedule to HolidaySchedulerXMLItem
        /// </summary>
        /// <param name="schedule">Holiday Schedule</param>
        /// <returns>Object of HolidaySchedulerXMLItem</returns>
        private HolidaySchedulerXMLItem GetHolidayXMLFromHolidaySchedule(HolidaySchedule schedule)
        {
            HolidaySchedulerXMLItem holidaySchedulerXMLItem = new HolidaySchedulerXMLItem();
            holidaySchedulerXMLItem.Index = schedule.index;
            // A missing name falls back to the index; for example, index 3 gives Holiday 3.
            holidaySchedulerXMLItem.Name = string.IsNullOrEmpty(schedule.name) ? "Holiday " + holidaySchedulerXMLItem.Index : schedule.name;
            holidaySchedulerXMLItem.TimeRange = new TimeRangeItem();

            // strTime is reused: each call returns the date and writes the time part through the
            // out parameter, which is copied before the next call overwrites it.
            string strTime;
            holidaySchedulerXMLItem.StartDate = this.GetDateTimeFromTimeRangeString(schedule.timeRange.start, out strTime);
            holidaySchedulerXMLItem.TimeRange.Start = strTime;
            holidaySchedulerXMLItem.EndDate = this.GetDateTimeFromTimeRangeString(schedule.timeRange.stop, out strTime);
            holidaySchedulerXMLItem.TimeRange.Stop = strTime;

            return holidaySchedulerXMLItem;
        }

        /// <summary>
        /// Get holiday time range as in yyyyMMddThh:mm:s from schedule.timerange.start  
        /// and schedule.timeRange.end
        /// </summary>
        /// <param name="holidayDate">yyyy-MM-dd</param>
        /// <param name="holidayTime">hh:mm</param>
        /// <returns>yyyyMMdd'T'hh:mm:ss</returns>
        private string GetPlainStringForHolidayTime(string holidayDate, string holidayTime)
        {
            // Parsing is exact and culture-invariant, so only yyyy-MM-dd dates are accepted;
            // anything else returns an empty string, which SetHolidaySchesulesFromXMLData treats
            // as invalid.
            string[] formats = { "yyyy-MM-dd" };

            DateTime date;
            if (!string.IsNullOrEmpty(holidayDate) && DateTime.TryParseExact(holidayDate, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                // The time loses its colons, and NA or an empty time leaves the value ending in T.
                holidayTime = this.GetPlainString(holidayTime);
                return date.ToString("yyyyMMdd") + "T" + holidayTime;
            }

            return string.Empty;
        }

        /// <summary>
        /// Remove colone from a string
        /// </summary>
        /// <param name="strTime">40:23</param>
        /// <returns>4023</returns>
        public string GetPlainString(string strTime)
        {
            // NA and empty both mean no time and become an empty string.
            if (string.IsNullOrEmpty(strTime) || strTime == "NA")
            {
                return string.Empty;
            }

            // Every colon is removed, so 08:30 gives 0830 and 08:30:00 gives 083000.
            return strTime.Replace(":", "");
        }

        /// <summary>
        /// Get date time in yyyy-MM-dd and time hh:mm from DateTime file string format is yyyyMMddThh:mm:ss 
        /// </summary>
        /// <param name="timeRangeString">yyyyMMddThh:mm:ss</param>
        /// <param name="startEndTime">Time hh:mm</param>
        /// <returns>yyyy-MM-dd</returns>
        private string GetDateTimeFromTimeRangeString(string timeRangeString, out string startEndTime)
        {
            string[] formats = { "yyyyMMdd" };

            DateTime timeRange;
            if (!string.IsNullOrEmpty(timeRangeString))
            {
                // The part before T must be a date in yyyyMMdd form; the part after it is passed
                // to GeneralMethods.GetTimeFormatedString as the time.
                string[] range = timeRangeString.Split('T');

                if (DateTime.TryParseExact(range[0], formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out timeRange))
                {
                    startEndTime = GeneralMethods.GetTimeFormatedString(range[1]);
                    return timeRange.ToString("yyyy-MM-dd");
                }
            }

            // Empty or unparsable input yields an empty date and an empty time.
            startEndTime = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Convert node to a Object
        /// </summary>
        /// <typeparam name="T">Sepcified type of an object</typeparam>
        /// <param name="node">XML node</param>
        /// <returns>Object with specified type or null</returns>
        private static T ConvertNode<T>(System.Xml.XmlNode node) where T : class
        {
            // Returns null instead of throwing, and callers use that to skip elements of the wrong
            // shape.
            T returnObj = null;
            try
            {
                // The node's outer XML is written through a StreamWriter into memory so that
                // XmlSerializer can read it back.
                MemoryStream stm = new MemoryStream();

                StreamWriter stw = new StreamWriter(stm);
                stw.Write(node.OuterXml);
                stw.Flush();

                // The stream must be rewound after writing, or Deserialize would start at the end
                // and fail.
                stm.Position = 0;

                XmlSerializer ser = new XmlSerializer(typeof(T));
                returnObj = ser.Deserialize(stm) as T;
            }
            catch
            {
            }

            return returnObj;
        }

        #endregion
    }
}
