/*
 * Read-only view of a native identification result. Each getter queries the native object through
 * swigCPtr and rethrows any pending native exception before returning. No public constructor
 * appears here; the object is created around an existing native pointer, and the ownership flag
 * decides whether Dispose deletes it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Result of a biometric identification.
/// </summary>
[Guid("8AAFCA15-9378-52E0-ABB7-6E7B9A02CB4A")]
[ComDefaultInterface(typeof(IIdentificationResult))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.IdentificationResult")]
[ComVisible(true)]
public class IdentificationResult : IIdentificationResult, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IdentificationResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IdentificationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IdentificationResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zero-handle check make repeated disposal harmless; only an owning wrapper
  /// deletes the native result.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IdentificationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BiometricStatus GetStatus() {
    // The native int is cast to BiometricStatus without a range check, so an unknown code stays as
    // its numeric value.
    BiometricStatus ret = (BiometricStatus)maci_dotnet_nativePINVOKE.IdentificationResult_GetStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Record GetRecord() {
    // The Record wrapper is created as owner, so it frees its native object independently of this
    // result.
    Record ret = new Record(maci_dotnet_nativePINVOKE.IdentificationResult_GetRecord(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUserDbIndex() {
    // Returned as read from the native side; no bounds are applied here.
    uint ret = maci_dotnet_nativePINVOKE.IdentificationResult_GetUserDbIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMatchingScore() {
    uint ret = maci_dotnet_nativePINVOKE.IdentificationResult_GetMatchingScore(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
