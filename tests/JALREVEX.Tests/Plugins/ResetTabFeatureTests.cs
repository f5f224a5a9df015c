/*
 * Checks the reset plugin's three operations: a reset of chosen configuration settings, a reset of
 * crypto keys, and a hard reset. The first test runs against the shared terminal reached through
 * WiegandTabFeatureTests.OnTerminal. For that reason the class joins the MaciStandIn collection,
 * so xUnit does not run it in parallel with the other classes there. The remaining tests use
 * CallRecorder doubles or Broken devices. Failures log their DeviceException and return false, and
 * only the successful hard reset is followed by a host Disconnect.
 */
using System.Collections.Generic;
using System.Linq;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ResetTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class ResetTabFeatureTests
    {
        [Fact]
        public void ChosenSettingsAreResetOnTheTerminal()
        {
            ResetPlugin plugin = new ResetPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigIPRestrictionDevice restriction = (IConfigIPRestrictionDevice)terminal;
                // An authorized IP and an unrelated config value are both set first, so the reset
                // can be shown to clear only the list that was chosen.
                restriction.addAuthorizedIP("10.0.0.5");
                ((IConfigDevice)terminal).SetConfig("ucc.trigger_event", "9");

                Assert.True(plugin.ResetConfigToFactory((IConfigDevice)terminal, new List<FactoryResetSettings> { FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST }));

                // The list is back to its factory state (empty); a setting not chosen is kept.
                restriction.getAuthorizedIP(IPVersion.IPv4, out List<string> ips);
                Assert.Empty(ips);
                Assert.Equal("9", ((IConfigDevice)terminal).GetConfig("ucc.trigger_event"));
            });
        }

        [Fact]
        public void DeviceFailuresAreLoggedAndReportedAsFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ResetPlugin plugin = new ResetPlugin { PluginHost = host };
            IConfigDevice device = WiegandTabFeatureTests.Broken<IConfigDevice>();

            Assert.False(plugin.ResetConfigToFactory(device, new List<FactoryResetSettings> { FactoryResetSettings.FACTORY_WIFI }));
            Assert.False(plugin.ResetCryptoKeysToFactory(device, new List<CryptographicKeyType> { CryptographicKeyType.SEOS_KEYS }));
            // HardReset takes an IConfigResetSettingsDevice, so it gets its own Broken double.
            Assert.False(plugin.HardReset(WiegandTabFeatureTests.Broken<IConfigResetSettingsDevice>(), true));
            // No disconnect after a failed hard reset; each failure logs its exception as an error.
            Assert.DoesNotContain(CallRecorder.CallsOf(host), c => c.Name == "Disconnect");
            // Each of the three failures logs the exception as the third argument; the Length
            // check skips host calls with fewer arguments.
            Assert.Equal(3, CallRecorder.CallsOf(host).Count(c => c.Args.Length > 2 && c.Args[2] is DeviceException));
        }

        [Fact]
        public void HardResetKeepsTheChosenEthernetSettingAndDisconnects()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            IConfigResetSettingsDevice device = CallRecorder.Create<IConfigResetSettingsDevice>();

            Assert.True(new ResetPlugin { PluginHost = host }.HardReset(device, false));

            // The flag given to the plugin's HardReset must reach the device's HardReset
            // unchanged, as its first argument.
            Assert.False((bool)Assert.Single(CallRecorder.CallsOf(device), c => c.Name == "HardReset").Args[0]);
            Assert.Equal("Disconnect", CallRecorder.CallsOf(host).Last().Name);
        }
    }
}
