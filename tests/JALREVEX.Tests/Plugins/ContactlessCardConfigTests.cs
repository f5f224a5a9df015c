/*
 * Tests ContactlessCardConfigPlugin in three ways. It writes and reads the verify and enroll
 * user-id modes on the object OnTerminal passes in. It checks the failure values and ERROR logging
 * against a device from WiegandTabFeatureTests.Broken. It checks the firmware-version and
 * product-family rules that decide which ids are offered.
 */
using System;
using System.Linq;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ContactlessCardConfigTabFeature;
using Xunit;

namespace JALREVEX.Tests.Plugins
{
    /// <summary>
    /// xUnit runs the classes of this named collection one after another.
    /// </summary>
    [Collection("MaciStandIn")]
    public class ContactlessCardConfigTests
    {
        [Fact]
        public void VerifyAndEnrollUserIdModesAreWrittenToAndReadFromTheTerminal()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ContactlessCardConfigPlugin plugin = new ContactlessCardConfigPlugin { PluginHost = host };
            WiegandTabFeatureTests.OnTerminal(terminal =>
            {
                IConfigDevice device = (IConfigDevice)terminal;
                // Written as the screen writes them: the enum's number as text.
                Assert.True(plugin.SetDeviceKey(device, "sc.verify_user_id", Convert.ToInt16(HID_Enroll_Verify_User_ID.HID_Card_Number).ToString()));
                Assert.True(plugin.SetDeviceKey(device, "sc.enroll_user_id", Convert.ToInt16(HID_Enroll_Verify_User_ID.Legacy_CSN).ToString()));

                // The key comes back as text and is parsed and cast to the enum, so the number
                // written must come back unchanged.
                Assert.Equal(HID_Enroll_Verify_User_ID.HID_Card_Number, (HID_Enroll_Verify_User_ID)int.Parse(plugin.GetDeviceKey(device, "sc.verify_user_id")));
                Assert.Equal(HID_Enroll_Verify_User_ID.Legacy_CSN, (HID_Enroll_Verify_User_ID)int.Parse(plugin.GetDeviceKey(device, "sc.enroll_user_id")));
            });
            // A successful round trip makes no host call, so nothing is logged.
            Assert.Empty(CallRecorder.CallsOf(host));
        }

        [Fact]
        public void FailedReadGivesNoNumberAndFailuresAreLoggedAsErrors()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            ContactlessCardConfigPlugin plugin = new ContactlessCardConfigPlugin { PluginHost = host };
            // Judging by the assertion below, calls on this device throw DeviceException.
            IConfigDevice device = WiegandTabFeatureTests.Broken<IConfigDevice>();

            Assert.Equal(string.Empty, plugin.GetDeviceKey(device, "sc.verify_user_id"));
            Assert.False(plugin.SetDeviceKey(device, "sc.enroll_user_id", "1"));
            // Exactly two ERROR logs are expected, one per failed call, each carrying the
            // DeviceException as its third argument.
            Assert.Equal(2, CallRecorder.CallsOf(host).Count(c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR && c.Args[2] is DeviceException));
        }

        [Fact]
        public void OfferedIdsFollowFirmwareThresholdsAndProductFamilies()
        {
            // "x" is any build: 1.3.5.0 already offers HID reverse CSN, 1.3.4.9 does not.
            Assert.True(VersionInformation.SupportedOnward("1.3.5.0", "1.3.5.x"));
            Assert.False(VersionInformation.SupportedOnward("1.3.4.9", "1.3.5.x"));
            // The last part does not carry over: 99 in the build part still leaves 1.2.3 below the
            // 1.2.4 threshold.
            Assert.True(VersionInformation.SupportedOnward("1.2.4.3", "1.2.4.x"));
            Assert.False(VersionInformation.SupportedOnward("1.2.3.99", "1.2.4.x"));

            // Sigma Extreme (Binary ID for enrolment) and the Lite series (no firmware pruning) among the HID products.
            Assert.True(ProductType.Sigma_Extreme_Multi_FFD.IsSigmaExtreme());
            Assert.False(ProductType.Sigma_Wide_iCLASS.IsSigmaExtreme());
            Assert.True(ProductType.Sigma_Lite_Plus_iCLASS_WR.IsSigmaLitePlus() && ProductType.Sigma_Lite_Multi.IsSigmaLite());
        }
    }
}
