/*
 * Holds a native database format object behind a handle. The wrapper only creates it, exposes the
 * raw handle to other wrappers, and releases it once, either through Dispose or from the
 * finalizer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Format of a user database.
/// </summary>
[Guid("32FB7720-90F2-5223-872F-286C7A54E0FD")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DatabaseFormat")]
[ComVisible(true)]
public class DatabaseFormat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DatabaseFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DatabaseFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DatabaseFormat() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle after the optional delete makes any later call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DatabaseFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a new native object owned by this wrapper.
  /// </summary>
  public DatabaseFormat() : this(maci_dotnet_nativePINVOKE.new_DatabaseFormat(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
