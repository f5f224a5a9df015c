/*
 * Wraps a native time zone settings object and reports its kind through GetTimeZoneType. No public
 * constructor is declared, so instances come from the internal constructor with a pointer and an
 * ownership flag. Dispose is virtual, so a subclass can release its own pointer and then call this
 * one.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the predefined and the custom time zone settings.
/// </summary>
[Guid("F740F224-80DF-5BB0-8A31-1A098519361A")]
[ComDefaultInterface(typeof(ITimeZoneSettings))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.TimeZoneSettings")]
[ComVisible(true)]
public class TimeZoneSettings : ITimeZoneSettings, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeZoneSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeZoneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeZoneSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only when swigCMemOwn is set, and clears the flag first. The handle is always zeroed
  /// under the lock.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TimeZoneSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Casts the native int to TimeZoneType without a range check, then rethrows any exception the
  /// native call left pending.
  /// </summary>
  public TimeZoneType GetTimeZoneType() {
    TimeZoneType ret = (TimeZoneType)maci_dotnet_nativePINVOKE.TimeZoneSettings_GetTimeZoneType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
