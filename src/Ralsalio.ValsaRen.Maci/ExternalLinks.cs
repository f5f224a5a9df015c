/*
 * Manages only the lifetime of a native handle. The class declares no public constructor and no
 * accessors, so an instance comes from the internal constructor. When the wrapper was given
 * ownership, its native object is deleted by Dispose or, failing that, by the finalizer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Links of the terminal to external devices.
/// </summary>
[Guid("ABAD3554-F251-595D-A693-5B9911B95CBA")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ExternalLinks")]
[ComVisible(true)]
public class ExternalLinks : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExternalLinks(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExternalLinks obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExternalLinks() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle under the lock makes any later call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ExternalLinks(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

}
