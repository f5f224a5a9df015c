/*
 * Wraps a native object built from a block of bytes that can hand that data back. Each call throws
 * any pending native exception, and disposal deletes the native object only when this wrapper owns
 * it. IAuthenticityParameters exposes the data to COM callers as a byte array.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Challenge sent to the terminal, or its signed answer.
/// </summary>
[Guid("F16D7277-BFCD-5211-B9D4-B00DCB834CF5")]
[ComDefaultInterface(typeof(IAuthenticityParameters))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.AuthenticityParameters")]
[ComVisible(true)]
public class AuthenticityParameters : IAuthenticityParameters, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AuthenticityParameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AuthenticityParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AuthenticityParameters() {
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
          maci_dotnet_nativePINVOKE.delete_AuthenticityParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null ByteVector reaches the native constructor as a zero handle, through ByteVector.getCPtr.
  /// </summary>
  public AuthenticityParameters(ByteVector data) : this(maci_dotnet_nativePINVOKE.new_AuthenticityParameters(ByteVector.getCPtr(data)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.AuthenticityParameters_GetData(swigCPtr), true);
    // Each call returns a new owning ByteVector. The interface method below converts it with
    // ToArray and does not dispose it, so its finalizer frees it.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  byte[] IAuthenticityParameters.GetData() { return this.GetData().ToArray(); }
}

}
