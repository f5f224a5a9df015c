/*
 * Declares the fields of one authentication log entry: a string date, event and attendance action
 * types, quality and matching thresholds, timeout, and duration in seconds. It also holds the user
 * id, result, biometric data count, matched biometric id and pressed key.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("6403E832-147C-4DF2-AE5C-1221DEE71B3E")]
    [ComVisible(true)]
    public interface IMa2gAuthenticationLogEntry: ILogEntry, IDisposable {
        /// <summary>
        /// GetDate is declared first but has a later DispId than the action type getters, so
        /// declaration order is not id order.
        /// </summary>
        [DispId(1610743811)]
        string GetDate();
        [DispId(1610743808)]
        AuthenticationLogEvent GetActionType();
        [DispId(1610743809)]
        AttendanceActionType GetActionTypeAttendance();
        [DispId(1610743816)]
        uint GetQualityThreshold();
        [DispId(1610743818)]
        uint GetTimeout();
        [DispId(1610743814)]
        uint GetMatchingThreshold();
        [DispId(1610743819)]
        string GetUserId();
        [DispId(1610743812)]
        uint GetDurationInSeconds();
        [DispId(1610743817)]
        LogResult GetResult();
        [DispId(1610743810)]
        uint GetBiometricDataCount();
        [DispId(1610743813)]
        uint GetMatchBiometricId();
        [DispId(1610743815)]
        PressedKey GetPressedKey();
    }
}
