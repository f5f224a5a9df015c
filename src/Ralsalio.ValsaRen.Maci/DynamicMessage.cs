/*
 * Wraps one native message object behind a HandleRef and frees it at most once. The public
 * constructor creates a new native object that this wrapper owns. The internal constructor wraps
 * an existing pointer, for example from DynamicMessageVector, which passes false. With false,
 * Dispose only clears the handle and leaves the native object in place.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A message shown to one user.
/// </summary>
[Guid("76C89281-3638-590A-900B-50CBD73263F9")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DynamicMessage")]
[ComVisible(true)]
public class DynamicMessage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DynamicMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DynamicMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DynamicMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete and the handle is zeroed under the lock, so a second
  /// Dispose finds IntPtr.Zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DynamicMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DynamicMessage() : this(maci_dotnet_nativePINVOKE.new_DynamicMessage(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
