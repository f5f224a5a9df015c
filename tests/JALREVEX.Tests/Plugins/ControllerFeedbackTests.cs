using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ControllerFeedbackTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class ControllerFeedbackTests
    {
        [Fact]
        public void FeedbackKeysAndSerialSettingsAreWrittenToAndReadFromTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerFeedbackPlugin plugin = new ControllerFeedbackPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                Assert.True(plugin.SetDeviceKey((IConfigDevice)terminal, "remote_msg_conf.feedback_interface", "1"));
                Assert.Equal("1", plugin.GetDeviceKey((IConfigDevice)terminal, "remote_msg_conf.feedback_interface"));

                SerialSettings written = new SerialSettings
                {
                    netID = 65534, baudRate = BaudRate.BAUD_19200, dataBits = DataBits.DATA_BITS_8,
                    stopBits = StopBits.STOP_BITS_1, parityBit = ParityBit.EVEN_PARITY,
                    communicationSystemType = SerialCommunicationSystemType.HALF_DUPLEX
                };
                Assert.True(plugin.SetDeviceSerialConfig((IConfigCommLayersDevice)terminal, written));
                Assert.True(plugin.GetDeviceSerialConfig((IConfigCommLayersDevice)terminal, out SerialSettings read));
                Assert.Equal((65534u, BaudRate.BAUD_19200, ParityBit.EVEN_PARITY, SerialCommunicationSystemType.HALF_DUPLEX),
                             (read.netID, read.baudRate, read.parityBit, read.communicationSystemType));
            });
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAndGiveEmptyFalseOrNull()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerFeedbackPlugin plugin = new ControllerFeedbackPlugin { PluginHost = host };

            Assert.Equal(string.Empty, plugin.GetDeviceKey(null, "controller_feedback.panel_timeout"));
            Assert.Empty(CallRecorder.CallsOf(host));

            Assert.Equal(string.Empty, plugin.GetDeviceKey(WiegandTabFeatureTests.Broken<IConfigDevice>(), "controller_feedback.panel_timeout"));
            Assert.False(plugin.SetDeviceKey(null, "controller_feedback.panel_timeout", "5"));
            Assert.False(plugin.SetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), new SerialSettings()));
            Assert.False(plugin.GetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), out SerialSettings read));
            Assert.Null(read);
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

        [Fact]
        public void RangesAreReadFromAppConfig()
        {
            Assert.Equal(("1", "255"), (ConfigurationValues.CustomPulseStart, ConfigurationValues.CustomPulseEnd));
            Assert.Equal(("1", "65535"), (ConfigurationValues.IPPortStart, ConfigurationValues.IPPortEnd));
            Assert.Equal(("1", "60"), (ConfigurationValues.IPTimeoutStart, ConfigurationValues.IPTimeoutEnd));
            Assert.Equal(("1", "60"), (ConfigurationValues.KeypadPassthruTimeoutStart, ConfigurationValues.KeypadPassthruTimeoutEnd));
            Assert.Equal(("1", "60"), (ConfigurationValues.ReplyTimeoutStart, ConfigurationValues.ReplyTimeoutEnd));
            Assert.Equal(("1", "60"), (ConfigurationValues.WiegandTimeoutMA5GStart, ConfigurationValues.WiegandTimeoutMA5GEnd));
        }
    }
}
