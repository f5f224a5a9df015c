using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DiagnosticTabFeature;
using JALREVEX.Plugins.ConnectionQuickConfigTabFeature;
using EventSettingsTab = JALREVEX.Plugins.EventSettingsTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class DiagnosticTabFeatureTests
    {
        /// <summary>
        /// Every pair gets the same key, because these status rules look only at the two values.
        /// </summary>
        private static CompareXMLKeyValueEntity Pair(string device, string file) => new CompareXMLKeyValueEntity { Key = "k", DeviceValue = device, FileValue = file };

        [Fact]
        public void DiagnosticFileIsDownloadedFromTheTerminal()
        {
            DiagnosticPlugin plugin = new DiagnosticPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigFilesDevice device = (IConfigFilesDevice)terminal;
                // Loads the file with its data onto the terminal, so the download below has
                // something to fetch.
                device.LoadFile(new JALREVEXFile(FileType.DIAGNOSTIC_INFO, FileSubType.NO_SUBTYPE, "diag.txt") { Data = new byte[] { 7, 8 } });
                // A request with the same type and name but no data. The download fills it through
                // the ref parameter.
                JALREVEXFile file = new JALREVEXFile(FileType.DIAGNOSTIC_INFO, FileSubType.NO_SUBTYPE, "diag.txt");
                Assert.True(plugin.DownloadDiagnosticFile(device, ref file));
                Assert.Equal(new byte[] { 7, 8 }, file.Data);
            });
        }

        [Fact]
        public void ScreenCaptureAsksForTheChosenSourceAndFormat()
        {
            DiagnosticPlugin plugin = new DiagnosticPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            // Sets the third argument, the out image, for every call. Returning null serves as the
            // result of a void method.
            IMiscDevice device = CallRecorder.Create<IMiscDevice>((method, args) => { args[2] = new byte[] { 0x89 }; return null; });

            Assert.True(plugin.CaptureScreen(device, CaptureImageSource.SCREEN, CaptureImageType.PNG, out byte[] image));

            Assert.Equal(new byte[] { 0x89 }, image);
            // Exactly one device call was made, and its first two arguments are the chosen source
            // and format unchanged.
            Assert.Equal(new object[] { CaptureImageSource.SCREEN, CaptureImageType.PNG }, Assert.Single(CallRecorder.CallsOf(device)).Args.Take(2));
        }

        [Fact]
        public void DeviceFailuresGiveNothingAndAreLogged()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            DiagnosticPlugin plugin = new DiagnosticPlugin { PluginHost = host };
            JALREVEXFile file = new JALREVEXFile(FileType.DIAGNOSTIC_INFO, "diag.txt");

            Assert.False(plugin.CaptureScreen(WiegandTabFeatureTests.Broken<IMiscDevice>(), CaptureImageSource.CAMERA, CaptureImageType.JPEG, out byte[] image));
            Assert.Null(image);
            Assert.False(plugin.DownloadDiagnosticFile(WiegandTabFeatureTests.Broken<IConfigFilesDevice>(), ref file));
            // On failure, the ref file is replaced with null rather than left as passed.
            Assert.Null(file);
            // Both failures log at ERROR with the DeviceException as the third argument.
            Assert.Equal(2, CallRecorder.CallsOf(host).Count(c => c.Args[0].Equals(EnumLogLevel.ERROR) && c.Args[2] is DeviceException));
        }

        [Fact]
        public void EventsExportedByTheEventsTabAreReadBackForTheCompare()
        {
            var ids = new List<EventId> { EventId.FAKE_FINGER };
            // GetSupportedEvents returns the id list. Any other call gets its out lists filled:
            // ids at index 1, and one enabled config with clock-and-data id "7" at index 2.
            IConfigEventsDevice device = CallRecorder.Create<IConfigEventsDevice>((m, a) =>
            {
                if (m.Name == "GetSupportedEvents") return ids;
                a[1] = ids;
                a[2] = new List<EventConfig> { new EventConfig { Enable = true, ClockNDataID = "7" } };
                return null;
            });
            // The plugin is built without a PluginHost; the host is passed to the export call
            // instead.
            XmlNode export = new EventSettingsTab.EventSettingsPlugin().GenerateDiagnosticExportNode(device, CallRecorder.Create<IPluginHost>(), true);

            // The view reads each child of Events as below (its private ConvertNode is the same XmlSerializer read).
            List<KeyValueTypeXMLEnity> events = GeneralMethods.ConvertNode<List<KeyValueTypeXMLEnity>>(export["Events"].FirstChild);

            KeyValueTypeXMLEnity fakeFinger = Assert.Single(events);
            // The exported plugin type is the display name of an item built for the same event id.
            Assert.Equal(new EventSettingsTab.EventConfigurationItem(EventId.FAKE_FINGER, null).Name, fakeFinger.PluginType);
            // Index 0 holds the Enable flag and index 5 the clock-and-data id, serialized as text.
            Assert.Equal(("True", "7"), (fakeFinger.ExportXmlItems[0].Value, fakeFinger.ExportXmlItems[5].Value));
        }

        [Fact]
        public void AnUnchangedTerminalComparedWithItsOwnConnectionExportShowsNoChange()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                // Device and file sections are read alike; each file key's value goes to the first device row of that key.
                List<ExportXMLCommonEntity> Export() => GeneralMethods.ConvertNode<List<ExportXMLCommonEntity>>(new ConnectionQuickConfigPlugin().GenerateDiagnosticExportNode(terminal, host, true).FirstChild.FirstChild);
                CommonCompareEntity compare = new CommonCompareEntity { CompareXMLKeyValueItems = Export().Select(d => new CompareXMLKeyValueEntity { Key = d.Key, DeviceValue = d.Value }).ToList() };
                foreach (ExportXMLCommonEntity file in Export())
                    compare.CompareXMLKeyValueItems.First(c => c.Key == file.Key).FileValue = file.Value;

                Assert.Equal(EntityStatus.NOCHANGE, compare.EntityStatus);
            });
        }

        [Fact]
        public void KeyValuesOfTheFileAreComparedWithTheDevice()
        {
            // Equal values give NOCHANGE, and two different non-empty values give CHANGE.
            Assert.Equal(EntityStatus.NOCHANGE, Pair("1", "1").EntityStatus);
            Assert.Equal(EntityStatus.CHANGE, Pair("1", "2").EntityStatus);
            // An empty string counts as absent, just like null: a missing file value gives
            // VALUENOTINFILE and a missing device value gives VALUENOTINDEVICE.
            Assert.Equal(EntityStatus.VALUENOTINFILE, Pair("1", "").EntityStatus);
            Assert.Equal(EntityStatus.VALUENOTINDEVICE, Pair(null, "2").EntityStatus);
            // Absent on both sides, whether empty or null, gives VALUENOTFOUNDINBOTH.
            Assert.Equal(EntityStatus.VALUENOTFOUNDINBOTH, Pair("", null).EntityStatus);
        }

        [Fact]
        public void AGroupIsChangedWhenAnyOfItsKeysDiffers()
        {
            CommonCompareEntity Group(params CompareXMLKeyValueEntity[] items) => new CommonCompareEntity { CompareXMLKeyValueItems = items.ToList() };

            // A group with no items counts as found in neither.
            Assert.Equal(EntityStatus.VALUENOTFOUNDINBOTH, Group().EntityStatus);
            Assert.Equal(EntityStatus.NOCHANGE, Group(Pair("1", "1"), Pair("2", "2")).EntityStatus);
            // One unchanged key and one missing from the file mix two statuses, which makes the
            // group CHANGE.
            Assert.Equal(EntityStatus.CHANGE, Group(Pair("1", "1"), Pair("2", null)).EntityStatus);
            // When every key shares the same status, the group takes that status.
            Assert.Equal(EntityStatus.VALUENOTINFILE, Group(Pair("1", null), Pair("2", null)).EntityStatus);
            Assert.Equal(EntityStatus.VALUENOTINDEVICE, Group(Pair(null, "1")).EntityStatus);
        }

        [Fact]
        public void TimeRangesAreComparedByStartAndStop()
        {
            TimeRangeItem Range(string start, string stop) => new TimeRangeItem { Start = start, Stop = stop };

            Assert.Equal(EntityStatus.NOCHANGE, new TimeRangeCompareEntity { FileTimeRange = Range("0800", "1700"), DeviceTimeRange = Range("0800", "1700") }.EntityStatus);
            Assert.Equal(EntityStatus.CHANGE, new TimeRangeCompareEntity { FileTimeRange = Range("0800", "1700"), DeviceTimeRange = Range("0800", "1800") }.EntityStatus);
            // A side whose range is not set counts as missing.
            Assert.Equal(EntityStatus.VALUENOTINFILE, new TimeRangeCompareEntity { DeviceTimeRange = Range("0800", "1700") }.EntityStatus);
            Assert.Equal(EntityStatus.VALUENOTINDEVICE, new TimeRangeCompareEntity { FileTimeRange = Range("0800", "1700") }.EntityStatus);
        }
    }
}
