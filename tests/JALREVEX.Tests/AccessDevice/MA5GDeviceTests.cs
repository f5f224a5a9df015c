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
        private readonly TcpListener mListener = StandInTerminal.Listen();
        private readonly RalsalioDevice mDevice;

        public MA5GDeviceTests()
        {
            using (MaciStandIn.LicensedForTest())
            {
                mDevice = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 5000, false, null, null, null);
                Assert.True(mDevice.Connect());
            }
        }

        private ushort Port => (ushort)((IPEndPoint)mListener.LocalEndpoint).Port;

        public void Dispose()
        {
            mDevice.Close();
            mListener.Stop();
        }

        [Fact]
        public void ConnectOverTcpReadsNameSerialNumberAndVersion()
        {
            Assert.Equal(DeviceType.MA5G, mDevice.TerminalType);
            Assert.Equal("127.0.0.1", mDevice.Address);
            // The values the stand-in terminal reports for its descriptors and peripherals.
            Assert.Equal(("Stand-in terminal", "4.8.7", ProductType.Sigma_Wide_iCLASS), (mDevice.Name, mDevice.Version, mDevice.TerminalProductType));
            var info = mDevice.GetInformationsEx();
            Assert.Contains(new KeyValuePair<string, string>(AccessDeviceResources.TX_SN, mDevice.SerialNumber), info);
            Assert.Contains(new KeyValuePair<string, string>(AccessDeviceResources.TX_PN, "293645525"), info);
            Assert.Contains(new KeyValuePair<string, string>(AccessDeviceResources.TX_READERTYPE, AccessDeviceResources.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS), info);
        }

        [Fact]
        public void TwoTerminalsHaveTwoSerialNumbers()
        {
            TcpListener other = StandInTerminal.Listen();
            using (MaciStandIn.LicensedForTest())
            {
                var second = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", (ushort)((IPEndPoint)other.LocalEndpoint).Port, 5000, false, null, null, null);
                Assert.True(second.Connect());
                Assert.False(string.IsNullOrEmpty(second.SerialNumber));
                Assert.NotEqual(mDevice.SerialNumber, second.SerialNumber);
                second.Close();
            }
            other.Stop();
        }

        [Fact]
        public void PingAnswersWhileConnected()
        {
            ((IDevice)mDevice).IsConnected();
        }

        [Fact]
        public void DateTimeIsSetAndReadBack()
        {
            var rtc = (IRTCDevice)mDevice;
            var when = new DateTime(2024, 2, 29, 13, 45, 7);
            rtc.SetDateTime(when);
            Assert.Equal(when, rtc.GetDateTime());
        }

        [Fact]
        public void JobCodeCategoriesAreWrittenReadBackAndErased()
        {
            var jobCodes = (IConfigJobcodesDevice)mDevice;
            jobCodes.addJobCodeCategories(new List<JobCodeCategory> { new JobCodeCategory(3, "Shift", new List<uint> { 10, 20 }) });

            var read = jobCodes.getJobCodeCategories(new List<uint> { 3 }).Single();
            Assert.Equal("Shift", read.name);
            Assert.Equal(new List<uint> { 10, 20 }, read.values);

            jobCodes.eraseAllJobCodeCategories();
            Assert.Empty(jobCodes.getAllJobCodeCategoriesIndexes());
        }

        [Fact]
        public void AccessScheduleIsWrittenAndReadBack()
        {
            var schedules = (IConfigSchedulesDevice)mDevice;
            var schedule = new JALREVEX.Interfaces.AccessSchedule { index = 2, name = "Office" };
            schedule.setDaySchedule(JALREVEX.Interfaces.DayOfWeek.MONDAY, new List<JALREVEX.Interfaces.TimeRange> { new JALREVEX.Interfaces.TimeRange("0800", "1700") });
            schedules.setAccessSchedule(new List<JALREVEX.Interfaces.AccessSchedule> { schedule });

            var read = schedules.getAccessSchedule(2);
            Assert.Equal("Office", read.name);
            var monday = read.getDaySchedule(JALREVEX.Interfaces.DayOfWeek.MONDAY).Single();
            Assert.Equal(("0800", "1700"), (monday.start, monday.stop));
            Assert.Empty(read.getDaySchedule(JALREVEX.Interfaces.DayOfWeek.SUNDAY));
        }

        [Fact]
        public void AuthorizedIpsAreAddedListedAndDeleted()
        {
            var restriction = (IConfigIPRestrictionDevice)mDevice;
            restriction.addAuthorizedIP("10.0.0.5");
            restriction.addAuthorizedIPRange("10.0.1.1", "10.0.1.9");

            restriction.getAuthorizedIP(IPVersion.IPv4, out List<string> ips);
            restriction.getAuthorizedIPRange(IPVersion.IPv4, out List<string> first, out List<string> last);
            Assert.Equal(new[] { "10.0.0.5" }, ips);
            Assert.Equal(("10.0.1.1", "10.0.1.9"), (first.Single(), last.Single()));

            restriction.deleteAuthorizedIP("10.0.0.5");
            restriction.getAuthorizedIP(IPVersion.IPv4, out ips);
            Assert.Empty(ips);
        }

        [Fact]
        public void ConfigurationParametersAreWrittenAndReadBack()
        {
            var config = (IConfigDevice)mDevice;
            config.SetConfig("ucc.check_stolen_card_list", "1");
            Assert.Equal("1", config.GetConfig("ucc.check_stolen_card_list"));
            Assert.Equal("1", config.GetFullConfig()["ucc.check_stolen_card_list"]);
        }

        [Fact]
        public void FileIsUploadedListedDownloadedAndErased()
        {
            var files = (IConfigFilesDevice)mDevice;
            var data = new byte[] { 1, 2, 3 };
            files.LoadFile(new JALREVEXFile(FileType.PICTURE, FileSubType.PICTURE_WALLPAPER, "logo.png") { Data = data });

            files.GetFileList(FileType.PICTURE, out List<JALREVEXFile> listed);
            var entry = listed.Single();
            Assert.Equal(("logo.png", FileSubType.PICTURE_WALLPAPER), (entry.Name, entry.SubType));

            var download = new JALREVEXFile(FileType.PICTURE, FileSubType.PICTURE_WALLPAPER, "logo.png");
            files.GetFile(ref download);
            Assert.Equal(data, download.Data);

            files.EraseFile(download);
            files.GetFileList(FileType.PICTURE, out listed);
            Assert.Empty(listed);
        }

        [Fact]
        public void FileTypesAreListedApartAndSubtypesComeBack()
        {
            var files = (IConfigFilesDevice)mDevice;
            files.LoadFile(new JALREVEXFile(FileType.AUDIO, FileSubType.AUDIO_VERIFICATION_FAILED, "fail.wav") { Data = new byte[] { 1 } });
            files.LoadFile(new JALREVEXFile(FileType.SSL_COMPONENT, FileSubType.SSL_PROFILE_1, "client.p12") { Data = new byte[] { 2 } });

            files.GetFileList(FileType.AUDIO, out List<JALREVEXFile> audio);
            files.GetFileList(FileType.SSL_COMPONENT, out List<JALREVEXFile> ssl);
            Assert.Equal(("fail.wav", FileSubType.AUDIO_VERIFICATION_FAILED), (audio.Single().Name, audio.Single().SubType));
            Assert.Equal(("client.p12", FileSubType.SSL_PROFILE_1), (ssl.Single().Name, ssl.Single().SubType));
            // A type the terminal has no counterpart for fails, so the file screen leaves it out.
            Assert.Throws<DeviceException>(() => files.GetFileList(FileType.FONT, out List<JALREVEXFile> fonts));
        }

        [Fact]
        public void ResetKeysAreGoneFromTheTerminal()
        {
            var crypto = (ICryptoDevice)mDevice;
            crypto.SetMifareKeys(new List<MifareKey> { new MifareKey(1, ContactlessCipherAlgo.CRYPTO1, new byte[6], new byte[6], "", "", 1) });
            crypto.SetUSBKeys(new byte[16]);
            var terminals = (Dictionary<string, NativeObject>)typeof(MaciNative).GetField("terminals", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var memory = terminals["127.0.0.1:" + Port];

            ((IConfigDevice)mDevice).ResetCryptoKeysToFactory(new List<CryptographicKeyType> { CryptographicKeyType.MIFARE_CLASSIC_KEYS });
            var sector = (NativeObject)((NativeObject)memory.Values["keysloadmifarekeys"]).Items.Single();
            Assert.DoesNotContain(sector.Values.Keys, k => k == "keya" || k == "keyb");
            Assert.Contains("keysloadusbscriptkeys", memory.Values.Keys);

            ((IConfigDevice)mDevice).ResetCryptoKeysToFactory(new List<CryptographicKeyType> { CryptographicKeyType.USB_SCRIPT_KEY, CryptographicKeyType.OSDP_KEY });
            Assert.DoesNotContain("keysloadusbscriptkeys", memory.Values.Keys);
        }

        [Fact]
        public void TransactionLogsStartEmptyAndCanBeErased()
        {
            var logs = (ITransactionLogsDevice)mDevice;
            var all = new TransactionLogFilter { Type = TransactionLogFilterType.ALL };
            Assert.Empty(logs.GetLogs(all, new List<string> { "action", "date_time" }));
            logs.GetLogStatus(all, out uint capacity, out uint size);
            Assert.Equal(0u, size);
            logs.EraseLogs(all);
        }

        [Fact]
        public void RebootIsSentToTheTerminal()
        {
            ((IDevice)mDevice).Reboot();
        }

        [Fact]
        public void ConnectWhereNothingListensFailsWithConnectionError()
        {
            mListener.Stop();
            using (MaciStandIn.LicensedForTest())
            {
                var device = RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 1000, false, null, null, null);
                Assert.Throws<DeviceConnectionException>(() => device.Connect());
            }
        }

        [Fact]
        public void FactorySecuredConnectWithoutEmbeddedCertificatesFailsWithCommunicationError()
        {
            using (MaciStandIn.LicensedForTest())
            {
                var device = RalsalioDeviceFactory.CreateFactorySecuredDevice(DeviceType.MA5G, "127.0.0.1", Port);
                var e = Assert.Throws<DeviceConnectionException>(() => device.Connect());
                Assert.StartsWith(AccessDeviceResources.DEVICE_COMMUNICATION_ERROR, e.Message);
            }
        }

        [Fact]
        public void SerialAndUsbFindNoDevice()
        {
            using (MaciStandIn.LicensedForTest())
            {
                var serial = RalsalioDeviceFactory.CreateSerialDevice(DeviceType.MA5G, "COM9", SerialPortBaudRate.Serial_115200_baud_rate,
                    SerialPortParity.Serial_parity_none, SerialPortStopBits.Serial_stop_bits_one, 8, 1000);
                var usb = RalsalioDeviceFactory.CreateUsbDevice(DeviceType.MA5G, "SN0001", 1000);
                Assert.Throws<DeviceConnectionException>(() => serial.Connect());
                Assert.Throws<DeviceConnectionException>(() => usb.Connect());
                Assert.Empty(new EnumerateDevice().EnumerateUsbDevice());
            }
            Assert.Throws<NotSupportedException>(() => RalsalioDeviceFactory.CreateUsbDevice(DeviceType.MA2G, "SN0001", 1000));
        }

        [Fact]
        public void WithoutTheLicenceTheSdkRefusalBecomesLicenseError()
        {
            var e = Assert.Throws<DeviceException>(() => RalsalioDeviceFactory.CreateNetworkDevice(DeviceType.MA5G, "127.0.0.1", Port, 1000, false, null, null, null));
            Assert.Equal(AccessDeviceResources.DEVICE_INIT_COM_ERROR_LICENSE, e.Message);
        }
    }
}
