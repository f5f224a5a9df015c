using System;
using System.Collections.Generic;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DateConfigurationTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    public class DateConfigurationPluginTests
    {
        /// <summary>Clock of a terminal: holds what is set, or throws DeviceException when Broken.</summary>
        private class Clock : IRTCDevice
        {
            public bool Broken;
            public DateTime Now = new DateTime(2026, 3, 1, 8, 30, 15);
            public DateDisplayFormat Date = DateDisplayFormat.DD_SLASH_MM_SLASH_YYYY;
            public TimeDisplayFormat Time = TimeDisplayFormat.HH_COLON_MM_DOT_SS;
            public TimeHourDisplay Hour = TimeHourDisplay.TIME_12_HOUR;
            public bool Observe = true;
            public string Predefined = string.Empty;
            public CustomTimezone Custom = new CustomTimezone
            {
                UTCOffsetInQuarter = -20,
                daylightStartMonth = MonthInYear.MARCH, daylightStartDayInWeek = DayInWeek.SUNDAY, daylightStartWeekInMonth = 2, daylightStartHourOfDay = 2,
                daylightEndMonth = MonthInYear.NOVEMBER, daylightEndDayInWeek = DayInWeek.SUNDAY, daylightEndWeekInMonth = 1, daylightEndHourOfDay = 2,
            };

            private void Check() { if (Broken) throw new DeviceException("no answer"); }
            public bool isDateTimeDisplayConfigurable() => true;
            public bool isTimezoneConfigurable() => true;
            public DateTime GetDateTime() { Check(); return Now; }
            public void SetDateTime(DateTime dateTime) { Check(); Now = dateTime; }
            public void GetDisplayFormat(out DateDisplayFormat d, out TimeDisplayFormat t, out TimeHourDisplay h) { Check(); d = Date; t = Time; h = Hour; }
            public void SetDisplayFormat(DateDisplayFormat d, TimeDisplayFormat t, TimeHourDisplay h) { Check(); Date = d; Time = t; Hour = h; }
            public void GetTimezone(out bool o, out string p, out CustomTimezone c) { Check(); o = Observe; p = Predefined; c = Custom; }
            public void SetTimezone(bool o, string p, CustomTimezone c) { Check(); Observe = o; Predefined = p; Custom = c; }
            public List<string> GetPredefinedTimeZones() { Check(); return new List<string> { "Europe/Paris" }; }
        }

        private static (DateConfigurationPlugin, IPluginHost) NewPlugin()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            return (new DateConfigurationPlugin { PluginHost = host }, host);
        }

        private static List<(string, string)> Entries(XmlNode diagnostics)
        {
            List<(string, string)> entries = new List<(string, string)>();
            foreach (XmlNode entry in diagnostics.SelectNodes("DATE_TIME/*/ExportXMLCommonEntity"))
                entries.Add((entry["Key"].InnerText, entry["Value"]?.InnerText));
            return entries;
        }

        [Fact]
        public void ExportReadsClockFormatsAndCustomZoneWithTheirDisplayNames()
        {
            (DateConfigurationPlugin plugin, IPluginHost host) = NewPlugin();

            List<(string, string)> entries = Entries(plugin.GenerateDiagnosticExportNode(new Clock(), host, true));

            // Format and daylight names are resources looked up by the enum member names.
            Assert.Equal(new[]
            {
                ("Date Format:", new DateTime(2026, 3, 1, 8, 30, 15).ToString()),
                ("Date:", "DD/MM/YYYY"), ("Time:", "hh.mm.ss"), ("Hour:Minute:Second (hh:mm:ss)", "12"),
                ("Observe Daylight saving:", "True"), ("Predefined List", ""),
                ("Month", "March"), ("Start Day (DD)", "Sunday"), ("Week", "2"), ("Start Hour (hh)", "2"),
                ("Month", "November"), ("Day (DD)", "Sunday"), ("Week", "1"), ("End Hour (hh)", "2"),
            }, entries);
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void FailedReadsKeepOnlyTheDateEntryAndLogTheDeviceError()
        {
            (DateConfigurationPlugin plugin, IPluginHost host) = NewPlugin();

            List<(string, string)> entries = Entries(plugin.GenerateDiagnosticExportNode(new Clock { Broken = true }, host, true));

            Assert.Equal(new[] { ("Date Format:", new DateTime().ToString()) }, entries);
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

        [Fact]
        public void DeviceAccessorsReturnFalseAndFallbacksOnFailure()
        {
            (DateConfigurationPlugin plugin, _) = NewPlugin();
            Clock clock = new Clock { Broken = true };

            Assert.False(plugin.GetDeviceDateTimeDisplayFormats(clock, out DateDisplayFormat date, out TimeDisplayFormat time, out TimeHourDisplay hour));
            Assert.Equal((DateDisplayFormat.MM_SLASH_DD_SLASH_YYYY, TimeDisplayFormat.HH_COLON_MM_COLON_SS, TimeHourDisplay.TIME_24_HOUR), (date, time, hour));
            Assert.False(plugin.GetDeviceTimezone(clock, out _, out string predefined, out CustomTimezone custom));
            Assert.Equal("", predefined);
            Assert.Null(custom);
            Assert.False(plugin.GetDevicePredefinedTimeZonesList(clock, out List<string> zones));
            Assert.Null(zones);
            Assert.False(plugin.SetDeviceDateTime(clock, DateTime.Now));
        }

        [Fact]
        public void SettersHandTheValuesToTheDevice()
        {
            (DateConfigurationPlugin plugin, _) = NewPlugin();
            Clock clock = new Clock();
            DateTime when = new DateTime(2026, 12, 13, 16, 0, 0);

            Assert.True(plugin.SetDeviceDateTime(clock, when));
            Assert.True(plugin.SetDeviceDateTimeDisplayFormats(clock, DateDisplayFormat.YYYY_SLASH_MM_SLASH_DD, TimeDisplayFormat.HH_COLON_MM_COLON_SS, TimeHourDisplay.TIME_24_HOUR));
            Assert.True(plugin.SetDeviceTimezone(clock, false, "Europe/Paris", null));

            Assert.Equal(when, clock.Now);
            Assert.Equal(DateDisplayFormat.YYYY_SLASH_MM_SLASH_DD, clock.Date);
            Assert.Equal("Europe/Paris", clock.Predefined);
        }
    }
}
