/*
 * Wraps a native optional distant session message that can be set, read, reset, and queried for
 * whether it is set. Each call forwards to the native object and rethrows any exception it left
 * pending.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Optional message of a distant session request.
/// </summary>
[Guid("9FCF98E9-07FF-5808-A021-153E6ABF5906")]
[ComDefaultInterface(typeof(IDistantSessionOptional))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DistantSessionOptional")]
[ComVisible(true)]
public class DistantSessionOptional : IDistantSessionOptional, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Only when true does Dispose delete the native object; the public constructor always passes
  /// true.
  /// </summary>
  protected bool swigCMemOwn;

  internal DistantSessionOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DistantSessionOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DistantSessionOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object at most once: the flag is cleared before the delete and the handle
  /// zeroed after it, and the lock serialises concurrent calls.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DistantSessionOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DistantSessionOptional() : this(maci_dotnet_nativePINVOKE.new_DistantSessionOptional(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reset() {
    maci_dotnet_nativePINVOKE.DistantSessionOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as int; nothing here checks that the value is a defined DistantSessionMessage
  /// member.
  /// </summary>
  public void SetSessionMessage(DistantSessionMessage message) {
    maci_dotnet_nativePINVOKE.DistantSessionOptional_SetSessionMessage(swigCPtr, (int)message);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Before any set, this returns the native default cast to the enum; IsSessionMessageSet reports
  /// whether the native side holds a set value.
  /// </summary>
  public DistantSessionMessage GetSessionMessage() {
    DistantSessionMessage ret = (DistantSessionMessage)maci_dotnet_nativePINVOKE.DistantSessionOptional_GetSessionMessage(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSessionMessageSet() {
    bool ret = maci_dotnet_nativePINVOKE.DistantSessionOptional_IsSessionMessageSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
