/*
 * Tests the event-settings plugin through recording devices. Reads and writes pass the terminal's
 * lists through unchanged, and a device whose calls all throw gives false and null out lists. Each
 * event id yields an item whose name and configurable options depend on that id.
 */
using System.Collections.Generic;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.EventSettingsTabFeature;
using Xunit;
using Res = JALREVEX.Plugins.EventSettingsTabFeature.Resources.EventSettingsResource;

namespace JALREVEX.Tests.Plugins
{
    public class EventSettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own plugin and host.
        /// </summary>
        private readonly EventSettingsPlugin plugin = new EventSettingsPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };

        [Fact]
        public void ReadAndWriteGoThroughTheEventsDevice()
        {
            var ids = new List<EventId> { EventId.FAKE_FINGER };
            var configs = new List<EventConfig> { new EventConfig { Enable = true, ClockNDataID = "7" } };
            IConfigEventsDevice device = CallRecorder.Create<IConfigEventsDevice>((m, a) =>
            {
                // Only the read fills its out lists, the ids at index 1 and the configs at index
                // 2. The write call just returns.
                if (m.Name == "GetEventsConfiguration") { a[1] = ids; a[2] = configs; }
                return null;
            });

            Assert.True(plugin.GetDeviceEventsConfig(device, ids, out List<EventId> readIds, out List<EventConfig> readConfigs));
            // The very list instances the device returned are handed back; nothing is copied.
            Assert.Same(ids, readIds);
            Assert.Same(configs, readConfigs);
            Assert.True(plugin.SetDeviceEventsConfig(device, ids, configs));
            // Index 0 is the read above, so index 1 is the write.
            var write = CallRecorder.CallsOf(device)[1];
            Assert.Equal(("SetEventsConfiguration", ids, configs), (write.Name, write.Args[0], write.Args[1]));
        }

        [Fact]
        public void DeviceErrorsGiveFalseAndNoLists()
        {
            // Every device call throws.
            IConfigEventsDevice device = CallRecorder.Create<IConfigEventsDevice>((m, a) => throw new DeviceException("no answer"));

            Assert.False(plugin.GetDeviceEventsConfig(device, new List<EventId>(), out List<EventId> ids, out List<EventConfig> configs));
            Assert.Null(ids);
            Assert.Null(configs);
            Assert.False(plugin.SetDeviceEventsConfig(device, new List<EventId>(), new List<EventConfig>()));
        }

        /// <summary>
        /// The three flags after the id say whether sending to the controller, the clock-and-data
        /// id and the three TTL outputs can be configured.
        /// </summary>
        [Theory]
        [InlineData(EventId.FAKE_FINGER, true, true, true)]
        [InlineData(EventId.USER_CONTROL_SUCCESSFUL, true, false, true)]
        [InlineData(EventId.REJECTED_BY_SCHEDULE, true, true, false)]
        [InlineData(EventId.TAMPER_CLEARED, false, false, false)]
        [InlineData(EventId.DOOR_UNLOCKED, true, false, false)]
        // Sending to the controller follows IsMultipleUserIdSendConfigurable; no device is selected here.
        [InlineData(EventId.MULTI_USER_INTERMEDIATE_ID, false, false, false)]
        public void EachEventOffersItsOwnOptions(EventId id, bool sendToController, bool clockAndData, bool outputs)
        {
            var item = new EventConfigurationItem(id, plugin);

            // The display name is the resource string keyed by the enum member name, and the
            // NotNull check below makes sure such a resource exists.
            Assert.Equal(Res.ResourceManager.GetString(id.ToString()), item.Name);
            Assert.NotNull(item.Name);
            Assert.Equal(sendToController, item.SendToControllerConfigurable);
            Assert.Equal(clockAndData, item.ClockNDataIdIsConfigurable);
            // The three outputs are always configurable together, or not at all.
            Assert.Equal(new[] { outputs, outputs, outputs }, new[] { item.TriggerTTL0IsConfigurable, item.TriggerTTL1IsConfigurable, item.TriggerTTL2IsConfigurable });
            // A freshly built item starts unchanged.
            Assert.False(item.IsChanged);
        }
    }
}
