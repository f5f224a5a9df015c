/*
 * Checks the schedule plugin's diagnostic export and restore, its failure logging, and the
 * time-range rule of the access grid. ScheduleStore keeps schedules in memory and records each
 * indexed read, so the test can check which indexes the export probes. The round-trip test exports
 * one store, passes the exported Schedules node to SetSchedulesFromLocalFile on an empty store,
 * and compares what gets written. The grid rule is not public, so it is reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ScheduleManagementTab;
using Xunit;
using Day = JALREVEX.Interfaces.DayOfWeek;

namespace JALREVEX.Tests.Plugins
{
    public class ScheduleManagementTests
    {
        /// <summary>Schedule store of a terminal: an index never written throws, as does everything when Broken.</summary>
        private class ScheduleStore : IConfigSchedulesDevice
        {
            /// <summary>
            /// When set, every write, delete and read throws; this is how the failure tests reach
            /// the plugin's error paths.
            /// </summary>
            public bool Broken;
            /// <summary>
            /// Each indexed read appends its kind and index, such as "access3", even when the read
            /// then throws.
            /// </summary>
            public readonly List<string> Reads = new List<string>();
            /// <summary>
            /// Sorted by index, so restored schedules list in index order; a set replaces any
            /// schedule that has the same index.
            /// </summary>
            public readonly SortedDictionary<uint, AccessSchedule> Access = new SortedDictionary<uint, AccessSchedule>();
            public readonly SortedDictionary<uint, HolidaySchedule> Holidays = new SortedDictionary<uint, HolidaySchedule>();
            public WeekSchedule DoorOpen;

            /// <summary>
            /// The read is recorded before the check, so probing an index that was never written is
            /// logged in Reads and then looks like a device error to the plugin.
            /// </summary>
            private T Get<T>(IDictionary<uint, T> store, uint index, string what)
            {
                Reads.Add(what + index);
                if (Broken || !store.ContainsKey(index)) throw new DeviceException("no schedule");
                return store[index];
            }
            private void Check() { if (Broken) throw new DeviceException("no answer"); }
            public AccessSchedule getAccessSchedule(uint index) => Get(Access, index, "access");
            public void setAccessSchedule(List<AccessSchedule> list) { Check(); list.ForEach(s => Access[s.index] = s); }
            public void deleteAccessSchedule(uint index) { Check(); Access.Remove(index); }
            /// <summary>
            /// Unlike the indexed reads, an unset door-open schedule comes back as null rather than
            /// an exception.
            /// </summary>
            public WeekSchedule getDoorOpenSchedule() { Check(); return DoorOpen; }
            public void setDoorOpenSchedule(WeekSchedule schedule) { Check(); DoorOpen = schedule; }
            public void deleteDoorOpenSchedule() { Check(); DoorOpen = null; }
            public HolidaySchedule getHolidaySchedule(uint index) => Get(Holidays, index, "holiday");
            public void setHolidaySchedule(List<HolidaySchedule> list) { Check(); list.ForEach(s => Holidays[s.index] = s); }
            public void deleteHolidaySchedule(uint index) { Check(); Holidays.Remove(index); }
        }

        /// <summary>
        /// Joins one day's ranges as start-stop pairs separated by commas; two ranges give
        /// "080000-120000,130000-170000", and a day with none gives an empty string.
        /// </summary>
        private static string Ranges(WeekSchedule schedule, Day day) =>
            string.Join(",", schedule.getDaySchedule(day).Select(r => r.start + "-" + r.stop));

        [Fact]
        public void SavedSchedulesAreWrittenBackFromTheFile()
        {
            // DoorOpen must exist before its Friday range can be set below.
            var source = new ScheduleStore { DoorOpen = new WeekSchedule() };
            var staff = new AccessSchedule { index = 3, name = "Staff" };
            staff.setDaySchedule(Day.MONDAY, new List<TimeRange> { new TimeRange("080000", "120000"), new TimeRange("130000", "170000") });
            source.Access[3] = staff;
            source.Holidays[1] = new HolidaySchedule { index = 1, name = "New Year", timeRange = new TimeRange("20260101T000000", "20260102T120000") };
            // Index 0 has "indefinite" times, so the restore can be shown to skip it.
            source.Holidays[0] = new HolidaySchedule { index = 0, name = "Open", timeRange = new TimeRange("indefinite", "indefinite") };
            source.DoorOpen.setDaySchedule(Day.FRIDAY, new List<TimeRange> { new TimeRange("070000", "080000") });
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            var plugin = new ScheduleManagementPlugin();

            XmlNode schedules = plugin.GenerateDiagnosticExportNode(source, host, true).SelectSingleNode("Schedules");
            var target = new ScheduleStore();
            // The target is not Broken and starts empty, so everything in it afterwards came from
            // the exported node.
            Assert.True(plugin.SetSchedulesFromLocalFile(schedules, target));

            // Access indexes 0 to AccessScheduleMaxIndex (3) are read, holidays below HolidayScheduleMaxIndex (2).
            Assert.Equal(new[] { "access0", "access1", "access2", "access3", "holiday0", "holiday1" }, source.Reads);
            AccessSchedule access = Assert.Single(target.Access.Values);
            // Tuesday comes back with no ranges, so only the days that held ranges gain any.
            Assert.Equal((3u, "Staff", "080000-120000,130000-170000", ""), (access.index, access.name, Ranges(access, Day.MONDAY), Ranges(access, Day.TUESDAY)));
            // A holiday whose times read "indefinite" is not saved.
            HolidaySchedule holiday = Assert.Single(target.Holidays.Values);
            Assert.Equal((1u, "New Year", "20260101T000000", "20260102T120000"), (holiday.index, holiday.name, holiday.timeRange.start, holiday.timeRange.stop));
            Assert.Equal("070000-080000", Ranges(target.DoorOpen, Day.FRIDAY));
        }

        [Fact]
        public void DeviceFailuresAndForeignFilesAreLoggedAsErrors()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            var plugin = new ScheduleManagementPlugin { PluginHost = host };
            var store = new ScheduleStore { Broken = true };

            Assert.False(plugin.SetAccessSchedule(store, new AccessSchedule()));
            Assert.False(plugin.DeleteHolidaySchedule(store, 1));
            Assert.False(plugin.GetDoorOpenSchedule(store, out WeekSchedule door));
            // On failure the out value is null, not an empty schedule.
            Assert.Null(door);
            // Each of the three calls hits Broken and must log with the DeviceException as the
            // third argument.
            Assert.Equal(3, CallRecorder.CallsOf(host).Count(c => c.Args[2] is DeviceException));

            XmlDocument file = new XmlDocument();
            file.LoadXml("<Diagnostics><Users /></Diagnostics>");
            // A Diagnostics document whose first child is Users rather than Schedules is refused
            // and logged with the fixed message.
            Assert.False(plugin.SetSchedulesFromLocalFile(file.DocumentElement.FirstChild, new ScheduleStore()));
            Assert.Equal("XML is not valid", CallRecorder.CallsOf(host).Last().Args[1]);
            // Every log entry, whether from the device failures or from the wrong file, is at
            // ERROR level.
            Assert.All(CallRecorder.CallsOf(host), c => Assert.Equal(EnumLogLevel.ERROR, c.Args[0]));
        }

        /// <summary>The rule TimeValidationUtility applies to each Start/Stop box of the access grid against the box before it.</summary>
        [Theory]
        [InlineData("NA", "08:00", "Start", 0, true)]   // a first start may follow anything
        [InlineData("NA", "NA", "Stop", 0, true)]       // unused first range
        [InlineData("08:00", "NA", "Stop", 0, false)]   // a start needs its stop
        [InlineData("NA", "08:00", "Stop", 0, false)]   // a stop needs its start
        [InlineData("08:00", "09:00", "Stop", 0, true)]
        [InlineData("08:00", "08:00", "Stop", 0, false)] // times go strictly up
        [InlineData("09:00", "08:00", "Start", 1, false)]
        [InlineData("12:00", "NA", "Start", 1, true)]   // later ranges may stay unused
        [InlineData("NA", "13:00", "Start", 1, false)]  // but not after an unused one
        [InlineData("", "08:00", "Start", 0, false)]
        public void TimeRangesMustBeCompleteAndAscending(string previous, string value, string kind, int index, bool valid)
        {
            // The type is found by its full name in the plugin's assembly, and its non-public
            // static ValidateTimeStrings is called with the previous box, the value, the kind and
            // the range index.
            MethodInfo rule = typeof(ScheduleManagementPlugin).Assembly.GetType("JALREVEX.Plugins.ScheduleManagementTab.TimeValidationUtility")
                .GetMethod("ValidateTimeStrings", BindingFlags.NonPublic | BindingFlags.Static);
            // Invoke returns the bool boxed as an object, and Assert.Equal compares it by value
            // with the expected result.
            Assert.Equal(valid, rule.Invoke(null, new object[] { previous, value, kind, index }));
        }
    }
}
