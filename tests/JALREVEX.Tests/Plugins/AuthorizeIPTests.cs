using System.Collections.Generic;
using System.Linq;
using System.Xml;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.AuthorizeIPTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    public class AuthorizeIPTests
    {
        /// <summary>IP restriction list of a terminal, or one that throws DeviceException when Broken.</summary>
        private class IPRestriction : IConfigIPRestrictionDevice
        {
            public bool Broken;
            public readonly List<string> Addresses = new List<string>();
            public readonly List<(string First, string Last)> Ranges = new List<(string, string)>();

            private void Check() { if (Broken) throw new DeviceException("refused"); }
            private static IPVersion VersionOf(string ip) => ip.Contains(':') ? IPVersion.IPv6 : IPVersion.IPv4;
            public void addAuthorizedIP(string ip) { Check(); Addresses.Add(ip); }
            public void addAuthorizedIPRange(string first, string last) { Check(); Ranges.Add((first, last)); }
            public void deleteAuthorizedIP(string ip) { Check(); Addresses.Remove(ip); }
            public void deleteAuthorizedIPRange(string first, string last) { Check(); Ranges.Remove((first, last)); }
            public void getAuthorizedIP(IPVersion version, out List<string> ips) { Check(); ips = Addresses.Where(a => VersionOf(a) == version).ToList(); }
            public void getAuthorizedIPRange(IPVersion version, out List<string> first, out List<string> last)
            {
                Check();
                first = Ranges.Where(r => VersionOf(r.First) == version).Select(r => r.First).ToList();
                last = Ranges.Where(r => VersionOf(r.First) == version).Select(r => r.Last).ToList();
            }
        }

        [Fact]
        public void AddedAddressesAndRangesAreReadAndExportedPerVersion()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            AuthorizedIPPlugin plugin = new AuthorizedIPPlugin { PluginHost = host };
            IPRestriction device = new IPRestriction();

            Assert.True(plugin.SetAuthorizedIP(device, "127.0.0.1"));
            Assert.True(plugin.SetAuthorizedIP(device, "::1"));
            Assert.True(plugin.SetAuthorizedIPRange(device, "127.0.0.2", "127.0.0.9"));
            Assert.True(plugin.GetAuthorizedIP(device, IPVersion.IPv6, out List<string> v6));
            Assert.Equal(new[] { "::1" }, v6);

            Dictionary<string, string> entries = new Dictionary<string, string>();
            foreach (XmlNode entry in plugin.GenerateDiagnosticExportNode(device, host, true).SelectNodes("Authorized_IP_Settings/*/ExportXMLCommonEntity"))
                entries.Add(entry["Key"].InnerText, entry["Value"].InnerText);
            Assert.Equal("127.0.0.1", entries["Authorized IP Address_IP v4_1"]);
            Assert.Equal("::1", entries["Authorized IP Address_IP v6_1"]);
            Assert.Equal("127.0.0.2 : 127.0.0.9", entries["Authorized IP Address Range_IP v4_1"]);

            Assert.True(plugin.DeleteAuthorizedIPRange(device, "127.0.0.2", "127.0.0.9"));
            Assert.True(plugin.DeleteAuthorizedIP(device, "::1"));
            Assert.Equal(new[] { "127.0.0.1" }, device.Addresses);
            Assert.Empty(device.Ranges);
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndReturnFalse()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            AuthorizedIPPlugin plugin = new AuthorizedIPPlugin { PluginHost = host };
            IPRestriction device = new IPRestriction { Broken = true };

            Assert.False(plugin.SetAuthorizedIP(device, "127.0.0.1"));
            Assert.False(plugin.GetAuthorizedIPRange(device, IPVersion.IPv4, out List<string> first, out List<string> last));
            Assert.Null(first);
            Assert.Null(last);
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException);
        }

        [Theory]
        [InlineData("127.0.0.1", true, false)]
        [InlineData("::1", false, true)]
        [InlineData("fe80::1:2", false, true)]
        [InlineData("127.0.0.256", false, false)]
        [InlineData("127.0.01.1", false, false)]
        [InlineData("", false, false)]
        public void SetChecksTheAddressAgainstTheChosenVersionBeforeTheDevice(string address, bool ipv4Box, bool ipv6Box)
        {
            Assert.Equal(ipv4Box, RegxValidation.IsValidIP4(address));
            Assert.Equal(ipv6Box, RegxValidation.IsValidIP6(address));
        }
    }
}
