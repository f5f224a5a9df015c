/*
 * Declares the fields of one identification log entry: date, event and attendance action types,
 * flash type, database name, user id, timeout, duration in seconds, person index, result and
 * pressed key. Unlike the authentication entry, it has a database name and a person index instead
 * of thresholds and biometric ids.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("1837B0B0-4654-4362-8618-73556F45AB60")]
    [ComVisible(true)]
    public interface IMa2gIdentificationLogEntry: ILogEntry, IDisposable {
        [DispId(1610743811)]
        string GetDate();
        [DispId(1610743808)]
        IdentificationLogEvent GetActionType();
        [DispId(1610743809)]
        AttendanceActionType GetActionTypeAttendance();
        [DispId(1610743813)]
        uint GetFlashType();
        [DispId(1610743810)]
        string GetDatabaseName();
        [DispId(1610743818)]
        string GetUserId();
        [DispId(1610743817)]
        uint GetTimeout();
        [DispId(1610743812)]
        uint GetDurationInSeconds();
        [DispId(1610743814)]
        uint GetPersonIndex();
        [DispId(1610743816)]
        LogResult GetResult();
        [DispId(1610743815)]
        PressedKey GetPressedKey();
    }
}
