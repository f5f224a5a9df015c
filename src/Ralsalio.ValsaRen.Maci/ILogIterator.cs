/*
 * Declares a forward iterator over LogEntry values, with a HasNext test paired with a Next fetch.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("D5CD9CC1-D187-467F-81E3-294129E24071")]
    [ComVisible(true)]
    public interface ILogIterator: IDisposable {
        [DispId(1610743808)]
        bool HasNext();
        [DispId(1610743809)]
        LogEntry Next();
    }
}
