/*
 * Tests KeyManager, built with the tab's resource manager. It checks key derivation from a
 * passphrase for each card technology, that derivation gives the same result each time, that text
 * keys are padded or cut to 16 bytes, and that key types are offered according to the host's
 * selected device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;
using JALREVEX.Tests.Plugins.DeviceSettings;
using Xunit;
using Res = JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources.ContactlessKeyConfigResource;

namespace JALREVEX.Tests.Plugins.ContactlessSecurity
{
    // The tab's generate and load steps (CryptoManager, the view) show message boxes and need WPF at run
    // time; what runs here is the key derivation and the capability checks they call, with the tab's resources.
    public class ContactlessKeyConfigTests
    {
        /// <summary>
        /// A fixed start time lets the MIFARE validity text be compared exactly.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 5, 4, 10, 20, 30);
        /// <summary>
        /// xUnit creates a new test instance per test, so each test gets its own KeyManager.
        /// </summary>
        private readonly KeyManager keys = new KeyManager(Res.ResourceManager);

        [Fact]
        public void EachCardTechnologyGetsItsKeySetFromThePassphrase()
        {
            Assert.True(keys.GetMifareClassicKeysConfig("site A", Start, out List<MifareKey> classic));
            Assert.True(keys.GetMifarePlusKeysConfig("site A", Start, out List<MifareKey> plus));
            Assert.True(keys.GetDESFire3DESKeysConfig("site A", out DESFireKeyEntity des));
            Assert.True(keys.GetDESFireAESKeysConfig("site A", out DESFireKeyEntity aes));
            // The iCLASS derivation also takes a host; a fresh RecordingHost is enough here.
            Assert.True(keys.GetIClassKeysConfig(new RecordingHost(), "site A", Start, out _, out List<IClassKey> iclass));
            Assert.True(keys.GetAESKeyConfig("site A", AesKeyId.CARD_DATA_KEY, out AESKeyEntity cardData));

            // MIFARE: one key pair per sector of the 40, from sector 0, valid from the start date on.
            Assert.Equal(Enumerable.Range(0, 40).Select(i => (uint)i), classic.Select(k => k.SectorNumber));
            // Every sector must have CRYPTO1, 6-byte A and B keys, a start validity equal to Start
            // as compact date-time text, and an empty end date.
            Assert.All(classic, k => Assert.Equal((ContactlessCipherAlgo.CRYPTO1, 6, 6, "20260504T102030", ""),
                (k.cipherAlgo, k.keyA.Length, k.keyB.Length, k.startValidityDate, k.endValidityDate)));
            // MIFARE Plus uses AES-128, so both keys are 16 bytes, again for 40 sectors.
            Assert.All(plus, k => Assert.Equal((ContactlessCipherAlgo.AES128, 16, 16), (k.cipherAlgo, k.keyA.Length, k.keyB.Length)));
            Assert.Equal(40, plus.Count);
            // Keys differ between A and B and from sector to sector, so the list is not one key
            // repeated.
            Assert.NotEqual(classic[0].keyA, classic[0].keyB);
            Assert.NotEqual(classic[0].keyA, classic[1].keyA);
            // DESFire: three 16-byte keys per cipher (the AES base texts are zero-filled in the sources, so only
            // the 3DES keys are told apart here).
            foreach (DESFireKeyEntity set in new[] { des, aes })
                Assert.All(new[] { set.PICC_MasterKey, set.APP_MasterKey, set.APP_ReadKey }, k => Assert.Equal(16, k.Length));
            Assert.Equal(3, new[] { des.PICC_MasterKey, des.APP_MasterKey, des.APP_ReadKey }.Select(Convert.ToHexString).Distinct().Count());
            // The two ciphers give different PICC master keys for the same passphrase.
            Assert.NotEqual(des.PICC_MasterKey, aes.PICC_MasterKey);
            // iCLASS keys cover pages 0 to 8.
            Assert.Equal(Enumerable.Range(0, 9).Select(i => (uint)i), iclass.Select(k => k.PageIndex));
            Assert.Equal(16, cardData.AESKey.Length);
        }

        [Fact]
        public void TheSamePassphraseGivesTheSameKeysAndAnotherOneOthers()
        {
            keys.GetMifarePlusKeysConfig("site A", Start, out List<MifareKey> first);
            // A start one day later changes only the validity, not the key bytes.
            keys.GetMifarePlusKeysConfig("site A", Start.AddDays(1), out List<MifareKey> again);
            keys.GetMifarePlusKeysConfig("site B", Start, out List<MifareKey> other);

            Assert.Equal(first.Select(k => k.keyA), again.Select(k => k.keyA));
            Assert.NotEqual(first[0].keyA, other[0].keyA);
        }

        [Fact]
        public void SiteAndUsbKeysAreTheTextPaddedOrCutToSixteenBytes()
        {
            // The 18-character secondary text is cut to its first 16 characters. The 7-character
            // primary is padded with 9 zero bytes up to 16.
            Assert.True(keys.GetL1KeysConfig("PRIMARY", "0123456789ABCDEFGH", out byte[] primary, out byte[] secondary));
            Assert.True(keys.GetUSBKeysConfig("usb", out byte[] usb));

            Assert.Equal("PRIMARY\0\0\0\0\0\0\0\0\0", System.Text.Encoding.ASCII.GetString(primary));
            Assert.Equal("0123456789ABCDEF", System.Text.Encoding.ASCII.GetString(secondary));
            Assert.Equal(16, usb.Length);
            // A character that does not fit in one byte is refused.
            Assert.Throws<OverflowException>(() => keys.GetUSBKeysConfig("clé €", out _));
        }

        [Fact]
        public void KeyTypesAreOfferedByWhatTheSelectedDeviceSupports()
        {
            // FakeCryptoTerminal answers true to every capability check, so every key type is
            // offered.
            var host = new RecordingHost { Selected = new FakeCryptoTerminal() };
            Assert.True(keys.IsMifareClassicConfigurable(host) && keys.IsDESFireConfigurable(host) && keys.IsIClassConfigurable(host)
                && keys.IsL1KeysConfigurable(host) && keys.IsUSBKeysConfigurable(host));

            // With a PlainDevice selected, none of these three key types is offered.
            host.Selected = new PlainDevice();
            Assert.False(keys.IsMifarePlusConfigurable(host) || keys.IsDESFireConfigurable(host) || keys.IsAESKeyConfigurable(host));
        }
    }
}
