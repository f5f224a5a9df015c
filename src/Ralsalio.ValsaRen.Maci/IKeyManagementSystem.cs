/*
 * Declares key and secret management for COM callers. It sends crypto object sets, retrieves one
 * crypto object by identifier, and runs crypto operations. It loads key arrays per key family,
 * resets contactless keys by type, and changes, checks or resets passwords and passphrases.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("FC0A7279-CF18-4BE1-921A-1357C757F198")]
    [ComVisible(true)]
    public interface IKeyManagementSystem: IDisposable {
        [DispId(1610743808)]
        StatusSet SendCryptoObjects(CryptoObjectSet set);
        [DispId(1610743809)]
        CryptoObject RetrieveCryptoObject(uint identifier);
        /// <summary>
        /// The caller names both the operation and the algorithm, and refers to a stored key by
        /// terminal_key_id instead of passing key bytes. The output comes back as a byte array.
        /// </summary>
        [DispId(1610743810)]
        byte[] PerformCryptoOperation(CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, byte[] data);
        [DispId(1610743811)]
        void SetTerminalKey(byte[] key);
        [DispId(1610743812)]
        void LoadDesfireKeys(ContactlessDesfireKey[] keys);
        [DispId(1610743813)]
        void LoadMifareKeys(ContactlessMifareKey[] keys);
        [DispId(1610743814)]
        void LoadIclassKeys(ContactlessIclassKey[] keys);
        [DispId(1610743815)]
        void LoadL1Keys(ContactlessL1Key[] keys);
        [DispId(1610743816)]
        void LoadRsaKeys(RsaKey[] keys);
        [DispId(1610743817)]
        void LoadUsbScriptKeys(UsbScriptKey[] keys);
        /// <summary>
        /// LoadAesKeys and LoadSeosKeys are declared before the password members but carry higher
        /// DispIds. Keep each id stable, since dispatch callers bind to it.
        /// </summary>
        [DispId(1610743824)]
        void LoadAesKeys(AesKey[] keys);
        [DispId(1610743825)]
        void LoadSeosKeys(ContactlessSeosKey[] keys);
        [DispId(1610743818)]
        void ResetContactlessKeys(ContactlessKeysType[] keys_types);
        [DispId(1610743819)]
        void ChangePassword(uint id, string old_value, string new_value);
        [DispId(1610743820)]
        bool CheckPassword(uint id, string value);
        [DispId(1610743821)]
        void ResetPassword(uint id);
        [DispId(1610743822)]
        void ChangePassphrase(PassphraseId id, string value);
        [DispId(1610743823)]
        void ResetPassphrase(PassphraseId id);
    }
}
