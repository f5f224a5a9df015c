/*
 * Tests CalibrateTouchscreenPlugin with recording fakes. Register adds one button, and the host
 * keeps it as a pair of button and tab name. The button is enabled only while the host's selected
 * device can calibrate. CalibrateTouchscreen calls calibrateTouchscreen and then IsConnected. If
 * the first call throws, it stops there, logs an ERROR with that exception and returns false.
 */
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.CalibrateTouchscreenFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins.DeviceSettings
{
    public class CalibrateTouchscreenFeatureTests
    {
        [Fact]
        public void RegisteredButtonCalibratesAnMA5GTerminalAndWaitsForIt()
        {
            var terminal = new FakeTerminal();
            var host = new RecordingHost { Selected = terminal };
            var plugin = new CalibrateTouchscreenPlugin();
            plugin.Register(host);

            // Exactly one button is registered. The pair is deconstructed into the button and its
            // tab name.
            var (button, tab) = Assert.Single(host.Buttons);
            Assert.Equal(("Calibrate Touchscreen", "Calibrate Touchscreen"), (button.Name, tab));
            Assert.True(button.IsEnabled);
            Assert.True(plugin.CalibrateTouchscreen(terminal));
            // IsConnected comes after the calibration call, so the plugin waits on the terminal
            // after calibrating.
            Assert.Equal(new[] { "calibrateTouchscreen", "IsConnected" }, terminal.Calls);
        }

        [Fact]
        public void ButtonIsDisabledWithoutADeviceThatCanCalibrate()
        {
            var host = new RecordingHost();
            new CalibrateTouchscreenPlugin().Register(host);
            IButtonFeature button = host.Buttons[0].Button;

            // With no device selected the button starts disabled.
            Assert.False(button.IsEnabled);
            host.Select(new PlainDevice());
            // Selecting a device without calibration support keeps it disabled.
            Assert.False(button.IsEnabled);
        }

        [Fact]
        public void FailedCalibrationIsLogged()
        {
            var error = new DeviceException("Error calibrating touchscreen");
            // Fail returns the same exception for every call, so the first call already throws.
            var terminal = new FakeTerminal { Fail = call => error };
            var host = new RecordingHost();
            var plugin = new CalibrateTouchscreenPlugin();
            plugin.Register(host);

            Assert.False(plugin.CalibrateTouchscreen(terminal));
            // After the failure IsConnected is never called.
            Assert.Equal(new[] { "calibrateTouchscreen" }, terminal.Calls);
            // The logged exception is the very instance the terminal threw.
            Assert.Contains(host.Logs, l => l.Level == EnumLogLevel.ERROR && l.Ex == error);
        }
    }
}
