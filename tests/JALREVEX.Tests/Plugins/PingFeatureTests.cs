/*
 * Checks the ping plugin's registration and ping. Register adds one button on the host's "Device
 * Settings" tab, and the button's IsEnabled follows the host's selected device. PingDevice asks
 * the terminal IsConnected. A terminal that fails makes PingDevice return false and log the
 * exception as an error.
 */
using System.ComponentModel;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.PingFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins.DeviceSettings
{
    public class PingFeatureTests
    {
        [Fact]
        public void RegisteredPingButtonPingsTheSelectedTerminal()
        {
            var terminal = new FakeTerminal();
            var host = new RecordingHost { Selected = terminal };
            var plugin = new PingPlugin();
            plugin.Register(host);

            var (button, tab) = Assert.Single(host.Buttons);
            Assert.Equal(("Ping", "Device Settings"), (button.Name, tab));
            Assert.True(button.IsEnabled);
            Assert.True(plugin.PingDevice(terminal));
            // Only IsConnected is expected, so a ping must send no other terminal command.
            Assert.Equal(new[] { "IsConnected" }, terminal.Calls);
        }

        [Fact]
        public void ButtonNeedsASelectedDeviceThatImplementsIDevice()
        {
            var host = new RecordingHost();
            new PingPlugin().Register(host);
            IButtonFeature button = host.Buttons[0].Button;
            string changed = null;
            // Keeps the last property name raised, so the check below shows that a new selection
            // announces IsEnabled even when its value stays false.
            button.PropertyChanged += (s, e) => changed = e.PropertyName;

            Assert.False(button.IsEnabled);
            // A PlainDevice selection is not enough to enable the button; the FakeTerminal
            // selected afterwards is.
            host.Select(new PlainDevice());
            Assert.Equal("IsEnabled", changed);
            Assert.False(button.IsEnabled);
            host.Select(new FakeTerminal());
            Assert.True(button.IsEnabled);
        }

        [Fact]
        public void PingFailsAndLogsWhenTheTerminalDoesNotAnswer()
        {
            var error = new DeviceException("Communication with the device failed");
            // Fail returns the same exception for every call, so the error log can be matched by
            // reference.
            var terminal = new FakeTerminal { Fail = call => error };
            var host = new RecordingHost();
            var plugin = new PingPlugin();
            plugin.Register(host);

            Assert.False(plugin.PingDevice(terminal));
            Assert.Contains(host.Logs, l => l.Level == EnumLogLevel.ERROR && l.Ex == error);
        }
    }
}
