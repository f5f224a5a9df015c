/*
 * Wraps a native log entry for biometric database events, exposing the action, the admin and user
 * identifiers, their database numbers, and the date to .NET and COM. Construction, handle lookup
 * and disposal follow the same two-handle pattern as the other log entries: the base gets an
 * upcast handle it always owns, and this class keeps its own pointer whose deletion depends on
 * cMemoryOwn. Each getter reads straight from the native object and rethrows any pending native
 * exception.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("2346403F-1D1E-42CE-8F5A-F8E4ABC12714")]
[ComDefaultInterface(typeof(IMa2gBioEventsLogEntry))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma2gBioEventsLogEntry")]
[ComVisible(true)]
public class Ma2gBioEventsLogEntry : LogEntry, IMa2gBioEventsLogEntry {
  /// <summary>
  /// Pointer used by every getter in this class; after Dispose it is zero.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn applies only to the pointer stored here; the base handle is created by the upcast
  /// call and always owned.
  /// </summary>
  internal Ma2gBioEventsLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ma2gBioEventsLogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the ownership flag before deleting, and then zeroing the handle, makes a second
  /// Dispose a no-op for this class while still letting the base dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gBioEventsLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The int from native code is cast to BiometricDatabaseLogEvent without validation.
  /// </summary>
  public BiometricDatabaseLogEvent GetActionType() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BiometricDatabaseLogEvent)tmpRet;
  }

  /// <summary>
  /// Returned exactly as the native side reports it; the pending-exception check decides whether it
  /// reaches the caller.
  /// </summary>
  public uint GetAdminDatabase() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetAdminDatabase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetAdminId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetAdminId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUserDatabase() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetUserDatabase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gBioEventsLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
