/*
 * Lets the user read, write and delete three kinds of schedules on the selected device: weekly
 * door-open time ranges, numbered access schedules with a name and weekly time ranges, and
 * numbered holiday periods with a start and end date-time. It can also export all schedules to an
 * XML file or import them from one. Every device call goes through the ScheduleManagmentPlugin
 * passed to the constructor, and most actions end by handing that plugin a log level and a
 * semicolon-separated message built from the device name, serial number, operation and outcome.
 * SelectedDeviceChanged must run before any button can act, because it sets the device field that
 * each handler checks first. Time ranges are shown in the form produced by
 * GeneralMethods.GetTimeFormatedString when read, and are turned back with the plugin's
 * GetPlainString when saved.
 */
namespace JALREVEX.Plugins.ScheduleManagmentTab
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;
    using System.Xml.Serialization;
    using JALREVEX.Common;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Device;
    using JALREVEX.Interfaces;
    using JALREVEX.PluginLoader;
    using DayOfWeek = JALREVEX.Interfaces.DayOfWeek;

    public partial class ScheduleManagmentView : BaseUserControl, ITabItemFeature
    {
        /// <summary>
        /// The tab that hosts this view. It is built once in the constructor, carries the localized
        /// feature name as its header, and is handed out through TabFeatureItem.
        /// </summary>
        private TabItem _tabItem;
        private string _name;
        /// <summary>
        /// Source of every user-visible string and log fragment in this view, including the fixed
        /// NO_ACCESS and ALL_ACCESS combo texts that later comparisons rely on.
        /// </summary>
        private ResourceManager mResourceManager;
        private ScheduleManagmentPlugin mScheduleManagmentPlugin;
        /// <summary>
        /// Set only by SelectedDeviceChanged. It is null when the selected device does not
        /// implement IConfigSchedulesDevice, and every device action in this view returns early in
        /// that case.
        /// </summary>
        private IConfigSchedulesDevice device;

        // List of Access Schedule
        private AccessSchedule mSelectedAccessSchedule;

        // Sotrage for Calendar Management Tab
        private List<WeekRangeItem> mWeekRangeItems;

        // Sotrage for Door Open Schedule Management
        private List<WeekRangeItem> mDoorOpenWeekRangeItems;

        /// <summary>
        /// Holiday end and start dates. Null means no date has been chosen, which ValidateHoliday
        /// treats as an error. SetNullDateValueOnUI and failed parsing in
        /// GetDateTimeFromTimeRangeString reset both to null.
        /// </summary>
        private DateTime? _holidayEndDate;
        private DateTime? _holidayStartDate;

        // These strings define seperators of the time ranges and dates stored on the device.
        private const char SEPARATOR_RANGES = ',';
        private const char SEPARATOR_IN_RANGE = ';';

        /// <summary>
        /// Builds the tab item around this control before InitializeComponent runs. The header
        /// comes from the SCHEDULESCONFIG_FEATURE_NAME resource, so the resource manager must be
        /// non-null here.
        /// </summary>
        public ScheduleManagmentView(ScheduleManagmentPlugin scheduleManagmentPlugin, ResourceManager resourceManager)
        {
            mScheduleManagmentPlugin = scheduleManagmentPlugin;
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("SCHEDULESCONFIG_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;

            InitializeComponent();
            // Makes the view its own binding source, so XAML bindings resolve against the public
            // list and date properties below.
            this.DataContext = this;
        }
        /// <summary>
        /// Creates an instance without a tab item, resource manager or plugin, and without calling
        /// InitializeComponent. Members that use those fields need the other constructor.
        /// </summary>
        public ScheduleManagmentView() { }

        /// <summary>
        /// Caches the host's selected device as IConfigSchedulesDevice and disables the whole
        /// control when the cast yields null. Because of this, no button can fire against an
        /// unsupported device.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            this.device = mScheduleManagmentPlugin.PluginHost.GiveSelectedDevice() as IConfigSchedulesDevice;
            if (device == null)
            {
                this.IsEnabled = false;
            }
            else
            {
                this.IsEnabled = true;
            }
        }
        #region General Routines

        /// <summary>
        /// Builds the access schedule combo entries. Position 0 is the NO_ACCESS entry, then
        /// TEXT_SCHEDULE_1 up to TEXT_SCHEDULE_(max-1), and the ALL_ACCESS entry comes last. For
        /// example, AccessScheduleMaxIndex 4 gives five entries, and each numbered entry's combo
        /// position equals the index sent to the device.
        /// </summary>
        public List<string> AccessScheduleList
        {
            get
            {
                List<string> accessSchedulelist = new List<string>();
                int AccessScheduleMaxIndex = 0;
                // If the setting does not parse, TryParse leaves the value at 0. The loop then
                // adds nothing, and the list holds only the two fixed entries.
                int.TryParse(ConfigurationManager.AppSettings["AccessScheduleMaxIndex"].ToString(), out AccessScheduleMaxIndex);
                accessSchedulelist.Add(mResourceManager.GetString("NO_ACCESS_CMB_ITEM"));
                for (int i = 1; i < AccessScheduleMaxIndex; i++)
                {
                    accessSchedulelist.Add(mResourceManager.GetString("TEXT_SCHEDULE") + "_" + i);
                }
                accessSchedulelist.Add(mResourceManager.GetString("ALL_ACCESS_CMB_ITEM"));
                return accessSchedulelist;
            }
        }

        /// <summary>
        /// Builds TEXT_HOLIDAY_1 up to TEXT_HOLIDAY_N, inclusive of HolidayScheduleMaxIndex. The
        /// holiday handlers send the 0-based combo position as the index, so TEXT_HOLIDAY_1 is slot
        /// 0 on the device.
        /// </summary>
        public List<string> HolidayScheduleList
        {
            get
            {
                List<string> holidaySchedulelist = new List<string>();
                int HolidayScheduleMaxIndex = 0;
                int.TryParse(ConfigurationManager.AppSettings["HolidayScheduleMaxIndex"].ToString(), out HolidayScheduleMaxIndex);
                for (int i = 1; i <= HolidayScheduleMaxIndex; i++)
                {
                    holidaySchedulelist.Add(mResourceManager.GetString("TEXT_HOLIDAY") + "_" + i);
                }
                return holidaySchedulelist;
            }
        }

        /// <summary>
        /// Hours "00" to "23", zero-padded to two digits. getTimeRangeStringFromDate concatenates
        /// selected items directly, so fixed width keeps the HHmmss part six characters long.
        /// </summary>
        public List<string> HoursList
        {
            get
            {
                List<string> hours = new List<string>();
                for (int i = 0; i <= 23; i++)
                {
                    if (i <= 9)
                    {
                        hours.Add("0" + i.ToString());
                    }
                    else
                    {
                        hours.Add(i.ToString());
                    }
                }
                return hours;
            }
        }


        /// <summary>
        /// Minutes "00" to "59", zero-padded like HoursList. The holiday minute and second combos
        /// are set from two-digit strings of this shape.
        /// </summary>
        public List<string> MinitList
        {
            get
            {
                List<string> mins = new List<string>();
                for (int i = 0; i <= 59; i++)
                {
                    if (i <= 9)
                    {
                        mins.Add("0" + i.ToString());
                    }
                    else
                    {
                        mins.Add(i.ToString());
                    }
                }
                return mins;
            }
        }

        /// <summary>
        /// Raises a change only when a different reference is assigned. Setting the same object
        /// again is ignored.
        /// </summary>
        public AccessSchedule SelectedAccessSchedule
        {
            get { return mSelectedAccessSchedule; }
            set
            {
                if (value == mSelectedAccessSchedule)
                {
                    return;
                }

                mSelectedAccessSchedule = value;
                NotifyPropertyChange("SelectedAccessSchedule");
            }
        }

        /// <summary>
        /// Week-by-day time ranges for the selected access schedule. The value is null after a
        /// combo selection change until a successful read, and button_Save_Access_Click refuses to
        /// save when it is null or empty.
        /// </summary>
        public List<WeekRangeItem> WeekRangeItems
        {
            get
            {
                return mWeekRangeItems;
            }
            set
            {
                if (value == mWeekRangeItems)
                {
                    return;
                }

                mWeekRangeItems = value;
                NotifyPropertyChange("WeekRangeItems");
            }
        }

        /// <summary>
        /// Returns "NA" followed by 96 quarter-hour times from 00:00:00 to 23:45:00, then
        /// "24:00:00", giving 98 entries. Since 96 × 15 minutes is 1440 minutes, one full day is
        /// covered.
        /// </summary>
        public List<string> TimeList
        {
            get
            {
                List<string> TimingList = new List<string>();
                TimingList.Add("NA");
                DateTime LocalDateTime = new DateTime();
                LocalDateTime = LocalDateTime.Add(new TimeSpan(0, 0, 0));


                // 15 is interval
                // if interval has to (change) then value of 96 and 15 nedds to be modified.
                for (int timeCount = 0; timeCount < 96; timeCount++)
                {
                    // A fresh DateTime from the running tick count is formatted with HH:mm:ss. It
                    // starts at 00:00:00 because the default DateTime is midnight, and the zero
                    // TimeSpan added above changes nothing.
                    System.DateTime EmployeeDateTime = new System.DateTime(LocalDateTime.Ticks);
                    string colEntry = EmployeeDateTime.ToString("HH:mm:ss");
                    TimingList.Add(colEntry);
                    LocalDateTime = LocalDateTime.Add(new TimeSpan(0, 15, 0));
                }

                // Added by hand because DateTime cannot format an hour of 24. This lets a range
                // end at the very end of the day.
                TimingList.Add("24:00:00");
                return TimingList;
            }
        }


        #endregion General Routines

        #region ITabItemFeature Members

        /// <summary>
        /// Tab Chtrol
        /// </summary>
        public TabItem TabFeatureItem
        {
            // The same tab instance is returned on every call.
            get { return _tabItem; }
        }

        /// <summary>
        /// Accepts a device only if its type implements an interface named IConfigSchedulesDevice.
        /// The lookup is by simple name through reflection. The final answer then comes from the
        /// device's own isPasswordConfigurable through the ICryptoDevice cast.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type t = ralsalioDevice.GetType();
            Type inter = t.GetInterface("IConfigSchedulesDevice");

            if (inter == null)
            {
                return false;
            }
            else
            {
                return ((ICryptoDevice)ralsalioDevice).isPasswordConfigurable();
            }
        }

        #endregion ITabItemFeature Members

        #region COMMON

        /// <summary>
        /// A negative SelectedIndex means nothing is chosen. The box then gets the
        /// ErrorComboBoxStyle resource, which FindResource requires to exist. Otherwise the default
        /// ComboBox style is restored, so an earlier error look is cleared.
        /// </summary>
        private bool ValidateComboBox(System.Windows.Controls.ComboBox comboBox)
        {
            if (comboBox.SelectedIndex < 0)
            {
                comboBox.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                return false;
            }

            comboBox.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            return true;
        }

        /// <summary>
        /// Null or empty text fails and gets ErrorTextBoxStyle. Whitespace-only text counts as
        /// filled. A pass restores the default TextBox style.
        /// </summary>
        private bool ValidateTextBox(System.Windows.Controls.TextBox textBox)
        {
            if (string.IsNullOrEmpty(textBox.Text))
            {
                textBox.Style = Application.Current.FindResource("ErrorTextBoxStyle") as Style;
                return false;
            }

            textBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;

            return true;
        }

        /// <summary>
        /// This method appends the serialized objects to the given node
        /// </summary>
        /// 
        private void serializeAppend(XmlNode parentNode, object[] obj)
        {
            // Serializes each object with an XmlSerializer for its runtime type and writes it as a
            // new child of parentNode through an XPathNavigator writer. Any exception, including a
            // null element in obj, is swallowed, so the caller gets no signal that appending
            // stopped part way.
            try
            {
                System.Xml.XPath.XPathNavigator nav = parentNode.CreateNavigator();
                using (XmlWriter writer = nav.AppendChild())
                {
                    foreach (object objOne in obj)
                    {
                        XmlSerializer serializer = new XmlSerializer(objOne.GetType());
                        writer.WriteWhitespace("");
                        serializer.Serialize(writer, objOne);
                    }
                    writer.Close();
                }
            }
            catch
            {
            }
        }

        #endregion COMMON

        #region Door Open Schedule

        /// <summary>
        ///  list those items on which OpenDoorAccess user control is binded.
        /// </summary>
        public List<WeekRangeItem> DoorOpenWeekRangeItems
        {
            get { return mDoorOpenWeekRangeItems; }
            set
            {
                // Reference comparison only. Assigning a new list with identical contents still
                // raises the change.
                if (value == mDoorOpenWeekRangeItems)
                {
                    return;
                }

                mDoorOpenWeekRangeItems = value;
                NotifyPropertyChange("DoorOpenWeekRangeItems");
            }
        }

        /// <summary>
        /// Read Door open schedule from device
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Read_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            ReadDoorOpenSchedule();
        }

        /// <summary>
        /// Read Door open schedule from device
        /// </summary>
        private void ReadDoorOpenSchedule()
        {
            GeneralMethods.CursorAnimation(CusorState.busy);
            if (device == null)
            { return; }
            EnumLogLevel performanceStatus;
            // Log messages have the form "Name Serial;operation;result". The result part is
            // appended below from the SUCCESS or FAILED resource.
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";
            // The list is replaced with an empty one before the read, so a failed read leaves the
            // door-open list empty rather than showing the previous device's ranges.
            DoorOpenWeekRangeItems = new List<WeekRangeItem>();
            WeekSchedule schedule;
            if (mScheduleManagmentPlugin.GetDoorOpenSchedule(device, out schedule))
            {
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
                // Converts the device's week schedule into one WeekRangeItem per day for the list
                // box.
                DoorOpenWeekRangeItems = GenrateDoorOpenSchedulerXMLItem(schedule);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_READ_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            // Raises the change once more whether or not the setter above already did, so bindings
            // refresh after both success and failure.
            NotifyPropertyChange("DoorOpenWeekRangeItems");
            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
            GeneralMethods.CursorAnimation(CusorState.regular);
        }

        /// <summary>
        /// generate week range items from schedule
        /// </summary>
        /// <param name="schedule">Schedule</param>
        /// <returns>List of WeekRangeItems</returns>
        private List<WeekRangeItem> GenrateDoorOpenSchedulerXMLItem(WeekSchedule schedule)
        {
            // Walks the DayOfWeek values from Monday to Sunday with ++, which assumes the enum
            // values between them are contiguous. A day with no ranges still gets an item with an
            // empty TimeRangeItems list.
            List<WeekRangeItem> weekRangeItems = new List<WeekRangeItem>();

            for (DayOfWeek weekDay = DayOfWeek.Monday; weekDay <= DayOfWeek.Sunday; weekDay++)
            {
                var weekRangeItem = new WeekRangeItem
                {
                    DayOfWeek = weekDay
                };

                weekRangeItem.TimeRangeItems = new List<TimeRangeItem>();
                List<TimeRange> timeRanges = schedule.getDaySchedule(weekDay);
                foreach (TimeRange timeRange in timeRanges)
                {
                    // Each stored start and stop is converted to display form.
                    // button_Save_DoorOpen_Click reverses this with GetPlainString, so the two
                    // conversions must stay matched.
                    weekRangeItem.TimeRangeItems.Add(new TimeRangeItem() { Start = GeneralMethods.GetTimeFormatedString(timeRange.start), Stop = GeneralMethods.GetTimeFormatedString(timeRange.stop) });
                }

                weekRangeItems.Add(weekRangeItem);
            }

            return weekRangeItems;
        }

        /// <summary>
        /// Save door open Schedule
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Save_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            if (device == null)
            { return; }

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";
            WeekSchedule schedule = new WeekSchedule();

            try
            {
                // Nothing has been read yet, or the read failed. The save returns without a
                // message or log entry.
                if (DoorOpenWeekRangeItems == null || DoorOpenWeekRangeItems.Count == 0)
                {
                    return;
                }

                // ValidateListBox checks each generated row of the door-open list box. Any invalid
                // row aborts the save before anything is sent.
                if (!ValidateListBox(lstDoorOpen))
                { return; }

                foreach (WeekRangeItem weekRange in DoorOpenWeekRangeItems)
                {
                    List<TimeRange> dayWiseTime = new List<TimeRange>();

                    foreach (TimeRangeItem timeRange in weekRange.TimeRangeItems)
                    {
                        // Rebuilds the device form of every range. An exception from
                        // GetPlainString or setDaySchedule lands in the catch, which shows a
                        // bad-parameter message, logs the exception and sends nothing.
                        dayWiseTime.Add(new TimeRange() { start = mScheduleManagmentPlugin.GetPlainString(timeRange.Start), stop = mScheduleManagmentPlugin.GetPlainString(timeRange.Stop) });
                    }

                    // Days are written in the order they appear in DoorOpenWeekRangeItems.
                    schedule.setDaySchedule(weekRange.DayOfWeek, dayWiseTime);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage, exc);
                return;
            }

            // The busy cursor starts only after validation and conversion, so the early returns
            // above leave the cursor as it was.
            GeneralMethods.CursorAnimation(CusorState.busy);
            if (mScheduleManagmentPlugin.SetDoorOpenSchedule(device, schedule))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
                MessageBox.Show(mResourceManager.GetString("MSG_SET_DOOR_OPEN_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
        }

        /// <summary>
        /// Delete Door open Schedule
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Delete_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            // Asks the plugin to delete the door-open schedule, reports the result, and then
            // re-reads the schedule whether the delete succeeded or not, so the list reflects what
            // the device now holds.
            if (device == null)
            { return; }

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";

            GeneralMethods.CursorAnimation(CusorState.busy);
            if (mScheduleManagmentPlugin.DeleteDoorOpenSchedule(device))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_DOOR_OPEN_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);

            // ReadDoorOpenSchedule shows its own error box if this read fails. A failed delete can
            // therefore produce two messages.
            ReadDoorOpenSchedule();
        }

        #endregion Door Open Schedule

        #region Holiday

        /// <summary>
        /// Equal values, including null to null, are ignored, so no change notification is raised
        /// for them.
        /// </summary>
        public DateTime? HolidayEndDate
        {
            get
            {
                return _holidayEndDate;
            }

            set
            {
                if (value == _holidayEndDate)
                    return;

                _holidayEndDate = value;
                NotifyPropertyChange("HolidayEndDate");
            }
        }

        public DateTime? HolidayStartDate
        {
            get
            {
                return _holidayStartDate;
            }

            set
            {
                if (value == _holidayStartDate)
                {
                    return;
                }

                _holidayStartDate = value;
                NotifyPropertyChange("HolidayStartDate");
            }
        }

        /// <summary>
        /// Set null date to UI elements
        /// </summary>
        private void SetNullDateValueOnUI()
        {
            // Clears both holiday dates and resets every hour, minute and second combo to its
            // first entry. With the padded lists that is "00".
            this.HolidayEndDate = new DateTime?();
            this.HolidayStartDate = new DateTime?();

            cmb_holidaystartHH.SelectedIndex = 0;
            cmb_holidaystartMM.SelectedIndex = 0;
            cmb_holidaystartSS.SelectedIndex = 0;

            cmb_holidayendHH.SelectedIndex = 0;
            cmb_holidayendMM.SelectedIndex = 0;
            cmb_holidayendSS.SelectedIndex = 0;
        }

        /// <summary>
        /// Save Data for specific holiday schedule
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Save_Holiday_Click(object sender, RoutedEventArgs e)
        {
            // Saves the holiday slot selected in cmb_HolidaySchedule. The steps are: clear old
            // error styles, validate all fields, build the HolidaySchedule, and send it through
            // the plugin. A validation failure is logged as a bad parameter without a message box,
            // because the error styles show the problem.
            if (device == null)
            { return; }

            // This must run before ValidateHoliday. ValidateHoliday resets only some styles in its
            // else branches, so without it a field fixed since the last attempt could keep its
            // error look.
            SetHolidayControlsToNormal();

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";

            if (!ValidateHoliday())
            {
                deviceMessage += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
                return;
            }

            HolidaySchedule holidaySchedule = new HolidaySchedule();

            try
            {
                // The 0-based combo position is the device slot, so TEXT_HOLIDAY_1 is sent as
                // index 0.
                holidaySchedule.index = (uint)cmb_HolidaySchedule.SelectedIndex;
                holidaySchedule.name = textbox_Holyday_name.Text;
                // Start and stop are stored as "yyyyMMdd" + "T" + HHmmss strings built from the
                // date properties and the time combos.
                holidaySchedule.timeRange.start = getTimeRangeStringFromDate(true);
                holidaySchedule.timeRange.stop = getTimeRangeStringFromDate(false);
            }
            catch
            {
                MessageBox.Show(mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                performanceStatus = EnumLogLevel.LEVEL_ERROR; ;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
                return;
            }

            GeneralMethods.CursorAnimation(CusorState.busy);
            if (mScheduleManagmentPlugin.SetHolidaySchedule(device, holidaySchedule))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_HOLIDAY_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
        }

        /// <summary>
        /// All the controls of Holiday schedule which has been changed to error , change it back to normal.
        /// </summary>
        private void SetHolidayControlsToNormal()
        {
            // day of week
            cmb_HolidaySchedule.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;

            // name text box
            textbox_Holyday_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            // ending date
            cmb_holidayendHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            // Returns every holiday input to its default style, found by type key. Afterwards only
            // the checks in ValidateHoliday decide which fields show an error.
            cmb_holidaystartHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            dtp_holidayEnddate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            dtp_holidayStartdate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            cmb_holidayendMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidaystartMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidayendSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidaystartSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
        }

        /// <summary>
        /// Validate data of holiday schedule
        /// </summary>
        /// <returns>True, if the holiday schedule validation true else false</returns>
        private bool ValidateHoliday()
        {
            // Runs every check instead of stopping at the first failure, so all faulty fields are
            // marked at once. The result is false if any check failed.
            bool valid = true;

            // day of week
            if (!ValidateComboBox(cmb_HolidaySchedule))
            {
                valid = false;
            }

            // name text box
            if (!ValidateTextBox(textbox_Holyday_name))
            {
                valid = false;
            }
            //ending date
            // ending date and Staring date should not be null.

            if (HolidayEndDate == new DateTime?() || HolidayEndDate == DateTime.MinValue)
            {
                // Both null and DateTime.MinValue count as missing. A default DateTime placed in
                // the property is rejected the same way as no selection.
                dtp_holidayEnddate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                valid = false;
            }
            else
            {
                dtp_holidayEnddate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            }

            // Starting date should not be null or minimum date.
            if (HolidayStartDate == new DateTime?() || HolidayStartDate == DateTime.MinValue)
            {
                dtp_holidayStartdate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                valid = false;
            }
            else
            {
                dtp_holidayStartdate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            }
            // end date must not be before start date
            if (HolidayEndDate < HolidayStartDate)
            {
                // The lifted < operator is false when either date is null, so missing dates are
                // reported only by the two checks above.
                dtp_holidayEnddate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                dtp_holidayStartdate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                valid = false;
            }

            // for if date Is equal and start time hh is greater than end time hh -time message
            if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) > Convert.ToInt16(cmb_holidayendHH.SelectedItem)))
            {
                // Same-day ranges are compared field by field. For example, start 10:xx and end
                // 09:xx on the same date gives 10 > 9, and both hour combos are marked.
                // Convert.ToInt16 turns "09" into 9, and a null selection becomes 0.
                cmb_holidayendHH.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartHH.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                valid = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) <= Convert.ToInt16(cmb_holidayendHH.SelectedItem)))
            {
                cmb_holidayendHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            // if date is  equal and HH is equal and start time MM is greater than end MM 

            if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem)) && (Convert.ToInt16(cmb_holidaystartMM.SelectedItem) > Convert.ToInt16(cmb_holidayendMM.SelectedItem)))
            {
                // This is reached only when the dates and hours match. For example, start 08:45
                // and end 08:30 marks both minute combos.
                cmb_holidayendMM.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartMM.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                valid = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem)) && (Convert.ToInt16(cmb_holidaystartMM.SelectedItem) < Convert.ToInt16(cmb_holidayendMM.SelectedItem)))
            {
                cmb_holidayendMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            //if date is equal and HH is equal and MM is equal and ss start time is not less than ss end time 
            if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem)) && (Convert.ToInt16(cmb_holidaystartMM.SelectedItem) == Convert.ToInt16(cmb_holidayendMM.SelectedItem))
            && (Convert.ToInt16(cmb_holidaystartSS.SelectedItem) >= Convert.ToInt16(cmb_holidayendSS.SelectedItem)))
            {
                // With the date, hour and minute all equal, a start second that is not strictly
                // below the end second fails. An identical start and end such as 08:30:15 to
                // 08:30:15 is rejected.
                cmb_holidayendSS.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartSS.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                valid = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && (Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem)) && (Convert.ToInt16(cmb_holidaystartMM.SelectedItem) == Convert.ToInt16(cmb_holidayendMM.SelectedItem))
            && (Convert.ToInt16(cmb_holidaystartMM.SelectedItem) < Convert.ToInt16(cmb_holidayendMM.SelectedItem)))
            {
                cmb_holidayendSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            // On false, the fields already carry error styles and the caller sends nothing to the
            // device.
            return valid;
        }

        /// <summary>
        /// Get time range from end date and start date. This method give back time range appropriate to the Private String in holiday schedule structure.
        /// </summary>
        /// <param name="isStart">is Start date</param>
        /// <returns>Date in string format</returns>
        private string getTimeRangeStringFromDate(bool isStart)
        {
            // Returns an empty string when the chosen date is null. Otherwise it returns the date
            // as yyyyMMdd, a "T", and the selected hour, minute and second items concatenated. For
            // example, hours "08", minutes "30" and seconds "00" end the string in "T083000".
            // GetDateTimeFromTimeRangeString parses this same shape back.
            string strFormatedDate = string.Empty;

            if (isStart)
            {
                if (HolidayStartDate != null)
                {
                    strFormatedDate = HolidayStartDate.Value.ToString("yyyyMMdd");
                    strFormatedDate = strFormatedDate + "T" + cmb_holidaystartHH.SelectedItem + cmb_holidaystartMM.SelectedItem + cmb_holidaystartSS.SelectedItem;
                }
            }
            else
            {
                if (HolidayEndDate != null)
                {
                    strFormatedDate = HolidayEndDate.Value.ToString("yyyyMMdd");

                    strFormatedDate = strFormatedDate + "T" + cmb_holidayendHH.SelectedItem + cmb_holidayendMM.SelectedItem + cmb_holidayendSS.SelectedItem;
                }
            }

            return strFormatedDate;
        }

        /// <summary>
        /// Delete specific holiday schedule from device
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Delete_Holiday_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the holiday slot at the combo's 0-based position, then always re-reads that
            // slot to refresh the name, dates and times. Without a selection, it returns before
            // logging.
            if (device == null)
            { return; }

            SetHolidayControlsToNormal();

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";

            if (!ValidateComboBox(cmb_HolidaySchedule))
            {
                return;
            }

            // The cast is safe from negatives because ValidateComboBox has already rejected
            // SelectedIndex below 0.
            uint index = (uint)cmb_HolidaySchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.busy);
            if (mScheduleManagmentPlugin.DeleteHolidaySchedule(device, index))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_HOLIDAY_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR; ;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);

            // Reloads the same slot. After a successful delete the device data may not parse as
            // dates, in which case the read clears the fields.
            ReadHolidaySchedule();
        }

        /// <summary>
        /// Read holiday scheduled from device
        /// </summary>
        private void ReadHolidaySchedule()
        {
            // Loads one holiday slot and spreads it over the name box, the date properties and the
            // six time combos. With no slot selected, it returns quietly without logging.
            if (device == null)
            { return; }

            // Clears error styles from an earlier failed save, so freshly loaded values do not
            // look invalid.
            SetHolidayControlsToNormal();

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";

            uint index = 0;
            if (cmb_HolidaySchedule.SelectedIndex < 0)
                return;
            index = (uint)cmb_HolidaySchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.busy);
            HolidaySchedule schedule;
            // Failure shows MSG_GET_HOLIDAY_ERR and leaves the previously shown values in place.
            if (mScheduleManagmentPlugin.GetHolidaySchedule(device, index, out schedule))
            {
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;

                // The && stops at the first failure, so the stop string is parsed only if the
                // start string succeeded. Either failure has already cleared both dates through
                // SetNullDateValueOnUI.
                if (this.GetDateTimeFromTimeRangeString(schedule.timeRange.start, true)
                    && this.GetDateTimeFromTimeRangeString(schedule.timeRange.stop, false))
                {
                    textbox_Holyday_name.Text = schedule.name;
                }
                else
                {
                    // A slot whose start or stop does not hold a valid yyyyMMdd date shows an
                    // empty name, so unparsable device data appears as an empty slot.
                    textbox_Holyday_name.Text = string.Empty;
                }

                GeneralMethods.CursorAnimation(CusorState.regular);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_GET_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
        }

        /// <summary>
        /// Read holiday schedule from the device
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Read_holiday_Click(object sender, RoutedEventArgs e)
        {
            ReadHolidaySchedule();
        }

        #endregion Holiday

        #region Access Schedule

        /// <summary>
        /// Delete access schedule
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Delete_Access_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the access schedule at the combo's position and then re-reads it. A missing
            // selection or one of the two fixed entries (NO_ACCESS, ALL_ACCESS) returns before
            // anything is logged or sent.
            if (device == null)
            { return; }

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";

            if (!ValidateComboBox(cmb_AccessSchedule))
            {
                return;
            }

            // The fixed entries are found by comparing the displayed text with the same resource
            // strings AccessScheduleList used to build them. They are not numbered device slots.
            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM"))
            {
                return;
            }

            // A numbered entry's combo position is its device index, so TEXT_SCHEDULE_3 is sent as
            // 3.
            uint index = (uint)cmb_AccessSchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.busy);
            if (mScheduleManagmentPlugin.DeleteAccessSchedule(device, index))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_ACCESS_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }
            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
            // Re-reads the slot so the name and week ranges match the device after the delete.
            ReadAccessSchedule();
        }

        /// <summary>
        /// Save access schedule
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Save_Access_Click(object sender, RoutedEventArgs e)
        {
            // Writes the selected access slot. The checks run in order: the time rows in the list
            // box, the combo selection, a non-empty name, not a fixed entry, and non-empty week
            // ranges. Only the last check shows a message; the earlier ones rely on error styles
            // or return silently.
            if (device == null)
            { return; }

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";

            if (!this.ValidateListBox(this.lstAccessSchedule))
            {
                return;
            }

            if (!ValidateComboBox(cmb_AccessSchedule))
            {
                return;
            }

            if (!ValidateTextBox(textbox_name))
            {
                return;
            }

            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM"))
            {
                return;
            }

            // WeekRangeItems is null after every combo selection change, so the slot has to be
            // read before it can be saved.
            if (WeekRangeItems == null || WeekRangeItems.Count == 0)
            {
                MessageBox.Show(mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The busy cursor is set before the conversion, so both the catch and the result
            // branches reset it.
            GeneralMethods.CursorAnimation(CusorState.busy);

            AccessSchedule schedule = new AccessSchedule();

            try
            {
                // The device index is the combo position, matching the numbering in
                // AccessScheduleList.
                schedule.index = (uint)cmb_AccessSchedule.SelectedIndex;
                schedule.name = textbox_name.Text;
                foreach (WeekRangeItem weekRange in WeekRangeItems)
                {
                    List<TimeRange> dayWiseTime = new List<TimeRange>();

                    foreach (TimeRangeItem timeRange in weekRange.TimeRangeItems)
                    {
                        // Display times are turned back into device form. An exception here is
                        // logged with the exception, and the save stops before the device call.
                        dayWiseTime.Add(new TimeRange() { start = mScheduleManagmentPlugin.GetPlainString(timeRange.Start), stop = mScheduleManagmentPlugin.GetPlainString(timeRange.Stop) });
                    }

                    schedule.setDaySchedule(weekRange.DayOfWeek, dayWiseTime);
                }
            }
            catch (Exception exc)
            {
                deviceMessage += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage, exc);
                return;
            }

            // Nothing has been sent until this call. All earlier exits leave the device unchanged.
            if (mScheduleManagmentPlugin.SetAccessSchedule(device, schedule))
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
        }

        /// <summary>
        /// Read access schedule from device
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void button_Read_Access_Click(object sender, RoutedEventArgs e)
        {
            this.ReadAccessSchedule();
        }

        private void ReadAccessSchedule()
        {
            // Loads the access slot at the combo position into the name box and WeekRangeItems. It
            // then enables the editing group only for numbered slots up to index 58.
            if (device == null)
            { return; }

            // Clears error styles left by an earlier failed save before showing new data.
            cmb_AccessSchedule.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;

            EnumLogLevel performanceStatus;
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";

            uint index = 0;
            // With no selection it returns quietly, and the styles have already been reset.
            if (cmb_AccessSchedule.SelectedIndex < 0)
                return;
            index = (uint)cmb_AccessSchedule.SelectedIndex;
            AccessSchedule schedule;

            GeneralMethods.CursorAnimation(CusorState.busy);

            if (mScheduleManagmentPlugin.GetAccessSchedule(device, index, out schedule))
            {
                deviceMessage += mResourceManager.GetString("SUCCESS");
                performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
                textbox_name.Text = schedule.name;
                // The setter raises a change because a new list instance is always assigned.
                WeekRangeItems = GenrateAccessScheduleWeekRangeItems(schedule);
                GeneralMethods.CursorAnimation(CusorState.regular);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSG_GET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
            }

            // Raised on both outcomes, so a failed read still refreshes bindings. The list itself
            // stays null after a failed read.
            NotifyPropertyChange("WeekRangeItems");

            mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
            // SelectedIndex is known to be non-negative here, so SelectedItem is not null. The
            // fixed entries and any position above 58 disable grp_AccessSchedule, so those slots
            // cannot be edited.
            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedIndex > 58)
            {
                this.grp_AccessSchedule.IsEnabled = false;
            }
            else
            {
                this.grp_AccessSchedule.IsEnabled = true;
            }
        }

        /// <summary>
        /// Generate AccessSchedule Week range items
        /// </summary>
        private List<WeekRangeItem> GenrateAccessScheduleWeekRangeItems(AccessSchedule schedule)
        {
            // Produces one WeekRangeItem per day from Monday to Sunday in the same way as
            // GenrateDoorOpenSchedulerXMLItem, but from an AccessSchedule.
            List<WeekRangeItem> weekRangeItems = new List<WeekRangeItem>();

            for (DayOfWeek weekDay = DayOfWeek.Monday; weekDay <= DayOfWeek.Sunday; weekDay++)
            {
                var weekRangeItem = new WeekRangeItem
                {
                    DayOfWeek = weekDay
                };

                weekRangeItem.TimeRangeItems = new List<TimeRangeItem>();
                List<TimeRange> timeRanges = schedule.getDaySchedule(weekDay);
                foreach (TimeRange timeRange in timeRanges)
                {
                    weekRangeItem.TimeRangeItems.Add(new TimeRangeItem() { Start = GeneralMethods.GetTimeFormatedString(timeRange.start), Stop = GeneralMethods.GetTimeFormatedString(timeRange.stop) });
                }

                weekRangeItems.Add(weekRangeItem);
            }

            return weekRangeItems;
        }

        private void cmb_AccessSchedule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing both the week ranges and the name on every selection change keeps one
            // slot's data from being saved into another. It also forces a read before saving.
            this.WeekRangeItems = null;
            this.textbox_name.Text = string.Empty;
        }

        #endregion Access Schedule

        #region CommonMethods

        /// <summary>
        /// Parses a holiday range string of the form yyyyMMddTHHmmss into a date property and three
        /// time combos. isStartDate selects the start or the end set. It returns false and blanks
        /// all holiday date and time inputs when the string is empty or its date part is not a
        /// valid yyyyMMdd date.
        /// </summary>
        private bool GetDateTimeFromTimeRangeString(string item, bool isStartDate)
        {
            DateTime timeResult;
            string[] dateFormats = { "yyyyMMdd" };
            if (!string.IsNullOrEmpty(item))
            {
                // The part before 'T' is the date and the part after it is the time of day. The
                // time part is used only after the date has parsed.
                var timeFormats = item.Split('T');
                // InvariantCulture with the exact yyyyMMdd format makes parsing independent of the
                // user's regional settings.
                if (DateTime.TryParseExact(timeFormats[0], dateFormats, System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None, out timeResult))
                {
                    if (isStartDate)
                    {
                        HolidayStartDate = timeResult;
                        // The formatted time is split on ':' into hour, minute and second. Each
                        // piece is assigned as SelectedItem, which only matches a combo entry when
                        // it has the two-digit form used by HoursList and MinitList.
                        string[] time = GeneralMethods.GetTimeFormatedString(timeFormats[1]).Split(':');
                        cmb_holidaystartHH.SelectedItem = time[0].ToString();
                        cmb_holidaystartMM.SelectedItem = time[1].ToString();
                        cmb_holidaystartSS.SelectedItem = time[2].ToString();
                    }
                    else
                    {
                        HolidayEndDate = timeResult;
                        string[] time = GeneralMethods.GetTimeFormatedString(timeFormats[1]).Split(':');
                        cmb_holidayendHH.SelectedItem = time[0].ToString();
                        cmb_holidayendMM.SelectedItem = time[1].ToString();
                        cmb_holidayendSS.SelectedItem = time[2].ToString();
                    }

                    return true;
                }
                else
                {
                    // The reset clears both dates, not only the one being parsed. This is why
                    // ReadHolidaySchedule treats any single failure as an empty slot.
                    this.SetNullDateValueOnUI();
                    return false;
                }
            }
            else
            {
                this.SetNullDateValueOnUI();
                return false;
            }
        }
        #endregion CommonMethods        

        #region ValidationMethods

        private bool ValidateListBox(ListBox lstSchedulerBox)
        {
            // Checks each row of a schedule list box through TimeValidationUtility and reports
            // false if any row fails. All rows are still visited, so every faulty row can be
            // marked.
            bool result = true;
            // TimeValidationUtility keeps static state. The result flag and resource manager are
            // reset here so an earlier validation run or another view cannot leak into this one.
            TimeValidationUtility.result = true;
            for (int i = 0; i < lstSchedulerBox.Items.Count; i++)
            {
                // Each row starts its comparison with "NA", the same placeholder that heads
                // TimeList.
                string startPreviousItemTime = "NA";
                // ContainerFromIndex returns null for rows whose container has not been generated,
                // for example under virtualization. Such rows are skipped and count as valid.
                DependencyObject dp = lstSchedulerBox.ItemContainerGenerator.ContainerFromIndex(i);
                if (dp != null)
                {
                    TimeValidationUtility.mResourceManager = this.mResourceManager;
                    if (!TimeValidationUtility.GetControlsList(dp as ListBoxItem, 0, startPreviousItemTime))
                    {
                        result = false;
                    }
                }
            }
            // The method returns the local flag, not the static TimeValidationUtility.result.
            return result;
        }
        #endregion ValidationMethods

        #region Save_Load

        /// <summary>
        /// This method saves the schedules from device to xml file.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">event arguments</param>
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // Exports the device's schedules to an XML file of the user's choosing. Cancelling the
            // dialog does nothing and logs nothing.
            if ((this.device == null) || (mScheduleManagmentPlugin == null) || (mScheduleManagmentPlugin.PluginHost == null))
            { return; }

            EnumLogLevel performanceStatus;

            // The operation part of the log message is the export text, so success and failure
            // entries are told apart by the appended result.
            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_INFOMSG_EXPORT_XML") + ";";
            try
            {
                Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.AddExtension = true;
                sfd.DefaultExt = "xml";
                sfd.Filter = "XML(*.xml)|*.xml";
                bool? result = sfd.ShowDialog();
                if (result == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.busy);
                    // The plugin builds a diagnostics node for the whole device, and only its
                    // "Schedules" child is written to the file.
                    XmlNode node = mScheduleManagmentPlugin.GenerateDiagnosticExportNode(this.device, mScheduleManagmentPlugin.PluginHost);
                    XmlDocument doc = new XmlDocument();
                    XmlElement mainTab = doc.CreateElement("Diagnostics");
                    // ImportNode copies the node into the new document, because XmlDocument does
                    // not accept children created by another document. A missing "Schedules" child
                    // makes this call throw, which the catch reports as a failed export.
                    XmlNode enroll = doc.ImportNode(node.SelectSingleNode("Schedules"), true);
                    mainTab.AppendChild(enroll);
                    doc.AppendChild(mainTab);
                    // The resulting file has a "Diagnostics" root with the imported schedules
                    // element as its only child. loadButton_Click expects exactly this layout.
                    doc.Save(sfd.FileName);
                    deviceMessage += mResourceManager.GetString("SUCCESS");
                    performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
                    mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
                    GeneralMethods.CursorAnimation(CusorState.regular);
                    MessageBox.Show(mResourceManager.GetString("MSGINFO_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception exc)
            {
                GeneralMethods.CursorAnimation(CusorState.regular);
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage, exc);
                MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// This method loads the schdules from xml and saves it to device.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">event arguments</param>
        private void loadButton_Click(object sender, RoutedEventArgs e)
        {
            // Reads a previously exported XML file and sends its schedules to the device through
            // the plugin. A cancelled dialog leaves the device untouched.
            if ((this.device == null) || (mScheduleManagmentPlugin == null) || (mScheduleManagmentPlugin.PluginHost == null))
            { return; }

            EnumLogLevel performanceStatus;

            string deviceMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_INFOMSG_IMPORT_XML") + ";";

            try
            {
                Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
                ofd.DefaultExt = "xml";
                ofd.Filter = "XML(*.xml)|*.xml";
                bool? result = ofd.ShowDialog();

                if (result == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.busy);
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops XmlDocument from fetching external DTDs or entities
                    // while loading the chosen file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(ofd.FileName);
                    // This takes the first child of the document's first node, which is the
                    // schedules element under "Diagnostics" in the layout saveButton_Click writes.
                    XmlNode node = xmlDoc.FirstChild.FirstChild;

                    // The plugin writes the schedules to the device and returns false on failure,
                    // which is reported with the same error text used for export failures.
                    if (mScheduleManagmentPlugin.SetSchedulesFromLocalFile(node, this.device))
                    {
                        GeneralMethods.CursorAnimation(CusorState.regular);
                        deviceMessage += mResourceManager.GetString("SUCCESS");
                        performanceStatus = EnumLogLevel.LEVEL_SUCCESS;
                        mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
                        MessageBox.Show(mResourceManager.GetString("MSGINFO_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        GeneralMethods.CursorAnimation(CusorState.regular);
                        deviceMessage += mResourceManager.GetString("FAILED");
                        performanceStatus = EnumLogLevel.LEVEL_ERROR;
                        mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage);
                        MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                deviceMessage += mResourceManager.GetString("FAILED");
                performanceStatus = EnumLogLevel.LEVEL_ERROR;
                mScheduleManagmentPlugin.Result(performanceStatus, deviceMessage, exc);
                GeneralMethods.CursorAnimation(CusorState.regular);
                MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Resets the cursor on every path, including a cancelled dialog where it was never
                // set to busy.
                GeneralMethods.CursorAnimation(CusorState.regular);
            }
        }

        #endregion Save_Load
    }
}
