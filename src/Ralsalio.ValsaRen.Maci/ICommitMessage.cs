/*
 * Disposable progress report for a commit, visible to COM. It exposes a short ProgressPercentage
 * and a short ErrorCode, plus a separate HasErrorCode method.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("503FFEFA-565F-11EC-A2B3-CF66050E6D8B"), ComVisibleAttribute(true)]
    public interface ICommitMessage : IDisposable
    {
        [DispId(1610743808+0)]
        short ProgressPercentage
        {
            get;
        }

        [DispId(1610743808 + 1)]
        bool HasErrorCode();

        [DispId(1610743808 + 2)]
        short ErrorCode
        {
            get;
        }
    }
}
