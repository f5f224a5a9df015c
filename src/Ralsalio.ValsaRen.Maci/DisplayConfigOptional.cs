/*
 * Wraps a native set of optional display settings, a display state and a timeout, with queries for
 * whether each has been set. Every property and method is a single native call, followed by a
 * check that rethrows any exception the native side left pending.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Optional display settings of an access decision.
/// </summary>
[Guid("1674AC7B-99B7-5DC4-A52F-5C84764CA0C8")]
[ComDefaultInterface(typeof(IDisplayConfigOptional))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DisplayConfigOptional")]
[ComVisible(true)]
public class DisplayConfigOptional : IDisplayConfigOptional, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; wrappers built through the internal
  /// constructor with false only drop their handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal DisplayConfigOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DisplayConfigOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayConfigOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle zeroed afterwards, so repeated
  /// calls do nothing. The lock keeps two threads from deleting the same object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DisplayConfigOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DisplayConfigOptional() : this(maci_dotnet_nativePINVOKE.new_DisplayConfigOptional(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum crosses as int in both directions and the cast back does no validation, so an unknown
  /// native value comes back as an unnamed MmiDisplayState.
  /// </summary>
  public MmiDisplayState DisplayState {
    set {
      maci_dotnet_nativePINVOKE.DisplayConfigOptional_SetDisplayState(swigCPtr, (int)value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      MmiDisplayState ret = (MmiDisplayState)maci_dotnet_nativePINVOKE.DisplayConfigOptional_GetDisplayState(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint DisplayTimeout {
    set {
      maci_dotnet_nativePINVOKE.DisplayConfigOptional_SetDisplayTimeout(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = maci_dotnet_nativePINVOKE.DisplayConfigOptional_GetDisplayTimeout(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Forwarded unchanged. The Is...Set queries below read the native object's own state, so their
  /// results after Reset come from the native side, not from anything this wrapper tracks.
  /// </summary>
  public void Reset() {
    maci_dotnet_nativePINVOKE.DisplayConfigOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsDisplayStateSet() {
    bool ret = maci_dotnet_nativePINVOKE.DisplayConfigOptional_IsDisplayStateSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMessageTimeoutSet() {
    bool ret = maci_dotnet_nativePINVOKE.DisplayConfigOptional_IsMessageTimeoutSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
