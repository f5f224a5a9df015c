/*
 * Wraps a native commit message that reports progress and an optional error code, read through
 * HasErrorCode and two 16-bit properties. Dispose deletes the native object only when this wrapper
 * owns it, and swigRelease hands that ownership off and leaves the wrapper empty.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("5EF3B2FE-565D-11EC-8A4E-63E3D6FD117B")]
[ComDefaultInterface(typeof(ICommitMessage))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CommitMessage")]
[ComVisible(true)]
public class CommitMessage : ICommitMessage, IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CommitMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CommitMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CommitMessage obj) {
    if (obj != null) {
      // A wrapper that only borrows the message cannot give away ownership it does not hold, hence
      // the exception.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CommitMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_CommitMessage(swigCPtr);
        }
        // The handle is zeroed even for a borrowed message, so later calls on this wrapper pass a
        // zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool HasErrorCode() {
    bool ret = maci_dotnet_nativePINVOKE.CommitMessage_HasErrorCode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Int16 ProgressPercentage {
    get {
      // Read from the native field on each access as a signed 16-bit value.
      return maci_dotnet_nativePINVOKE.CommitMessage_ProgressPercentage_get(swigCPtr);
    }
  }

  public Int16 ErrorCode {
    get {
      return maci_dotnet_nativePINVOKE.CommitMessage_ErrorCode_get(swigCPtr);
    }
  }
}

}
