/*
 * Checks that the passphrase plugin passes a passphrase change to the crypto device, and that a
 * device refusal becomes a false result plus an error log. Each test gives the plugin a
 * RecordingHost and a CallRecorder-made ICryptoDevice, then inspects the recorded calls or logs.
 */
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.PassphraseConfigurationTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins.DeviceSettings
{
    public class PassphraseConfigurationTests
    {
        [Fact]
        public void ChangePassphraseSetsItForTheChosenProfile()
        {
            var plugin = new PassphraseConfigurationPlugin { PluginHost = new RecordingHost() };
            ICryptoDevice device = CallRecorder.Create<ICryptoDevice>();

            Assert.True(plugin.ChangePassphrase(device, PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1, "RALSALIO_pass"));
            // Assert.Single fails on any extra device call, so exactly one call is allowed:
            // SetPassphrase, with the profile and the text as its first two arguments.
            var (name, args) = Assert.Single(CallRecorder.CallsOf(device));
            Assert.Equal(("SetPassphrase", PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1, "RALSALIO_pass"), (name, args[0], args[1]));
        }

        [Fact]
        public void RefusedPassphraseIsLoggedAndReportedAsFailure()
        {
            var host = new RecordingHost();
            var plugin = new PassphraseConfigurationPlugin { PluginHost = host };
            var error = new DeviceException("Invalid passphrase");
            // The handler throws the same exception on every call, whatever method the plugin
            // uses, so the log check below can match it by reference.
            ICryptoDevice device = CallRecorder.Create<ICryptoDevice>((method, args) => throw error);

            Assert.False(plugin.ChangePassphrase(device, PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0, "x"));
            Assert.Contains(host.Logs, l => l.Level == EnumLogLevel.ERROR && l.Ex == error);
        }

    }
}
