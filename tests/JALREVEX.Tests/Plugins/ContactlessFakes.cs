/*
 * Gives the contactless key tests a selected device that passes every ICryptoDevice capability
 * check, so key types can be offered and written without a real terminal. PlainDevice supplies the
 * rest of the device. All Set* methods share one Calls list, so its order is the order of the
 * writes. Once Fail is set, it applies to every later write until it is cleared.
 */
using System;
using System.Collections.Generic;
using JALREVEX.Interfaces;
using JALREVEX.Tests.Plugins.DeviceSettings;

namespace JALREVEX.Tests.Plugins.ContactlessSecurity
{
    /// <summary>
    /// Stands in for MA5GDevice's key store: every capability is on, each Set* call is recorded with its
    /// argument, and <see cref="Fail"/> (when set) is thrown instead.
    /// </summary>
    internal class FakeCryptoTerminal : PlainDevice, ICryptoDevice
    {
        /// <summary>
        /// Each entry holds the Set* method name and one argument. SetL1ContactlessKey packs both
        /// keys into one array, and the password and passphrase setters keep only the id.
        /// </summary>
        public readonly List<(string Name, object Arg)> Calls = new();
        public Exception Fail;

        private void Call(string name, object arg)
        {
            // Fail is checked before recording, so a failed write leaves no entry in Calls.
            if (Fail != null)
                throw Fail;
            Calls.Add((name, arg));
        }

        public bool isAESKeyConfigurable() => true;
        public bool isUSBKeyConfigurable() => true;
        public bool isOSDPKeyConfigurable() => true;
        public bool SupportsSSCP => true;
        public bool IsCardDataKeyConfigurable() => true;
        public bool isCustomKeyConfigurable() => true;
        public bool isMifareClassicConfigurable() => true;
        public bool isMifarePlusConfigurable() => true;
        public bool isDESFireConfigurable() => true;
        public bool SupportsSEOS => true;
        public bool isIClassConfigurable() => true;
        public bool IsL1KeyConfigurable() => true;
        public bool isPasswordConfigurable() => true;
        public bool isPassphraseConfigurable() => true;
        public void SetMifareKeys(List<MifareKey> keys) => Call(nameof(SetMifareKeys), keys);
        public void SetDESfireKeys(List<DESFireKey> keys) => Call(nameof(SetDESfireKeys), keys);
        public void SetSEOSKeys(List<SeosKey> keys) => Call(nameof(SetSEOSKeys), keys);
        public void SetIClassKeys(List<IClassKey> keys) => Call(nameof(SetIClassKeys), keys);
        public void SetL1ContactlessKey(byte[] primaryKey, byte[] secondaryKey) => Call(nameof(SetL1ContactlessKey), new[] { primaryKey, secondaryKey });
        public void SetUSBKeys(byte[] usbKey) => Call(nameof(SetUSBKeys), usbKey);
        public void SetAESKeys(List<AESKey> keys) => Call(nameof(SetAESKeys), keys);
        public void SetSpecialCardTypeValue(string value) => Call(nameof(SetSpecialCardTypeValue), value);
        /// <summary>
        /// The old and new password texts are dropped, so tests can only check which id was set.
        /// </summary>
        public void SetPassword(PasswordId id, string oldPassword, string newPassword) => Call(nameof(SetPassword), id);
        public void SetPassphrase(PassphraseId id, string newPassphrase) => Call(nameof(SetPassphrase), id);
    }
}
