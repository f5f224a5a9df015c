using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DESFireKeysConfigTabFeature;
using JALREVEX.Tests.Plugins.DeviceSettings;
using Xunit;

namespace JALREVEX.Tests.Plugins.ContactlessSecurity
{
    // DeriveKey (it shows a MessageBox on failure), the view and RangeValidation need WPF at run time:
    // what runs here is the device lookup that DeriveKey starts with.
    public class DESFireKeysConfigTests
    {
        [Fact]
        public void KeysGoOnlyToADeviceWithAKeyStore()
        {
            var terminal = new FakeCryptoTerminal();
            var host = new RecordingHost { Selected = terminal };
            var plugin = new DESFireKeysConfigPlugin { PluginHost = host };

            Assert.True(plugin.CanProcess(terminal));
            Assert.Same(terminal, plugin.GetCryptoDevice());
            Assert.Empty(host.Logs);

            host.Selected = new PlainDevice();
            Assert.False(plugin.CanProcess(host.Selected));
            Assert.Null(plugin.GetCryptoDevice());
            var log = Assert.Single(host.Logs);
            Assert.Equal(EnumLogLevel.ERROR, log.Level);
            Assert.StartsWith("Connected device does not support Plugin", log.Data);
        }
    }
}
