/*
 * A WPF tab that reads, edits and writes three kinds of schedule on the device chosen in the
 * plugin host: a weekly door-open schedule, indexed holiday periods and indexed weekly access
 * schedules. It can also export or import all schedules as XML. The host calls
 * SelectedDeviceChanged to set the device field. Every device handler returns early while that
 * field is null, and all device traffic goes through ScheduleManagementPlugin, whose Result
 * receives a "name serial;operation;outcome" log line. Access schedules are edited on a DataGrid
 * with one row per day and hour columns, each holding four quarter-hour TextBlocks named tb1 to
 * tb4. Mouse handlers keep the chosen quarters as keys in dictSelected and paint them,
 * getSelectedTimeSlot turns those keys into start/end ranges before saving, and FillCustomListData
 * turns ranges read from the device back into keys and paint.
 */
namespace JALREVEX.Plugins.ScheduleManagementTab
{
    #region Import Directives

    #region .NET Directives

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Xml;
    using Microsoft.Win32;
    using JALREVEX.Interfaces;

    using JALREVEX.Common.CustomControls;

    #endregion .NET Directives

    #region JALREVEX Directives

    using JALREVEX.Common;
    using JALREVEX.Common.Infrastructure;
    using JALREVEX.Device;
    using JALREVEX.PluginLoader;
    using DayOfWeek = JALREVEX.Interfaces.DayOfWeek;

    #endregion JALREVEX Directives

    #endregion Import Directives

    /// <summary>
    ///     BaseUserControl for Schedule Management.
    /// </summary>
    public partial class ScheduleManagementView : BaseUserControl, ITabItemFeature
    {

        #region Private Fields

        /// <summary>
        ///     Own instance
        /// </summary>
        private TabItem _tabItem;
        /// <summary>
        /// Device the tab works on, set by SelectedDeviceChanged. It is null when no device is
        /// selected or when CanProcess rejects the selected one, and each handler that talks to the
        /// device checks it for null first.
        /// </summary>
        private IConfigSchedulesDevice device;
        /// <summary>
        /// Quarter-hour parts chosen on the access grid. Each key is "tb", then the part number
        /// 1–4, then the single row digit for the day, then the column display index. For example
        /// "tb3" + "1" + "9" is row 1, column 9 (hour 8), third quarter, i.e. 08:30–08:45. Only the
        /// keys are read; FillCustomListData stores default values. The set must stay in step with
        /// the painted backgrounds.
        /// </summary>
        public Dictionary<string, KeyValuePair<int, int>> dictSelected = new Dictionary<string, KeyValuePair<int, int>>();
        /// <summary>
        /// Keys of the rectangle built by the latest getCellFromStrat_EndPoint call. The dictionary
        /// is cleared at the start of each call, and processMouseEventData paints or clears exactly
        /// these keys.
        /// </summary>
        public Dictionary<string, KeyValuePair<int, int>> dictTempSelected = new Dictionary<string, KeyValuePair<int, int>>();
        /// <summary>
        /// Day/start/end ranges rebuilt from dictSelected by getSelectedTimeSlot just before an
        /// access schedule is saved. It is also used for the check on how many ranges a day may
        /// hold.
        /// </summary>
        public List<accessScheduleDisplayData> accessScheduleDisplayDatalst = new List<accessScheduleDisplayData>();
        private const char SEPARATOR_RANGES = ',';
        private const char SEPARATOR_IN_RANGE = ';';
        /// <summary>
        /// Row and column display index of the cell where the drag began. stopIndex holds the cell
        /// under the pointer for the current move or release.
        /// </summary>
        public KeyValuePair<int, int> startIndex;
        public KeyValuePair<int, int> stopIndex;

        /// <summary>
        /// TextBlock reached by the previous drag move. tb1_MouseMove uses it to undo the previous
        /// rectangle before drawing the next one, and both mouse-up handlers clear it.
        /// </summary>
        public object previousSender;
        public const string CONST_TB = "tb";
        /// <summary>
        /// Minutes per grid part. FillCustomListData divides minute ends 15, 30, 45 and 60 by it to
        /// get part numbers 1 to 4.
        /// </summary>
        public const int CONST_15 = 15;
        public const int CONST_00 = 0;
        /// <summary>
        /// Part 4 is stored as minute 59 rather than 60 so that "hour:minute" text stays a valid
        /// time. getSelectedTimeSlot turns 59 back into 60 before doing arithmetic.
        /// </summary>
        public const int CONST_59 = 59;
        public const int CONST_60 = 60;
        /// <summary>
        /// TimeSpan custom format: hh is the hours component without days, so a span of exactly one
        /// day formats as CONST_TIME_00. That is why ranges ending at midnight are rewritten to
        /// CONST_TIME_24.
        /// </summary>
        public const string CONST_DATE_FORMAT = "hh\\:mm\\:ss";
        public const string CONST_TIME_00 = "00:00:00";
        public const string CONST_TIME_24 = "24:00:00";

        /// <summary>
        /// Count of columns generated so far by lstAccessSchedule_AutoGeneratingColumn; hour column
        /// headers are taken from it.
        /// </summary>
        public int colCount;
        /// <summary>
        /// upTb names the TextBlock under the pointer and downTb the one where the drag began. The
        /// last character of each is read as the part number 1–4. An empty upTb means no drag move
        /// has happened since the last release.
        /// </summary>
        public string upTb = "";
        public string downTb = "";
        /// <summary>
        /// True when the drag began on a part already in dictSelected. The drag then clears parts
        /// instead of selecting them.
        /// </summary>
        public bool IsCellSelected;


        /// <summary>
        /// Template name given to DataGridCellCustom for every hour column. strPropName is the
        /// property-name fragment that marks a generated column as an hour column.
        /// </summary>
        public string strTemplateName = "CustomTemplate";
        public string strPropName = "Index_";


        #endregion Private Fields

        #region Private Properties

        /// <summary>
        ///     Name of Tab.
        /// </summary>
        private string _name;

        /// <summary>
        ///     ResourceManager
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        ///     ScheduleManagementPlugin
        /// </summary> 
        private ScheduleManagementPlugin mScheduleManagementPlugin;

        #endregion Private Properties

        #region Private Members


        /// <summary>
        ///     No AccessSchedule before reading
        /// </summary>
        private AccessSchedule mSelectedAccessSchedule;
        /// <summary>
        /// Week of the access schedule last read from the device, one item per day. It is set to
        /// null before each new read.
        /// </summary>
        private List<WeekRangeItem> mWeekRangeItems;
        /// <summary>
        /// Week of the door-open schedule last read. It stays an empty list after a failed read,
        /// which makes the save handler return without writing.
        /// </summary>
        private List<WeekRangeItem> mDoorOpenWeekRangeItems;
        #endregion Private Members

        #region Constructor

        /// <summary>
        ///     Constructor
        /// </summary>
        public ScheduleManagementView(ScheduleManagementPlugin scheduleManagementPlugin, ResourceManager resourceManager)
        {
            mScheduleManagementPlugin = scheduleManagementPlugin;
            mResourceManager = resourceManager;

            _name = mResourceManager.GetString("SCHEDULESCONFIG_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;

            // lstAccessData has no change notification, so the seven day rows are filled before
            // DataContext is assigned below; the grid bindings then find them on their first
            // evaluation.
            BindAccessScheduleDataIntially();

            InitializeComponent();
            // Selecting index 0 raises SelectionChanged, but the handler reads nothing yet because
            // device is still null here.
            cmb_AccessSchedule.SelectedIndex = 0;
            // The access editing group stays disabled until ReadAccessSchedule has read an
            // editable schedule index.
            grp_AccessSchedule.IsEnabled = false;
            DataContext = this;

            // Loading schedules from a file is not offered when the plugin runs in simplified
            // mode.
            tabItemLoadSchedule.IsEnabled = !scheduleManagementPlugin.IsSimplified;
        }

        /// <summary>
        ///     Returns the first descendant along the first-child chain whose type is T.
        /// </summary>
        private static DependencyObject RecursiveVisualChildFinder<T>(DependencyObject rootObject)
        {
            // Only child index 0 is followed at each level, so a T below a later sibling is never
            // found.
            DependencyObject child = VisualTreeHelper.GetChild(rootObject, 0);
            if (child == null)
            {
                return null;
            }
            if (child.GetType() == typeof(T))
            {
                return child;
            }
            return RecursiveVisualChildFinder<T>(child);
        }

        /// <summary>
        ///     Default constructor
        /// </summary>
        public ScheduleManagementView()
        {
        }
        #endregion Constructor

        #region Event Handlers

        /// <summary>
        ///     This method is called when the selected device is changed in the MainFrame.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Disabling the whole control blocks the UI for devices CanProcess rejects. Keeping
            // the field null makes every device handler return early.
            RalsalioDevice device = mScheduleManagementPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(device);
            this.device = IsEnabled ? device as IConfigSchedulesDevice : null;
        }

        #endregion Event Handlers

        #region Public Properties

