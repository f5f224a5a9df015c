/*
 * Checks the USB script plugin on disk. It decrypts the request that WriteUsbScript produced, and
 * it builds an encrypted response for ReadUSBresponseScript to decode. Each test instance creates
 * a unique folder under the temp path in its constructor and removes it with its contents in
 * Dispose. File names come from the ScriptRequestFile and ScriptresponseFile app settings.
 * ManualStream encrypts with the same key on both sides, which lets the test read the request and
 * write a matching response.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.UsbScriptConfigurationTabFeature;
using JALREVEX.ThriftConfiguration;
using Thrift.Protocol;
using Xunit;
using ScreenParameter = JALREVEX.Plugins.UsbScriptConfigurationTabFeature.ConfigurationParameter;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// The USB script screen's plugin: it writes the encrypted request into the chosen folder and reads
    /// the terminal's response back through ThriftCommands (%TEMP% work files shared with UsbScriptTests).
    /// </summary>
    [Collection("UsbScriptTempFiles")]
    public class UsbScriptConfigurationTests : IDisposable
    {
        /// <summary>
        /// The passphrase used both to encrypt and to decrypt the script files.
        /// </summary>
        private const string Key = "Usb-Key-0042";
        /// <summary>
        /// The GUID suffix keeps folders apart; xUnit creates a new instance for each test, so each
        /// test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "usbscreen-" + Guid.NewGuid().ToString("N"));
        private readonly IPluginHost host = CallRecorder.Create<IPluginHost>();
        private readonly UsbScriptConfigurationPlugin plugin;

        public UsbScriptConfigurationTests()
        {
            Directory.CreateDirectory(folder);
            plugin = new UsbScriptConfigurationPlugin { PluginHost = host };
        }

        /// <summary>
        /// The recursive delete removes the plain and encrypted files the test leaves behind.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        private static string Setting(string key) => ConfigurationManager.AppSettings[key];

        private static JALREVEX.Plugins.UsbScriptConfigurationTabFeature.ChangeProtocolCommandParameter ChangeProtocol(Terminal_protocol chosen) =>
            new JALREVEX.Plugins.UsbScriptConfigurationTabFeature.ChangeProtocolCommandParameter { CommandName = "Change protocol", SelectedChangeProtocolParameter = new ChangeProtocolParameterItems(chosen, "chosen") };

        /// <summary>
        /// Collects the message text of each ERROR-level host log call.
        /// </summary>
        private List<string> Errors() => CallRecorder.CallsOf(host).FindAll(c => (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR).ConvertAll(c => (string)c.Args[1]);

        [Fact]
        public void ScriptIsWrittenForTheUsbKeyAndTheTerminalsResponseReadBack()
        {
            var screen = new ScreenParameter { WriteChangeProtocolCommand = true, ChangeProtocolCommandParameters = ChangeProtocol(Terminal_protocol.MA_legacy) };

            Assert.True(plugin.WriteUsbScript(folder, Key, screen));
            string plain = Path.Combine(folder, "plain");
            // Decrypts the request with the same key into a plain file, so its Thrift message can
            // be read back.
            new ManualStream(true).DecryptContent(plain, Path.Combine(folder, Setting("ScriptRequestFile")), Key);
            using (var prot = new TBinaryProtocol(new ManualStream(plain, true)))
            {
                // The request must begin with a terminal_switch_protocol message whose arguments
                // carry the protocol chosen on the screen.
                Assert.Equal("terminal_switch_protocol", prot.ReadMessageBegin().Name);
                var switchProtocol = new MA5G_generic_commands.terminal_switch_protocol_args();
                switchProtocol.Read(prot);
                Assert.Equal(Terminal_protocol.MA_legacy, switchProtocol.Protocol);
            }

            // The terminal's answer, encrypted with the same passphrase.
            using (var prot = new TBinaryProtocol(new ManualStream(plain + "2", false)))
            {
                // Writes a Reply with the same message name, and with Success set to standard in
                // the result, shaped like a terminal's answer.
                prot.WriteMessageBegin(new TMessage("terminal_switch_protocol", TMessageType.Reply, 0));
                new MA5G_generic_commands.terminal_switch_protocol_result { Success = Terminal_protocol.standard }.Write(prot);
            }
            // Encrypted under the response file name from the settings, where
            // ReadUSBresponseScript looks for it.
            new ManualStream(true).EncryptContent(plain + "2", Path.Combine(folder, Setting("ScriptresponseFile")), Key);

            // One command was written, so exactly one result row is expected.
            JALREVEX.ThriftConfiguration.CommandParameter row = Assert.Single(plugin.ReadUSBresponseScript(folder, Key).CommandParameterResults);
            Assert.True(row.CommandExecutionSuccess);
            // The result text ends with the protocol name returned in Success.
            Assert.EndsWith("standard", row.CommandExecutionResult);
            Assert.Empty(Errors());
        }

        [Fact]
        public void ScriptsThatCannotBeWrittenOrReadAreFailures()
        {
            string missing = Path.Combine(folder, "no-such-folder");
            var screen = new ScreenParameter { WriteChangeProtocolCommand = true, ChangeProtocolCommandParameters = ChangeProtocol(Terminal_protocol.standard) };

            Assert.False(plugin.WriteUsbScript(missing, Key, screen));
            // When the target folder is missing, no request file is left in the temp path.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Setting("ScriptRequestFile"))));
            // No script in the folder: no result.
            Assert.Null(plugin.ReadUSBresponseScript(folder, Key));
            // Exactly one logged error carries the read-failure prefix.
            Assert.Single(Errors(), e => e.StartsWith("Read USB script result : "));
        }
    }
}
