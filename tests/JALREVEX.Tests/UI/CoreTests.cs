/*
 * Tests Core's plugin dependency check, device list, disconnect, tab group loading and resource
 * coverage without running Core's constructor. The test constructor makes an uninitialized Core
 * and sets the three private fields the called methods use: the device list, the memory log
 * appender and the backing field of PluginList, all of which would otherwise be null. Call reaches
 * private and public instance methods by name through reflection and rethrows the inner exception,
 * so Assert.Throws sees the method's own exception type. The disconnect test connects a real
 * network device to a listener on a local port, and the resource test reads the solution's project
 * files from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using JALREVEX.AccessDevice;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DateConfigurationTabFeature.Resources;
using JALREVEX.Plugins.EventSettingsTabFeature.Resources;
using JALREVEX.Plugins.FileManagementTabFeature.Resources;
using JALREVEX.Plugins.TransactionLogTabFeature;
using JALREVEX.Plugins.TransactionLogTabFeature.Resources;
using JALREVEX.Tests.AccessDevice;
using JALREVEX.ThriftConfiguration;
using JALREVEX.UI;
using log4net.Appender;
using MaciStandIn = Ralsalio.ValsaRen.Maci.MaciStandIn;
using Xunit;

namespace JALREVEX.Tests.UI
{
    /// <summary>
    /// Core's plugin checks and device list. Core's constructor scans Plugins/ in a method that
    /// also shows MessageBoxes, whose JIT needs WPF; so the Core is made without it and the
    /// private methods that need no WPF type are called by reflection.
    /// </summary>
    [Collection("MaciStandIn")]
    public class CoreTests
    {
        /// <summary>
        /// GetUninitializedObject allocates the Core without running any constructor or field
        /// initializer, so every field a test needs is set by hand in the constructor below.
        /// </summary>
        private readonly Core core = (Core)RuntimeHelpers.GetUninitializedObject(typeof(Core));

        public CoreTests()
        {
            typeof(Core).GetField("mDeviceList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(core, new List<JALREVEX.UI.Model.Device>());
            typeof(Core).GetField("mMemoryAppender", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(core, new MemoryAppender());
            typeof(Core).GetField("<PluginList>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(core, new List<IPlugin>());
        }

        private object Call(string name, params object[] args)
        {
            try
            {
                // GetMethod looks a method up by name alone and throws when that name has more
                // than one overload, so only methods with a single overload of that name can be
                // called this way.
                return typeof(Core).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(core, args);
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps whatever the method throws in a TargetInvocationException;
                // rethrowing the inner exception lets assertions match ArgumentException and the
                // like.
                throw ex.InnerException;
            }
        }

        [Fact]
        public void PluginCheckKeepsPluginsWhoseDependenciesAreThereInACompatibleVersion()
        {
            // Each plugin covers one case. A needs B 1.1 while B is 1.2. NewerMinor needs B 1.5,
            // newer than the 1.2 present. OtherMajor needs B 2.0. Missing needs an assembly that
            // is not in the list. OnBroken needs Missing. Loop1 and Loop2 need each other.
            // OnNewerCore needs JALREVEX.Device 2.0.
            var plugins = new[]
            {
                // Core libraries listed in jalrevexDll (test App.config) are loaded to compare versions.
                new FakePlugin("JALREVEX.Plugins.A", "1.0", Ref("JALREVEX.Plugins.B", "1.1"), Ref("JALREVEX.PluginLoader", "1.0"), Ref("System.Runtime", "10.0")),
                new FakePlugin("JALREVEX.Plugins.B", "1.2"),
                new FakePlugin("JALREVEX.Plugins.OnNewerCore", "1.0", Ref("JALREVEX.Device", "2.0")),
                new FakePlugin("JALREVEX.Plugins.NewerMinor", "1.0", Ref("JALREVEX.Plugins.B", "1.5")),
                new FakePlugin("JALREVEX.Plugins.OtherMajor", "1.0", Ref("JALREVEX.Plugins.B", "2.0")),
                new FakePlugin("JALREVEX.Plugins.Missing", "1.0", Ref("JALREVEX.Plugins.Absent", "1.0")),
                new FakePlugin("JALREVEX.Plugins.OnBroken", "1.0", Ref("JALREVEX.Plugins.Missing", "1.0")),
                new FakePlugin("JALREVEX.Plugins.Loop1", "1.0", Ref("JALREVEX.Plugins.Loop2", "1.0")),
                new FakePlugin("JALREVEX.Plugins.Loop2", "1.0", Ref("JALREVEX.Plugins.Loop1", "1.0")),
            };
            // Every plugin starts in state NOCHECK. The check removes rejected entries from this
            // same dictionary and marks the ones it keeps as OK.
            var list = new Dictionary<Assembly, string>();
            foreach (var plugin in plugins)
            {
                list.Add(plugin, "NOCHECK");
            }

            Call("CheckPluginList", list);

            // Only A and B are left. OnBroken is dropped along with Missing, so a plugin falls
            // when its dependency was itself rejected, and A's reference to System.Runtime does
            // not count against it.
            Assert.Equal(new[] { "JALREVEX.Plugins.A", "JALREVEX.Plugins.B" }, Names(list.Keys));
            Assert.All(list.Values, state => Assert.Equal("OK", state));
        }

        [Fact]
        public void DeviceListReplacesADeviceWithTheSameSerialNumber()
        {
            // Two models wrap different device objects with the same serial number, so the list
            // can only match them by serial number.
            var first = new JALREVEX.UI.Model.Device(new TestDevice("SN1"));
            var again = new JALREVEX.UI.Model.Device(new TestDevice("SN1"));
            var other = new JALREVEX.UI.Model.Device(new TestDevice("SN2"));

            // The second argument marks a new connection; an empty string means there is no
            // message for the user.
            Assert.Equal(string.Empty, Call("AddDevice", first, true));
            Assert.Equal(string.Empty, Call("AddDevice", other, true));
            // A reconnection replaces the entry quietly; a new connection is told it exists.
            Assert.Equal(string.Empty, Call("AddDevice", again, false));
            // The lookup below returns first's device even though again had taken the entry, so
            // the call that returns the message also stores the device.
            Assert.Equal("This device is already existing.", Call("AddDevice", first, true));
            Assert.Same(first.RalsalioDevice, Call("GetDeviceBySerialNumber", "SN1"));

            // Removing a listed device also notifies the view (a method that needs WPF); only the
            // paths that stop before it run here.
            Call("RemoveDeviceFromList", "unknown");
            // Removing an unknown serial number leaves SN2 in place without an exception. An empty
            // serial number throws ArgumentException, and so does looking up a serial number that
            // was never added.
            Assert.Same(other.RalsalioDevice, Call("GetDeviceBySerialNumber", "SN2"));
            Assert.Throws<ArgumentException>(() => Call("RemoveDeviceFromList", ""));
            Assert.Throws<ArgumentException>(() => Call("GetDeviceBySerialNumber", "SN3"));
        }

        [Fact]
        public void DisconnectEndsTheConnectionAndLeavesTheDeviceOutOfTheList()
        {
            // A listener on a local port takes the terminal's side of the connection, and the
            // device is pointed at its port.
            TcpListener listener = StandInTerminal.Listen();
            RalsalioDevice device;
            using (MaciStandIn.LicensedForTest())
            {
                device = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port, 5000, false, null, null, null);
            }
            // Connected, listed and selected, as a connect through Core leaves it (that method
            // shows MessageBoxes, so its steps are taken one by one).
            Assert.True(device.Connect());
            // The device is listed by AddDevice and then selected by its serial number, which is
            // the state Disconnect starts from here.
            Call("AddDevice", new JALREVEX.UI.Model.Device(device), true);
            core.SelectedDeviceChanged(device.SerialNumber);

            // AcceptSocket picks up the connection that Connect already opened and left waiting in
            // the listener's backlog, so the test holds the terminal end of that same connection.
            using (Socket terminalSide = listener.AcceptSocket())
            {
                ((IPluginHost)core).Disconnect();
                // The terminal side reads the end of the stream once the program has closed it.
                terminalSide.ReceiveTimeout = 5000;
                // Receive returns 0 only once the other side has closed the connection. The 5000
                // ms timeout makes a hang fail with an exception instead of blocking the test.
                Assert.Equal(0, terminalSide.Receive(new byte[1]));
            }
            listener.Stop();
            // The lookup now throws, so Disconnect also removed the device from the list.
            Assert.Throws<ArgumentException>(() => Call("GetDeviceBySerialNumber", device.SerialNumber));
        }

        [Fact]
        public void GroupLoadDropsTheListenersOfTheGroupShownBefore()
        {
            int calls = 0;
            // The counter goes up on every notification raised after this subscription.
            core.SelectedDeviceChangedNotification += () => calls++;

            // PluginList is empty, so loading the group adds no listeners of its own, and any call
            // would have come from the handler added above.
            core.LoadTabFeatures("Device Settings");
            core.SelectedDeviceChanged(null);

            // Zero calls shows that the load dropped the handler subscribed before it.
            Assert.Equal(0, calls);
        }

        [Fact]
        public void EveryResourceKeyTheCodeReadsIsInItsResx()
        {
            // Missing keys from both checks are collected into one list, so a single failure
            // reports them all.
            var missing = new List<string>();
            // Keys the code names (the Designer properties among them) against the .resx files of the same project.
            static IEnumerable<string> Files(string path, bool deep) => Directory.GetFiles(Path.GetDirectoryName(path), Path.GetFileName(path), deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            // Starts at the test output folder and climbs one parent at a time up to the folder
            // that holds JALREVEX.sln.
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "JALREVEX.sln"))) root = Path.GetDirectoryName(root);
            foreach (string project in Directory.GetFiles(root, "*.csproj", SearchOption.AllDirectories))
            {
                // Each project is read as text. Its EmbeddedResource items are loaded as XML, and
                // the name attribute of each data element becomes a key; the keys of all of a
                // project's files go into one set.
                string dir = Path.GetDirectoryName(project), text = File.ReadAllText(project);
                var keys = Regex.Matches(text, "EmbeddedResource Include=\"([^\"]+)\"").SelectMany(m => XDocument.Load(Path.Combine(dir, m.Groups[1].Value)).Root.Elements("data")).Select(d => (string)d.Attribute("name")).ToHashSet();
                foreach (Match file in keys.Count == 0 ? Enumerable.Empty<Match>() : Regex.Matches(text, "Compile Include=\"([^\"]+)\""))
                    foreach (string code in Files(Path.Combine(dir, file.Groups[1].Value.Replace("**/", "")), file.Groups[1].Value.Contains("**")))
                        missing.AddRange(Regex.Matches(File.ReadAllText(code), "GetString\\(\"(\\w+)\"[,)]").Select(m => m.Groups[1].Value).Where(k => !keys.Contains(k)));
            }
            // Keys made of enum member names (the terminal never lists UNKNOWN_EVENT among its events).
            var thrift = new ResourceManager("JALREVEX.ThriftConfiguration.Resources.ThriftConfigurationResources", typeof(Terminal_protocol).Assembly);
            // For each pair of resource manager and enum, every member name, with the given prefix
            // in front, must resolve to a string. For example, FieldItem members are looked up as
            // Field_ plus the member name, and MonthInYear and DayInWeek names share the DAYLIGHT_
            // prefix. The ThriftConfiguration resources are found by base name in the assembly
            // that defines Terminal_protocol.
            foreach (var (resources, prefix, type) in new (ResourceManager, string, Type)[]
            {
                (EventSettingsResource.ResourceManager, "", typeof(EventId)), (TransactionLogResource.ResourceManager, "Field_", typeof(FieldItem)),
                (TransactionLogResource.ResourceManager, "", typeof(TransactionLogActionStatus)), (FileManagementResource.ResourceManager, "", typeof(FileSubType)),
                (DateConfigurationTabFeatureResources.ResourceManager, "DAYLIGHT_", typeof(MonthInYear)), (DateConfigurationTabFeatureResources.ResourceManager, "DAYLIGHT_", typeof(DayInWeek)), (thrift, "", typeof(Terminal_protocol)),
            })
                missing.AddRange(Enum.GetNames(type).Except(new[] { "UNKNOWN_EVENT" }).Select(name => prefix + name).Where(key => resources.GetString(key) == null));
            Assert.Empty(missing);
        }

        /// <summary>
        /// The version string is parsed by System.Version, so "1.0" gives major 1 and minor 0.
        /// </summary>
        private static AssemblyName Ref(string name, string version) => new AssemblyName(name) { Version = new Version(version) };

        /// <summary>
        /// The names are sorted with ordinal comparison so the assertion does not depend on the
        /// order in which the dictionary is enumerated.
        /// </summary>
        private static List<string> Names(IEnumerable<Assembly> assemblies)
        {
            var names = new List<string>();
            foreach (var assembly in assemblies)
            {
                names.Add(assembly.GetName().Name);
            }
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        /// <summary>
        /// A plugin assembly as the check sees it: a name, a version and its references.
        /// </summary>
        private sealed class FakePlugin : Assembly
        {
            /// <summary>
            /// The two overrides below return the name and references given at construction
            /// unchanged, and GetName ignores copiedName.
            /// </summary>
            private readonly AssemblyName name;
            private readonly AssemblyName[] references;

            public FakePlugin(string name, string version, params AssemblyName[] references)
            {
                this.name = Ref(name, version);
                this.references = references;
            }

            public override AssemblyName GetName(bool copiedName) => name;
            public override AssemblyName[] GetReferencedAssemblies() => references;
        }

        /// <summary>
        /// A device known only by its serial number.
        /// </summary>
        private sealed class TestDevice : RalsalioDevice
        {
            /// <summary>
            /// Only the serial number is set. Every other member returns its type's default and
            /// Close does nothing, so the device can be listed and looked up without any
            /// connection.
            /// </summary>
            public TestDevice(string serialNumber) => SerialNumber = serialNumber;

            public override string SerialNumber { get; protected set; }
            public override string Name => default;
            public override string Version => default;
            public override string Address => default;
            public override bool Connect() => default;
            public override void Close() { }
            public override UInt32 Timeout => default;
            public override DeviceType TerminalType => default;
            public override UInt16 PortNumber => default;
            public override Boolean IsSSLUsed => default;
            public override CertificateSource CertificateSource => default;
            public override string CACertificatePath => default;
            public override string ClientCertificatePath => default;
            public override string ClientCertificatePassword => default;
            public override String COMPort => default;
            public override SerialPortBaudRate SerialBaudRate => default;
            public override SerialPortParity SerialParity => default;
            public override SerialPortStopBits SerialStopBits => default;
            public override UInt32 SerialCharacterSize => default;
            public override EnumConnectionLink ConnectionLink => default;
            public override Boolean HasRalsalioSmartSensor => default;
            public override Boolean HasWaveSensor => default;
            public override Boolean HasFaceSensor => default;
            public override Boolean HasKeyboard => default;
            public override Boolean HasAlphanumericKeyboard => default;
            public override Boolean HasFrontCamera => default;
            public override Boolean HasScreen => default;
            public override Boolean HasLargeScreen => default;
            public override Boolean HasSpeaker => default;
            public override ProductType TerminalProductType => default;
            public override Boolean SupportsJobCode => default;
            public override Boolean SupportsManagementMenu => default;
            public override Boolean SupportsDynamicMessages => default;
            public override Boolean SupportsStolenCardsList => default;
            public override Boolean SupportsWifi => default;
            public override Boolean SupportsMobileNetwork => default;
            public override Boolean SupportsTimeOverride => default;
            public override Boolean SupportsLanguageFilesReset => default;
            public override Boolean SupportsPhotoTaking => default;
            public override Boolean SupportsTamperSuspension => default;
            public override Boolean SupportsQrCode => default;
            public override Boolean SupportsMaskDetection => default;
            public override Boolean SupportsVideophoneConfiguration => default;
            public override Boolean SupportsSmartCardProcessorFirmwareUpgrade => default;
            public override List<String> SupportedConfigurationKeys => default;
            public override Boolean IsSmartCardSupported() => default;
            public override Boolean IsProxCardSupported() => default;
            public override List<KeyValuePair<string, string>> GetInformationsEx() => default;
        }
    }
}
