/*
 * Wraps a native StatusSet by pointer and reads its overall status as a StatusValue. Instances are
 * made only through the internal constructor, from a pointer and an ownership flag. Dispose or the
 * finalizer releases the native object at most once, and only when swigCMemOwn is set.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The statuses of a batch operation and their overall status.
/// </summary>
[Guid("3F49BD0B-9B5B-5765-AB69-8CE4F2981610")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.StatusSet")]
[ComVisible(true)]
public class StatusSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StatusSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StatusSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusSet() {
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
          maci_dotnet_nativePINVOKE.delete_StatusSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Casts the native integer result to StatusValue with no check that it names a defined member,
  /// so an unnamed value comes back as a bare number. It then rethrows any exception the native
  /// call left pending. After Dispose, swigCPtr is a zero handle, and that zero handle is what gets
  /// passed here.
  /// </summary>
  public StatusValue GetGlobalStatus() {
    StatusValue ret = (StatusValue)maci_dotnet_nativePINVOKE.StatusSet_GetGlobalStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
