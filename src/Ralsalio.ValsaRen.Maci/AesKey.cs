/*
 * Wraps one native AES key object behind a pointer. Each getter and setter forwards to a native
 * call, then throws any exception the native side left pending. The wrapper deletes the native
 * object on Dispose or finalization only when it owns it. The explicit IAesKey methods let COM
 * callers use plain byte arrays by converting them through ByteVector.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An AES key with its identifier, validity dates and version.
/// </summary>
[Guid("7777214C-AA85-5DFA-8C99-2A9867C5D965")]
[ComDefaultInterface(typeof(IAesKey))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.AesKey")]
[ComVisible(true)]
public class AesKey : IAesKey, IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable, and its
  /// finalizer cannot run, while a native call is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. A wrapper built with false only forgets
  /// its pointer when disposed.
  /// </summary>
  protected bool swigCMemOwn;

  internal AesKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AesKey obj) {
    // A null key becomes a zero handle, so native calls can receive a missing key without a null
    // check here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AesKey() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal calls. The flag is cleared before the delete and the handle is
    // zeroed afterwards, so a second call, from Dispose or the finalizer, does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_AesKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AesKey() : this(maci_dotnet_nativePINVOKE.new_AesKey(), true) {
    // Native errors are not returned as values: they are recorded as pending and thrown here as a
    // managed exception straight after the call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyId(uint key_id) {
    maci_dotnet_nativePINVOKE.AesKey_SetKeyId(swigCPtr, key_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetKeyId() {
    uint ret = maci_dotnet_nativePINVOKE.AesKey_GetKeyId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKeyValue(ByteVector key_value) {
    maci_dotnet_nativePINVOKE.AesKey_SetKeyValue(swigCPtr, ByteVector.getCPtr(key_value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKeyValue() {
    // The returned ByteVector owns its native object (ownership true) and frees it when disposed
    // or finalized.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.AesKey_GetKeyValue(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.AesKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.AesKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.AesKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.AesKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.AesKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.AesKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The temporary ByteVector built from the array is not disposed here, so its finalizer frees its
  /// native memory.
  /// </summary>
  void IAesKey.SetKeyValue(byte[] key_value) { this.SetKeyValue(new ByteVector(key_value)); }
  /// <summary>
  /// ToArray copies the bytes into a managed array; the intermediate ByteVector is left to its
  /// finalizer.
  /// </summary>
  byte[] IAesKey.GetKeyValue() { return this.GetKeyValue().ToArray(); }
}

}
