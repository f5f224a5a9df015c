using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This represents an individual log entry, retrieved and returned by the log
 * proxy class. Depending on the type of log record, different entities are used
 * as the concrete class type, but none of them add any extra method to this
 * class.
 */
[Guid("74868E79-E6E5-46A3-9FCB-BC5C1E6E8F0F"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILogEntry)),
  ComVisible(true),
  ProgId("MACI.LogEntry")]
public class LogEntry : ILogEntry, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Private and without a swigRelease, so ownership of a log entry can never be handed back to
  /// native code.
  /// </summary>
  private bool swigCMemOwnBase;

  internal LogEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogEntry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual so that concrete entry wrappers share this single release path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_LogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EntryType GetLogEntryType() {
    // Tells which concrete entry kind this is. The cast to EntryType is unchecked, so an undefined
    // value passes through.
    int ret = maci_dotnet_nativePINVOKE.LogEntry_GetLogEntryType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (EntryType)ret;
  }

}

}
