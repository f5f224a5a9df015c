/*
 * Checks the videophone plugin's profile write and read, its diagnostic export, and its failure
 * handling. Profile writes and reads run on the shared terminal reached through
 * WiegandTabFeatureTests.OnTerminal, hence the MaciStandIn collection; the failure test uses a
 * Broken double. The export takes its host as an argument, and the export test never sets
 * PluginHost.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.VideoSettingsTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    [Collection("MaciStandIn")]
    public class VideoSettingsTests
    {
        private readonly IPluginHost host = CallRecorder.Create<IPluginHost>();
        private readonly VideoPhoneSettingsPlugin plugin = new VideoPhoneSettingsPlugin();

        /// <summary>
        /// Arguments in order: profile name, IP address, port.
        /// </summary>
        private static VideophoneParams Profile(string name, string ip, uint port) => new VideophoneParams(name, ip, port);

        [Fact]
        public void ProfilesAreAddedDeletedAndReadBackFromTheTerminal()
        {
            plugin.PluginHost = host;
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigVideophoneDevice device = (IConfigVideophoneDevice)terminal;
                Assert.True(plugin.SetDeviceVideophoneConfig(device, new List<VideophoneParams> { Profile("Door", "127.0.0.1", 5060), Profile("Gate", "::1", 5061) }));
                // Delete writes the remaining list.
                Assert.True(plugin.SetDeviceVideophoneConfig(device, new List<VideophoneParams> { Profile("Gate", "::1", 5061) }));

                Assert.True(plugin.GetDeviceVideophoneConfig(device, out List<VideophoneParams> read));
                // Only the second list remains, so each set replaces the whole profile list
                // instead of adding to it.
                Assert.Equal(new[] { ("Gate", "::1", 5061u) }, read.Select(p => (p.profileName, p.ipAddress, p.portNumber)));
            });
            // Successful writes and reads log nothing.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void ExportListsProfilesWithAnAddressAndPortThroughTheCallersHost()
        {
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                ((IConfigVideophoneDevice)terminal).setVideophoneParameters(new List<VideophoneParams>
                    { Profile("Door", "127.0.0.1", 5060), Profile("Unset", "::", 5060), Profile("NoPort", "127.0.0.1", 0) });

                XmlNode root = plugin.GenerateDiagnosticExportNode(terminal, host, true);

                // Only Door is exported: the profile with the "::" address and the one with port 0
                // are left out.
                XmlNodeList entries = root.SelectNodes("//ExportXMLCommonEntity");
                Assert.Equal(new[] { ("Door", "127.0.0.1:5060") }, entries.Cast<XmlNode>().Select(e => (e["Key"].InnerText, e["Value"].InnerText)));
            });
            // An object that is not a videophone device gives no export node.
            Assert.Null(plugin.GenerateDiagnosticExportNode(new object(), host, true));
        }

        [Fact]
        public void DeviceFailuresAreLoggedAsErrorsAndGiveFalseOrNull()
        {
            plugin.PluginHost = host;
            IConfigVideophoneDevice broken = WiegandTabFeatureTests.Broken<IConfigVideophoneDevice>();

            Assert.False(plugin.GetDeviceVideophoneConfig(broken, out List<VideophoneParams> read));
            Assert.Null(read);
            Assert.False(plugin.SetDeviceVideophoneConfig(broken, new List<VideophoneParams>()));
            // Both failures log an ERROR that carries the DeviceException.
            Assert.Equal(2, CallRecorder.CallsOf(host).Count(c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException));
            // A null device is not accepted for export.
            Assert.False(plugin.CanExportFrom(null));
        }
    }
}
