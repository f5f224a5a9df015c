/*
 * Walks a native log container one record at a time. Callers check HasNext before each Next, and
 * Next builds a LogEntry whose concrete type matches the native record. Instances come from
 * LogInterpreter, which gives this wrapper ownership of the native iterator.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class is the used to retrieve individual records from a container of
 * stored logs. All the records of the type the container holds - e.g.
 * identification - can be accessed with this iterator.
 */
[Guid("0AB72971-8E77-4484-B6A3-50C7A345BB39"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILogIterator)),
  ComVisible(true),
  ProgId("MACI.LogIterator")]
public class LogIterator : ILogIterator, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws rather than hand over a pointer it does not own. After it succeeds, this wrapper's
  /// handle is zero, so any later call passes a zero handle to native code.
  /// </summary>
  internal static HandleRef swigRelease(LogIterator obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LogIterator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.LogIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogEntry Next() {
    // InstantiateConcreteLogEntryObject receives the raw pointer with ownership set to true, so
    // the returned entry deletes its native record on Dispose. The pending-exception check runs
    // only after the entry has been built.
    LogEntry ret = maci_dotnet_nativePINVOKE.InstantiateConcreteLogEntryObject(maci_dotnet_nativePINVOKE.LogIterator_Next(swigCPtr), true);if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
