/*
 * Wraps a native log container and hands out its contents in several forms: LogIterator objects
 * over the entries, raw binary records, and text or XML serializations. Each method calls
 * maci_dotnet_nativePINVOKE with the held handle. Every returned wrapper is created owning its
 * native result, so the caller is responsible for disposing it. The explicit interface members
 * turn the vector results into plain arrays for COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class is used to interpret the container of log records that was
 * retrieved by a call to a log retrieval function. It has the ability to
 * extract all of the logs available in a generic container, which can then be
 * serialized as needed.
 */
[Guid("B9FDCBF1-515D-4B3A-AE5B-16B4CFAB1455"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILogInterpreter)),
  ComVisible(true),
  ProgId("MACI.LogInterpreter")]
public class LogInterpreter : ILogInterpreter, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// COM callers get plain arrays built by VectorTools.ToArray, because the interface exposes
  /// byte[] and object[] rather than the vector wrapper types.
  /// </summary>
  byte[] ILogInterpreter.SerializeAsText(TextLogFormat format_version) { return VectorTools.ToArray(SerializeAsText(format_version)); }
  byte[] ILogInterpreter.SerializeAsXml() { return VectorTools.ToArray(SerializeAsXml()); }
  object[] ILogInterpreter.GetLogAsRawBinary() { return VectorTools.ToArray(GetLogAsRawBinary()); }

  internal LogInterpreter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogInterpreter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes the native pointer to a new owner. It throws if this wrapper does not own the memory,
  /// and clears ownership before Dispose so the native object survives. It then returns the
  /// pointer; a null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(LogInterpreter obj) {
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

  ~LogInterpreter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a Dispose call and the finalizer from both deleting the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogInterpreter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Iterator, AuthenticationIterator and IdentificationIterator each wrap a new native iterator
  /// owned by the returned LogIterator, so each one needs its own Dispose.
  /// </summary>
  public LogIterator AuthenticationIterator() {
    LogIterator ret = new LogIterator(maci_dotnet_nativePINVOKE.LogInterpreter_AuthenticationIterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVectorVector GetLogAsRawBinary() {
    ByteVectorVector ret = new ByteVectorVector(maci_dotnet_nativePINVOKE.LogInterpreter_GetLogAsRawBinary(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogIterator IdentificationIterator() {
    LogIterator ret = new LogIterator(maci_dotnet_nativePINVOKE.LogInterpreter_IdentificationIterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogIterator Iterator() {
    LogIterator ret = new LogIterator(maci_dotnet_nativePINVOKE.LogInterpreter_Iterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format_version enum is passed to the native call as its int value. The serialized bytes
  /// come back in a ByteVector that owns its native memory.
  /// </summary>
  public ByteVector SerializeAsText(TextLogFormat format_version) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.LogInterpreter_SerializeAsText(swigCPtr, (int)format_version), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector SerializeAsXml() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.LogInterpreter_SerializeAsXml(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
