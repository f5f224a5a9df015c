/*
 * Holds a native ScreenConfigOptional object behind a HandleRef and exposes it to COM with no
 * class interface, offering only creation and release. The public constructor creates an owned
 * native object. The internal constructor adopts an existing pointer with whatever ownership the
 * caller passes.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Optional screen settings of an access decision.
/// </summary>
[Guid("9F82396D-A02E-532B-9A22-2EE6BA16590F")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ScreenConfigOptional")]
[ComVisible(true)]
public class ScreenConfigOptional : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScreenConfigOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScreenConfigOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScreenConfigOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock, so an explicit Dispose and the finalizer cannot both delete the object. The
  /// handle is zeroed even when it was not owned. The disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ScreenConfigOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ScreenConfigOptional() : this(maci_dotnet_nativePINVOKE.new_ScreenConfigOptional(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
