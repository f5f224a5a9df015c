/*
 * Declares a read-only identification outcome for COM callers: a BiometricStatus, the matched
 * Record, its user database index and a matching score. No setters are exposed.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("0F6D047D-317E-417E-A3C5-DD012F615686")]
    [ComVisible(true)]
    public interface IIdentificationResult: IDisposable {
        [DispId(1610743808)]
        BiometricStatus GetStatus();
        [DispId(1610743809)]
        Record GetRecord();
        [DispId(1610743810)]
        uint GetUserDbIndex();
        [DispId(1610743811)]
        uint GetMatchingScore();
    }
}