        /// <summary>
        /// Seven rows, Sunday to Saturday, backing the access grid. The row index is the day digit
        /// in dictSelected keys and is mapped to DayOfWeek by its numeric value.
        /// </summary>
        public List<accessScheduleBindData> lstAccessData { get; set; }

        /// <summary>
        ///     AccessScheduleList
        /// </summary>
        public List<string> AccessScheduleList
        {
            get
            {
                List<string> lstAccessSchedule = new List<string>();
                int maxIndex = 0;
                // Index 0 is the no-access entry, indexes 1 to maxIndex−1 are numbered schedules
                // and the last index is the all-access entry, so a combo index equals the schedule
                // index sent to the device. With maxIndex 4 the list is: no access, schedule_1 to
                // schedule_3, all access, where all access is index 4. If the setting does not
                // parse, maxIndex stays 0 and only the two fixed entries remain.
                Int32.TryParse(ConfigurationManager.AppSettings["AccessScheduleMaxIndex"].ToString(), out maxIndex);
                lstAccessSchedule.Add(mResourceManager.GetString("NO_ACCESS_CMB_ITEM"));

                for (int i = 1; i < maxIndex; i++)
                {
                    lstAccessSchedule.Add(mResourceManager.GetString("TEXT_SCHEDULE") + "_" + i);
                }

                lstAccessSchedule.Add(mResourceManager.GetString("ALL_ACCESS_CMB_ITEM"));
                return lstAccessSchedule;
            }
        }

        /// <summary>
        ///     HolidayScheduleList
        /// </summary>
        public List<string> HolidayScheduleList
        {
            get
            {
                List<string> lstHoliday = new List<string>();
                int maxIndex = 0;
                Int32.TryParse(ConfigurationManager.AppSettings["HolidayScheduleMaxIndex"].ToString(), out maxIndex);
                // Holidays are shown as 1 to maxIndex, but the combo index that becomes
                // holiday.index starts at 0, so Holiday_1 is sent as index 0.
                for (int i = 1; i <= maxIndex; i++)
                {
                    lstHoliday.Add(mResourceManager.GetString("TEXT_HOLIDAY") + "_" + i);
                }
                return lstHoliday;
            }
        }

        /// <summary>
        ///     HoursList
        /// </summary>
        public List<string> HoursList
        {
            get
            {
                List<string> lstHours = new List<string>();

                // Two-digit hours "00" to "23". These strings are what getTimeRangeStringFromDate
                // concatenates and what GetDateTimeFromTimeRangeString selects by text, so the
                // zero padding must match the device strings.
                for (int i = 0; i <= 23; i++)
                {
                    if (i <= 9)
                    {
                        lstHours.Add("0" + i);
                    }
                    else
                    {
                        lstHours.Add(i.ToString());
                    }
                }
                return lstHours;
            }
        }

        /// <summary>
        ///     MinitList
        /// </summary>
        public List<string> MinitList
        {
            get
            {
                List<string> lstMinit = new List<string>();

                // Two-digit values "00" to "59", padded like HoursList so that items can be
                // selected by their text.
                for (int i = 0; i <= 59; i++)
                {
                    if (i <= 9)
                    {
                        lstMinit.Add("0" + i);
                    }
                    else
                    {
                        lstMinit.Add(i.ToString());
                    }
                }
                return lstMinit;
            }
        }

        /// <summary>
        ///     Access schedule selected on pull down menu.
        /// </summary>
        public AccessSchedule SelectedAccessSchedule
        {
            get { return mSelectedAccessSchedule; }
            set
            {
                // Assigning the same reference again raises no change notification; the other
                // property setters below follow the same rule.
                if (value == mSelectedAccessSchedule)
                {
                    return;
                }
                mSelectedAccessSchedule = value;
                NotifyPropertyChange("SelectedAccessSchedule");
            }
        }

        /// <summary>
        ///     WeekRangeItems
        /// </summary>
        public List<WeekRangeItem> WeekRangeItems
        {
            get { return mWeekRangeItems; }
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
        ///     TimeList
        /// </summary>
        public List<string> TimeList
        {
            get
            {
                // The list starts with "NA", then holds 96 quarter-hour times from 00:00:00 to
                // 23:45:00, then "24:00:00", 98 entries in all. The end-of-day entry is added as
                // text because DateTime formatting cannot produce hour 24.
                List<string> itemList = new List<string>();
                itemList.Add("NA");
                DateTime startTime = new DateTime();
                startTime = startTime.Add(new TimeSpan(0, 0, 0));
                for (int i = 0; i < 96; i++)
                {
                    String value = new DateTime(startTime.Ticks).ToString("HH:mm:ss");
                    itemList.Add(value);
                    startTime = startTime.Add(new TimeSpan(0, 15, 0));
                }

                itemList.Add("24:00:00");
                return itemList;
            }
        }

        /// <summary>
        ///     Implementation of the ITabItemFeature Interface               
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        ///     Implementation of IFeature Interface
        ///     Tells whether the feature can handle the given device.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // A null device fails the is test, so it is rejected before IsBorderControlDevice is
            // read.
            return ralsalioDevice is IConfigSchedulesDevice &&
                !ralsalioDevice.IsBorderControlDevice;

        }

        /// <summary>
        /// Marks an unselected combo with ErrorComboBoxStyle and returns false. Otherwise it
        /// restores the application's implicit ComboBox style, so a passing check also removes an
        /// earlier error mark.
        /// </summary>
        private bool ValidateComboBox(ComboBox comboBox)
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
        /// Only null or empty text fails; whitespace passes. The style handling mirrors
        /// ValidateComboBox.
        /// </summary>
        private bool ValidateTextBox(TextBox textBox)
        {
            if (string.IsNullOrEmpty(textBox.Text))
            {
                textBox.Style = Application.Current.FindResource("ErrorTextBoxStyle") as Style;
                return false;
            }

            textBox.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            return true;
        }
        #endregion Public Properties

        #region DoorOpen

        /// <summary>
        ///     DoorOpenWeekRangeItems
        /// </summary>
        public List<WeekRangeItem> DoorOpenWeekRangeItems
        {
            get { return mDoorOpenWeekRangeItems; }
            set
            {
                if (value == mDoorOpenWeekRangeItems)
                {
                    return;
                }
                mDoorOpenWeekRangeItems = value;
                NotifyPropertyChange("DoorOpenWeekRangeItems");
            }
        }

        private void button_Read_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            ReadDoorOpenSchedule();
        }

