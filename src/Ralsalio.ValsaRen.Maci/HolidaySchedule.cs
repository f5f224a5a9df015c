/*
 * Wraps a native holiday schedule record with an unsigned index, a name and a TimeRange. Each
 * value is read and written through maci_dotnet_nativePINVOKE, and any error the native side
 * leaves pending is rethrown. The public constructor creates a fresh native record owned by this
 * wrapper, and Dispose or the finalizer deletes it once.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A holiday schedule: an index, a name and the time range it covers.
/// </summary>
[Guid("3286784A-A353-5149-A6D3-9EEFC3F92500")]
[ComDefaultInterface(typeof(IHolidaySchedule))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.HolidaySchedule")]
[ComVisible(true)]
public class HolidaySchedule : IHolidaySchedule, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Only when true does Dispose call delete_HolidaySchedule; it is cleared before the delete, so a
  /// repeat call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal HolidaySchedule(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HolidaySchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HolidaySchedule() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_HolidaySchedule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The chained constructor stores the new native handle before the pending-exception check, so if
  /// that check throws, the finalizer still runs on the stored handle.
  /// </summary>
  public HolidaySchedule() : this(maci_dotnet_nativePINVOKE.new_HolidaySchedule(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetScheduleIndex() {
    uint ret = maci_dotnet_nativePINVOKE.HolidaySchedule_GetScheduleIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetScheduleName() {
    string ret = maci_dotnet_nativePINVOKE.HolidaySchedule_GetScheduleName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership, so disposing the TimeRange deletes that native
  /// object.
  /// </summary>
  public TimeRange GetTimeRange() {
    TimeRange ret = new TimeRange(maci_dotnet_nativePINVOKE.HolidaySchedule_GetTimeRange(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is a uint, so negative values cannot be passed.
  /// </summary>
  public void SetScheduleIndex(uint schedule_index) {
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetScheduleIndex(swigCPtr, schedule_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetScheduleName(string schedule_name) {
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetScheduleName(swigCPtr, schedule_name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the handle of time_range; a null argument is sent as a zero handle.
  /// </summary>
  public void SetTimeRange(TimeRange time_range) {
    maci_dotnet_nativePINVOKE.HolidaySchedule_SetTimeRange(swigCPtr, TimeRange.getCPtr(time_range));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
