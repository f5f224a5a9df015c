/*
 * Connects a schedule tab to a device's schedule configuration, reading and writing door-open,
 * access and holiday schedules through an IConfigSchedulesDevice. Every device call goes through a
 * wrapper that logs any exception through Result and returns false instead of throwing, so
 * PluginHost must be set before a wrapper runs. Registration creates the view, adds it to the host
 * and ties it to device-selection changes. Export reads schedules over the configured index
 * ranges, converts them to XML item objects and serializes them under a Diagnostics/Schedules
 * node. Import deserializes each child of a Schedules node by element name and sends each
 * converted schedule back to the device.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.IO;

namespace JALREVEX.Plugins.ScheduleManagementTab
{
    public class ScheduleManagementPlugin : JALREVEX.PluginLoader.ISimplifiablePlugin, IExportable
    {
        #region Private Member(s) Variable
        /// <summary>
        /// Loads the plugin's embedded strings; it is passed to the view and used for the feature
        /// name, the export header and error messages.
        /// </summary>
        private readonly ResourceManager mResourceManager = null;
        /// <summary>
        /// Read once from the PrintStackTrace setting; Result uses it to choose between logging the
        /// message and trace as one string or handing the exception object to the host.
        /// </summary>
        private readonly bool isStackTraceLogged;
        /// <summary>
        /// Value the device reports for an unset holiday start or stop; export leaves out any
        /// holiday whose start or stop equals it.
        /// </summary>
        private readonly string TIME_RANGE_START_NOT_SET = "indefinite";
        #endregion

        #region Public Member(s) Variable
        /// <summary>
        /// IntializeForms adds a view here on each registration, so registering twice leaves two
        /// views in the list.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList { get; } = new List<ITabItemFeature>();
        #endregion

        #region Public Method(s)
        /// <summary>
        /// Parameter less public constructor to load plugins.
        /// </summary>
        public ScheduleManagementPlugin()
        {
            // The base name must match the embedded resource's namespace path, or every later
            // GetString call throws MissingManifestResourceException.
            mResourceManager = new ResourceManager("JALREVEX.Plugins.ScheduleManagementTab.Resources.ScheduleManagementResource", Assembly.GetExecutingAssembly());

            Name = mResourceManager.GetString("SCHEDULESCONFIG_FEATURE_NAME");
            // Boolean.Parse throws when the setting is missing or is not "True" or "False", so
            // construction needs this setting to be present.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
            // Remains null until Register, RegisterSimplified or GenerateDiagnosticExportNode
            // assigns it, and Result dereferences it.
            PluginHost = null;
        }

        /// <summary>
        /// Centralized process for writing the status of the operation regardless of the execution mode is silent or wall.
        /// </summary>
        /// <param name="level">Info/Warn/Error</param>
        /// <param name="data">Message to write in log.</param>
        /// <param name="ex">Exception to write in log.</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // Exception detail is logged only at ERROR level; at other levels ex is ignored and
            // only data is written.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                // When stack traces are enabled, the message and trace go out as one text entry;
                // otherwise the host gets an empty message plus the exception object.
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }

            // The wrappers pass string.Empty, so for them only the exception entry is written.
            if (!string.IsNullOrEmpty(data))
                PluginHost.Log(level, data);
        }

        public IPluginHost PluginHost { get; set; }
        public string Name { get; set; }

        public List<IButtonFeature> ButtonFeatureList
        {
            // A new empty list on every read, so the plugin contributes no buttons.
            get { return new List<IButtonFeature>(); }
        }

        /// <summary>
        /// A public function to register the plugin on DCE Wall Call.
        /// </summary>
        /// <param name="pluginHost"></param>
        public void Register(IPluginHost pluginHost)
        {
            PluginHost = pluginHost;
            IsSimplified = false;

            // Must follow the PluginHost assignment because IntializeForms calls the host straight
            // away.
            IntializeForms();
        }

        public bool IsSimplified { get; private set; }

        public void RegisterSimplified(IPluginHost hostPlugin)
        {
            PluginHost = hostPlugin;
            // Differs from Register only in setting IsSimplified to true.
            IsSimplified = true;
            IntializeForms();
        }

        /// <summary>
        /// public method to delete open door schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <returns>bool</returns>
        public bool DeleteDoorOpenSchedule(IConfigSchedulesDevice device)
        {
            // Every wrapper below follows the same pattern: DeviceException and any other
            // exception are logged identically and reported as false, so callers check the bool
            // rather than catching.
            try
            {
                device.deleteDoorOpenSchedule();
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
        /// public method to delete access schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="index">index</param>
        /// <returns>bool</returns>
        public bool DeleteAccessSchedule(IConfigSchedulesDevice device, uint index)
        {
            try
            {
                device.deleteAccessSchedule(index);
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
        /// public method to delete holiday schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="index">index</param>
        /// <returns>bool</returns>
        public bool DeleteHolidaySchedule(IConfigSchedulesDevice device, uint index)
        {
            try
            {
                device.deleteHolidaySchedule(index);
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
        /// public method to set open door schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool SetDoorOpenSchedule(IConfigSchedulesDevice device, WeekSchedule schedule)
        {
            try
            {
                device.setDoorOpenSchedule(schedule);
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
        /// public method to set access schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool SetAccessSchedule(IConfigSchedulesDevice device, AccessSchedule schedule)
        {
            try
            {
                // The device call takes a list, so the single schedule is sent as a one-element
                // list.
                List<AccessSchedule> schedulesList = new List<AccessSchedule> { schedule };
                device.setAccessSchedule(schedulesList);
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
        /// public method to set holiday schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool SetHolidaySchedule(IConfigSchedulesDevice device, HolidaySchedule schedule)
        {
            try
            {
                // The single holiday is sent as a one-element list, as the device call expects.
                List<HolidaySchedule> schedulesList = new List<HolidaySchedule> { schedule };
                device.setHolidaySchedule(schedulesList);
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
        /// public method to get open door schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool GetDoorOpenSchedule(IConfigSchedulesDevice device, out  WeekSchedule schedule)
        {
            try
            {
                // On failure the out value is set to null, so callers must check the return value
                // before using schedule.
                schedule = device.getDoorOpenSchedule();
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
        }

        /// <summary>
        /// public method to get access schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="index">index</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool GetAccessSchedule(IConfigSchedulesDevice device, uint index, out AccessSchedule schedule)
        {
            try
            {
                // The index is passed through unchanged; export probes a range of indexes and
                // keeps only those whose read returns true.
                schedule = device.getAccessSchedule(index);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
        }

        /// <summary>
        /// public method to get holiday schedule.
        /// </summary>
        /// <param name="device">device</param>
        /// <param name="index">index</param>
        /// <param name="schedule">schedule</param>
        /// <returns>bool</returns>
        public bool GetHolidaySchedule(IConfigSchedulesDevice device, uint index, out HolidaySchedule schedule)
        {
            try
            {
                schedule = device.getHolidaySchedule(index);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                schedule = null;
                return false;
            }
        }
        #endregion

        #region Private Method(s)
        private void IntializeForms()
        {
            // The view receives this plugin and the shared resource manager; it is tracked in
            // TabItemFeatureList and also registered with the host.
            ScheduleManagementView view = new ScheduleManagementView(this, mResourceManager);
            TabItemFeatureList.Add(view);
            PluginHost.AddFeature(view);

            // Subscribing and then calling the handler once makes the view reflect the device that
            // is already selected at registration.
            PluginHost.AttachSelectedDeviceChangedObserver(view.SelectedDeviceChanged);
            view.SelectedDeviceChanged();
        }

        /// <summary>
        /// Imports the Schedules element produced by export. It returns true as soon as the root
        /// name matches, even if some children fail to convert or send, because conversion failures
        /// yield null and device failures are only logged.
        /// </summary>
        public bool SetSchedulesFromLocalFile(XmlNode scheduleNode, IConfigSchedulesDevice device)
        {
            if (scheduleNode == null || device == null)
                return false;

            if (scheduleNode.Name == "Schedules")
            {
                foreach (XmlNode schedules in scheduleNode)
                {
                    // These names match the XmlSerializer root elements of the exported types; for
                    // example, a List<AccessSchedulerXMLItem> serializes as
                    // ArrayOfAccessSchedulerXMLItem.
                    if (schedules.Name == "ArrayOfAccessSchedulerXMLItem")
                    {
                        List<AccessSchedulerXMLItem> accessSchedules = ConvertNode<List<AccessSchedulerXMLItem>>(schedules);
                        if (accessSchedules != null)
                            SetAccessScheduleFromXMLData(accessSchedules, device);
                    }
                    else if (schedules.Name == "DoorOpenSchedulerXMLItem")
                    {
                        DoorOpenSchedulerXMLItem doorSchedule = ConvertNode<DoorOpenSchedulerXMLItem>(schedules);
                        if (doorSchedule != null)
                            SetDoorOpenSchesuleFromXMLData(doorSchedule, device);
                    }
                    else //// holiday schedules.
                    {
                        // Any other child name is treated as a holiday list; if it does not
                        // deserialize as one, ConvertNode returns null and the child is skipped.
                        List<HolidaySchedulerXMLItem> holidaySchedules = ConvertNode<List<HolidaySchedulerXMLItem>>(schedules);
                        if (holidaySchedules != null)
                            SetHolidaySchesulesFromXMLData(holidaySchedules, device);
                    }
                }
                return true;
            }
            else
                Result(EnumLogLevel.ERROR, mResourceManager.GetString("SCHEDULESCONFIG_ERRMSG_INVALID_XML"));

            return false;
        }

        private void SetHolidaySchesulesFromXMLData(List<HolidaySchedulerXMLItem> holidaySchedules, IConfigSchedulesDevice device)
        {
            if (holidaySchedules == null || holidaySchedules.Count == 0 || device == null)
                return;

            foreach (HolidaySchedulerXMLItem holidayItem in holidaySchedules)
            {
                // A missing time range is replaced with empty times, so only the date part carries
                // through into start and stop.
                if (holidayItem.TimeRange == null)
                    holidayItem.TimeRange = new TimeRangeItem() { Start = string.Empty, Stop = string.Empty };

                // Each end combines the yyyy-MM-dd date with the colon-free time into yyyyMMdd
                // followed by "T" and the time; for example, a time of "08:30" ends the string
                // with "T0830".
                HolidaySchedule scheduleItem = new JALREVEX.Interfaces.HolidaySchedule()
                {
                    index = holidayItem.Index,
                    name = holidayItem.Name,
                    timeRange = new JALREVEX.Interfaces.TimeRange()
                    {
                        start = GetPlainStringForHolidayTime(holidayItem.StartDate, holidayItem.TimeRange.Start),
                        stop = GetPlainStringForHolidayTime(holidayItem.EndDate, holidayItem.TimeRange.Stop),
                    }
                };

                // A missing or unparsable date makes that end empty, and such a holiday is skipped
                // without being logged.
                if (!string.IsNullOrEmpty(scheduleItem.timeRange.start) && !string.IsNullOrEmpty(scheduleItem.timeRange.stop))
                {
                    SetHolidaySchedule(device, scheduleItem);
                }
            }
        }

        /// <summary>
        /// Builds one WeekSchedule from the listed days and sends it in a single call; days absent
        /// from WeekRangeList are never passed to setDaySchedule.
        /// </summary>
        private void SetDoorOpenSchesuleFromXMLData(DoorOpenSchedulerXMLItem doorSchedule, IConfigSchedulesDevice device)
        {
            if (doorSchedule == null || device == null || doorSchedule.WeekRangeList == null || doorSchedule.WeekRangeList.Count == 0)
                return;

            WeekSchedule weekSchedule = new WeekSchedule();
            foreach (WeekRangeItem weekItem in doorSchedule.WeekRangeList)
            {
                // A new list for each day, so a day whose TimeRangeItems is null is still set,
                // with an empty list.
                List<TimeRange> timeRanges = new List<TimeRange>();

                if (weekItem.TimeRangeItems != null)
                {
                    foreach (TimeRangeItem timeRange in weekItem.TimeRangeItems)
                    {
                        // Null entries are skipped rather than sent as empty ranges.
                        if (timeRange != null)
                        {
                            timeRanges.Add(new JALREVEX.Interfaces.TimeRange()
                            {
                                start = GetPlainString(timeRange.Start),
                                stop = GetPlainString(timeRange.Stop),
                            });
                        }
                    }
                }

                weekSchedule.setDaySchedule(weekItem.DayOfWeek, timeRanges);
            }

            SetDoorOpenSchedule(device, weekSchedule);
        }

        private void SetAccessScheduleFromXMLData(List<AccessSchedulerXMLItem> accessSchedules, IConfigSchedulesDevice device)
        {
            if (accessSchedules == null || accessSchedules.Count == 0 || device == null)
                return;

            foreach (AccessSchedulerXMLItem accessItem in accessSchedules)
            {
                // The try covers one item at a time, so an exception while converting one access
                // schedule skips only that item and the loop continues.
                try
                {
                    AccessSchedule accessSchedule = new AccessSchedule()
                    {
                        index = accessItem.Index,
                        name = accessItem.Name,
                    };

                    // The days are converted the same way as the door-open schedule, with colons
                    // removed from each start and stop time.
                    foreach (WeekRangeItem weekRangeItem in accessItem.WeekRangeList)
                    {
                        List<TimeRange> timeRanges = new List<TimeRange>();

                        if (weekRangeItem.TimeRangeItems != null)
                        {
                            foreach (TimeRangeItem timeRange in weekRangeItem.TimeRangeItems)
                            {
                                if (timeRange != null)
                                {
                                    timeRanges.Add(new JALREVEX.Interfaces.TimeRange()
                                    {
                                        start = GetPlainString(timeRange.Start),
                                        stop = GetPlainString(timeRange.Stop),
                                    });
                                }
                            }
                        }

                        accessSchedule.setDaySchedule(weekRangeItem.DayOfWeek, timeRanges);
                    }

                    // Each access schedule is sent in its own call, carrying its own index.
                    SetAccessSchedule(device, accessSchedule);
                }
                catch { }
            }
        }



        #endregion

        #region IExportable Interface Methods

        public string ExportableName
        {
            get { return mResourceManager.GetString("SCHEDULESCONFIG_EXPORT_XML_HEADER"); }
        }

        public bool CanExportFrom(object device)
        {
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;

            // Export is only offered for devices that are not border-control devices.
            return (ralsalioDevice != null && !ralsalioDevice.IsBorderControlDevice);
        }

        /// <summary>
        /// Gets the diagnostic node.
        /// </summary>
        /// <param name="device"> The device.</param>
        /// <param name="pluginHost"> The plug in host.</param>
        /// <param name="isAllSelected"></param>
        /// <returns> The system.xml. xml node.</returns>
        public XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected)
        {
            // The host passed in replaces PluginHost, so wrapper errors logged during export go to
            // this host. A non-null argument of another type makes this cast throw
            // InvalidCastException.
            PluginHost = (IPluginHost)pluginHost;
            if (PluginHost == null)
                return null;

            // A device without schedule configuration produces no export node.
            IConfigSchedulesDevice ralsalioClientDevice = device as IConfigSchedulesDevice;
            if (ralsalioClientDevice == null)
                return null;

            XmlDocument mainDocument = new XmlDocument();
            // The returned node belongs to mainDocument; a caller adding it to a different
            // XmlDocument must first import it with ImportNode.
            XmlNode mainNode = mainDocument.AppendChild(mainDocument.CreateElement("Diagnostics"));

            XmlNode schedulesMainNode = mainNode.AppendChild(mainDocument.CreateElement("Schedules"));

            int maxAccessCount;
            // If the setting is missing or not numeric, TryParse leaves 0, so only index 0 is
            // queried.
            int.TryParse(ConfigurationManager.AppSettings["AccessScheduleMaxIndex"], out maxAccessCount);

            List<AccessSchedulerXMLItem> accessSchedules = new List<AccessSchedulerXMLItem>();
            // The upper bound is inclusive: with AccessScheduleMaxIndex set to 3, indexes 0, 1, 2
            // and 3 are read, and each failed read is logged as an error.
            for (uint index = 0; index <= maxAccessCount; index++)
            {
                AccessSchedule accessSchedule;
                if (GetAccessSchedule(ralsalioClientDevice, index, out accessSchedule))
                {
                    AccessSchedulerXMLItem accessItem = new AccessSchedulerXMLItem()
                    {
                        Name = accessSchedule.name,
                        Index = index,
                        WeekRangeList = GenerateAccessScheduleWeekRangeItems(accessSchedule)
                    };
                    accessSchedules.Add(accessItem);
                }
            }

            List<HolidaySchedulerXMLItem> holidaySchedules = new List<HolidaySchedulerXMLItem>();
            // maxAccessCount is reused here for the holiday limit.
            int.TryParse(ConfigurationManager.AppSettings["HolidayScheduleMaxIndex"], out maxAccessCount);
            // The upper bound is exclusive here: with HolidayScheduleMaxIndex set to 3, only
            // indexes 0, 1 and 2 are read.
            for (uint index = 0; index < maxAccessCount; index++)
            {
                HolidaySchedule holidaySchedule;
                // A holiday is kept only if the read succeeded, it has a name, and neither end
                // equals the unset marker.
                if (GetHolidaySchedule(ralsalioClientDevice, index, out holidaySchedule) && holidaySchedule != null && !string.IsNullOrEmpty(holidaySchedule.name)
                    && holidaySchedule.timeRange.start != TIME_RANGE_START_NOT_SET && holidaySchedule.timeRange.stop != TIME_RANGE_START_NOT_SET)
                {
                    HolidaySchedulerXMLItem holidayItem = GetHolidayXMLFromHolidaySchedule(holidaySchedule);
                    holidaySchedules.Add(holidayItem);
                }

            }

            WeekSchedule doorOpenSchedule;
            DoorOpenSchedulerXMLItem doorOpenItem = null;
            // The door-open schedule has no index; at most one is exported, under a fixed name.
            if (GetDoorOpenSchedule(ralsalioClientDevice, out doorOpenSchedule) && doorOpenSchedule != null)
            {
                doorOpenItem = new DoorOpenSchedulerXMLItem
                {
                    Name = "Door Open Schedule",
                    WeekRangeList = GenerateDoorOpenSchedulerXMLItem(doorOpenSchedule)
                };
            }

            // Only non-empty collections are added, so when nothing is found the Schedules element
            // is left empty; import matches children by element name, so their order does not
            // matter.
            List<object> list = new List<object>();
            if (accessSchedules?.Count > 0)
                list.Add(accessSchedules);
            if (holidaySchedules?.Count > 0)
                list.Add(holidaySchedules);
            if (doorOpenItem != null)
                list.Add(doorOpenItem);

            if (list.Count > 0)
                GeneralMethods.SerializeAppend(schedulesMainNode, list.ToArray());

            return mainNode;
        }

        /// <summary>
        /// Always returns seven entries, one per day from SUNDAY to SATURDAY, which relies on those
        /// enum values being contiguous and increasing. A day with no ranges gets an empty
        /// TimeRangeItems list.
        /// </summary>
        private List<WeekRangeItem> GenerateAccessScheduleWeekRangeItems(AccessSchedule schedule)
        {
            List<WeekRangeItem> dayWiseWeekRangeItem = new List<WeekRangeItem>();
            for (JALREVEX.Interfaces.DayOfWeek weekDay = JALREVEX.Interfaces.DayOfWeek.SUNDAY; weekDay <= JALREVEX.Interfaces.DayOfWeek.SATURDAY; weekDay++)
            {
                WeekRangeItem tempWeekRange = new WeekRangeItem()
                {
                    DayOfWeek = weekDay,
                };

                tempWeekRange.TimeRangeItems = new List<TimeRangeItem>();
                foreach (TimeRange tr in schedule.getDaySchedule(weekDay))
                {
                    tempWeekRange.TimeRangeItems.Add
                        (
                        new TimeRangeItem()
                        {
                            Start = GeneralMethods.GetTimeFormatedString(tr.start),
                            Stop = GeneralMethods.GetTimeFormatedString(tr.stop)
                        }
                        );
                }
                dayWiseWeekRangeItem.Add(tempWeekRange);
            }
            return dayWiseWeekRangeItem;
        }

        /// <summary>
        /// Produces the same seven-day layout for the door-open schedule, with each time passed
        /// through GeneralMethods.GetTimeFormatedString.
        /// </summary>
        private List<WeekRangeItem> GenerateDoorOpenSchedulerXMLItem(WeekSchedule schedule)
        {
            List<WeekRangeItem> dayWiseWeekRangeItem = new List<WeekRangeItem>();
            for (JALREVEX.Interfaces.DayOfWeek weekDay = JALREVEX.Interfaces.DayOfWeek.SUNDAY; weekDay <= JALREVEX.Interfaces.DayOfWeek.SATURDAY; weekDay++)
            {
                WeekRangeItem tempWeekRange = new WeekRangeItem()
                {
                    DayOfWeek = weekDay,
                };

                tempWeekRange.TimeRangeItems = new List<TimeRangeItem>();
                foreach (TimeRange tr in schedule.getDaySchedule(weekDay))
                {
                    tempWeekRange.TimeRangeItems.Add
                        (
                        new TimeRangeItem()
                        {
                            Start = GeneralMethods.GetTimeFormatedString(tr.start),
                            Stop = GeneralMethods.GetTimeFormatedString(tr.stop)
                        }
                        );
                }
                dayWiseWeekRangeItem.Add(tempWeekRange);
            }

            return dayWiseWeekRangeItem;
        }

        private HolidaySchedulerXMLItem GetHolidayXMLFromHolidaySchedule(HolidaySchedule schedule)
        {
            string startTime, endTime;
            // Both the start and the stop string are split into a yyyy-MM-dd date and a formatted
            // time, which fill the item's date and time fields respectively.
            return new HolidaySchedulerXMLItem()
            {
                Index = schedule.index,
                Name = string.IsNullOrEmpty(schedule.name) ? "Holiday " + schedule.index.ToString() : schedule.name,
                StartDate = GetDateTimeFromTimeRangeString(schedule.timeRange.start, out startTime),
                EndDate = GetDateTimeFromTimeRangeString(schedule.timeRange.stop, out endTime),
                TimeRange = new TimeRangeItem()
                {
                    Start = startTime,
                    Stop = endTime,
                }
            };
        }

        private string GetPlainStringForHolidayTime(string holidayDate, string holidayTime)
        {
            // Only the exact yyyy-MM-dd form under the invariant culture is accepted; any other
            // date text yields an empty string.
            string[] dateFormats = { "yyyy-MM-dd" };

            if (string.IsNullOrEmpty(holidayDate))
                return string.Empty;

            DateTime result;
            if (DateTime.TryParseExact(holidayDate, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                holidayTime = GetPlainString(holidayTime);
                // An empty or "NA" time makes the result end in a bare "T" after the date.
                return result.ToString("yyyyMMdd") + "T" + holidayTime;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Empty and "NA" both become empty; otherwise every colon is removed, so "17:45" becomes
        /// "1745" and "08:30:15" becomes "083015".
        /// </summary>
        public string GetPlainString(string strTime)
        {
            if (string.IsNullOrEmpty(strTime) || strTime == "NA")
                return string.Empty;

            return strTime.Replace(":", "");
        }

        /// <summary>
        /// Reverses GetPlainStringForHolidayTime: the part before 'T' must parse exactly as
        /// yyyyMMdd and is returned as yyyy-MM-dd, and the part after it is formatted into
        /// startEndTime.
        /// </summary>
        private string GetDateTimeFromTimeRangeString(string timeRangeString, out string startEndTime)
        {
            string[] dateFormats = { "yyyyMMdd" };

            if (string.IsNullOrEmpty(timeRangeString))
            {
                startEndTime = string.Empty;
                return string.Empty;
            }

            string[] timeRangeSplit = timeRangeString.Split('T');
            DateTime result;
            if (DateTime.TryParseExact(timeRangeSplit[0], dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                // A 'T' must follow the date, because the time is read from the second piece of
                // the split.
                startEndTime = GeneralMethods.GetTimeFormatedString(timeRangeSplit[1]);
                return result.ToString("yyyy-MM-dd");
            }
            else
            {
                startEndTime = string.Empty;
                return string.Empty;
            }
        }
        /// <summary>
        /// Turns the node back into text and deserializes it as T; any failure, such as an
        /// unexpected root element, returns null, which the import callers treat as "skip this
        /// child".
        /// </summary>
        private static T ConvertNode<T>(XmlNode node)
             where T : class
        {
            try
            {
                using (MemoryStream stm = new MemoryStream())
                using (StreamWriter stw = new StreamWriter(stm))
                {
                    // OuterXml includes the node's own element, so its name must match the root
                    // name XmlSerializer expects for T.
                    stw.Write(node.OuterXml);
                    stw.Flush();
                    // The stream is rewound after writing so the deserializer reads from the
                    // start.
                    stm.Position = 0;
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(stm);
                }
            }
            catch
            {
                return default(T);
            }
        }
        #endregion
    }
}
