using System.Collections.Generic;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.AuthorizeIPTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class AuthorizeIPTests
    {
        [Fact]
        public void AddressesAndRangesAreAddedExportedPerVersionAndDeletedOnTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            AuthorizedIPPlugin plugin = new AuthorizedIPPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigIPRestrictionDevice device = (IConfigIPRestrictionDevice)terminal;
                // One IPv4 address, one IPv6 address and one IPv4 range are stored, so each export
                // group gets exactly one entry.
                Assert.True(plugin.SetAuthorizedIP(device, "127.0.0.1"));
                Assert.True(plugin.SetAuthorizedIP(device, "::1"));
                Assert.True(plugin.SetAuthorizedIPRange(device, "127.0.0.2", "127.0.0.9"));

                Dictionary<string, string> entries = new Dictionary<string, string>();
                // The XPath takes the entries under every group element of Authorized_IP_Settings.
                // Dictionary.Add throws on a repeated key, so no key may appear twice.
                foreach (XmlNode entry in plugin.GenerateDiagnosticExportNode(device, host, true).SelectNodes("Authorized_IP_Settings/*/ExportXMLCommonEntity"))
                    entries.Add(entry["Key"].InnerText, entry["Value"].InnerText);
                // Keys are built from the entry kind, the IP version and a 1-based position. A
                // range value is written as "first : last".
                Assert.Equal(new Dictionary<string, string>
                {
                    ["Authorized IP Address_IP v4_1"] = "127.0.0.1",
                    ["Authorized IP Address_IP v6_1"] = "::1",
                    ["Authorized IP Address Range_IP v4_1"] = "127.0.0.2 : 127.0.0.9",
                }, entries);

                Assert.True(plugin.DeleteAuthorizedIPRange(device, "127.0.0.2", "127.0.0.9"));
                Assert.True(plugin.DeleteAuthorizedIP(device, "::1"));
                // After the deletions, the IPv6 address list and the IPv4 range list come back
                // empty. Reading an empty list still succeeds.
                Assert.True(plugin.GetAuthorizedIP(device, IPVersion.IPv6, out List<string> v6));
                Assert.True(plugin.GetAuthorizedIPRange(device, IPVersion.IPv4, out List<string> first, out List<string> last));
                Assert.Empty(v6);
                Assert.Empty(first);
            });
            // Success paths log nothing, so the recorder saw no host call.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndReturnFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            AuthorizedIPPlugin plugin = new AuthorizedIPPlugin { PluginHost = host };
            IConfigIPRestrictionDevice device = WiegandTabFeatureTests.Broken<IConfigIPRestrictionDevice>();

            Assert.False(plugin.SetAuthorizedIP(device, "127.0.0.1"));
            // On failure the out lists are left null rather than empty.
            Assert.False(plugin.GetAuthorizedIPRange(device, IPVersion.IPv4, out List<string> first, out List<string> last));
            Assert.Equal((null, null), (first, last));
            // Log receives the level as its first argument and the exception as its third.
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

    }
}
