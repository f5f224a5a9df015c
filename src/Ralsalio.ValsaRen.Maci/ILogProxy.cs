/*
 * Declares log operations for COM callers: erasing, listing available field names, retrieving log
 * information or logs filtered by Criteria, and marking entries as read.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("D594025E-DCBF-4348-9301-D2550903756F")]
    [ComVisible(true)]
    public interface ILogProxy: IDisposable {
        [DispId(1610743808)]
        void EraseLog();
        /// <summary>
        /// This overload has its own DispId, which lets dispatch clients reach it apart from the
        /// parameterless EraseLog.
        /// </summary>
        [DispId(1610743814)]
        void EraseLog(Criteria value);
        [DispId(1610743809)]
        void EraseLogLegacy();
        [DispId(1610743810)]
        string[] GetAvailableLogFields();
        [DispId(1610743811)]
        LogInformation RetrieveLogInformation(Criteria value);
        [DispId(1610743812)]
        LogInterpreter RetrieveLogs(Criteria value, string[] fields_to_return);
        [DispId(1610743813)]
        void MarkAsRead(Criteria value);
    }
}
