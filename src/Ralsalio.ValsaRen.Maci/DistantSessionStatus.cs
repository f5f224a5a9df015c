/*
 * Wraps a native distant session status holding a previous and a current session state. Each state
 * is set and read through its own native call, followed by the usual pending-exception check.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Previous and current state of a distant session.
/// </summary>
[Guid("F64C72F2-F6A7-50F5-BDAB-5CF7BB480696")]
[ComDefaultInterface(typeof(IDistantSessionStatus))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DistantSessionStatus")]
[ComVisible(true)]
public class DistantSessionStatus : IDistantSessionStatus, IDisposable {
  /// <summary>
  /// The only constructor is internal, so instances exist only where code in this assembly wraps an
  /// existing native pointer; outside callers cannot create one.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DistantSessionStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DistantSessionStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DistantSessionStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Whether the native status is deleted depends on the ownership flag given at wrapping time; a
  /// non-owning wrapper only drops its handle and leaves the native object alive.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DistantSessionStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Previous and current states are independent fields. Setting the current one does not move the
  /// old value into previous here, so callers who want that must set both.
  /// </summary>
  public void SetPreviousDistantSessionState(DistantSessionState session_state) {
    maci_dotnet_nativePINVOKE.DistantSessionStatus_SetPreviousDistantSessionState(swigCPtr, (int)session_state);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DistantSessionState GetPreviousDistantSessionState() {
    DistantSessionState ret = (DistantSessionState)maci_dotnet_nativePINVOKE.DistantSessionStatus_GetPreviousDistantSessionState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCurrentDistantSessionState(DistantSessionState session_state) {
    maci_dotnet_nativePINVOKE.DistantSessionStatus_SetCurrentDistantSessionState(swigCPtr, (int)session_state);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DistantSessionState GetCurrentDistantSessionState() {
    DistantSessionState ret = (DistantSessionState)maci_dotnet_nativePINVOKE.DistantSessionStatus_GetCurrentDistantSessionState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
