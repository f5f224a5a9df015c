/*
 * Tests ConfigurationKeyPlugin against CallRecorder proxies and a temporary file. It checks four
 * things: reads and writes reach IConfigDevice in a fixed order, device exceptions become failure
 * values, a reboot disconnects through the host, and key lists survive a save and load. xUnit
 * builds a new instance for each test, so each test has its own host recorder, plugin and
 * temporary file, and Dispose deletes that file after the test.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ConfigurationKeysTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    public class ConfigurationKeysTests : IDisposable
    {
        /// <summary>
        /// This host has no Answer, so every host call returns null or its type's default. The
        /// tests only look at the calls it records, such as Log and Disconnect.
        /// </summary>
        private readonly IPluginHost host = CallRecorder.Create<IPluginHost>();
        private readonly ConfigurationKeyPlugin plugin;
        /// <summary>
        /// Path.GetTempFileName already creates the empty file, so both the save test and the load
        /// test overwrite an existing file.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public ConfigurationKeysTests()
        {
            plugin = new ConfigurationKeyPlugin { PluginHost = host };
        }

        public void Dispose() => File.Delete(file);

        [Fact]
        public void ReadWriteAndApplyGoThroughTheConfigDevice()
        {
            var table = new Hashtable { { "tamper.state", "1" } };
            // Only GetFullConfig and GetConfig get answers. Every other call gets null, which
            // CallRecorder turns into the default of the return type.
            IConfigDevice device = CallRecorder.Create<IConfigDevice>((m, a) => m.Name == "GetFullConfig" ? table : m.Name == "GetConfig" ? "2" : null);

            Assert.Same(table, plugin.GetDeviceConfiguration(device));
            Assert.True(plugin.SetDeviceConfiguration(device, new Hashtable { { "tamper.state", "2" } }));
            Assert.True(plugin.SetDeviceKey(device, "tamper.state", "2"));
            Assert.Equal("2", plugin.GetDeviceKey(device, "tamper.state"));
            // The recorded names tie each plugin method to exactly one device call, in the order
            // the methods were called.
            Assert.Equal(new[] { "GetFullConfig", "SetFullConfig", "SetConfig", "GetConfig" }, CallRecorder.CallsOf(device).Select(c => c.Name));
        }

        [Fact]
        public void DeviceErrorsGiveFailureValues()
        {
            IConfigDevice failing = CallRecorder.Create<IConfigDevice>((m, a) => throw new DeviceException("no answer"));
            // The two exception types give different results: a DeviceException on a key read
            // gives an empty string, and a DeviceConnectionException gives null.
            IConfigDevice lost = CallRecorder.Create<IConfigDevice>((m, a) => throw new DeviceConnectionException("lost"));

            Assert.Empty(plugin.GetDeviceConfiguration(failing));
            Assert.False(plugin.SetDeviceConfiguration(failing, new Hashtable()));
            Assert.False(plugin.SetDeviceKey(failing, "a", "1"));
            Assert.Equal(string.Empty, plugin.GetDeviceKey(failing, "a"));
            Assert.Null(plugin.GetDeviceKey(lost, "a"));
        }

        [Fact]
        public void RebootWithoutRestoredConnectionDisconnects()
        {
            // With no Answer, every device call returns its default. Exactly one call, Reboot, may
            // reach the device, and the host must receive Disconnect.
            IDevice device = CallRecorder.Create<IDevice>();

            Assert.False(plugin.RebootDevice(device));
            Assert.Equal("Reboot", Assert.Single(CallRecorder.CallsOf(device)).Name);
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Disconnect");
        }

        [Fact]
        public void KeysSurviveSaveAndLoad()
        {
            // Three kinds of entry: value and type both set, an empty value with no type, and
            // default attributes. After loading, the empty value must still count as present, and
            // the default entry must count as not present.
            var keys = new SortedList
            {
                { "gpio.level", new ConfigurationKeyAttributes { value = "3", type = "int", IsTypePresent = true } },
                { "ucc.name", new ConfigurationKeyAttributes { value = "" } },
                { "wiegand.off", new ConfigurationKeyAttributes() },
            };
            plugin.SaveConfigurationKeys(file, keys);

            SortedList loaded = plugin.LoadConfigurationKeys(file);

            // SortedList keeps its keys ordered, so this one comparison checks the names and their
            // order together.
            Assert.Equal(keys.Keys.Cast<string>(), loaded.Keys.Cast<string>());
            var level = (ConfigurationKeyAttributes)loaded["gpio.level"];
            Assert.True(level.present && level.IsValuePresent && level.IsTypePresent);
            Assert.Equal(("3", "int"), (level.value, level.type));
            var name = (ConfigurationKeyAttributes)loaded["ucc.name"];
            Assert.True(name.IsValuePresent && !name.IsTypePresent);
            var off = (ConfigurationKeyAttributes)loaded["wiegand.off"];
            Assert.False(off.present || off.IsValuePresent);
        }

        [Theory]
        [InlineData("apply", 1)]
        [InlineData("verify", 1)]
        [InlineData("other", 0)]
        public void LoadReadsOnlyApplyOrVerifyFilesAndSkipsMalformedKeys(string type, int count)
        {
            // The first KEY has a name starting with a slash, and the second KEY has no NAME at
            // all.
            File.WriteAllText(file, "<CONFIGURATION TYPE=\"" + type + "\"><CONFIG_MA>"
                + "<KEY NAME=\"/a.b\" PRESENT=\"true\" VALUE=\"1\"/><KEY PRESENT=\"true\"/></CONFIG_MA></CONFIGURATION>");

            SortedList loaded = plugin.LoadConfigurationKeys(file);

            // Only the apply and verify types give an entry; any other type gives an empty list.
            Assert.Equal(count, loaded.Count);
            if (count == 1)
            {
                // The leading slash is dropped from the stored name, and a WARN entry must also be
                // logged through the host.
                Assert.Equal("a.b", loaded.GetKey(0));
                Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.WARN);
            }
        }
    }
}
