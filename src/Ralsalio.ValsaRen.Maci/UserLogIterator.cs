/*
 * Walks the entries a user-log query returned, one native byte buffer per entry, through a native
 * iterator held by handle. Callers loop on HasNext and call Next for each entry, and COM clients
 * reach the byte[] form of Next through IUserLogIterator. Dispose or the finalizer deletes the
 * native iterator, and only when this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Iterates over the entries of a user log file.
/// </summary>
[Guid("E94ABD4E-25FE-55AC-9D38-DF0EF7D58298")]
[ComDefaultInterface(typeof(IUserLogIterator))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UserLogIterator")]
[ComVisible(true)]
public class UserLogIterator : IUserLogIterator, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native iterator; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal UserLogIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserLogIterator obj) {
    // A null wrapper becomes a zero handle for the native call instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserLogIterator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops concurrent Dispose calls from deleting the same native object twice, and the
    // zeroed handle makes every later Dispose a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserLogIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.UserLogIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector Next() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UserLogIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  byte[] IUserLogIterator.Next() { return this.Next().ToArray(); }
}

}
