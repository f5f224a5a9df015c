using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JALREVEX.AccessDevice;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice.Resources;
using System.Reflection;
using MaciStandIn = Ralsalio.ValsaRen.Maci.MaciStandIn;
using MaciNative = Ralsalio.ValsaRen.Maci.MaciNative;
using NativeObject = Ralsalio.ValsaRen.Maci.NativeObject;
using Xunit;

namespace JALREVEX.Tests.AccessDevice
{
    /// <summary>
    /// MA5GDevice on the Maci stand-in, created and connected through RalsalioDeviceFactory as
    /// Core does. The terminal listens on 127.0.0.1 only.
    /// </summary>
    [Collection("MaciStandIn")]
    public class MA5GDeviceTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the listener is already bound
        /// when the device connects to Port.
        /// </summary>
        private readonly TcpListener mListener = StandInTerminal.Listen();
        private readonly RalsalioDevice mDevice;

        public MA5GDeviceTests()
        {
            // The factory must be called while a licence scope is open; outside one it throws
            // DEVICE_INIT_COM_ERROR_LICENSE, as the last test shows.
            using (MaciStandIn.LicensedForTest())
            {
                mDevice = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 5000, false, null, null, null);
                // A successful connect returns true; a failed one throws DeviceConnectionException
                // instead, as ConnectWhereNothingListens shows.
                Assert.True(mDevice.Connect());
            }
        }

        /// <summary>
        /// The listener was bound to port 0, so the real port comes from LocalEndpoint once the
        /// listener has started. A TCP port always fits in a ushort.
        /// </summary>
        private ushort Port => (ushort)((IPEndPoint)mListener.LocalEndpoint).Port;

        public void Dispose()
        {
            mDevice.Close();
            mListener.Stop();
        }

        [Fact]
        public void ConnectOverTcpMapsTheProductNumberAndNamesTheReader()
        {
            // TX_PN 293645525 and the first contactless reader among the terminal's peripherals.
            Assert.Equal(ProductType.Sigma_Wide_iCLASS, mDevice.TerminalProductType);
            Assert.Contains(new KeyValuePair<string, string>(AccessDeviceResources.TX_READERTYPE, AccessDeviceResources.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS), mDevice.GetInformationsEx());
        }

        [Fact]
        public void PingAnswersWhileConnectedAndFailsOnceTheTerminalIsGone()
        {
            // AcceptSocket blocks until a connection is pending. The first IsConnected runs while
            // the accepted socket is open and must not throw. Disposing the socket closes the
            // terminal side, so the next call fails.
            using (Socket terminalSide = mListener.AcceptSocket())
            {
                ((IDevice)mDevice).IsConnected();
            }
            // Connection loss surfaces as a DeviceException carrying the resource message, not as
            // a false result.
            var e = Assert.Throws<DeviceException>(() => ((IDevice)mDevice).IsConnected());
            Assert.Equal(AccessDeviceResources.DEVICE_CONNECTION_ERROR, e.Message);
        }

        [Fact]
        public void JobCodeCategoriesAreWrittenReadBackAndErased()
        {
            var jobCodes = (IConfigJobcodesDevice)mDevice;
            // Category index 3 holds the values 10 and 20. It is read back below by that index.
            jobCodes.addJobCodeCategories(new List<JobCodeCategory> { new JobCodeCategory(3, "Shift", new List<uint> { 10, 20 }) });

            // Single fails unless exactly one category comes back for index 3.
            var read = jobCodes.getJobCodeCategories(new List<uint> { 3 }).Single();
            Assert.Equal("Shift", read.name);
            Assert.Equal(new List<uint> { 10, 20 }, read.values);

            jobCodes.eraseAllJobCodeCategories();
            Assert.Empty(jobCodes.getAllJobCodeCategoriesIndexes());

            // A lost connection is reported, not read as an empty list.
            mListener.AcceptSocket().Dispose();
            // The terminal side was closed just above, so the read must throw rather than return
            // an empty list.
            Assert.Throws<DeviceException>(() => jobCodes.getJobCodeCategories(new List<uint> { 3 }));
        }

        [Fact]
        public void AccessScheduleIsWrittenAndReadBack()
        {
            var schedules = (IConfigSchedulesDevice)mDevice;
            // Index 2 is the key that getAccessSchedule uses to find the schedule again.
            var schedule = new JALREVEX.Interfaces.AccessSchedule { index = 2, name = "Office" };
            // Times are given as four-digit strings, here 08:00 to 17:00, and they come back in
            // the same form.
            schedule.setDaySchedule(JALREVEX.Interfaces.DayOfWeek.MONDAY, new List<JALREVEX.Interfaces.TimeRange> { new JALREVEX.Interfaces.TimeRange("0800", "1700") });
            schedules.setAccessSchedule(new List<JALREVEX.Interfaces.AccessSchedule> { schedule });

            var read = schedules.getAccessSchedule(2);
            Assert.Equal("Office", read.name);
            var monday = read.getDaySchedule(JALREVEX.Interfaces.DayOfWeek.MONDAY).Single();
            Assert.Equal(("0800", "1700"), (monday.start, monday.stop));
            // A day with no ranges gives an empty collection, not null; Assert.Empty would fail on
            // null.
            Assert.Empty(read.getDaySchedule(JALREVEX.Interfaces.DayOfWeek.SUNDAY));
        }

        [Fact]
        public void ConfigurationParametersAreWrittenAndReadBack()
        {
            var config = (IConfigDevice)mDevice;
            config.SetConfig("ucc.check_stolen_card_list", "1");
            // The value set for a key is seen both by a single-key read and in the full
            // configuration dictionary.
            Assert.Equal("1", config.GetConfig("ucc.check_stolen_card_list"));
            Assert.Equal("1", config.GetFullConfig()["ucc.check_stolen_card_list"]);
        }

        [Fact]
        public void FileTypesAreListedApartAndSubtypesComeBack()
        {
            var files = (IConfigFilesDevice)mDevice;
            // Each file gets a one-byte payload and a different type, so the lists below can show
            // that the types are kept apart.
            files.LoadFile(new JALREVEXFile(FileType.AUDIO, FileSubType.AUDIO_VERIFICATION_FAILED, "fail.wav") { Data = new byte[] { 1 } });
            files.LoadFile(new JALREVEXFile(FileType.SSL_COMPONENT, FileSubType.SSL_PROFILE_1, "client.p12") { Data = new byte[] { 2 } });

            files.GetFileList(FileType.AUDIO, out List<JALREVEXFile> audio);
            files.GetFileList(FileType.SSL_COMPONENT, out List<JALREVEXFile> ssl);
            // Each list holds only its own type's file, and the subtype given at load time comes
            // back with it.
            Assert.Equal(("fail.wav", FileSubType.AUDIO_VERIFICATION_FAILED), (audio.Single().Name, audio.Single().SubType));
            Assert.Equal(("client.p12", FileSubType.SSL_PROFILE_1), (ssl.Single().Name, ssl.Single().SubType));
            // A type the terminal has no counterpart for fails, so the file screen leaves it out.
            Assert.Throws<DeviceException>(() => files.GetFileList(FileType.FONT, out List<JALREVEXFile> fonts));
        }

        [Fact]
        public void AKeyResetTakesOnlyItsFamilyAndARowWithNoContactlessKeysResetsNothing()
        {
            var crypto = (ICryptoDevice)mDevice;
            // One key at index 1 with the CRYPTO1 algorithm, and a USB key, so the reset below has
            // two families to tell apart.
            crypto.SetMifareKeys(new List<MifareKey> { new MifareKey(1, ContactlessCipherAlgo.CRYPTO1, new byte[6], new byte[6], "", "", 1) });
            crypto.SetUSBKeys(new byte[16]);
            var terminals = (Dictionary<string, NativeObject>)typeof(MaciNative).GetField("terminals", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var memory = terminals["127.0.0.1:" + Port];
            // The Mifare load wrote one sector object, whose Values hold keya and keyb.
            var sector = (NativeObject)((NativeObject)memory.Values["keysloadmifarekeys"]).Items.Single();

            // A row with no contactless counterpart aborts the whole reset before anything is sent.
            var e = Assert.Throws<DeviceException>(() => ((IConfigDevice)mDevice).ResetCryptoKeysToFactory(new List<CryptographicKeyType> { CryptographicKeyType.MIFARE_CLASSIC_KEYS, CryptographicKeyType.USB_SCRIPT_KEY }));
            Assert.Equal(AccessDeviceResources.DEVICE_RESET_CRYPTOGRAPHIC_KEY_ERROR, e.Message);
            // Both key families are still present, which shows that the failing row aborted the
            // reset before any key was touched.
            Assert.Contains("keya", sector.Values.Keys);
            Assert.Contains("keysloadusbscriptkeys", memory.Values.Keys);

            ((IConfigDevice)mDevice).ResetCryptoKeysToFactory(new List<CryptographicKeyType> { CryptographicKeyType.MIFARE_CLASSIC_KEYS });
            // Resetting only the Mifare family removes keya and keyb from the sector. The USB
            // script key entry stays.
            Assert.DoesNotContain(sector.Values.Keys, k => k == "keya" || k == "keyb");
            Assert.Contains("keysloadusbscriptkeys", memory.Values.Keys);
        }

        [Fact]
        public void ConnectWhereNothingListensFailsWithConnectionError()
        {
            // Stopping the listener first leaves nothing to accept the connection.
            mListener.Stop();
            using (MaciStandIn.LicensedForTest())
            {
                var device = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 1000, false, null, null, null);
                // A connect failure throws DeviceConnectionException rather than returning false.
                Assert.Throws<DeviceConnectionException>(() => device.Connect());
            }
        }

        [Fact]
        public void FactorySecuredConnectWithoutEmbeddedCertificatesFailsWithCommunicationError()
        {
            using (MaciStandIn.LicensedForTest())
            {
                // The factory-secured device is created from host and port alone, so any failure
                // comes at Connect.
                var device = RalsalioDeviceFactory.CreateFactorySecuredDevice(DeviceType.MA5G, "127.0.0.1", Port);
                var e = Assert.Throws<DeviceConnectionException>(() => device.Connect());
                // StartsWith is used because the message can carry more text after the resource
                // string.
                Assert.StartsWith(AccessDeviceResources.DEVICE_COMMUNICATION_ERROR, e.Message);
            }
        }

        [Fact]
        public void UsbIsRefusedForAnMA2G()
        {
            // The USB factory refuses an MA2G at creation, before any connection is tried.
            Assert.Throws<NotSupportedException>(() => RalsalioDeviceFactory.CreateUsbDevice(DeviceType.MA2G, "SN0001", 1000));
        }

        [Fact]
        public void WithoutTheLicenceTheSdkRefusalBecomesLicenseError()
        {
            // No licence scope is open here, so the factory itself throws. The instance created by
            // the constructor is still disposed as usual.
            var e = Assert.Throws<DeviceException>(() => RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 1000, false, null, null, null));
            Assert.Equal(AccessDeviceResources.DEVICE_INIT_COM_ERROR_LICENSE, e.Message);
        }
    }
}
