/*
 * Disposable interface visible to COM, made of setter and getter pairs for a key id, the raw key
 * bytes, validity start and end dates, and a version. The dispatch ids are 1610743808 plus 0 to 9,
 * so renumbering them breaks late-bound callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("953318F7-463B-409E-8725-87ECB1EC16FE"), ComVisibleAttribute(true)]
    public interface IAesKey: IDisposable
    {
        [DispId(1610743808+0)]
        void SetKeyId (uint key_id);

        [DispId(1610743808+1)]
        uint GetKeyId();

        [DispId(1610743808+2)]
        void SetKeyValue (byte[] key_value);

        [DispId(1610743808+3)]
        byte[] GetKeyValue();

        /// <summary>
        /// The validity dates pass as strings rather than DateTime, so the caller and the
        /// implementation must agree on their text format.
        /// </summary>
        [DispId(1610743808+4)]
        void SetValidityStartDate (string validity_start_date);

        [DispId(1610743808+5)]
        string GetValidityStartDate();

        [DispId(1610743808+6)]
        void SetValidityEndDate (string validity_end_date);

        [DispId(1610743808+7)]
        string GetValidityEndDate();

        [DispId(1610743808 + 8)]
        void SetVersion(uint version);

        [DispId(1610743808 + 9)]
        uint GetVersion();
    }
}
