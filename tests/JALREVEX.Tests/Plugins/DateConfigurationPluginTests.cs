using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DateConfigurationTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// xUnit runs the test classes that share this collection name one after another, never in
    /// parallel.
    /// </summary>
    [Collection("MaciStandIn")]
    public class DateConfigurationPluginTests
    {
        /// <summary>
        /// Keeps only the ExportXMLCommonEntity elements exactly two levels below DATE_TIME, in
        /// document order. A missing Key element throws; a missing Value element gives null.
        /// </summary>
        private static List<(string, string)> Entries(XmlNode diagnostics)
        {
            List<(string, string)> entries = new List<(string, string)>();
            foreach (XmlNode entry in diagnostics.SelectNodes("DATE_TIME/*/ExportXMLCommonEntity"))
                entries.Add((entry["Key"].InnerText, entry["Value"]?.InnerText));
            return entries;
        }

        [Fact]
        public void ClockFormatsAndCustomZoneAreWrittenToTheTerminalAndExported()
        {
            // Every call made on this host is recorded, so the final assertion can show that none
            // of the successful operations logged anything.
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            DateConfigurationPlugin plugin = new DateConfigurationPlugin { PluginHost = host };
            DateTime when = new DateTime(2026, 3, 1, 8, 30, 15);
            CustomTimezone custom = new CustomTimezone
            {
                UTCOffsetInQuarter = -20,
                daylightStartMonth = MonthInYear.MARCH, daylightStartDayInWeek = DayInWeek.SUNDAY, daylightStartWeekInMonth = 2, daylightStartHourOfDay = 2,
                daylightEndMonth = MonthInYear.NOVEMBER, daylightEndDayInWeek = DayInWeek.SUNDAY, daylightEndWeekInMonth = 1, daylightEndHourOfDay = 3,
            };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IRTCDevice device = (IRTCDevice)terminal;
                // Only the success of this read is checked; the zone list itself is not used.
                Assert.True(plugin.GetDevicePredefinedTimeZonesList(device, out List<string> zones));
                // The custom zone is written with an empty predefined name, as the tab does.
                Assert.True(plugin.SetDeviceTimezone(device, true, string.Empty, custom));
                // In the export these become "DD/MM/YYYY", "hh.mm.ss" and "12".
                Assert.True(plugin.SetDeviceDateTimeDisplayFormats(device, DateDisplayFormat.DD_SLASH_MM_SLASH_YYYY, TimeDisplayFormat.HH_COLON_MM_DOT_SS, TimeHourDisplay.TIME_12_HOUR));
                // The first exported entry is the terminal's clock as DateTime.ToString, so it
                // must equal when.ToString() under the same culture.
                Assert.True(plugin.SetDeviceDateTime(device, when));

                // Format and daylight names are resources looked up by the enum member names.
                Assert.Equal(new[]
                {
                    ("Date Format:", when.ToString()),
                    ("Date:", "DD/MM/YYYY"), ("Time:", "hh.mm.ss"), ("Hour:Minute:Second (hh:mm:ss)", "12"),
                    ("Observe Daylight saving:", "True"), ("Predefined List", ""),
                    ("Month", "March"), ("Start Day (DD)", "Sunday"), ("Week", "2"), ("Start Hour (hh)", "2"),
                    ("Month", "November"), ("Day (DD)", "Sunday"), ("Week", "1"), ("End Hour (hh)", "3"),
                }, Entries(plugin.GenerateDiagnosticExportNode(device, host, true)));
            });
            // Checked after the terminal block, so it covers every call the test made.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void PredefinedZoneResolvesThroughTheWindowsZoneMapBesideTheExe()
        {
            // As the view does: the listed IANA id is looked up in <exe dir>/WindowsTimezones.xml and its Windows id resolved.
            XmlDocument document = new XmlDocument();
            // With no resolver, loading the map fetches no external DTD or entity.
            document.XmlResolver = null;
            document.Load(Path.Combine(AppContext.BaseDirectory, "WindowsTimezones.xml"));
            // The mapZone type attribute holds the IANA id, and its other attribute holds the
            // Windows id that is resolved next.
            XmlNode node = document.SelectSingleNode("//windowsZones/mapTimezones/mapZone[@type='Europe/Paris']");
            TimeZoneInfo zone = TimeZoneInfo.FindSystemTimeZoneById(node.Attributes["other"].Value);
            // Both zones are compared at a July date, so their daylight-saving rules must agree as
            // well as their base offset.
            Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("Europe/Paris").GetUtcOffset(new DateTime(2026, 7, 1)), zone.GetUtcOffset(new DateTime(2026, 7, 1)));
        }

        [Fact]
        public void FailedReadsGiveFallbacksAndAnExportOfTheDateEntryOnly()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            DateConfigurationPlugin plugin = new DateConfigurationPlugin { PluginHost = host };
            // A device whose calls fail. The final assertion shows that the failure surfaces as a
            // DeviceException.
            IRTCDevice device = WiegandTabFeatureTests.Broken<IRTCDevice>();

            // Even on failure, the out values are set: month/day/year, colon-separated time and
            // 24-hour display.
            Assert.False(plugin.GetDeviceDateTimeDisplayFormats(device, out DateDisplayFormat date, out TimeDisplayFormat time, out TimeHourDisplay hour));
            Assert.Equal((DateDisplayFormat.MM_SLASH_DD_SLASH_YYYY, TimeDisplayFormat.HH_COLON_MM_COLON_SS, TimeHourDisplay.TIME_24_HOUR), (date, time, hour));
            // The predefined name falls back to an empty string and the custom zone to null.
            Assert.False(plugin.GetDeviceTimezone(device, out _, out string predefined, out CustomTimezone custom));
            Assert.Equal(("", null), (predefined, custom));
            Assert.False(plugin.GetDevicePredefinedTimeZonesList(device, out List<string> zones));
            Assert.Null(zones);
            Assert.False(plugin.SetDeviceDateTime(device, DateTime.Now));

            // The export of a failing device keeps only the date entry, filled with
            // default(DateTime) as text.
            Assert.Equal(new[] { ("Date Format:", new DateTime().ToString()) }, Entries(plugin.GenerateDiagnosticExportNode(device, host, true)));
            // The host's Log takes the level, the message and the exception in that order.
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }
    }
}
