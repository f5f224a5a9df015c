/*
 * Holds a native enrollment result handle and only manages its lifetime. No public constructor or
 * accessors are declared, so instances come from the internal constructor. Dispose or the
 * finalizer deletes the native object once, and only when it was created with ownership.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Result of a biometric enrollment.
/// </summary>
[Guid("CCFA2DFE-A12A-5051-B6C6-88283B531600")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.EnrollmentResult")]
[ComVisible(true)]
public class EnrollmentResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnrollmentResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnrollmentResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EnrollmentResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A call after the handle has been zeroed does nothing, whether it comes from Dispose or from
  /// the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_EnrollmentResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

}
