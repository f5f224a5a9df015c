/*
 * Wraps a native crypto object set behind a handle so .NET and COM callers can create one and
 * release it. Its only operations are creating the object, handing the raw handle to other
 * wrappers, and releasing it once, either through Dispose or from the finalizer.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A set of cryptographic objects sent to the terminal in one call.
/// </summary>
[Guid("B272D4B0-BA02-5E2C-BFEA-2B0E6F5FE8FB")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CryptoObjectSet")]
[ComVisible(true)]
public class CryptoObjectSet : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; a wrapper built with false only drops its
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal CryptoObjectSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CryptoObjectSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CryptoObjectSet() {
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
          maci_dotnet_nativePINVOKE.delete_CryptoObjectSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native object that this wrapper owns.
  /// </summary>
  public CryptoObjectSet() : this(maci_dotnet_nativePINVOKE.new_CryptoObjectSet(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