        private void ReadDoorOpenSchedule()
        {
            // The wait cursor is set on entry and reset to normal on both outcomes at the end.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (device == null) { return; }
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";
            // The list is replaced with an empty one before the read. After a failure it stays
            // empty, and button_Save_DoorOpen_Click then writes nothing.
            DoorOpenWeekRangeItems = new List<WeekRangeItem>();
            WeekSchedule doorOpenSchedule;
            if (mScheduleManagementPlugin.GetDoorOpenSchedule(device, out doorOpenSchedule))
            {
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
                DoorOpenWeekRangeItems = GenerateDoorOpenSchedulerXMLItem(doorOpenSchedule);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_READ_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            NotifyPropertyChange("DoorOpenWeekRangeItems");
            // The log line is "name serial;get;" followed by the localized success or failure
            // text.
            mScheduleManagementPlugin.Result(level, logText, null);
            GeneralMethods.CursorAnimation(CusorState.Normal);
        }

        /// <summary>
        /// Builds one WeekRangeItem per day from SUNDAY to SATURDAY; the ++ loop relies on those
        /// enum values being consecutive. Each start and stop is passed through
        /// GeneralMethods.GetTimeFormatedString for display, and
        /// GenerateAccessScheduleWeekRangeItems applies the same conversion to access schedules.
        /// </summary>
        private List<WeekRangeItem> GenerateDoorOpenSchedulerXMLItem(WeekSchedule schedule)
        {
            List<WeekRangeItem> weekRangeItems = new List<WeekRangeItem>();
            for (DayOfWeek day = DayOfWeek.SUNDAY; day <= DayOfWeek.SATURDAY; day++)
            {
                WeekRangeItem weekRangeItem = new WeekRangeItem();
                weekRangeItem.DayOfWeek = day;
                weekRangeItem.TimeRangeItems = new List<TimeRangeItem>();
                List<TimeRange> daySchedule = schedule.getDaySchedule(day);
                foreach (TimeRange range in daySchedule)
                {
                    weekRangeItem.TimeRangeItems.Add(new TimeRangeItem
                    {
                        Start = GeneralMethods.GetTimeFormatedString(range.start),
                        Stop = GeneralMethods.GetTimeFormatedString(range.stop)
                    });
                }
                weekRangeItems.Add(weekRangeItem);
            }
            return weekRangeItems;
        }

        private void button_Save_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            if (device == null) { return; }
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";
            WeekSchedule weekschedule = new WeekSchedule();
            try
            {
                // No schedule has been read, or the last read failed: return without contacting
                // the device or logging.
                if (DoorOpenWeekRangeItems == null || DoorOpenWeekRangeItems.Count == 0)
                {
                    return;
                }

                // Each realized row of the door-open list is checked by TimeValidationUtility.
                // Failure returns without a message or log entry.
                if (!ValidateListBox(lstDoorOpen))
                {
                    return;
                }

                // Displayed times are converted back with GetPlainString. Any exception here is
                // reported below as a bad parameter, and the device is not written.
                foreach (WeekRangeItem weekRangeitem in DoorOpenWeekRangeItems)
                {
                    List<TimeRange> daySchedule = new List<TimeRange>();
                    foreach (TimeRangeItem item in weekRangeitem.TimeRangeItems)
                    {
                        daySchedule.Add(new TimeRange
                        {
                            start = mScheduleManagementPlugin.GetPlainString(item.Start),
                            stop = mScheduleManagementPlugin.GetPlainString(item.Stop)
                        });
                    }
                    // Days are taken from the items, so a day with no ranges is written as an
                    // empty list.
                    weekschedule.setDaySchedule(weekRangeitem.DayOfWeek, daySchedule);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, ex);
                return;
            }
            // The wait cursor starts only after validation so that early returns leave the cursor
            // normal.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (mScheduleManagementPlugin.SetDoorOpenSchedule(device, weekschedule))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
                MessageBox.Show(mResourceManager.GetString("MSG_SET_DOOR_OPEN_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }
            mScheduleManagementPlugin.Result(level, logText, null);
        }

        private void button_Delete_DoorOpen_Click(object sender, RoutedEventArgs e)
        {
            if (device == null) { return; }
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (mScheduleManagementPlugin.DeleteDoorOpenSchedule(device))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_DOOR_OPEN_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_DOOR_OPEN_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }
            mScheduleManagementPlugin.Result(level, logText, null);

            // Re-reading after the delete makes the list show what the device now holds, whether
            // or not the delete succeeded.
            ReadDoorOpenSchedule();
        }
        #endregion DoorOpen

        #region Holiday
        /// <summary>
        /// Holiday end date from the editor. Null means no date chosen, and ValidateHoliday rejects
        /// null or DateTime.MinValue.
        /// </summary>
        private DateTime? _holidayEndDate;
        public DateTime? HolidayEndDate
        {
            get { return _holidayEndDate; }
            set
            {
                if (value == _holidayEndDate)
                {
                    return;
                }
                _holidayEndDate = value;
                NotifyPropertyChange("HolidayEndDate");
            }
        }

        /// <summary>
        /// Holiday start date, with the same rules as HolidayEndDate.
        /// </summary>
        private DateTime? _holidayStartDate;
        public DateTime? HolidayStartDate
        {
            get { return _holidayStartDate; }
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
        /// Clears both dates and sets all six time combos to index 0 ("00"). It runs when a stored
        /// holiday range cannot be parsed.
        /// </summary>
        void SetNullDateValueOnUI()
        {
            HolidayEndDate = null;
            HolidayStartDate = null;

            cmb_holidaystartHH.SelectedIndex = 0;
            cmb_holidaystartMM.SelectedIndex = 0;
            cmb_holidaystartSS.SelectedIndex = 0;

            cmb_holidayendHH.SelectedIndex = 0;
            cmb_holidayendMM.SelectedIndex = 0;
            cmb_holidayendSS.SelectedIndex = 0;
        }
        private void button_Save_Holiday_Click(object sender, RoutedEventArgs e)
        {
            if (device == null) { return; }
            // Error styles from an earlier attempt are removed first, so only the marks from this
            // validation remain.
            SetHolidayControlsToNormal();
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";
            // A failed validation is logged but shows no message box; the error styles on the
            // controls are the feedback.
            if (!ValidateHoliday())
            {
                logText += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, null);
                return;
            }

            HolidaySchedule holiday = new HolidaySchedule();
            try
            {
                // The zero-based combo index is the holiday index sent to the device.
                holiday.index = (uint)cmb_HolidaySchedule.SelectedIndex;
                holiday.name = textbox_Holyday_name.Text;
                // Start and stop are built from the chosen dates and time combos; see
                // getTimeRangeStringFromDate.
                holiday.timeRange.start = getTimeRangeStringFromDate(true);
                holiday.timeRange.stop = getTimeRangeStringFromDate(false);
            }
            catch
            {
                MessageBox.Show(mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, null);
                return;
            }
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (mScheduleManagementPlugin.SetHolidaySchedule(device, holiday))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_HOLIDAY_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            mScheduleManagementPlugin.Result(level, logText, null);
        }

        /// <summary>
        /// Restores the implicit application styles on all ten holiday inputs, removing every error
        /// mark.
        /// </summary>
        private void SetHolidayControlsToNormal()
        {
            cmb_HolidaySchedule.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            textbox_Holyday_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            cmb_holidayendHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidaystartHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            dtp_holidayEnddate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            dtp_holidayStartdate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            cmb_holidayendMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidaystartMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidayendSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            cmb_holidaystartSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
        }

        /// <summary>
        /// Every check runs without stopping, so all invalid controls are marked at once. Dates
        /// must be set and the end must not be before the start. On the same date the times are
        /// compared field by field: hours, then minutes when hours are equal, then seconds when
        /// both are equal. Equal seconds are also rejected, so a same-day range must be at least
        /// one second long. Example: same date, 10:30:00 to 10:15:00 fails at the minute check.
        /// </summary>
        private bool ValidateHoliday()
        {
            bool retVal = true;
            if (!ValidateComboBox(cmb_HolidaySchedule))
            {
                retVal = false;
            }
            if (!ValidateTextBox(textbox_Holyday_name))
            {
                retVal = false;
            }

            if (HolidayEndDate == null || HolidayEndDate == DateTime.MinValue)
            {
                dtp_holidayEnddate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                retVal = false;
            }
            else
            {
                dtp_holidayEnddate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            }
            if (HolidayStartDate == null || HolidayStartDate == DateTime.MinValue)
            {
                dtp_holidayStartdate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                retVal = false;
            }
            else
            {
                dtp_holidayStartdate.Style = Application.Current.TryFindResource(typeof(DatePicker)) as Style;
            }

            // A lifted comparison of two nullable dates is false when either side is null, so this
            // only fires when both dates are set.
            if (HolidayEndDate < HolidayStartDate)
            {
                dtp_holidayEnddate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                dtp_holidayStartdate.Style = Application.Current.FindResource("ErrorDatePickerStyle") as Style;
                retVal = false;
            }

            // Convert.ToInt16 parses the "00"–"23" item strings, and a null SelectedItem converts
            // to 0.
            if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) > Convert.ToInt16(cmb_holidayendHH.SelectedItem))
            {
                cmb_holidayendHH.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartHH.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                retVal = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) <= Convert.ToInt16(cmb_holidayendHH.SelectedItem))
            {
                cmb_holidayendHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartHH.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem) && Convert.ToInt16(cmb_holidaystartMM.SelectedItem) > Convert.ToInt16(cmb_holidayendMM.SelectedItem))
            {
                cmb_holidayendMM.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartMM.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                retVal = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem) && Convert.ToInt16(cmb_holidaystartMM.SelectedItem) < Convert.ToInt16(cmb_holidayendMM.SelectedItem))
            {
                cmb_holidayendMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartMM.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            // Start seconds greater than or equal to end seconds are rejected, so identical start
            // and end times fail.
            if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem) && Convert.ToInt16(cmb_holidaystartMM.SelectedItem) == Convert.ToInt16(cmb_holidayendMM.SelectedItem) && Convert.ToInt16(cmb_holidaystartSS.SelectedItem) >= Convert.ToInt16(cmb_holidayendSS.SelectedItem))
            {
                cmb_holidayendSS.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                cmb_holidaystartSS.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                retVal = false;
            }
            else if ((HolidayStartDate == HolidayEndDate) && Convert.ToInt16(cmb_holidaystartHH.SelectedItem) == Convert.ToInt16(cmb_holidayendHH.SelectedItem) && Convert.ToInt16(cmb_holidaystartMM.SelectedItem) == Convert.ToInt16(cmb_holidayendMM.SelectedItem) && Convert.ToInt16(cmb_holidaystartMM.SelectedItem) < Convert.ToInt16(cmb_holidayendMM.SelectedItem))
            {
                cmb_holidayendSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
                cmb_holidaystartSS.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            return retVal; 
        }

        /// <summary>
        /// Builds the device range text from the date in yyyyMMdd form, a literal "T", then the
        /// two-digit hour, minute and second items. For example, hour 08, minute 30 and second 00
        /// give the eight date digits followed by "T083000". When the date is null the result is an
        /// empty string.
        /// </summary>
        private string getTimeRangeStringFromDate(bool isStart)
        {
            string retStr = String.Empty;
            if (isStart)
            {
                if (HolidayStartDate != null)
                {
                    retStr = ((DateTime)HolidayStartDate).ToString("yyyyMMdd");
                    retStr = retStr + "T" + cmb_holidaystartHH.SelectedItem + cmb_holidaystartMM.SelectedItem + cmb_holidaystartSS.SelectedItem;
                }
            }
            else
            {
                if (HolidayEndDate != null)
                {
                    retStr = ((DateTime)HolidayEndDate).ToString("yyyyMMdd");
                    retStr = retStr + "T" + cmb_holidayendHH.SelectedItem + cmb_holidayendMM.SelectedItem + cmb_holidayendSS.SelectedItem;
                }
            }
            return retStr;
        }
        private void button_Delete_Holiday_Click(object sender, RoutedEventArgs e)
        {
            if (device == null) { return; }
            SetHolidayControlsToNormal();
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";
            // Only a holiday index is needed for a delete, so the name and dates are not
            // validated.
            if (!ValidateComboBox(cmb_HolidaySchedule))
            {
                return;
            }

            uint index = (uint)cmb_HolidaySchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.Wait);
            if (mScheduleManagementPlugin.DeleteHolidaySchedule(device, index))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_HOLIDAY_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_DEL_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            mScheduleManagementPlugin.Result(level, logText, null);
            // The holiday is re-read so the editor shows what the device now holds.
            ReadHolidaySchedule();
        }

        private void ReadHolidaySchedule()
        {
            if (device == null) { return; }
            SetHolidayControlsToNormal();
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";
            // With no holiday chosen there is nothing to read; this return happens before the wait
            // cursor is set.
            if (cmb_HolidaySchedule.SelectedIndex < 0) 
            {
                return;
            }
                
            uint index = (uint)cmb_HolidaySchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.Wait);
            HolidaySchedule holiday;
            if (mScheduleManagementPlugin.GetHolidaySchedule(device, index, out holiday))
            {
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
                // The && skips the stop string when the start fails. Either failure has already
                // reset every date and time control, so the name is shown only for a fully parsed
                // range.
                if (GetDateTimeFromTimeRangeString(holiday.timeRange.start, true) && GetDateTimeFromTimeRangeString(holiday.timeRange.stop, false))
                {
                    textbox_Holyday_name.Text = holiday.name;
                }
                else
                {
                    textbox_Holyday_name.Text = string.Empty;
                }
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_GET_HOLIDAY_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            mScheduleManagementPlugin.Result(level, logText, null);
        }

        private void button_Read_holiday_Click(object sender, RoutedEventArgs e)
        {
            ReadHolidaySchedule();
        }
        #endregion Holiday

        #region AccessSchedule

        private void button_Delete_Access_Click(object sender, RoutedEventArgs e)
        {
            if (device == null) { return; }
            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_DELETE") + ";";
            if (!ValidateComboBox(cmb_AccessSchedule))
            {
                return;
            }

            // The fixed no-access and all-access entries cannot be deleted.
            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM"))
            {
                return;
            }
            uint index = (uint)cmb_AccessSchedule.SelectedIndex;
            // The confirmation quotes the name currently in the text box, which is the one last
            // read or typed.
            if (MessageBox.Show(string.Format(mResourceManager.GetString("MSG_ERASE_ACCESS_SCHEDULE"), textbox_name.Text), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                if (mScheduleManagementPlugin.DeleteAccessSchedule(device, index))
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("MSG_DEL_ACCESS_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    logText += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.INFO;
                }
                else
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("MSG_DEL_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    logText += mResourceManager.GetString("FAILED");
                    level = EnumLogLevel.ERROR;
                }
                mScheduleManagementPlugin.Result(level, logText, null);
                // Re-reading repaints the grid and the name with what the device now holds.
                ReadAccessSchedule();
            }
        }

        private void button_Save_Access_Click(object sender, RoutedEventArgs e)
        {

            if (device == null) { return; }

            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_SET") + ";";

            // Combo and name are validated before the fixed entries are ruled out.
            if (!ValidateComboBox(cmb_AccessSchedule)) { return; }

            if (!ValidateTextBox(textbox_name)) { return; }

            // The fixed no-access and all-access entries are not written.
            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM")) { return; }

            // Rebuilds accessScheduleDisplayDatalst from the current grid selection.
            getSelectedTimeSlot();

            // A day with more than two ranges is accepted only if the device version is at least
            // Version_MA4_5_0, or at least Version_MA1_1_0 on a device where IsRalsalioWaveXP is
            // true. Otherwise the save stops with an error message before the device is contacted.
            if (accessScheduleDisplayDatalst.GroupBy(c => c.day).Where(grp => grp.Count() > 2).Count() > 0)
            {
                RalsalioDevice ralsalioDevice = device as RalsalioDevice;

                if (!VersionInformation.SupportedOnward(ralsalioDevice.Version, VersionInformation.Version_MA4_5_0))
                {
                    if (!VersionInformation.SupportedOnward(ralsalioDevice.Version, VersionInformation.Version_MA1_1_0) || !ralsalioDevice.IsRalsalioWaveXP)
                    {
                        MessageBox.Show(mResourceManager.GetString("SCHEDULING_TIME_SLOT_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                }
            }

            GeneralMethods.CursorAnimation(CusorState.Wait);

            AccessSchedule accessSchedule = new AccessSchedule();
            try
            {
                accessSchedule.index = (uint)cmb_AccessSchedule.SelectedIndex;
                accessSchedule.name = textbox_name.Text;

                // Ranges are regrouped into seven day items, so days with no selection are written
                // as empty.
                List<WeekRangeItem> newWeekList = convertCustomListToWeekRangeItem(accessScheduleDisplayDatalst);

                foreach (WeekRangeItem weekRangeitem in newWeekList)
                {
                    List<TimeRange> daySchedule = new List<TimeRange>();
                    foreach (TimeRangeItem item in weekRangeitem.TimeRangeItems)
                    {
                        daySchedule.Add(new TimeRange
                        {
                            start = mScheduleManagementPlugin.GetPlainString(item.Start),
                            stop = mScheduleManagementPlugin.GetPlainString(item.Stop)
                        });
                    }
                    accessSchedule.setDaySchedule(weekRangeitem.DayOfWeek, daySchedule);
                }

            }
            catch (Exception ex)
            {
                logText += mResourceManager.GetString("SCHEDULESCONFIG_BAD_PARAMETER");

                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, ex);
                return;
            }

            if (mScheduleManagementPlugin.SetAccessSchedule(device, accessSchedule))
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_PASS"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_SET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            mScheduleManagementPlugin.Result(level, logText, null);
        }
        /// <summary>
        /// Reads the schedule at the chosen combo index, shows its name and repaints the grid. A
        /// failed read leaves the earlier grid selection in place.
        /// </summary>
        private void ReadAccessSchedule()
        {
            if (device == null) { return; }

            // Error styles from an earlier save attempt are cleared.
            cmb_AccessSchedule.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            textbox_name.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;

            string logText;
            EnumLogLevel level;
            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_GET") + ";";
            if (cmb_AccessSchedule.SelectedIndex < 0)
            {
                return;
            }
            uint index = (uint)cmb_AccessSchedule.SelectedIndex;
            GeneralMethods.CursorAnimation(CusorState.Wait);
            AccessSchedule accessschedule;
            if (mScheduleManagementPlugin.GetAccessSchedule(device, index, out accessschedule))
            {
                logText += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;

                textbox_name.Text = accessschedule.name;
                WeekRangeItems = GenerateAccessScheduleWeekRangeItems(accessschedule);
                // Ranges are flattened and painted; FillCustomListData first clears everything
                // painted before.
                FillCustomListData(convertWeekRangeItemToCustomList(WeekRangeItems), lstV2AccessSchedule);

                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
            else
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                MessageBox.Show(mResourceManager.GetString("MSG_GET_ACCESS_ERR"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }

            mScheduleManagementPlugin.Result(level, logText, null);

            // The editing group is disabled for the fixed entries and for indexes above 58, even
            // when the read succeeded.
            if (cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("ALL_ACCESS_CMB_ITEM") || cmb_AccessSchedule.SelectedItem.ToString() == mResourceManager.GetString("NO_ACCESS_CMB_ITEM")
                || cmb_AccessSchedule.SelectedIndex > 58)
            {
                grp_AccessSchedule.IsEnabled = false;
            } else
            {
                grp_AccessSchedule.IsEnabled = true;
            }
        }


        /// <summary>
        /// Repaints the grid from ranges. First every part in dictSelected is painted white and the
        /// set is emptied. Then each range whose start and end are not "NA" is turned into part
        /// keys, which are added to dictSelected and painted as selected. The lstAccessSchedule
        /// parameter is used only for the new paint; the clearing pass uses lstV2AccessSchedule.
        /// </summary>
        private void FillCustomListData(List<accessScheduleDisplayData> lstWeekRangeItems, DataGrid lstAccessSchedule)
        {
            foreach (var entry in dictSelected)
            {
                // Key layout "tbN" + one day digit + column: three characters, one character, then
                // the rest, which may be one or two digits.
                string key = entry.Key.Substring(0, 3);
                string day = entry.Key.Substring(3, 1);
                string indexValue = entry.Key.Substring(4, entry.Key.Length - 4);
                cellSelectionProcess(key.ToString(), Convert.ToInt32(day), Convert.ToInt32(indexValue), lstV2AccessSchedule, DataGridCellPartSelection.DeSelect);
            }

            dictSelected.Clear();

            foreach (var item in lstWeekRangeItems.Where(x => x.endTime != "NA" && x.startTime != "NA").ToList())
            {
                List<string> tempTBList = new List<string>();
                // The day name is parsed back to DayOfWeek, and its numeric value becomes the grid
                // row.
                int day = (int)Enum.Parse(typeof(DayOfWeek), item.day.ToString());

                // An end of 00:00:00 after a later start means the range runs to midnight. The 24
                // form lets the hour loop reach hour 23.
                if (item.startTime != CONST_TIME_00 && item.endTime == CONST_TIME_00)
                {
                    item.endTime = CONST_TIME_24;
                }

                bool isLast = false;
                int startHrs = Convert.ToInt32(item.startTime.Split(':')[0]);
                int endHrs = Convert.ToInt32(item.endTime.Split(':')[0]);

                int endMinute = Convert.ToInt16(item.endTime.Split(':')[1]);
                int startMinute = Convert.ToInt32(item.startTime.Split(':')[1]);
                // An end exactly on the hour does not touch that hour. For example, 08:00–10:00
                // covers hours 8 and 9 only.
                if(endMinute == 0){
                    endHrs--;
                }
                // Worked example for 08:00–09:30: for hour 8, parts from minute 15 to 60 give
                // tb1–tb4 in column 9. Then isLast is set, and hour 9 gives minutes 15 to 30,
                // tb1–tb2 in column 10. The result is six keys.
                while (startHrs <= endHrs)
                {
                    TimeSpan timeSpan = TimeSpan.FromMinutes(15);
                    int endText = 0;
                    if (startHrs == endHrs)
                    {
                        endText = endMinute;
                    }
                    else
                    {
                        endText = CONST_60;
                    }

                    int startText = 0;
                    if (!isLast)
                    {
                        startText = startMinute;
                    }
                    else
                    {
                        startText = CONST_00;
                    }
                    // The first part is the one whose quarter ends 15 minutes after the start
                    // minute. A 45 start wraps to "00" through the mm format, which the check
                    // below turns into 60, i.e. part 4 only.
                    TimeSpan timeText = new TimeSpan(0, Convert.ToInt16(startText), 0);
                    timeText = timeText.Add(timeSpan);
                    startText = Convert.ToInt16(timeText.ToString("mm"));


                    // When the range ends on the hour, every hour it covers runs up to part 4,
                    // including the last one.
                    if (Convert.ToInt16(item.endTime.Split(':')[1]) == 0)
                    {
                        endText = CONST_60;
                    }
                    if (startText == 0)
                    {
                        startText = CONST_60;
                    }

                    // Minute ends 15, 30, 45 and 60 divided by 15 give part numbers 1 to 4.
                    for (int i = Convert.ToInt32(startText); i <= endText; i += CONST_15)
                    {
                        string colString = CONST_TB + (i / CONST_15).ToString();
                        // The column is hour + 1 because column 0 holds the day names.
                        tempTBList.Add(colString + day.ToString() + (startHrs + 1).ToString());
                    }
                    startHrs += 1;

                    if (startHrs <= endHrs)
                    {
                        isLast = true;
                    }
                }
                foreach (var tbRow in tempTBList)
                {
                    dictSelected.Add(tbRow, new KeyValuePair<int, int>());
                    string key = tbRow.Substring(0, 3);
                    string dayRow = tbRow.Substring(3, 1);
                    string column = tbRow.Substring(4, tbRow.Length - 4);
                    cellSelectionProcess(key.ToString(), Convert.ToInt32(dayRow), Convert.ToInt32(column), lstAccessSchedule, DataGridCellPartSelection.Select);

                }
            }
        }

        /// <summary>
        /// Flattens the week into one display entry per range, naming the day by DayOfWeek.ToString
        /// so that convertCustomListToWeekRangeItem can match it back by text.
        /// </summary>
        private List<accessScheduleDisplayData> convertWeekRangeItemToCustomList(List<WeekRangeItem> weekRangeItems)
        {
            List<accessScheduleDisplayData> lstWeekRangeItems = new List<accessScheduleDisplayData>();
            foreach (WeekRangeItem weekRangeitem in weekRangeItems)
            {
                foreach (TimeRangeItem item in weekRangeitem.TimeRangeItems)
                {
                    accessScheduleDisplayData displayData = new accessScheduleDisplayData();
                    displayData.day = weekRangeitem.DayOfWeek.ToString();
                    displayData.startTime = item.Start;
                    displayData.endTime = item.Stop;
                    lstWeekRangeItems.Add(displayData);
                }

            }

            return lstWeekRangeItems;

        }
        /// <summary>
        /// Regroups display entries into one WeekRangeItem per day from SUNDAY to SATURDAY by
        /// comparing day names. The week always has seven items, with empty lists for days without
        /// ranges. Each start and end is passed through GeneralMethods.GetTimeFormatedString, as it
        /// is after a read.
        /// </summary>
        private List<WeekRangeItem> convertCustomListToWeekRangeItem(List<accessScheduleDisplayData> lstWeekRangeItems)
        {
            List<WeekRangeItem> weekRangeItems = new List<WeekRangeItem>();
            for (DayOfWeek day = DayOfWeek.SUNDAY; day <= DayOfWeek.SATURDAY; day++)
            {
                WeekRangeItem newWeek = new WeekRangeItem();
                newWeek.DayOfWeek = day;
                newWeek.TimeRangeItems = new List<TimeRangeItem>();
                List<TimeRange> daySchedule = new List<TimeRange>();
                List<accessScheduleDisplayData> lstdata = lstWeekRangeItems.Where(p => p.day.Equals(newWeek.DayOfWeek.ToString())).ToList();

                for (int i = 0; i < lstdata.Count; i++)
                {
                    daySchedule.Add(new TimeRange(lstdata[i].startTime, lstdata[i].endTime));
                }

                foreach (TimeRange range in daySchedule)
                {
                    newWeek.TimeRangeItems.Add(new TimeRangeItem
                    {
                        Start = GeneralMethods.GetTimeFormatedString(range.start),
                        Stop = GeneralMethods.GetTimeFormatedString(range.stop)
                    });
                }
                weekRangeItems.Add(newWeek);
            }
            return weekRangeItems;
        }
        /// <summary>
        /// Same per-day conversion as GenerateDoorOpenSchedulerXMLItem, applied to an access
        /// schedule.
        /// </summary>
        private List<WeekRangeItem> GenerateAccessScheduleWeekRangeItems(AccessSchedule schedule)
        {
            List<WeekRangeItem> weekRangeItems = new List<WeekRangeItem>();
            for (DayOfWeek day = DayOfWeek.SUNDAY; day <= DayOfWeek.SATURDAY; day++)
            {
                WeekRangeItem weekRangeItem = new WeekRangeItem();
                weekRangeItem.DayOfWeek = day;
                weekRangeItem.TimeRangeItems = new List<TimeRangeItem>();
                List<TimeRange> daySchedule = schedule.getDaySchedule(day);
                foreach (TimeRange range in daySchedule)
                {
                    weekRangeItem.TimeRangeItems.Add(new TimeRangeItem
                    {
                        Start = GeneralMethods.GetTimeFormatedString(range.start),
                        Stop = GeneralMethods.GetTimeFormatedString(range.stop)
                    });
                }
                weekRangeItems.Add(weekRangeItem);
            }
            return weekRangeItems;
        }

        private void cmb_AccessSchedule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reads only while this tab is showing and a usable device is set, so combo changes
            // during construction or on another tab do not reach the device.
            if (TabFeatureItem.IsSelected && device != null)
            {
                // Clearing first notifies the bindings, so the old schedule is not shown during
                // the read.
                WeekRangeItems = null;
                ReadAccessSchedule();
            }
        }

        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading the control triggers the same read as a combo change, under the same
            // conditions.
            if (TabFeatureItem.IsSelected && device != null)
            {
                WeekRangeItems = null;
                ReadAccessSchedule();
            }
        }

        #endregion AccessSchedule

        #region TimeSchedule
        /// <summary>
        /// Expects text made of a yyyyMMdd date, "T" and a time. The date is parsed with the
        /// invariant culture. The time is formatted by GeneralMethods.GetTimeFormatedString and
        /// split at ':' into hour, minute and second, whose strings select the matching combo
        /// items. On empty text or an unparsable date, every date and time control is reset and
        /// false is returned.
        /// </summary>
        private bool GetDateTimeFromTimeRangeString(string item, bool isStartDate)
        {

            DateTime date;
            string[] parseFormats = new[] { "yyyyMMdd" };

            if (!string.IsNullOrEmpty(item))
            {
                string[] timerange = item.Split('T');

                if (DateTime.TryParseExact(timerange[0], parseFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {

                    if (isStartDate)
                    {
                        HolidayStartDate = date;

                        string[] timearr = GeneralMethods.GetTimeFormatedString(timerange[1]).Split(':');
                        cmb_holidaystartHH.SelectedItem = timearr[0].ToString();
                        cmb_holidaystartMM.SelectedItem = timearr[1].ToString();
                        cmb_holidaystartSS.SelectedItem = timearr[2].ToString();
                    }
                    else
                    {
                        HolidayEndDate = date;

                        string[] timearr = GeneralMethods.GetTimeFormatedString(timerange[1]).Split(':');
                        cmb_holidayendHH.SelectedItem = timearr[0].ToString();
                        cmb_holidayendMM.SelectedItem = timearr[1].ToString();
                        cmb_holidayendSS.SelectedItem = timearr[2].ToString();
                    }

                    return true;
                }
                else
                {
                    SetNullDateValueOnUI();
                    return false;
                }

            }
            else
            {
                SetNullDateValueOnUI();
                return false;
            }
        }


        /// <summary>
        /// Only rows whose containers have been generated are checked, because ContainerFromIndex
        /// returns null for the others. The result is false if any checked row fails.
        /// </summary>
        private bool ValidateListBox(ListBox lstSchedulerBox)
        {
            bool retVal = true;
            // TimeValidationUtility keeps its result and resource manager in static members, so
            // both are set before the rows are checked.
            TimeValidationUtility.result = true;
            for (int k = 0; k < lstSchedulerBox.Items.Count; k++)
            {
                string originalTime = "NA";
                DependencyObject container = lstSchedulerBox.ItemContainerGenerator.ContainerFromIndex(k);
                if (container != null)
                {
                    TimeValidationUtility.mResourceManager = mResourceManager;
                    ListBoxItem listboxItem = container as ListBoxItem;
                    if (!TimeValidationUtility.GetControlsList(listboxItem, 0, originalTime))
                    {
                        retVal = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        ///     Exports the schedules of the device to a *.xml file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            if (device == null || mScheduleManagementPlugin == null || mScheduleManagementPlugin.PluginHost == null) return;
            string logText;
            EnumLogLevel level;

            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_INFOMSG_EXPORT_XML") + ";";

            try
            {
                var dlg = new SaveFileDialog { AddExtension = true, DefaultExt = "xml", Filter = "XML(*.xml)|*.xml" };
                bool? result = dlg.ShowDialog();

                if (result == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);

                    // The plugin reads the device's schedules into a node from another document.
                    // Only its Schedules child is kept.
                    XmlNode node = mScheduleManagementPlugin.GenerateDiagnosticExportNode(device, mScheduleManagementPlugin.PluginHost, false);

                    XmlDocument document = new XmlDocument();
                    XmlElement diagnosticRootNode = document.CreateElement("Diagnostics");
                    // ImportNode with deep copy is required because a node cannot be appended to a
                    // document other than its owner.
                    XmlNode schedule = document.ImportNode(node.SelectSingleNode("Schedules"), true);
                    diagnosticRootNode.AppendChild(schedule);
                    document.AppendChild(diagnosticRootNode);

                    // The written file has the layout Diagnostics > Schedules, which
                    // loadButton_Click reads back.
                    document.Save(dlg.FileName);

                    logText += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.INFO;
                    mScheduleManagementPlugin.Result(level, logText, null);

                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("MSGINFO_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, ex);

                MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        ///     Loads schedules from a *.xml file and writes them to the device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadButton_Click(object sender, RoutedEventArgs e)
        {
            if (device == null || mScheduleManagementPlugin == null || mScheduleManagementPlugin.PluginHost == null) return;
            string logText;
            EnumLogLevel level;

            logText = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SCHEDULESCONFIG_INFOMSG_IMPORT_XML") + ";";

            try
            {
                // With CheckFileExists off, a missing file makes File.ReadAllText throw, and the
                // catch reports it as a failure.
                var dlg = new OpenFileDialog { DefaultExt = "xml", Filter = "XML(*.xml)|*.xml", CheckFileExists = false };
                bool? result = dlg.ShowDialog();

                if (result == true)
                {
                    GeneralMethods.CursorAnimation(CusorState.Wait);

                    XmlDocument document = new XmlDocument();
                    // A null XmlResolver stops the loader from fetching external DTDs or entities
                    // named in the file.
                    document.XmlResolver = null;
                    document.LoadXml(File.ReadAllText(dlg.FileName));

                    // Takes the first child of the document's first node, which is Schedules under
                    // Diagnostics in a file written by saveButton_Click. A file that starts with
                    // an XML declaration or a comment yields a different node.
                    XmlNode schedule = document.FirstChild.FirstChild;

                    if (mScheduleManagementPlugin.SetSchedulesFromLocalFile(schedule, device))
                    {
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                        logText += mResourceManager.GetString("SUCCESS");
                        level = EnumLogLevel.INFO;
                        mScheduleManagementPlugin.Result(level, logText, null);

                        MessageBox.Show(mResourceManager.GetString("MSGINFO_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                        logText += mResourceManager.GetString("FAILED");
                        level = EnumLogLevel.ERROR;
                        mScheduleManagementPlugin.Result(level, logText, null);

                        MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                logText += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
                mScheduleManagementPlugin.Result(level, logText, ex);
                GeneralMethods.CursorAnimation(CusorState.Normal);

                MessageBox.Show(mResourceManager.GetString("MSGERR_SCHEDULE_SAVED"), mResourceManager.GetString("MSG_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                // The cursor is reset on every path, including a cancelled dialog.
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion TimeSchedule

        #region lstAccessSchedule function

        private void lstAccessSchedule_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Hour columns get the custom cell template with header colCount − 1. The day column
            // is counted as well, so if it is generated first, the hour headers run 0, 1, 2 and so
            // on, matching column − 1 = hour in parseAccessScheduleName.
            if (e.PropertyName.Contains(strPropName))
            {
                DataGridCellCustom.TemplateName = strTemplateName;
                e.Column = new DataGridCellCustom();
                (e.Column as DataGridCellCustom).Header = (colCount - 1).ToString();
            }
            else
            {
                e.Column.Header = mResourceManager.GetString("HEADER_WEEK_DAYS");
            }
            colCount++;
        }

        /// <summary>
        /// Mouse-down on a quarter part starts a drag: see baseFunctionToProcessDownEvent.
        /// </summary>
        private void tb1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            baseFunctionToProcessDownEvent(sender);
        }

        /// <summary>
        /// Releasing anywhere on the grid outside a part ends the drag without applying a final
        /// rectangle.
        /// </summary>
        private void AccessSchedule_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            upTb = string.Empty;
            previousSender = null;
        }

        /// <summary>
        /// Releasing on a part applies the final rectangle from the drag start to this part, then
        /// ends the drag.
        /// </summary>
        private void tb1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            upTb = (sender as TextBlock).Name;
            processMouseEventData(sender, false);
            upTb = string.Empty;
            previousSender = null;
        }

        /// <summary>
        /// Each move over a part with the left button held first undoes the previous rectangle,
        /// then applies the new one. The selection therefore follows the pointer as the drag grows
        /// or shrinks.
        /// </summary>
        private void tb1_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is TextBlock)
            {
                if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
                {
                    // upTb still names the previous part here, so the previous rectangle is
                    // recomputed exactly and given the opposite action.
                    if (!string.IsNullOrWhiteSpace(upTb))
                        processMouseEventData(previousSender, true);

                    previousSender = sender;
                    upTb = (sender as TextBlock).Name;
                    processMouseEventData(sender, false);
                }
            }
        }

        /// <summary>
        /// Gives every generated column header a new style that centres its content.
        /// </summary>
        private void lstAccessSchedule_AutoGeneratedColumns(object sender, EventArgs e)
        {
            foreach (DataGridColumn column in (sender as DataGrid).Columns)
            {
                column.HeaderStyle = new System.Windows.Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
                column.HeaderStyle.Setters.Add(new Setter(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Center));
            }
        }
        /// <summary>
        /// One row per day, Sunday to Saturday, showing the localized day name. The order fixes the
        /// row index used as the day digit.
        /// </summary>
        private void BindAccessScheduleDataIntially()
        {
            List<accessScheduleBindData> lstData = new List<accessScheduleBindData>();
            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("SUNDAY")
            });

            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("MONDAY")
            });

            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("TUESDAY")
            });
            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("WEDNESDAY")
            });
            lstData.Add(new accessScheduleBindData()
            {
                _dayOfWeek = mResourceManager.GetString("THURSDAY")
            });

            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("FRIDAY")
            });

            lstData.Add(new accessScheduleBindData
            {
                _dayOfWeek = mResourceManager.GetString("SATURDAY")
            });

            lstAccessData = lstData;
        }

        /// <summary>
        /// Paints one quarter part: the row container for the day is found, then the cell at the
        /// column index, then the TextBlock named tbKey inside it.
        /// </summary>
        public void cellSelectionProcess(string tbKey, int row, int col, DataGrid grid, DataGridCellPartSelection cellSelection)
        {
            int currRow = row;
            int currCol = col;
            object item = grid.Items[currRow];
            DataGridRow rowContainer = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(currRow);

            // A virtualized DataGrid may not have generated the row yet. Scrolling it into view
            // creates the container, and the lookup is tried again.
            if (rowContainer == null)
            {
                grid.ScrollIntoView(item);
                rowContainer = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(currRow);
            }

            if (rowContainer != null)
            {
                DataGridCell cellSelected = GetCell(grid, rowContainer, currCol);
                var tbTemp = FindVisualChildByName<TextBlock>(cellSelected, tbKey);

                if (tbTemp != null)
                    controlBackgroundProcess(tbTemp, cellSelection);
            }
        }

        /// <summary>
        /// Fills dictTempSelected with every part in the rectangle between the drag start and end,
        /// and adds any missing ones to dictSelected. Example: start tb3 at row 1, column 9; end
        /// tb2 at row 1, column 10. Column 9 gives parts 3–4 and column 10 gives parts 1–2, i.e.
        /// 08:30–09:30 on that day.
        /// </summary>
        public void getCellFromStrat_EndPoint(KeyValuePair<int, int> startPoint, KeyValuePair<int, int> Endpoint)
        {
            // No drag start is recorded, so there is nothing to compute.
            if (string.IsNullOrWhiteSpace(downTb))
                return;

            dictTempSelected.Clear();
            int startCol = Convert.ToInt32(downTb.Last().ToString());
            int endCol = Convert.ToInt32(upTb.Last().ToString());

            int startRow = startPoint.Key;
            int endRow = Endpoint.Key;
            // The rows are swapped so the loop always runs downward.
            if (Endpoint.Key < startPoint.Key)
            {
                endRow = startPoint.Key;
                startRow = Endpoint.Key;
            }

            int scol = startPoint.Value;
            int endcol = Endpoint.Value;
            // When the drag goes left, the columns and the part numbers are swapped, so startCol
            // is always the part in the leftmost column.
            if (Endpoint.Value < startPoint.Value)
            {
                endcol = startPoint.Value;
                scol = Endpoint.Value;
                endCol = Convert.ToInt32(downTb.Last().ToString());
                startCol = Convert.ToInt32(upTb.Last().ToString());
            }

            for (int mainRows = startRow; mainRows <= endRow; mainRows++)
            {
                for (int mainCols = scol; mainCols <= endcol; mainCols++)
                {
                    int startValue = startCol;
                    int endValue = endCol;
                    // Inner columns take all four parts, the first column runs from the start part
                    // to 4, and the last column runs from 1 to the end part. Within one column the
                    // two part numbers are put in ascending order.
                    if (mainCols != scol && mainCols != endcol)
                    {
                        startValue = 1;
                        endValue = 4;
                    }
                    else if (mainCols == scol && scol != endcol)
                    {
                        endValue = 4;
                    }
                    else if (mainCols == endcol && scol != endcol)
                    {
                        startValue = 1;
                    }
                    else if (scol == endcol && startCol > endCol)
                    {
                        startValue = endCol;
                        endValue = startCol;
                    }
                    for (int i = startValue; i <= endValue; i++)
                    {
                        // Parts are added even when the drag clears; processMouseEventData then
                        // removes the cleared keys.
                        if (!dictSelected.ContainsKey(CONST_TB + i.ToString() + mainRows.ToString() + mainCols.ToString()))
                            dictSelected.Add(CONST_TB + i.ToString() + mainRows.ToString() + mainCols.ToString(), new KeyValuePair<int, int>(mainRows, mainCols));

                        dictTempSelected.Add(CONST_TB + i.ToString() + mainRows.ToString() + mainCols.ToString(), new KeyValuePair<int, int>(mainRows, mainCols));
                    }
                }
            }
        }

        /// <summary>
        /// LimeGreen marks a selected part and White a cleared one. These colours are the only
        /// visible record of dictSelected.
        /// </summary>
        public void controlBackgroundProcess(TextBlock tb, DataGridCellPartSelection dataGridCellSelection)
        {
            if (dataGridCellSelection == DataGridCellPartSelection.Select)
            {
                tb.Background = System.Windows.Media.Brushes.LimeGreen;
            }
            else
            {
                tb.Background = System.Windows.Media.Brushes.White;
            }
        }

        /// <summary>
        /// Returns the DataGridCell at a column index within a row, generating templates or
        /// scrolling when the container does not exist yet. It returns null when no cell can be
        /// produced.
        /// </summary>
        public DataGridCell GetCell(DataGrid dataGrid, DataGridRow rowContainer, int column)
        {
            //Get the cell container from the row container
            if (rowContainer != null)
            {
                System.Windows.Controls.Primitives.DataGridCellsPresenter presenter = FindVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(rowContainer);

                //If null the rows just been created during a scroll so call apply template so they are re-created.
                if (presenter == null)
                {
                    rowContainer.ApplyTemplate();
                    presenter = FindVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(rowContainer);
                }

                //Now get the cell container 
                if (presenter != null)
                {
                    DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    if (cell == null)
                    {
                        //We have 2 scrolling panels in the DataGrid and some frozen columns so this will bring
                        //the cell of the current column into view but we need it further to the right so it is not hidden
                        //by the frozen column header.
                        dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);

                        //Now get the cell ready for return
                        cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
                    }

                    return cell;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search that returns the first descendant of type T, checking each child
        /// before that child's subtree, or null if none exists.
        /// </summary>
        public T FindVisualChild<T>(DependencyObject obj)
        where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is T)
                {
                    return (T)child;
                }
                else
                {
                    T childOfChild = FindVisualChild<T>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search for the first FrameworkElement whose Name matches. The match is cast
        /// to T without a type check, so in a cell the part names must belong to TextBlocks.
        /// </summary>
        public T FindVisualChildByName<T>(DependencyObject obj, string childName)
            where T : DependencyObject
        {
            T foundChild = null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is FrameworkElement && ((FrameworkElement)child).Name == childName)
                {
                    foundChild = (T)child;
                    break;
                }
                foundChild = FindVisualChildByName<T>(child, childName);
                if (foundChild != null)
                    break;
            }
            return foundChild;
        }

        /// <summary>
        /// Finds the cell and grid around the part under the pointer, records it as stopIndex,
        /// recomputes the rectangle from startIndex, and then paints or clears every part in it.
        /// </summary>
        private void processMouseEventData(object sender, bool unselect)
        {
            DataGrid grid;
            DataGridCell cellSelected;
            int rowIndex = 0;
            int colIndex = 0;

            // The sender is a TextBlock inside the cell template, so the walk goes up the visual
            // tree to its DataGridCell and then to the DataGrid.
            DependencyObject d = VisualTreeHelper.GetParent(sender as TextBlock);

            while (d != null && d.GetType() != typeof(DataGridCell))
                d = VisualTreeHelper.GetParent(d);

            cellSelected = d as DataGridCell;

            if (cellSelected != null)
            {
                DependencyObject tempDataGrid = VisualTreeHelper.GetParent(cellSelected);
                while (tempDataGrid != null && tempDataGrid.GetType() != typeof(DataGrid))
                    tempDataGrid = VisualTreeHelper.GetParent(tempDataGrid);

                grid = tempDataGrid as DataGrid;
                // The row index is the day, and DisplayIndex is the column used in the part keys.
                rowIndex = DataGridRow.GetRowContainingElement(cellSelected).GetIndex();
                colIndex = cellSelected.Column.DisplayIndex;
                stopIndex = new KeyValuePair<int, int>(rowIndex, colIndex);
                getCellFromStrat_EndPoint(startIndex, stopIndex);

                foreach (var entry in dictTempSelected)
                {
                    string key = entry.Key.Substring(0, 3);
                    string day = entry.Key.Substring(3, 1);
                    string indexValue = entry.Key.Substring(4, entry.Key.Length - 4);
                    DataGridCellPartSelection dataGridCellSelection = DataGridCellPartSelection.Select;
                    // For a normal pass, parts are selected unless the drag began on a selected
                    // part. An undo pass (unselect true) inverts this, so the previous rectangle
                    // gets the opposite of the current drag action.
                    if ((!unselect && IsCellSelected) || (unselect && !IsCellSelected))
                    {
                        dataGridCellSelection = DataGridCellPartSelection.DeSelect;
                    }
                    cellSelectionProcess(key.ToString(), Convert.ToInt32(day), Convert.ToInt32(indexValue), grid, dataGridCellSelection);
                    if (dataGridCellSelection == DataGridCellPartSelection.DeSelect)
                    {
                        // Cleared parts are removed from dictSelected by rebuilding the same key.
                        dictSelected.Remove(key.ToString() + day + indexValue);
                    }

                }
            }
        }

        /// <summary>
        /// Starts a drag by recording the pressed part name and its cell as startIndex. It also
        /// records whether that part was already selected, which decides if the drag selects or
        /// clears.
        /// </summary>
        private void baseFunctionToProcessDownEvent(object sender)
        {
            downTb = (sender as TextBlock).Name;
            DependencyObject d = VisualTreeHelper.GetParent(sender as TextBlock);

            while (d != null && d.GetType() != typeof(DataGridCell))
                d = VisualTreeHelper.GetParent(d);

            DataGridCell cellSelected = d as DataGridCell;

            if (cellSelected != null)
            {
                int rowIndex = DataGridRow.GetRowContainingElement(cellSelected).GetIndex();
                int colIndex = cellSelected.Column.DisplayIndex;
                startIndex = new KeyValuePair<int, int>(rowIndex, colIndex);
                checkCellSelected(downTb, rowIndex, colIndex);
            }
        }

        /// <summary>
        /// Builds the key in the same layout as dictSelected and sets IsCellSelected from whether
        /// the key is present.
        /// </summary>
        private void checkCellSelected(string tbName, int row, int col)
        {
            string key = tbName + row.ToString() + col.ToString();

            if (dictSelected.ContainsKey(key) && dictSelected.Count > 0)
            {
                IsCellSelected = true;
            }
            else
            {
                IsCellSelected = false;
            }
        }

        /// <summary>
        /// Turns the selected parts into ranges. Each key becomes (day, end time of its quarter).
        /// The list is sorted by day then time and walked per day, joining parts whose quarters
        /// follow each other. Example: parts ending 8:15 and 8:30 on one day become
        /// 08:00:00–08:30:00. A lone part ending 8:15 becomes 08:00:00–08:15:00.
        /// </summary>
        private void getSelectedTimeSlot()
        {

            accessScheduleDisplayDatalst.Clear();
            List<KeyValuePair<string, string>> lstdictionaryValues = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, KeyValuePair<int, int>> item in dictSelected)
            {
                parseAccessScheduleName(item.Key, ref lstdictionaryValues);
            }

            // LINQ OrderBy is stable, so sorting by time and then by day gives day order with
            // times ascending within each day. The zero-padded HH:mm text sorts in time order.
            lstdictionaryValues = (lstdictionaryValues.OrderBy(x => DateTime.Parse(x.Value).ToString("HH:mm"))).ToList();
            lstdictionaryValues = (lstdictionaryValues.OrderBy(x => x.Key)).ToList();

            // One entry per day with selections; each drives one pass over that day's times.
            List<KeyValuePair<string, string>> lstgroupByKey = lstdictionaryValues.GroupBy(x => x.Key).Select(g => g.First()).ToList();
            string tempKey = "";
            string tempValue = "";
            TimeSpan subTimespan = TimeSpan.FromMinutes(15);
            TimeSpan addTimeSpan = TimeSpan.FromMinutes(1);
            foreach (var item in lstgroupByKey)
            {
                List<KeyValuePair<string, string>> lstToProcess = lstdictionaryValues.Where(t => t.Key.Equals(item.Key)).ToList();

                foreach (var values in lstToProcess)
                {
                    string[] arr = values.Value.ToString().Split(':');
                    int _minut = Convert.ToInt16(arr[1]);
                    int _hour = Convert.ToInt16(arr[0]);
                    int _minuteData = _minut;
                    // Part 4 is stored as :59. It is treated as :60 so that the arithmetic lands
                    // on the next full hour.
                    if (_minut == CONST_59)
                    {
                        _minuteData = CONST_60;
                    }

                    // A new range starts 15 minutes before the end of its first quarter. For
                    // example, a part ending 8:15 gives 08:00:00.
                    if (tempKey == "")
                    {
                        TimeSpan tempTimeSpan = new TimeSpan(_hour, _minuteData, 0);
                        tempTimeSpan = tempTimeSpan.Subtract(subTimespan);
                        tempKey = tempTimeSpan.ToString(CONST_DATE_FORMAT);
                    }
                    TimeSpan timeToProcess = new TimeSpan(_hour, _minuteData, 0);

                    // Adding 15 minutes gives the end value of the next quarter, which must also
                    // be selected for the range to continue. A value that formats as 00:00:00 is
                    // the last part of hour 23 and is handled in the else branch.
                    if (timeToProcess.ToString(CONST_DATE_FORMAT) != CONST_TIME_00)
                    {
                        timeToProcess = timeToProcess.Add(subTimespan);
                    }
                    else
                    {
                        if (tempValue == "")
                        {
                            TimeSpan tempTimeSpan = new TimeSpan(_hour, _minut, 0);
                            if (tempTimeSpan.Minutes == CONST_59)
                            {
                                tempTimeSpan = tempTimeSpan.Add(addTimeSpan);
                            }
                            tempValue = tempTimeSpan.ToString(CONST_DATE_FORMAT);
                        }

                        // A range that reaches the end of the day is stored as 24:00:00. The part
                        // ending at midnight is the last part of the day, so the loop stops here.
                        if (tempValue == CONST_TIME_00)
                        {
                            tempValue = CONST_TIME_24;
                        }

                        addStartEndTimeToList(item.Key.ToString(), tempKey, tempValue);
                        tempKey = "";
                        tempValue = "";
                        break;
                    }


                    // The next quarter's end on a full hour is stored as :59, so the lookup uses
                    // one minute earlier. For example, after 8:45 the next value is 8:59.
                    if (timeToProcess.Minutes == 0)
                    {
                        timeToProcess = timeToProcess.Subtract(addTimeSpan);
                    }

                    // The next quarter is selected, so the range extends to it. A :59 value is
                    // written back as the full hour.
                    if (lstToProcess.Any(x => DateTime.Parse(x.Value).TimeOfDay.ToString(CONST_DATE_FORMAT) == timeToProcess.ToString(CONST_DATE_FORMAT)))
                    {
                        if (timeToProcess.Minutes == CONST_59)
                        {
                            timeToProcess = timeToProcess.Add(addTimeSpan);
                        }
                        tempValue = timeToProcess.ToString(CONST_DATE_FORMAT);
                    }
                    else
                    {
                        // The next quarter is not selected, so the range ends here: at the
                        // extended end if one was found, otherwise at this part's own end.
                        if (tempValue == "")
                        {
                            TimeSpan tempTimeSpan = new TimeSpan(_hour, _minut, 0);
                            if (_minut == CONST_59)
                            {
                                tempTimeSpan = tempTimeSpan.Add(addTimeSpan);
                            }
                            tempValue = tempTimeSpan.ToString(CONST_DATE_FORMAT);
                        }
                        addStartEndTimeToList(item.Key.ToString(), tempKey, tempValue);
                        tempKey = "";
                        tempValue = "";
                    }
                }

            }

            lstdictionaryValues.Clear();
        }

        /// <summary>
        /// The day digit is turned into a day name. A range identical to an existing entry for that
        /// day is not added again.
        /// </summary>
        private void addStartEndTimeToList(string dayStr, string startTime, string endTime)
        {
            if (!accessScheduleDisplayDatalst.Any(n => n.day == dayOfweekNameByIndex(Convert.ToInt32(dayStr)) && n.startTime == startTime && n.endTime == endTime))
            {
                accessScheduleDisplayDatalst.Add(new accessScheduleDisplayData
                {
                    day = dayOfweekNameByIndex(Convert.ToInt32(dayStr)),
                    startTime = startTime,
                    endTime = endTime
                });
            }
        }

        public string dayOfweekNameByIndex(int Index)
        {
            // The numeric row value is cast to DayOfWeek and its name returned; this is the same
            // name that convertCustomListToWeekRangeItem matches against.
            return ((JALREVEX.Interfaces.DayOfWeek)Index).ToString();
        }
        /// <summary>
        /// Splits a key into day digit and "hour:minute". The hour is the column − 1 and the minute
        /// comes from the part number. For example, "tb2" + "3" + "15" gives day "3" and "14:30".
        /// The hour is not zero-padded; DateTime.Parse accepts both forms later.
        /// </summary>
        private void parseAccessScheduleName(string selectedName, ref List<KeyValuePair<string, string>> selectedList)
        {

            int minuteIndex = stringToMinute(Convert.ToInt16(selectedName.Substring(2, 1)));
            string tempHour = (Convert.ToInt32(selectedName.Substring(4, selectedName.Length - 4)) - 1).ToString();
            string day = selectedName.Substring(3, 1);
            selectedList.Add(new KeyValuePair<string, string>(day, tempHour + ":" + minuteIndex.ToString()));
        }

        /// <summary>
        /// Maps a part number to the minute its quarter ends: 1, 2 and 3 give 15, 30 and 45, 4
        /// gives 59, and any other value gives 0.
        /// </summary>
        private int stringToMinute(int minuteStr)
        {
            int timeMinute = 0;
            switch (minuteStr)
            {
                case 1:
                case 2:
                case 3:
                    timeMinute = CONST_15 * minuteStr;
                    break;
                case 4:
                    timeMinute = CONST_59;
                    break;
            }
            return timeMinute;
        }
        #endregion lstAccessSchedule function

    }
}
