/*
 * Tests ControllerQuickConfigPlugin's trigger key access and its failure values, then
 * WiegandValidator.Validate on a custom Wiegand format. Standard26 builds a valid 26-bit layout,
 * and each Theory row changes one part of it. A row expects either no exception or a
 * WiegandException whose Reason is the given WiegandError. ParityType and WiegandError are aliased
 * from the Wiegand tab feature's namespace.
 */
using System.Collections.Generic;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ControllerQuickConfigTabFeature;
using JALREVEX.Plugins.ControllerQuickConfigTabFeature.Utility;
using ParityType = JALREVEX.Plugins.WiegandTabFeature.ParityType;
using WiegandError = JALREVEX.Plugins.WiegandTabFeature.WiegandError;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// xUnit runs the classes of this named collection one after another.
    /// </summary>
    [Collection("MaciStandIn")]
    public class ControllerQuickConfigTests
    {
        [Fact]
        public void TriggersAreWrittenToAndReadFromTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerQuickConfigPlugin plugin = new ControllerQuickConfigPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigDevice config = (IConfigDevice)terminal;
                // The terminal must report UCC as configurable before a trigger is written.
                Assert.True(config.IsUCCConfigurable());
                Assert.True(plugin.SetDeviceKey(config, "ucc.trigger_event", "9"));
                Assert.Equal("9", plugin.GetDeviceKey(config, "ucc.trigger_event"));
            });
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndGiveEmptyFalseOrNull()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerQuickConfigPlugin plugin = new ControllerQuickConfigPlugin { PluginHost = host };
            Assert.Equal(string.Empty, plugin.GetDeviceKey(WiegandTabFeatureTests.Broken<IConfigDevice>(), "ucc.trigger_event"));
            // A null device gives false here, and a device from Broken gives false or null below.
            Assert.False(plugin.SetDeviceKey(null, "ucc.trigger_event", "9"));
            Assert.False(plugin.SetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), new SerialSettings()));
            Assert.False(plugin.GetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), out SerialSettings read));
            Assert.Null(read);
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

        /// <summary>A 26-bit format: facility code in bits 1-8, card ID in bits 9-24, parity bits 0 and 25.</summary>
        private static CustomWiegandInfo Standard26()
        {
            CustomWiegandInfo info = new CustomWiegandInfo { ID = 0, Name = "Standard 26", Length = 26 };
            // The card ID takes 16 bits starting at bit 9, so bits 9 to 24, with a single-word
            // failure value.
            info.WiegandID = new CustomWiegandID { StartPosition = 9, Length = 16, FailValue = new uint[] { 0 } };
            // The facility field fills bits 1 to 8, with single-word success and failure values.
            info.UserFields = new List<UserField> { new UserField { Name = "Facility", StartPosition = 1, Length = 8, SuccessValue = new uint[] { 1 }, FailedValue = new uint[] { 0 } } };
            info.ParityFields = new List<ParityField>
            {
                new ParityField { BitPosition = 0, ParityType = ParityType.Even, ParityMask = new uint[] { 0x1FFE } },
                new ParityField { BitPosition = 25, ParityType = ParityType.Odd, ParityMask = new uint[] { 0x1FFE000 } },
            };
            return info;
        }

        [Theory]
        [InlineData("valid", null)]
        [InlineData("slot 8", WiegandError.InvalidSlot)]
        [InlineData("31-character name", null)]
        [InlineData("32-character name", WiegandError.WiegandNameLengthExceedLimit)]
        [InlineData("length 513", WiegandError.InvalidCustomWiegandLength)]
        [InlineData("zero-length ID", WiegandError.InvalidWiegandIdLength)]
        [InlineData("zero-length field", WiegandError.InvalidUserFieldLength)]
        [InlineData("failure value wider than the field", WiegandError.InvalidUserFieldFailureValue)]
        [InlineData("parity bit inside the ID", WiegandError.InvalidParityBitPosition)]
        [InlineData("more parity bits than bits", WiegandError.ParityFieldExceedWiegandLength)]
        public void CustomFormatIsCheckedBeforeItIsWritten(string change, WiegandError? reason)
        {
            CustomWiegandInfo info = Standard26();
            // Each row changes exactly one thing, so each expected error comes from that single
            // change.
            switch (change)
            {
                case "slot 8": info.ID = 8; break;
                // A 31-character name passes and a 32-character name fails, which puts the name
                // limit at 31.
                case "31-character name": info.Name = new string('N', 31); break;
                case "32-character name": info.Name = new string('N', 32); break;
                case "length 513": info.Length = 513; break;
                case "zero-length ID": info.WiegandID.Length = 0; break;
                case "zero-length field": info.UserFields[0].Length = 0; break;
                // Two uint words are given as the failure value of an 8-bit field.
                case "failure value wider than the field": info.UserFields[0].FailedValue = new uint[] { 0, 1 }; break;
                // Bit 24 is the last bit of the card ID (bits 9 to 24), so the parity bit overlaps
                // it.
                case "parity bit inside the ID": info.ParityFields[1].BitPosition = 24; break;
                case "more parity bits than bits":
                    // A 1-bit format whose 1-bit ID fills it, with no user fields and three parity
                    // fields, so there are more parity bits than the length.
                    info.Length = 1; info.WiegandID = new CustomWiegandID { Length = 1 }; info.UserFields = null;
                    info.ParityFields.Add(new ParityField());
                    break;
            }

            if (reason == null)
                WiegandValidator.Validate(info, false);
            else
                Assert.Equal(reason, Assert.Throws<WiegandException>(() => WiegandValidator.Validate(info, false)).Reason);
        }
    }
}
