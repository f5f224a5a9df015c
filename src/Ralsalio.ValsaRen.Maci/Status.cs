/*
 * Wraps a native Status object by pointer and has no public constructor, so instances come only
 * from the internal constructor given a pointer and an ownership flag. Dispose, explicit or from
 * the finalizer, clears the handle under a lock. It passes the handle to delete_Status only when
 * swigCMemOwn is set, so a borrowed pointer is left alone.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Status of a single operation.
/// </summary>
[Guid("3E842497-AE08-5387-88E5-35EB57D800A7")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Status")]
[ComVisible(true)]
public class Status : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Status(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Status obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Status() {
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
          maci_dotnet_nativePINVOKE.delete_Status(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

}
