/*
 * Checks the reboot plugin, which has one button on the "Reboot" tab. The button is enabled only
 * for a rebootable selected device. RebootDevice sends Reboot, then polls IsConnected until the
 * terminal answers or the attempts run out. Registered sets the host's selection before Register,
 * because the button's state comes from that selection.
 */
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.RebootFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins.DeviceSettings
{
    /// <summary>The test App.config sets DeviceConnectionMaxAttempt to 3 and 1 ms waits.</summary>
    public class RebootFeatureTests
    {
        private static (RebootPlugin, RecordingHost) Registered(RalsalioDevice selected)
        {
            var host = new RecordingHost { Selected = selected };
            var plugin = new RebootPlugin();
            plugin.Register(host);
            return (plugin, host);
        }

        [Fact]
        public void RegisteredRebootButtonRebootsAndWaitsForTheTerminal()
        {
            var terminal = new FakeTerminal();
            var (plugin, host) = Registered(terminal);

            var (button, tab) = Assert.Single(host.Buttons);
            Assert.Equal(("Reboot", "Reboot"), (button.Name, tab));
            Assert.True(button.IsEnabled);
            Assert.True(plugin.RebootDevice(terminal));
            // A single IsConnected after Reboot means the first poll succeeded and polling stopped
            // there.
            Assert.Equal(new[] { "Reboot", "IsConnected" }, terminal.Calls);
        }

        [Fact]
        public void ButtonIsDisabledWithoutARebootableDevice()
        {
            // Both a null selection and a PlainDevice leave the button disabled.
            Assert.False(Registered(null).Item2.Buttons[0].Button.IsEnabled);
            Assert.False(Registered(new PlainDevice()).Item2.Buttons[0].Button.IsEnabled);
        }

        [Fact]
        public void RebootFailsWhenTheTerminalDoesNotComeBack()
        {
            var terminal = new FakeTerminal { Fail = call => call == "IsConnected" ? new DeviceException("down") : null };
            var (plugin, host) = Registered(terminal);

            Assert.False(plugin.RebootDevice(terminal));
            // With DeviceConnectionMaxAttempt at 3, a terminal that never answers is polled three
            // times before RebootDevice gives up and logs the fixed message.
            Assert.Equal(new[] { "Reboot", "IsConnected", "IsConnected", "IsConnected" }, terminal.Calls);
            Assert.Contains(host.Logs, l => l.Level == EnumLogLevel.ERROR && l.Data == "Device is not connected after rebooting");
        }

        [Fact]
        public void RefusedRebootIsLoggedAndNotPolled()
        {
            var error = new DeviceException("The device didn't reboot as requested.");
            var terminal = new FakeTerminal { Fail = call => error };
            var (plugin, host) = Registered(terminal);

            Assert.False(plugin.RebootDevice(terminal));
            // A refused Reboot ends the call at once, with no IsConnected poll after it.
            Assert.Equal(new[] { "Reboot" }, terminal.Calls);
            Assert.Contains(host.Logs, l => l.Level == EnumLogLevel.ERROR && l.Ex == error);
        }
    }
}
