/*
 * Stores, reads and deletes the terminal's access, holiday and door-open schedules by forwarding
 * each call to maci_dotnet_nativePINVOKE. Every call passes this wrapper's handle and the native
 * handles of its vector arguments, then rethrows any error left in SWIGPendingException. Retrieved
 * schedules come back as new wrappers built with cMemoryOwn true, so the caller owns and disposes
 * them. COM clients use IScheduleManager, whose explicit members convert uint[] to
 * UnsignedIntVector and vector results to arrays. Because of ClassInterfaceType.None, the Store
 * methods and RetrieveDoorOpenSchedule are reachable only from .NET, not through that interface.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stores, reads and deletes the access, door-open and holiday schedules of the terminal.
/// </summary>
[Guid("C1734135-9F99-517B-A875-DAC5FB32C9C6")]
[ComDefaultInterface(typeof(IScheduleManager))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ScheduleManager")]
[ComVisible(true)]
public class ScheduleManager : IScheduleManager, IDisposable {
  /// <summary>
  /// Native handle of the manager; it is zeroed on dispose, so later calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native manager in Dispose or the finalizer.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScheduleManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScheduleManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScheduleManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the flag cleared before delete_ScheduleManager keep a concurrent Dispose and
    // the finalizer from deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ScheduleManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The indexes are passed as the vector's native handle; the result is a new vector that this
  /// caller owns.
  /// </summary>
  public AccessScheduleVector RetrieveAccessScheduleByIndex(UnsignedIntVector indexes) {
    AccessScheduleVector ret = new AccessScheduleVector(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveAccessScheduleByIndex(swigCPtr, UnsignedIntVector.getCPtr(indexes)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HolidayScheduleVector RetrieveHolidayScheduleByIndex(UnsignedIntVector indexes) {
    HolidayScheduleVector ret = new HolidayScheduleVector(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveHolidayScheduleByIndex(swigCPtr, UnsignedIntVector.getCPtr(indexes)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DeleteAccessSchedule(UnsignedIntVector indexes) {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteAccessSchedule(swigCPtr, UnsignedIntVector.getCPtr(indexes));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The door-open schedule is a single WeekSchedule, stored and retrieved without an index, so
  /// deleting it takes no index list.
  /// </summary>
  public void DeleteDoorOpenSchedule() {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteDoorOpenSchedule(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteHolidaySchedule(UnsignedIntVector indexes) {
    maci_dotnet_nativePINVOKE.ScheduleManager_DeleteHolidaySchedule(swigCPtr, UnsignedIntVector.getCPtr(indexes));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The whole vector is handed to native code in one call, and any error surfaces as one exception
  /// afterwards.
  /// </summary>
  public void StoreAccessSchedule(AccessScheduleVector schedules) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreAccessSchedule(swigCPtr, AccessScheduleVector.getCPtr(schedules));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void StoreDoorOpenSchedule(WeekSchedule schedule) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreDoorOpenSchedule(swigCPtr, WeekSchedule.getCPtr(schedule));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void StoreHolidaySchedule(HolidayScheduleVector schedules) {
    maci_dotnet_nativePINVOKE.ScheduleManager_StoreHolidaySchedule(swigCPtr, HolidayScheduleVector.getCPtr(schedules));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public WeekSchedule RetrieveDoorOpenSchedule() {
    // The returned WeekSchedule owns its native copy and is freed when it is disposed or
    // finalized.
    WeekSchedule ret = new WeekSchedule(maci_dotnet_nativePINVOKE.ScheduleManager_RetrieveDoorOpenSchedule(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM entry point: the uint[] is wrapped in a new UnsignedIntVector, and ToArray turns the
  /// vector result into an array that COM can marshal.
  /// </summary>
  AccessSchedule[] IScheduleManager.RetrieveAccessScheduleByIndex(uint[] indexes) { return this.RetrieveAccessScheduleByIndex(new UnsignedIntVector(indexes)).ToArray(); }
  HolidaySchedule[] IScheduleManager.RetrieveHolidayScheduleByIndex(uint[] indexes) { return this.RetrieveHolidayScheduleByIndex(new UnsignedIntVector(indexes)).ToArray(); }
  /// <summary>
  /// No array comes back here, so only the index list needs converting before the call is
  /// forwarded.
  /// </summary>
  void IScheduleManager.DeleteAccessSchedule(uint[] indexes) { this.DeleteAccessSchedule(new UnsignedIntVector(indexes)); }
  void IScheduleManager.DeleteHolidaySchedule(uint[] indexes) { this.DeleteHolidaySchedule(new UnsignedIntVector(indexes)); }
}

}
