/*
 * Declares the common base of the Ma2g log entry interfaces, exposing only an EntryType.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("71C343D1-B790-46F4-BA17-B87285EE9F91")]
    [ComVisible(true)]
    public interface ILogEntry: IDisposable {
        [DispId(1610743808)]
        EntryType GetLogEntryType();
    }
}
