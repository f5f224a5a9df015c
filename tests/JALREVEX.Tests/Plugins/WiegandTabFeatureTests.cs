/*
 * Exercises the Wiegand configuration plugin and its validator. Device keys are written to and
 * read back from a terminal listening on a local TCP port. Device failures must come back as empty
 * or false results, with an ERROR logged on the plugin host. Custom formats are checked against
 * each validator rule: Standard26 builds one valid 26-bit format that every rule case breaks in a
 * single place, so each WiegandException can be tied to that one change. The collection attribute
 * keeps these tests from running in parallel with other tests of the "MaciStandIn" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using JALREVEX.AccessDevice;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.WiegandTabFeature;
using JALREVEX.Plugins.WiegandTabFeature.Utility;
using MaciStandIn = Ralsalio.ValsaRen.Maci.MaciStandIn;
using QuickConfigWiegandInfo = JALREVEX.Plugins.ControllerQuickConfigTabFeature.CustomWiegandInfo;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class WiegandTabFeatureTests
    {
        /// <summary>
        /// Connects an MA5GDevice to a stand-in terminal listening on 127.0.0.1, as Core does, runs
        /// the job on it and disconnects.
        /// </summary>
        internal static void OnTerminal(Action<RalsalioDevice> job)
        {
            // The listener is started before the device is made, because the device is pointed at
            // the port the listener got; the cast reads that port from its local endpoint.
            TcpListener listener = AccessDevice.StandInTerminal.Listen();
            RalsalioDevice device;
            // The device is created and connected inside the LicensedForTest scope, and that scope
            // ends before the job runs, so the job gets a device that is already connected.
            using (MaciStandIn.LicensedForTest())
            {
                device = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port, 5000, false, null, null, null);
                Assert.True(device.Connect());
            }
            try
            {
                job(device);
            }
            finally
            {
                // The device is closed before the listener stops. Both steps sit in finally, so a
                // failing assertion inside the job still releases the connection and the port.
                device.Close();
                listener.Stop();
            }
        }

        /// <summary>A device interface whose every call fails as an unreachable terminal does.</summary>
        internal static T Broken<T>() where T : class
        {
            // Every method of T throws DeviceException, whatever its arguments, so the plugin
            // meets the failure on its first device call.
            return CallRecorder.Create<T>((method, args) => throw new DeviceException("no answer"));
        }

        [Fact]
        public void KeysAndCustomSlotsAreWrittenToAndReadFromTheTerminal()
        {
            // The recorded host lets the test check afterwards which host methods the plugin
            // called.
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            WiegandConfigurationPlugin plugin = new WiegandConfigurationPlugin { PluginHost = host };
            OnTerminal(terminal =>
            {
                IConfigDevice device = (IConfigDevice)terminal;
                Assert.True(device.IsWiegandConfigurable());
                // Each key is set and then read back through the same terminal, so a pass shows
                // that the value reached the device and came back unchanged, both for a plain
                // setting and for a custom format slot.
                Assert.True(plugin.SetDeviceKey(device, "wiegand.pulse_width", "50"));
                Assert.True(plugin.SetDeviceKey(device, "wiegand.custom_format_slot3", "03000000"));
                Assert.Equal("50", plugin.GetDeviceKey(device, "wiegand.pulse_width"));
                Assert.Equal("03000000", plugin.GetDeviceKey(device, "wiegand.custom_format_slot3"));
            });
            // No host call at all was recorded, so a successful round trip logs nothing.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndGiveEmptyOrFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            WiegandConfigurationPlugin plugin = new WiegandConfigurationPlugin { PluginHost = host };
            IConfigDevice device = Broken<IConfigDevice>();

            // Both calls reach the throwing device: the getter turns the failure into an empty
            // string and the setter into false.
            Assert.Equal(string.Empty, plugin.GetDeviceKey(device, "wiegand.pulse_width"));
            Assert.False(plugin.SetDeviceKey(device, "wiegand.pulse_width", "50"));
            // A null device also gives an empty string instead of an exception.
            Assert.Equal(string.Empty, plugin.GetDeviceKey(null, "wiegand.pulse_width"));
            // The log call must carry level ERROR as its first argument and the DeviceException
            // itself as its third.
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

        /// <summary>A 26-bit format: facility code in bits 1-8, card ID in bits 9-24, parity bits 0 and 25.</summary>
        private static CustomWiegandInfo Standard26()
        {
            // The name has spaces on both sides so that the trimming done by Validate can be seen.
            CustomWiegandInfo info = new CustomWiegandInfo { ID = 7, Name = " Standard 26 ", Length = 26 };
            // The card ID takes bits 9 to 24, and its fail value 0xFFFF is the widest value that
            // fits in 16 bits.
            info.WiegandID = new CustomWiegandID { StartPosition = 9, Length = 16, FailValue = new uint[] { 0xFFFF } };
            info.UserFields = new List<UserField> { new UserField { Name = "Facility", StartPosition = 1, Length = 8, SuccessValue = new uint[] { 0xFF }, FailedValue = new uint[] { 0 } } };
            // Parity bit 0 covers mask 0x1FFE, which is bits 1 to 12. Parity bit 25 covers mask
            // 0x1FFE000, which is bits 13 to 24. Together the two masks cover every bit between
            // the two parity bits.
            info.ParityFields = new List<ParityField>
            {
                new ParityField { BitPosition = 0, ParityType = ParityType.Even, ParityMask = new uint[] { 0x1FFE } },
                new ParityField { BitPosition = 25, ParityType = ParityType.Odd, ParityMask = new uint[] { 0x1FFE000 } },
            };
            return info;
        }

        [Fact]
        public void ValidFormatPassesWithTrimmedNameAndSlotIsCheckedOnlyWhenAsked()
        {
            CustomWiegandInfo info = Standard26();
            // With false the slot is checked, and ID 7 passes it; the name comes back trimmed.
            WiegandValidator.Validate(info, false);
            Assert.Equal("Standard 26", info.Name);

            // ID 8 is one past the highest slot. Validate lets it pass with true, which skips the
            // slot check. With false it throws InvalidSlot and reports the allowed range, whose
            // maximum is 7.
            info.ID = 8;
            WiegandValidator.Validate(info, true);
            WiegandException slot = Assert.Throws<WiegandException>(() => WiegandValidator.Validate(info, false));
            Assert.Equal(WiegandError.InvalidSlot, slot.Reason);
            Assert.Equal(7u, slot.ValidRange.Maximum);

            // A null format gets its own reason even when the slot check is skipped.
            Assert.Equal(WiegandError.CustomWiegandParameterIsMissing, Assert.Throws<WiegandException>(() => WiegandValidator.Validate(null, true)).Reason);
        }

        [Fact]
        public void EveryPredefinedFormatLoadsFromItsTemplateBesideTheExe()
        {
            // As the Custom Wiegand windows do: <exe dir>/WiegandTemplates/<format name>.xml, read as CustomWiegandInfo.
            object Load(WiegandInputFormat format, Type type) => new XmlSerializer(type).Deserialize(new StringReader(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "WiegandTemplates", format + ".xml"))));

            // Every format from STANDARD_26 up to, but not including, RESERVED_FOR_FUTURE must
            // have a template file that deserializes and passes validation with the slot check. A
            // missing file fails the test through File.ReadAllText.
            Assert.All(Enum.GetValues<WiegandInputFormat>().Where(f => f >= WiegandInputFormat.STANDARD_26 && f < WiegandInputFormat.RESERVED_FOR_FUTURE), f => WiegandValidator.Validate((CustomWiegandInfo)Load(f, typeof(CustomWiegandInfo)), false));

            // The quick configuration's window reads the same files with its own CustomWiegandInfo.
            Assert.Equal(37u, ((QuickConfigWiegandInfo)Load(WiegandInputFormat.HID_37, typeof(QuickConfigWiegandInfo))).Length);
        }

        [Theory]
        [InlineData("blank name", WiegandError.WiegandNameIsMissing)]
        [InlineData("32-character name", WiegandError.WiegandNameLengthExceedLimit)]
        [InlineData("length 0", WiegandError.InvalidCustomWiegandLength)]
        [InlineData("length 513", WiegandError.InvalidCustomWiegandLength)]
        [InlineData("ID starts at the length", WiegandError.InvalidIDStartPosition)]
        [InlineData("ID runs past the length", WiegandError.InvalidWiegandIdLength)]
        [InlineData("ID fail value wider than the ID", WiegandError.InvalidWiegandIDFailValue)]
        [InlineData("16-character field name", WiegandError.UserFieldNameExceedLimit)]
        [InlineData("field starts inside the ID", WiegandError.UserFieldOverlapWithWiegandId)]
        [InlineData("fields overlap", WiegandError.InvalidUserFieldRange)]
        [InlineData("field runs past the length", WiegandError.UserFieldsLengthExceedWiegandLength)]
        [InlineData("success value wider than the field", WiegandError.InvalidUserFieldSucessValue)]
        [InlineData("parity bit at the length", WiegandError.InvalidParityBitPosition)]
        [InlineData("parity bit inside the ID", WiegandError.InvalidParityBitPosition)]
        [InlineData("parity bit inside a field", WiegandError.InvalidParityBitPosition)]
        [InlineData("two parity bits at one position", WiegandError.DuplicateParityPosition)]
        [InlineData("empty parity mask", WiegandError.InvalidParityMaskValue)]
        [InlineData("parity mask wider than the length", WiegandError.InvalidParityMaskValue)]
        public void BrokenRuleIsReportedWithItsReason(string rule, WiegandError reason)
        {
            // Each case changes one value of Standard26, whose layout is: bits 0 to 25, Facility
            // in bits 1 to 8, the ID in bits 9 to 24, parity at bits 0 and 25.
            CustomWiegandInfo info = Standard26();
            UserField field = info.UserFields[0];
            ParityField parity = info.ParityFields[1];
            switch (rule)
            {
                case "blank name": info.Name = "   "; break;
                case "32-character name": info.Name = new string('N', 32); break;
                case "length 0": info.Length = 0; break;
                case "length 513": info.Length = 513; break;
                // 26 is the first position outside a 26-bit format.
                case "ID starts at the length": info.WiegandID.StartPosition = 26; break;
                // The ID now spans 9 + 18 = 27 bit positions, which runs past the last bit, 25.
                case "ID runs past the length": info.WiegandID.Length = 18; break;
                // 0x10000 needs 17 bits, one more than the 16-bit ID has.
                case "ID fail value wider than the ID": info.WiegandID.FailValue = new uint[] { 0x10000 }; break;
                case "16-character field name": field.Name = new string('F', 16); break;
                // Bits 12 and 13 lie inside the ID's bits 9 to 24.
                case "field starts inside the ID": field.StartPosition = 12; field.Length = 2; break;
                // The added field takes bits 4 and 5, which are inside Facility's bits 1 to 8.
                case "fields overlap": info.UserFields.Add(new UserField { StartPosition = 4, Length = 2, SuccessValue = new uint[] { 0 }, FailedValue = new uint[] { 0 } }); break;
                // The ID is moved to bits 1 to 16 so the field can start at 17 without overlapping
                // it; 17 + 10 = 27 reaches past bit 25.
                case "field runs past the length": info.WiegandID.StartPosition = 1; field.StartPosition = 17; field.Length = 10; break;
                // 0x100 needs 9 bits, one more than the 8-bit Facility field has.
                case "success value wider than the field": field.SuccessValue = new uint[] { 0x100 }; break;
                case "parity bit at the length": parity.BitPosition = 26; break;
                case "parity bit inside the ID": parity.BitPosition = 9; break;
                // Bit 8 is the last bit of Facility.
                case "parity bit inside a field": parity.BitPosition = 8; break;
                // Position 0 already holds the even parity bit.
                case "two parity bits at one position": parity.BitPosition = 0; break;
                case "empty parity mask": parity.ParityMask = new uint[] { 0 }; break;
                // 0x4000000 is bit 26, which is outside bits 0 to 25.
                case "parity mask wider than the length": parity.ParityMask = new uint[] { 0x4000000 }; break;
            }

            // With true the slot check is skipped, so only the changed rule can fail.
            Assert.Equal(reason, Assert.Throws<WiegandException>(() => WiegandValidator.Validate(info, true)).Reason);
        }
    }
}
