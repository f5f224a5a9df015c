/*
 * Declares two separately settable DistantSessionState values, previous and current, each with its
 * own setter and getter. Nothing in this contract ties one to the other.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("7B09B6F9-C5A1-41CF-95AE-04FF9E324CB5")]
    [ComVisible(true)]
    public interface IDistantSessionStatus: IDisposable {
        [DispId(1610743808)]
        void SetPreviousDistantSessionState(DistantSessionState session_state);
        [DispId(1610743809)]
        DistantSessionState GetPreviousDistantSessionState();
        [DispId(1610743810)]
        void SetCurrentDistantSessionState(DistantSessionState session_state);
        [DispId(1610743811)]
        DistantSessionState GetCurrentDistantSessionState();
    }
}
