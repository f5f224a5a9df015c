/*
 * Declares log layout and state for COM callers: a version, the current line index, the maximum
 * line count, the line size and the bio events line count. It also has flags for base state,
 * whether logging is enabled, and whether a bio events log exists.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("F7673A1D-3906-493B-8A05-48E2C90F1097")]
    [ComVisible(true)]
    public interface IMa2gLogInformation: ILogInformation, IDisposable {
        [DispId(1610743815)]
        uint GetVersion();
        [DispId(1610743810)]
        uint GetCurrentLineIndex();
        [DispId(1610743814)]
        uint GetMaxNumberOfLines();
        [DispId(1610743813)]
        uint GetLineSize();
        /// <summary>
        /// The misspelled member keeps its own DispId beside the replacement's, so callers already
        /// bound to it still resolve.
        /// </summary>
        [DispId(1610743808)]
        [Obsolete("IMa2gLogInformation.GeBioEventsNumberOfLines has been deprecated. Please use IMa2gLogInformation.GetBioEventsNumberOfLines instead.")]
        uint GeBioEventsNumberOfLines();
        [DispId(1610743816)]
        uint GetBioEventsNumberOfLines();
        [DispId(1610743809)]
        bool GetBaseState();
        [DispId(1610743812)]
        bool GetIsLogEnabled();
        [DispId(1610743811)]
        bool GetIsBioEventsLogExist();
    }
}
