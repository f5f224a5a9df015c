/*
 * Wraps a native terminal security state that holds one SecurityState value, read and written
 * through GetSecurityState and SetSecurityState. The public constructor creates an owned native
 * object and throws if the native side left an exception pending. The internal constructor adopts
 * a pointer with the caller's ownership flag. Both accessors carry the enum across as an int.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The security state of the terminal.
/// </summary>
[Guid("C63788A8-112B-5B01-BC3E-A1D71BE123D4")]
[ComDefaultInterface(typeof(ITerminalSecurityState))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.TerminalSecurityState")]
[ComVisible(true)]
public class TerminalSecurityState : ITerminalSecurityState, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TerminalSecurityState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TerminalSecurityState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TerminalSecurityState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroes the handle even when it was not owned, so accessor calls after Dispose pass a zero
  /// pointer to the native side.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TerminalSecurityState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Ownership is taken before the pending check. If the check throws, the finalizer still frees
  /// the new native object.
  /// </summary>
  public TerminalSecurityState() : this(maci_dotnet_nativePINVOKE.new_TerminalSecurityState(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to SecurityState without a range check, so a value with no named member
  /// comes back as a bare number.
  /// </summary>
  public SecurityState GetSecurityState() {
    SecurityState ret = (SecurityState)maci_dotnet_nativePINVOKE.TerminalSecurityState_GetSecurityState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any SecurityState, including a cast value with no name, is passed as its int. A native
  /// rejection comes back as the pending exception thrown here.
  /// </summary>
  public void SetSecurityState(SecurityState security_state) {
    maci_dotnet_nativePINVOKE.TerminalSecurityState_SetSecurityState(swigCPtr, (int)security_state);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
