/*
 * Shows a WPF tab that reads and writes the clock, time zone and date/time display formats of the
 * selected RTC-capable terminal, working through DateConfigurationPlugin. The host calls
 * SelectedDeviceChanged, which caches the device and its two capability flags; the Load and Write
 * methods check these flags before they touch the terminal. When the control loads while its tab
 * is selected and a device is set, the UTC offset list is built and ReadDateTimeFromTerminal runs
 * four loaders that fill the controls. The Write buttons turn control values back into plugin
 * calls. Each loader and writer reports a line "name serial;action;" plus a SUCCESS or FAILED text
 * through the plugin's Result. Combo box indexes stand for values: for hour, minute and second the
 * index is the value, and for the UTC offset the index minus 48 is the offset in quarter hours.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.DateConfigurationTabFeature {
    /// <summary>
    /// Interaction logic for DateConfigurationView.xaml
    /// </summary>
    public partial class DateConfigurationView : BaseUserControl, ITabItemFeature {
        private const string COMBOBOXITEM_FORMAT_DATE_MM_SLASH_DD_SLASH_YYYY = "format_date_MM_SLASH_DD_SLASH_YYYY";
        /// <summary>
        /// Plugin that performs every device read and write for this view and receives its log
        /// results through Result.
        /// </summary>
        private readonly DateConfigurationPlugin mDateConfigurationPlugin;
        /// <summary>
        /// Source of the tab header, the feature name and every log and message box text used here.
        /// </summary>
        private readonly System.Resources.ResourceManager mResourceManager;
        /// <summary>
        /// Tab that hosts this control. The constructor creates it and sets this control as its
        /// content, and both tabItem and TabFeatureItem return it.
        /// </summary>
        private readonly TabItem mTabItem;
        /// <summary>
        /// Current selection cast to IRTCDevice. It is null when the host has no selection or the
        /// selection does not implement IRTCDevice, and every Load and Write method returns early
        /// in that case.
        /// </summary>
        private IRTCDevice device;
        private readonly string mName;
        /// <summary>
        /// True only when daylight saving is observed and the custom time zone type is chosen, as
        /// CheckRadioPosition and LoadTimeZone set it.
        /// </summary>
        private bool mIsDaylightObserved;

        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged, so bindings
        /// always re-read it.
        /// </summary>
        public bool IsDaylightObserved {
            get {
                return mIsDaylightObserved;
            }
            set {
                mIsDaylightObserved = value;
                NotifyPropertyChange("IsDaylightObserved");
            }
        }

        private List<int> lstHours;
        /// <summary>
        /// Hours 0 to 23 for the hour combo box. Because the list starts at 0, an item's index
        /// equals its hour, and FillDateTime and WriteDateTime rely on that.
        /// </summary>
        public List<int> LstHours {
            get {
                return lstHours;
            }
            set {
                // The comparison is by reference, so a notification fires only when a new list
                // instance is assigned; the Fill methods build a fresh list each time for this
                // reason.
                if(value != lstHours) {
                    lstHours = value;
                    NotifyPropertyChange("LstHours");
                }
            }
        }

        private List<int> lstMinutes;
        /// <summary>
        /// Minutes 0 to 59, where each index equals its minute, as with LstHours.
        /// </summary>
        public List<int> LstMinutes {
            get {
                return lstMinutes;
            }
            set {
                if(value != lstMinutes) {
                    lstMinutes = value;
                    NotifyPropertyChange("LstMinutes");
                }
            }
        }

        private List<int> lstSeconds;
        /// <summary>
        /// Seconds 0 to 59, where each index equals its second, as with LstHours.
        /// </summary>
        public List<int> LstSeconds {
            get {
                return lstSeconds;
            }
            set {
                if(value != lstSeconds) {
                    lstSeconds = value;
                    NotifyPropertyChange("LstSeconds");
                }
            }
        }

        private bool isDateTimeDisplayConfigurable;
        /// <summary>
        /// Set from the device in SelectedDeviceChanged. LoadDateTimeFormats and
        /// WriteDateTimeFormats do nothing while it is false.
        /// </summary>
        public bool IsDateTimeDisplayConfigurable {
            get {
                return isDateTimeDisplayConfigurable;
            }
            set {
                if(value != isDateTimeDisplayConfigurable) {
                    isDateTimeDisplayConfigurable = value;
                    NotifyPropertyChange("IsDateTimeDisplayConfigurable");
                }
            }
        }

        private bool isTimezoneConfigurable;
        /// <summary>
        /// Set from the device in SelectedDeviceChanged. LoadTimeZone, LoadPreDefinedTimeZones,
        /// WriteTimeZone and GetLocalDateTime check it before using the time zone controls.
        /// </summary>
        public bool IsTimezoneConfigurable {
            get {
                return isTimezoneConfigurable;
            }
            set {
                if(value != isTimezoneConfigurable) {
                    isTimezoneConfigurable = value;
                    NotifyPropertyChange("isTimezoneConfigurable");
                }
            }
        }

        /// <param name="configurationPlugin"></param>
        /// <param name="resourceManager"></param>
        public DateConfigurationView(DateConfigurationPlugin configurationPlugin, System.Resources.ResourceManager resourceManager) {
            // Both the feature name and the tab header come from the same resource key, so they
            // always match.
            mDateConfigurationPlugin = configurationPlugin;
            mResourceManager = resourceManager;
            mName = mResourceManager.GetString("CONFIG_DATETIME_FEATURE_NAME");

            mTabItem = new TabItem();
            mTabItem.Header = mResourceManager.GetString("CONFIG_DATETIME_FEATURE_NAME");
            mTabItem.Content = this;

            // The view stays disabled until SelectedDeviceChanged finds an IRTCDevice, so its
            // buttons cannot be used while no device is set.
            this.IsEnabled = false;

            InitializeComponent();

            // The control is its own binding source, so the XAML can bind to the list and flag
            // properties declared here.
            this.DataContext = this;

            // Shows the PC's current date until a terminal read replaces it.
            calendar.SelectedDate = DateTime.Now;
            calendar.DisplayDate = DateTime.Now;
        }

        #region IFeature Members
        /// <summary>
        /// Runs when the host's selection changes. It refreshes the cached device and capability
        /// flags but reads nothing from the terminal; reading happens on load or on the Read
        /// button.
        /// </summary>
        public void SelectedDeviceChanged() {
            device = mDateConfigurationPlugin.PluginHost.GiveSelectedDevice() as IRTCDevice;
            // A device that does not implement IRTCDevice yields null from the cast, so
            // unsupported devices also disable the view.
            if(device == null) {
                this.IsEnabled = false;
                return;
            }

            this.IsEnabled = true;

            //Hide the date time display modification if nout available
            IsDateTimeDisplayConfigurable = device.isDateTimeDisplayConfigurable();
            // The group box is enabled directly as well as through the flag, so the format
            // controls follow the device's capability.
            groupbox_datetimeformat.IsEnabled = IsDateTimeDisplayConfigurable;

            //Hide the Timezone modification if not available
            IsTimezoneConfigurable = device.isTimezoneConfigurable();
            groupbox_timezone.IsEnabled = IsTimezoneConfigurable;
        }

        public String Name {
            get {
                return mName;
            }
        }

        public TabItem tabItem {
            get {
                return mTabItem;
            }
        }

        /// <summary>
        /// Returns true when the device's runtime type implements an interface named IRTCDevice.
        /// The lookup is by name through reflection, not through a type check.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice) {
            Type type = ralsalioDevice.GetType();
            Type rtc = type.GetInterface("IRTCDevice");
            if(rtc == null) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fill Date and Time values by Reading From Terminal
        /// </summary>
        /// <returns></returns>
        private bool FillDateTime() {
            // On success, fills the calendar and the three time combo boxes from the terminal's
            // clock and returns true. On failure it leaves the controls unchanged and returns
            // false.
            DateTime tempDateTime;
            if(mDateConfigurationPlugin.GetDeviceDateTime(device, out tempDateTime)) {
                //Assain loaded device value to the Date Calender Control
                calendar.SelectedDate = tempDateTime;
                calendar.DisplayDate = tempDateTime;
                // Each list must be filled before its SelectedIndex is set, or the index would
                // point past an empty list.
                FillHoursCombo();
                // The hour is formatted as a 24-hour "HH" string and parsed back to an int, which
                // is also its index: 14:05:09 selects indexes 14, 5 and 9.
                combobox_hour.SelectedIndex = int.Parse(tempDateTime.ToString("HH"));
                FillMinutesCombo();
                combobox_minute.SelectedIndex = int.Parse(tempDateTime.ToString("mm"));
                FillSecondsCombo();
                combobox_Second.SelectedIndex = int.Parse(tempDateTime.ToString("ss"));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a new list 0 to 59 and assigns it, which raises LstSeconds' change notification.
        /// </summary>
        private void FillSecondsCombo() {
            List<int> lstOfSeconds = new List<int>();

            int cnt = 60;
            int index = 0;
            while(index < cnt) {
                lstOfSeconds.Add(index++);
            };
            LstSeconds = lstOfSeconds;
        }

        private void FillMinutesCombo() {
            List<int> lstOfMinutes = new List<int>();

            int cnt = 60;
            int index = 0;
            while(index < cnt) {
                lstOfMinutes.Add(index++);
            };
            LstMinutes = lstOfMinutes;
        }

        /// <summary>
        /// Builds a new list 0 to 23. The 24-hour range matches the "HH" value that FillDateTime
        /// selects by index.
        /// </summary>
        private void FillHoursCombo() {
            List<int> lstOfHours = new List<int>();

            int cnt = 24;
            int index = 0;
            while(index < cnt) {
                lstOfHours.Add(index++);
            };

            LstHours = lstOfHours;
        }

        /// <summary>
        /// Reads the three display formats from the terminal and selects the matching named
        /// ComboBoxItem for each one. A value with no case here leaves that combo box's current
        /// selection as it is.
        /// </summary>
        private bool FillDateTimeFormats() {
            DateDisplayFormat dateFormat;
            TimeDisplayFormat timeFormat;
            TimeHourDisplay hourFormat;

            if(mDateConfigurationPlugin.GetDeviceDateTimeDisplayFormats(device, out dateFormat, out timeFormat, out hourFormat)) {
                switch(dateFormat) {
                    case DateDisplayFormat.DD_DASH_MM_DASH_YY:
                        format_date_DD_DASH_MM_DASH_YY.IsSelected = true;
                        break;
                    case DateDisplayFormat.DD_SLASH_MM_SLASH_YYYY:
                        format_date_DD_SLASH_MM_SLASH_YYYY.IsSelected = true;
                        break;
                    case DateDisplayFormat.MM_DASH_DD_DASH_YY:
                        format_date_MM_DASH_DD_DASH_YY.IsSelected = true;
                        break;
                    case DateDisplayFormat.MM_SLASH_DD_SLASH_YYYY:
                        format_date_MM_SLASH_DD_SLASH_YYYY.IsSelected = true;
                        break;
                    case DateDisplayFormat.YYYY_SLASH_MM_SLASH_DD:
                        format_date_YYYY_SLASH_MM_SLASH_DD.IsSelected = true;
                        break;
                }

                switch(timeFormat) {
                    case TimeDisplayFormat.HH_COLON_MM_COLON_SS:
                        format_time_HH_COLON_MM_COLON_SS.IsSelected = true;
                        break;
                    case TimeDisplayFormat.HH_COLON_MM_DOT_SS:
                        format_time_HH_COLON_MM_DOT_SS.IsSelected = true;
                        break;
                }

                switch(hourFormat) {
                    case TimeHourDisplay.TIME_12_HOUR:
                        format_hour_12.IsSelected = true;
                        break;
                    case TimeHourDisplay.TIME_24_HOUR:
                        format_hour_24.IsSelected = true;
                        break;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the predefined time zone combo box items with the terminal's list on success.
        /// On failure the existing items stay.
        /// </summary>
        private bool FillPredefinedTimezonesList() {
            List<string> preDefinedTZ;
            if(mDateConfigurationPlugin.GetDevicePredefinedTimeZonesList(device, out preDefinedTZ)) {
                combobox_timezone_predefined.Items.Clear();
                foreach(string timezoneInstance in preDefinedTZ) {
                    combobox_timezone_predefined.Items.Add(timezoneInstance);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the UTC offset combo box with 101 items in 15-minute steps. Index 0 is "GMT -
        /// 12:00" and index 47 is "GMT - 00:15", so index 48 is "GMT + 00:00" and index 100 is "GMT
        /// + 13:00".
        /// </summary>
        private void FillUTCOffset() {
            combo_UTCoffset.Items.Clear();

            int start = -48;

            // Only the hour and minute of this value are used. Starting at 12:00 and stepping back
            // 15 minutes produces the negative labels from 12:00 down to 00:15.
            DateTime myDateTime = new DateTime(2013, 8, 30, 12, 0, 0);

            // start counts from -48 to -1, adding 48 negative items. It then carries on from 0 in
            // the second loop, so the item index equals start + 48 throughout.
            while(start < 0) {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = "GMT - " + myDateTime.ToString("HH:mm");
                myDateTime = myDateTime.AddMinutes(-15);
                start = start + 1;
                combo_UTCoffset.Items.Add(item);
            }

            // Restarts at 00:00 for the positive side. The loop runs for start 0 through 52,
            // giving 53 items: 52 × 15 minutes = 13:00.
            myDateTime = new DateTime(2013, 8, 30, 0, 0, 0);

            while(start <= 52) {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = "GMT + " + myDateTime.ToString("HH:mm");
                myDateTime = myDateTime.AddMinutes(15);
                start = start + 1;
                combo_UTCoffset.Items.Add(item);
            }
        }
        #endregion


        #region Methods
        public TabItem TabFeatureItem {
            get {
                return mTabItem;
            }
        }

        /// <summary>
        /// The cursor is reset in finally, so an exception during the read does not leave the wait
        /// cursor showing.
        /// </summary>
        private void button_Read_DateTime_Click(object sender, RoutedEventArgs e) {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try {
                ReadDateTimeFromTerminal();
            } finally {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void button_Write_DateTime_Click(object sender, RoutedEventArgs e) {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try {
                bool result = true;
                // Time zone and display formats are written only for MA5G terminals, and formats
                // not for Sigma Lite ones; the clock is written for every terminal. Each write runs
                // even if an earlier one failed, and the result is their combined success.
                if(((RalsalioDevice)device).TerminalType == JALREVEX.Device.DeviceType.MA5G) {
                    result = WriteTimeZone() && result;
                    if(!((RalsalioDevice)device).TerminalProductType.IsSigmaLite()) {
                        result = WriteDateTimeFormats() && result;
                    }
                }

                // The clock write is not gated by terminal type, unlike the time zone and format
                // writes above.
                result = WriteDateTime() && result;

                // Only a success message is shown here; each failing writer shows its own message
                // box and log line.
                if(result) {
                    MessageBox.Show(mResourceManager.GetString("SETTINGS_WRITTEN_SUCCESSFULLY")
                        , mResourceManager.GetString("MESSAGEBOX_HEADER")
                        , MessageBoxButton.OK
                        , MessageBoxImage.Asterisk);
                }
            } finally {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Writes the PC's current time, converted to the selected time zone where possible, and
        /// re-reads the terminal on success so the controls show what was actually set.
        /// </summary>
        private void btnSetLocalPCDateTime_Click(object sender, RoutedEventArgs e) {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try {
                if(WritePCDateTime()) {
                    this.ReadDateTimeFromTerminal();
                    MessageBox.Show(mResourceManager.GetString("INFOMSG_PC_DATE_TIME_SET")
                        , mResourceManager.GetString("MESSAGEBOX_HEADER")
                        , MessageBoxButton.OK
                        , MessageBoxImage.Asterisk);
                } else {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_PC_DATE_TIME_SET")
                        , mResourceManager.GetString("MESSAGEBOX_HEADER")
                        , MessageBoxButton.OK
                        , MessageBoxImage.Hand);
                }
            } finally {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Reads from the terminal only when the tab is the selected one and a device is cached, so
        /// a hidden tab does not query the terminal on load.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            if(this.mTabItem.IsSelected && device != null) {
                //When Control is loaded fill every data from terminal
                FillUTCOffset();
                ReadDateTimeFromTerminal();

                //RalsalioSmart Mini having DateTime Configuration page but disabled, hence disable the configuration page
                if(((RalsalioDevice)device).TerminalProductType.IsSigmaLite()) {
                    groupbox_datetimeformat.IsEnabled = false;
                }                
            }
        }
        #endregion

        #region Settings Reading/Writing

        #region Loaders
        /// <summary>
        /// Reads the terminal clock into the controls through FillDateTime and logs the outcome. An
        /// exception is reported on its own, and the summary line is still sent afterwards.
        /// </summary>
        private void LoadDateTime() {
            if(device == null) {
                return;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;
            // The log line has three semicolon-separated parts: "Name Serial", the action text,
            // and the outcome text appended below.
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("DATETIMESETTINGS_GET_TIME") + ";";
            bool readSuccess = false;
            try {
                readSuccess = FillDateTime();
                if(readSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
        }

        /// <summary>
        /// Reads the time zone setting. An empty predefined name means the terminal uses a custom
        /// zone, whose fields are then copied into the custom controls.
        /// </summary>
        private void LoadTimeZone() {
            if(device == null || !IsTimezoneConfigurable) {
                return;
            }

            EnumLogLevel resultLevel;
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_GET") + ";";
            bool tempIsObserved;
            string tempPredefinedTimeZone;
            CustomTimezone tempCustomTimeZone;

            if(mDateConfigurationPlugin.GetDeviceTimezone(device, out tempIsObserved, out tempPredefinedTimeZone, out tempCustomTimeZone)) {
                resultLogMessage += mResourceManager.GetString("SUCCESS");
                resultLevel = EnumLogLevel.INFO;
                checkbox_timezone_observe.IsChecked = tempIsObserved;
                // Selecting by value only works if LoadPreDefinedTimeZones has already filled the
                // list, which is why ReadDateTimeFromTerminal calls it first.
                combobox_timezone_predefined.SelectedValue = tempPredefinedTimeZone;

                if(tempPredefinedTimeZone == string.Empty) {
                    // The offset is stored in quarter hours from -48 upward, so adding 48 gives
                    // the combo box index: an offset of 22 (+5:30) selects index 70, "GMT +
                    // 05:30".
                    combo_UTCoffset.SelectedIndex = tempCustomTimeZone.UTCOffsetInQuarter + 48;
                    // Month, day and week values start at 1, so 1 is subtracted to get a
                    // zero-based index. Hours start at 0 and are used as the index unchanged.
                    CustomTimezoneStartMonth.SelectedIndex = ((int) tempCustomTimeZone.daylightStartMonth) - 1;
                    CustomTimezoneStartDay.SelectedIndex = ((int)tempCustomTimeZone.daylightStartDayInWeek) - 1;
                    CustomTimezoneStartWeek.SelectedIndex = ((int)tempCustomTimeZone.daylightStartWeekInMonth) - 1;
                    CustomTimezoneStartHour.SelectedIndex = (int)tempCustomTimeZone.daylightStartHourOfDay ;
                    CustomTimezoneEndMonth.SelectedIndex = ((int)tempCustomTimeZone.daylightEndMonth) - 1;
                    CustomTimezoneEndDay.SelectedIndex = ((int)tempCustomTimeZone.daylightEndDayInWeek) - 1;
                    CustomTimezoneEndWeek.SelectedIndex = ((int)tempCustomTimeZone.daylightEndWeekInMonth) - 1;
                    CustomTimezoneEndHour.SelectedIndex = ((int)tempCustomTimeZone.daylightEndHourOfDay);
                    radiobutton_timezone_type_custom.IsChecked = true;
                    // The observe flag is passed through only for custom zones, matching the rule
                    // in CheckRadioPosition.
                    IsDaylightObserved = tempIsObserved;
                } else {
                    radiobutton_timezone_type_predefined.IsChecked = true;
                    IsDaylightObserved = false;
                }
            } else {
                resultLogMessage += mResourceManager.GetString("FAILED");
                resultLevel = EnumLogLevel.ERROR;
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
        }

        /// <summary>
        /// Reads the display formats into the controls and logs the outcome. It is skipped when the
        /// device cannot configure formats.
        /// </summary>
        private void LoadDateTimeFormats() {
            if(device == null || !IsDateTimeDisplayConfigurable) {
                return;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("DATETIMESETTINGS_GET_DATETIMEFORMAT") + ";";
            try {
                bool readSuccess = FillDateTimeFormats();

                if(readSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
        }


        /// <summary>
        /// Reloads the predefined time zone list and logs the outcome. It is skipped when the
        /// device cannot configure time zones.
        /// </summary>
        private void LoadPreDefinedTimeZones() {
            EnumLogLevel resultLevel = EnumLogLevel.INFO;

            if(device == null || !isTimezoneConfigurable) {
                return;
            }

            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" +
                        mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_GETPREDEFINEDLIST") + ";";

            try {
                bool readSuccess = FillPredefinedTimezonesList();
                if(readSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
        }

        #endregion

        #region Writters

        /// <summary>
        /// Sends the time from GetLocalDateTime to the terminal. It returns false when no device is
        /// set, when the write fails (after showing an error box) or when an exception occurs; in
        /// the exception case only the exception is logged.
        /// </summary>
        private bool WritePCDateTime() {
            if(device == null) {
                return false;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber
                + ";" + mResourceManager.GetString("DATETIMESETTINGS_SET_LOCAL_TIME") + ";";
            bool writeSuccess = false;
            try {
                DateTime siteDateTime = GetLocalDateTime();
                writeSuccess = mDateConfigurationPlugin.SetDeviceDateTime(device, siteDateTime);
                if(writeSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_PC_DATE_TIME_SET")
                       , mResourceManager.GetString("MESSAGEBOX_HEADER")
                       , MessageBoxButton.OK
                       , MessageBoxImage.Hand);
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                    mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
                    return false;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
            return true;
        }

        /// <summary>
        /// Returns the current time in the zone chosen on this tab, or the PC's local time when
        /// time zones are not configurable or no zone can be resolved.
        /// </summary>
        private DateTime GetLocalDateTime() {
            DateTime sitedatetime;
            if(isTimezoneConfigurable) {
                TimeZoneInfo timeZone = null;
                bool uSitePreDefinedTimezone = false;

                if(radiobutton_timezone_type_predefined.IsChecked == true) {
                    // The relative file path comes from the WindowsTimezones app setting and is
                    // resolved against the application's base directory.
                    string xmlFilepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["WindowsTimezones"]);
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(xmlFilepath);

                    string predefinedTimezoneId = this.combobox_timezone_predefined.SelectedValue.ToString();

                    // Finds the mapZone entry whose type attribute equals the selected predefined
                    // name. Its other attribute is then used as a system time zone id.
                    string xPath = "//windowsZones/mapTimezones/mapZone[@type='" + predefinedTimezoneId + "']";
                    XmlNode node = document.SelectSingleNode(xPath);

                    // When no entry matches, timeZone stays null and the flag stays false, so the
                    // method falls back to the PC's local time below.
                    if(node != null) {
                        timeZone = TimeZoneInfo.FindSystemTimeZoneById(node.Attributes["other"].Value);
                        uSitePreDefinedTimezone = true;
                    }
                } else if(!string.IsNullOrEmpty(this.combo_UTCoffset.Text)) {
                    // The item text has the form "GMT + HH:mm", so the digits start at position 6.
                    // For "GMT - 03:45", offsetText is "03:45", the colon is at index 2, hours are
                    // 3 and minutes are Substring(3, 2) = 45.
                    string offsetText = this.combo_UTCoffset.Text.Substring(6);
                    int index = offsetText.IndexOf(":");
                    int hours = int.Parse(offsetText.Substring(0, index));
                    int minutes = int.Parse(offsetText.Substring(index + 1, offsetText.Length - 3));
                    // The sign is applied to both parts, so "GMT - 03:45" gives a TimeSpan of
                    // -3:45 rather than -2:15.
                    int sign = (this.combo_UTCoffset.Text.Contains("GMT -") ? -1 : 1);

                    timeZone = TimeZoneInfo.CreateCustomTimeZone("123", new TimeSpan(hours * sign, minutes * sign, 0), "Test", "test");
                }

                // Conversion happens only when a zone was resolved: a matching predefined entry,
                // or a custom type with offset text present.
                bool setDeviceClockToUTC = uSitePreDefinedTimezone || (radiobutton_timezone_type_custom.IsChecked == true && !string.IsNullOrEmpty(this.combo_UTCoffset.Text));
                if(setDeviceClockToUTC) {
                    sitedatetime = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, timeZone);
                } else {
                    sitedatetime = DateTime.Now;
                }
            } else {
                sitedatetime = DateTime.Now;
            }
            return sitedatetime;
        }

        /// <summary>
        /// Builds a DateTime from the calendar date and the three time combo box indexes and writes
        /// it to the terminal. It returns false on invalid input, a failed write or an exception.
        /// </summary>
        private bool WriteDateTime() {

            if(device == null) {
                return false;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber
                + ";" + mResourceManager.GetString("DATETIMESETTINGS_SET_TIME") + ";";
            DateTime datetime;
            try {
                // This throws when no date is selected, and the DateTime constructor throws when a
                // time combo box has no selection (index -1). Both are caught below and logged as
                // invalid arguments.
                DateTime tempDateTime = calendar.SelectedDate.Value;
                datetime = new DateTime(tempDateTime.Year, tempDateTime.Month, tempDateTime.Day,
                                                        combobox_hour.SelectedIndex,
                                                        combobox_minute.SelectedIndex,
                                                        combobox_Second.SelectedIndex);
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, resultLogMessage +mResourceManager.GetString("DATETIMESETTINGS_SET_TIME_INVALIDARG"), ex);
                return false;
            }

            bool writeSuccess = false;
            try {
                writeSuccess = mDateConfigurationPlugin.SetDeviceDateTime(device, datetime);
                if(writeSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    MessageBox.Show(mResourceManager.GetString("DATE_TIME_WRITE_FAILED")
                       , mResourceManager.GetString("MESSAGEBOX_HEADER")
                       , MessageBoxButton.OK
                       , MessageBoxImage.Hand);
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                    mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
                    return false;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
            return true;
        }

        /// <summary>
        /// Writes the three display formats chosen on the tab. It returns false when no device is
        /// set or formats are not configurable, so in the Write handler that case counts as a
        /// failure.
        /// </summary>
        private bool WriteDateTimeFormats() {
            if(device == null || !IsDateTimeDisplayConfigurable) {
                return false;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;

            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber
                + ";" + mResourceManager.GetString("DATETIMESETTINGS_SET_DATETIMEFORMAT") + ";";
            DateDisplayFormat dateFormat;
            TimeDisplayFormat timeFormat;
            TimeHourDisplay hourFormat;
            try {
                // Each selected ComboBoxItem's Tag holds the enum's integer value as a string. A
                // missing selection or a Tag that does not parse throws and is logged as an
                // invalid argument.
                dateFormat = (DateDisplayFormat)Int32.Parse((string)((ComboBoxItem)combobox_display_date.SelectedValue).Tag);
                timeFormat = (TimeDisplayFormat)Int32.Parse((string)((ComboBoxItem)combobox_display_time.SelectedValue).Tag);
                hourFormat = (TimeHourDisplay)Int32.Parse((string)((ComboBoxItem)combobox_display_hour.SelectedValue).Tag);
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, resultLogMessage +mResourceManager.GetString("DATETIMESETTINGS_SET_DATETIMEFORMAT_INVALIDARG"), ex);
                return false;
            }

            bool writeSuccess = false;
            try {
                writeSuccess = mDateConfigurationPlugin.SetDeviceDateTimeDisplayFormats(device, dateFormat, timeFormat, hourFormat);
                if(writeSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    MessageBox.Show(mResourceManager.GetString("DATE_TIME_FORMAT_WRITE_FAILED")
                           , mResourceManager.GetString("MESSAGEBOX_HEADER")
                           , MessageBoxButton.OK
                           , MessageBoxImage.Hand);
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                    mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
                    return false;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
            return true;
        }

        /// <summary>
        /// Writes either a predefined zone name with a default CustomTimezone, or an empty name
        /// with the custom fields. This matches LoadTimeZone, where an empty name means custom.
        /// </summary>
        private bool WriteTimeZone() {
            if(device == null || !IsTimezoneConfigurable) {
                return false;
            }

            EnumLogLevel resultLevel = EnumLogLevel.INFO;
            String resultLogMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber
                + ";" + mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_SET") + ";";
            bool observed = (bool)checkbox_timezone_observe.IsChecked;
            string predefinedTZSelected = String.Empty;

            CustomTimezone customTZ = new CustomTimezone();
            if(radiobutton_timezone_type_predefined.IsChecked == true) {
                // ValidateComboBox passes a disabled combo box even with nothing selected, so
                // SelectedValue is checked separately before it is used.
                if(ValidateComboBox(combobox_timezone_predefined) && combobox_timezone_predefined.SelectedValue != null) {
                    predefinedTZSelected = combobox_timezone_predefined.SelectedValue.ToString();
                } else {
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                    mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
                    return false;
                }
            } else {
                if(!ValidateComboBox(combo_UTCoffset)) {
                    mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, resultLogMessage + mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_SET_INVALIDARG"), null);
                    return false;
                }

                try {
                    // This is the inverse of LoadTimeZone: index 58 ("GMT + 02:30") gives 10
                    // quarters, and each zero-based month, day or week index gets 1 added back.
                    customTZ.UTCOffsetInQuarter = this.combo_UTCoffset.SelectedIndex - 48;
                    customTZ.daylightStartMonth = (MonthInYear)(CustomTimezoneStartMonth.SelectedIndex + 1);
                    customTZ.daylightStartDayInWeek = (DayInWeek)(CustomTimezoneStartDay.SelectedIndex + 1);
                    customTZ.daylightStartWeekInMonth = (uint)(CustomTimezoneStartWeek.SelectedIndex + 1);
                    customTZ.daylightStartHourOfDay = (uint)CustomTimezoneStartHour.SelectedIndex;
                    customTZ.daylightEndMonth = (MonthInYear)(CustomTimezoneEndMonth.SelectedIndex + 1);
                    customTZ.daylightEndDayInWeek = (DayInWeek)(CustomTimezoneEndDay.SelectedIndex + 1);
                    customTZ.daylightEndWeekInMonth = (uint)(CustomTimezoneEndWeek.SelectedIndex + 1);
                    customTZ.daylightEndHourOfDay = (uint)CustomTimezoneEndHour.SelectedIndex;
                } catch(Exception ex) {
                    mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, resultLogMessage + mResourceManager.GetString("DATETIMESETTINGS_TIMEZONE_SET_INVALIDARG"), ex);
                    return false;
                }
            }

            bool writeSuccess = false;
            try {
                // observed is sent for both zone types. The loader applies it to
                // IsDaylightObserved only for custom zones.
                writeSuccess = mDateConfigurationPlugin.SetDeviceTimezone(device, observed, predefinedTZSelected, customTZ);
                if(writeSuccess) {
                    resultLogMessage += mResourceManager.GetString("SUCCESS");
                    resultLevel = EnumLogLevel.INFO;
                } else {
                    MessageBox.Show(mResourceManager.GetString("TIMEZONE_WRITE_FAILED")
                        , mResourceManager.GetString("MESSAGEBOX_HEADER")
                        , MessageBoxButton.OK
                        , MessageBoxImage.Hand);
                    resultLogMessage += mResourceManager.GetString("FAILED");
                    resultLevel = EnumLogLevel.ERROR;
                    mDateConfigurationPlugin.Result(resultLevel, resultLogMessage, null);
                    return false;
                }
            } catch(Exception ex) {
                mDateConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            mDateConfigurationPlugin.Result(resultLevel, resultLogMessage,null);
            return true;
        }

        #endregion
        /// <summary>
        /// Marks an enabled combo box with no selection using ErrorComboBoxStyle and returns false.
        /// Otherwise it restores the default style for the ComboBox type, so a corrected selection
        /// clears the error look.
        /// </summary>
        private bool ValidateComboBox(ComboBox comboBox) {
            if(!comboBox.IsEnabled) {
                //No need to fail for disabled control.
                return true;
            }

            if(comboBox.SelectedIndex < 0) {
                comboBox.Style = Application.Current.FindResource("ErrorComboBoxStyle") as Style;
                return false;
            }
            comboBox.Style = Application.Current.TryFindResource(comboBox.GetType()) as Style;
            return true;
        }

        /// <summary>
        /// The predefined list loads first so that LoadTimeZone can select its entry. The other
        /// loaders do not depend on each other's results.
        /// </summary>
        private void ReadDateTimeFromTerminal() {
            LoadPreDefinedTimeZones();
            LoadTimeZone();
            LoadDateTimeFormats();
            LoadDateTime();
        }

        private void checkbox_timezone_observe_Click(object sender, RoutedEventArgs e) {
            CheckRadioPosition();
        }

        private void radiobutton_timezone_type_predefined_Click(object sender, RoutedEventArgs e) {
            CheckRadioPosition();
        }

        private void radiobutton_timezone_type_custom_Click(object sender, RoutedEventArgs e) {
            CheckRadioPosition();
        }

        /// <summary>
        /// Recomputes IsDaylightObserved whenever the observe check box or either zone type radio
        /// button is clicked.
        /// </summary>
        private void CheckRadioPosition() {
            // The null checks keep this from dereferencing the named controls before they exist.
            if(checkbox_timezone_observe != null &&radiobutton_timezone_type_custom != null) {
                if((checkbox_timezone_observe.IsChecked == true) && (this.radiobutton_timezone_type_custom.IsChecked == true)) {
                    IsDaylightObserved = true;
                    return;
                }
            }

            IsDaylightObserved = false;
        }

        #endregion
    }
}
