/*
 * Declares one biometric database log entry: the event type, a string date, and both the
 * administrator and the user. Each of those two is given as a database number and an id string.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("F6B74203-B498-4B7F-B35C-A73880195776")]
    [ComVisible(true)]
    public interface IMa2gBioEventsLogEntry: ILogEntry, IDisposable {
        [DispId(1610743808)]
        BiometricDatabaseLogEvent GetActionType();
        [DispId(1610743809)]
        uint GetAdminDatabase();
        [DispId(1610743810)]
        string GetAdminId();
        [DispId(1610743811)]
        string GetDate();
        [DispId(1610743812)]
        uint GetUserDatabase();
        [DispId(1610743813)]
        string GetUserId();
    }
}
