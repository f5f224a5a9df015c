/*
 * Declares the COM-visible contract for a DESFire card profile. It covers a card master key id,
 * special parameters, card key settings, cipher and diversification algorithms, and a list of
 * applications built up one at a time by AddApplication and read back as an array. Unlike the
 * iClass profile it has no Is...Set queries and no Reset.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    /// <summary>
    /// The Guid is the interface's identity for COM clients, and each DispId below is what dispatch
    /// callers bind to, so changing either breaks callers already built against them.
    /// </summary>
    [Guid("EDF3196C-49C1-4BBB-A0CD-3BC43729B004")]
    [ComVisible(true)]
    public interface IDesfireProfile: ICardProfile, IDisposable {
        [DispId(1610743808)]
        void SetCardMasterKeyId(uint master_key_id);
        [DispId(1610743809)]
        uint GetCardMasterKeyId();
        [DispId(1610743810)]
        void SetSpecialParameters(uint special_parameters);
        [DispId(1610743811)]
        uint GetSpecialParameters();
        [DispId(1610743812)]
        void AddApplication(DesfireApplication desfire_app);
        [DispId(1610743813)]
        DesfireApplication[] GetApplications();
        [DispId(1610743814)]
        void SetCardKeySettings(uint settings);
        [DispId(1610743815)]
        uint GetCardKeySettings();
        [DispId(1610743816)]
        void SetCipherAlgo(ContactlessCipherAlgo algo);
        [DispId(1610743817)]
        ContactlessCipherAlgo GetCipherAlgo();
        [DispId(1610743818)]
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        [DispId(1610743819)]
        ContactlessDiversifyAlgo GetDiversifyAlgo();
    }
}
