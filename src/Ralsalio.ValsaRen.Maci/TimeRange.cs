/*
 * Wraps a native time range whose start and end are kept as strings. They are set at construction
 * or through the setters and read back through the getters. The two public constructors create an
 * owned native object, either empty or from a start and an end string. No format or ordering check
 * is made here; the strings reach the native side as given, and every call rethrows an exception
 * left pending there. TimeRangeVector creates these wrappers over its elements, owning ones for
 * copies and borrowing ones for indexer reads.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A time range given by its start and end times.
/// </summary>
[Guid("D1684A69-9648-5481-A103-7A99D67EA9AA")]
[ComDefaultInterface(typeof(ITimeRange))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.TimeRange")]
[ComVisible(true)]
public class TimeRange : ITimeRange, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, as for wrappers returned by TimeRangeVector's indexer, Dispose only drops the
  /// handle and never deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal TimeRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes an explicit Dispose and the finalizer delete at most once between them.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TimeRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public TimeRange() : this(maci_dotnet_nativePINVOKE.new_TimeRange__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both strings are passed unchanged. The wrapper already owns the returned pointer when the
  /// pending check runs, so if the check throws, finalization still frees the object.
  /// </summary>
  public TimeRange(string start_time, string end_time) : this(maci_dotnet_nativePINVOKE.new_TimeRange__SWIG_1(start_time, end_time), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is stored natively. A string returned earlier by GetStartTime is a separate managed
  /// string and is not changed by this call.
  /// </summary>
  public void SetStartTime(string start_time) {
    maci_dotnet_nativePINVOKE.TimeRange_SetStartTime(swigCPtr, start_time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEndTime(string end_time) {
    maci_dotnet_nativePINVOKE.TimeRange_SetEndTime(swigCPtr, end_time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new managed string read from the native object, with any pending native
  /// exception rethrown first.
  /// </summary>
  public string GetStartTime() {
    string ret = maci_dotnet_nativePINVOKE.TimeRange_GetStartTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetEndTime() {
    string ret = maci_dotnet_nativePINVOKE.TimeRange_GetEndTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
