/*
 * Tests ConnectionQuickConfigPlugin and its TLS helpers on the object that
 * WiegandTabFeatureTests.OnTerminal passes in. It covers IP, serial, Wi-Fi and mobile settings
 * that round-trip and show up in the diagnostic export, cancelling a certificate the reconnected
 * terminal cannot commit, TLS port rules and moving TCP off the TLS port, upload preconditions,
 * DataContext validity and next-step texts, and profile index mappings. HostOf builds a host whose
 * GiveSelectedDevice returns the given terminal.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ConnectionQuickConfigTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// xUnit runs test classes that share a named collection one after another, not in parallel.
    /// </summary>
    [Collection("MaciStandIn")]
    public class ConnectionQuickConfigTests : IDisposable
    {
        /// <summary>
        /// Both files exist and are empty from construction on; tests that need content write it
        /// themselves.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private readonly string file2 = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
            File.Delete(file2);
        }

        /// <summary>A host whose selected device is the given terminal.</summary>
        private static IPluginHost HostOf(RalsalioDevice terminal) =>
            CallRecorder.Create<IPluginHost>((m, a) => m.Name == "GiveSelectedDevice" ? terminal : null);

        [Fact]
        public void IpSerialWifiAndMobileSettingsAreWrittenReadBackAndExported()
        {
            // This host answers nothing. The last assertion checks that the whole round trip
            // logged no ERROR.
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ConnectionQuickConfigPlugin plugin = new ConnectionQuickConfigPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigCommLayersDevice device = (IConfigCommLayersDevice)terminal;
                // Static IPv4 settings on Ethernet with DHCP off, so the address, mask and gateway
                // must all be kept.
                Assert.True(plugin.SetDeviceIPConfig(device, new IPSettings
                {
                    Channel = IPChannel.ETHERNET, Version = IPVersion.IPv4, DHCP = false, IPAddress = "127.0.0.2",
                    NetworkMaskOrPrefixLength = "255.0.0.0", GatewayAddress = "127.0.0.1", HostName = "door"
                }));
                // The read selects by channel and version and must return the address, host name
                // and DHCP flag that were written.
                Assert.True(plugin.GetDeviceIPConfig(device, IPChannel.ETHERNET, IPVersion.IPv4, out IPSettings ip));
                Assert.Equal(("127.0.0.2", "door", false), (ip.IPAddress, ip.HostName, ip.DHCP));

                Assert.True(plugin.SetDeviceSerialConfig(device, new SerialSettings
                {
                    netID = 7, baudRate = BaudRate.BAUD_38400, dataBits = DataBits.DATA_BITS_8, stopBits = StopBits.STOP_BITS_1,
                    parityBit = ParityBit.ODD_PARITY, communicationSystemType = SerialCommunicationSystemType.FULL_DUPLEX
                }));
                Assert.True(plugin.GetDeviceSerialConfig(device, out SerialSettings serial));
                // netID is compared as 7u because the field is unsigned.
                Assert.Equal((7u, BaudRate.BAUD_38400, SerialCommunicationSystemType.FULL_DUPLEX), (serial.netID, serial.baudRate, serial.communicationSystemType));

                WifiNetworkInfo wifi = new WifiNetworkInfo { SSID = "site", BSSID = "00:11:22:33:44:55", encryption = WifiEncryptionType.WPA2_PSK, password = "secret", frequency = 2412 };
                // The first argument is null in both Wi-Fi calls, so the plugin must work without
                // it.
                Assert.True(plugin.SetDeviceWifiConfig(null, device, wifi));
                Assert.True(plugin.GetDeviceWifiConfig(null, device, out WifiNetworkInfo readWifi, out bool connected));
                // Connected must read false even though the network settings were written.
                Assert.Equal(("site", WifiEncryptionType.WPA2_PSK, false), (readWifi.SSID, readWifi.encryption, connected));

                Assert.True(plugin.SetMobileNetworkConfig(device, new MobileNetworkConfig { AccessPointName = "apn", AccessNumber = "*99#", Username = "u", PinCode = "0000" }));
                Assert.True(plugin.GetMobileNetworkConfig(device, out MobileNetworkConfig mobile));
                Assert.Equal(("apn", "*99#"), (mobile.AccessPointName, mobile.AccessNumber));

                // The XPath finds ExportXMLCommonEntity Value nodes at any depth. The value "7" is
                // the serial netID written as text.
                XmlNode export = plugin.GenerateDiagnosticExportNode(terminal, host, true);
                string[] values = export.SelectNodes("//ExportXMLCommonEntity/Value").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
                Assert.Contains("127.0.0.2", values);
                Assert.Contains("site", values);
                Assert.Contains("7", values);
            });
            Assert.DoesNotContain(CallRecorder.CallsOf(host), c => (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR);
        }

        [Fact]
        public void ACertificateThatTheNewConnectionFailsToCommitIsCancelled()
        {
            // The profile file only has to exist and have some content.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                // The reconnection hands back the plain TCP terminal, which refuses to commit a certificate.
                IPluginHost host = CallRecorder.Create<IPluginHost>((m, a) => m.Name == "CreateNetworkDevice" ? terminal : null);
                ConnectionQuickConfigPlugin plugin = new ConnectionQuickConfigPlugin { PluginHost = host };
                // The call must return false. Afterwards the SSL_COMPONENT file list must be
                // empty, so the uploaded certificate is gone.
                Assert.False(plugin.RotateTlsCertificate(terminal,
                    new ConnectionQuickConfigPlugin.TlsProfile { ProfileIndex = 0, Pkcs12Path = file, Passphrase = "pass" },
                    new ConnectionQuickConfigPlugin.ConnectionParameters { ConnectionPort = terminal.PortNumber }));
                ((IConfigFilesDevice)terminal).GetFileList(FileType.SSL_COMPONENT, out var certificates);
                Assert.Empty(certificates);
            });
        }

        [Fact]
        public void EnableTlsAcceptsPorts1024To65535OtherThanTcpAndMovesTcpOffTheTlsPort()
        {
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                ConnectionQuickConfigPlugin plugin = new ConnectionQuickConfigPlugin { PluginHost = HostOf(terminal) };
                IConfigDevice config = (IConfigDevice)terminal;
                // The current TCP port is 8443, so asking for 8443 as the TLS port is a collision.
                DataContext data = new DataContext { CurrentTcpPort = 8443 };
                // The refused values are: below 1024, above 65535, equal to the TCP port, and not
                // a number.
                foreach (string refused in new[] { "1023", "65536", "8443", "port" })
                {
                    data.RequestedTlsPort = refused;
                    Assert.Throws<InvalidOperationException>(() => TlsConfiguration.EnableTls(plugin, data, out _, out _));
                }

                data.RequestedTlsPort = "11010";
                // The outputs and the terminal keys must agree: primary port 11011 for TCP,
                // secondary port 11010 for TLS, and SSL connection mode 1.
                TlsConfiguration.EnableTls(plugin, data, out string tcpPort, out string tlsPort);
                Assert.Equal(("11011", "11010"), (tcpPort, tlsPort));
                Assert.Equal(("11011", "11010", "1"), (config.GetConfig("in_channel.primary_port"), config.GetConfig("in_channel.secondary_port"), config.GetConfig("in_channel.SSL_conn_mode")));

                // Enabling TCP on the TLS port moves it off that port.
                config.SetConfig("in_channel.primary_port", "11010");
                // The primary port now sits on TLS port 11010. ConfigureTcp(true) must report
                // 11011 instead, write it, and set the TCP channel state to 1.
                Assert.True(plugin.ConfigureTcp(config, true, out tcpPort));
                Assert.Equal(("11011", "11011", "1"), (tcpPort, config.GetConfig("in_channel.primary_port"), config.GetConfig("comm_channels_state.TCP")));
                // Disabling TCP sets only the channel state to 0.
                Assert.True(plugin.ConfigureTcp(config, false, out tcpPort));
                Assert.Equal("0", config.GetConfig("comm_channels_state.TCP"));
            });
        }

        [Fact]
        public void TlsProfileUploadNeedsAFileAndAPassphraseAndSetsBoth()
        {
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IPluginHost host = HostOf(terminal);
                ConnectionQuickConfigPlugin plugin = new ConnectionQuickConfigPlugin { PluginHost = host };
                // The path with ".missing" appended does not exist, so the first upload is
                // refused.
                DataContext data = new DataContext { TlsFileType = TlsFileType.TlsProfileFile, TlsProfilePath = file + ".missing", SelectedTlsProfile = 1 };
                Assert.Throws<InvalidOperationException>(() => TlsConfiguration.UploadTlsProfileFile(plugin, data, "pass"));
                data.TlsProfilePath = file;
                // The file exists now, so this refusal comes from the empty passphrase alone.
                Assert.Throws<InvalidOperationException>(() => TlsConfiguration.UploadTlsProfileFile(plugin, data, string.Empty));

                // A successful upload is logged at INFO with a message ending in the TLS upload
                // success text.
                TlsConfiguration.UploadTlsProfileFile(plugin, data, "pass");
                Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.INFO && ((string)c.Args[1]).EndsWith(";INFOMSG_TLS_FILE_UPLOAD;SUCCESS"));
            });
        }

        [Fact]
        public void ProfileDataNeedsTheConnectFilesOnlyWhenACommitIsRequired()
        {
            // Secured rotation is supported and the selected profile equals the active one, so a
            // commit is required. The profile data then also needs both connect files.
            DataContext data = new DataContext { TlsProfilePath = file, SupportsSecuredTlsRotation = true, SelectedTlsProfile = 2, ActiveTlsProfile = 2 };
            Assert.True(data.CommitRequired);
            Assert.False(data.IsTlsProfileDataValid);
            data.TlsConnectTerminalCaPath = file;
            data.TlsConnectClientCertificatePath = file2;
            Assert.True(data.IsTlsProfileDataValid);
            Assert.Equal("TLS_LABEL_NEXT_STEPS_TLS_COMMIT", data.NextStepsText);

            // Selecting another profile clears CommitRequired, and the next-steps text changes
            // with it.
            data.SelectedTlsProfile = 1;
            Assert.False(data.CommitRequired);
            Assert.Equal("TLS_LABEL_NEXT_STEPS_OTHER_PROFILE", data.NextStepsText);

            // The legacy data is valid only once both the terminal certificate path and the peer
            // CA path are set.
            data.TerminalCertificatePath = file;
            Assert.False(data.IsLegacyTlsDataValid);
            data.PeerCertificateAuthorityPath = file2;
            Assert.True(data.IsLegacyTlsDataValid);
        }

        [Fact]
        public void ProfileIdsAndIndexesMapToTheTlsFileSubTypes()
        {
            // Profile ids map to their number, indexes map to SSL_PROFILE subtypes, and index 4 is
            // out of range.
            Assert.Equal(3, ProfileId.TLS_PROFILE_3.ToProfileIndex());
            Assert.Equal(FileSubType.SSL_PROFILE_2, 2.ToFileSubType());
            Assert.Throws<ArgumentOutOfRangeException>(() => 4.ToFileSubType());
        }
    }
}
