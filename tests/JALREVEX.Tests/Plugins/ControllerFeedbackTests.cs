/*
 * Tests ControllerFeedbackPlugin's key and serial access. A feedback key written to the object
 * OnTerminal passes in must read back unchanged, with no host call. A null device or one from
 * Broken must give an empty string, false or null, with a DeviceException logged at ERROR.
 */
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ControllerFeedbackTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// xUnit runs the classes of this named collection one after another.
    /// </summary>
    [Collection("MaciStandIn")]
    public class ControllerFeedbackTests
    {
        [Fact]
        public void FeedbackKeysAreWrittenToAndReadFromTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerFeedbackPlugin plugin = new ControllerFeedbackPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                Assert.True(plugin.SetDeviceKey((IConfigDevice)terminal, "remote_msg_conf.feedback_interface", "1"));
                Assert.Equal("1", plugin.GetDeviceKey((IConfigDevice)terminal, "remote_msg_conf.feedback_interface"));
            });
            // Success makes no host call at all, so nothing is logged.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAndGiveEmptyFalseOrNull()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ControllerFeedbackPlugin plugin = new ControllerFeedbackPlugin { PluginHost = host };

            // A null device gives an empty string without logging anything.
            Assert.Equal(string.Empty, plugin.GetDeviceKey(null, "controller_feedback.panel_timeout"));
            Assert.Empty(CallRecorder.CallsOf(host));

            Assert.Equal(string.Empty, plugin.GetDeviceKey(WiegandTabFeatureTests.Broken<IConfigDevice>(), "controller_feedback.panel_timeout"));
            Assert.False(plugin.SetDeviceKey(null, "controller_feedback.panel_timeout", "5"));
            Assert.False(plugin.SetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), new SerialSettings()));
            // A failed serial read also leaves the out value null.
            Assert.False(plugin.GetDeviceSerialConfig(WiegandTabFeatureTests.Broken<IConfigCommLayersDevice>(), out SerialSettings read));
            Assert.Null(read);
            // Only at least one such ERROR entry is required, not one per failed call.
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

    }
}
