/*
 * Wraps a native SEOS key record: a cipher algorithm, a numeric key identifier, a key value held
 * as a byte vector, and validity start and end strings. It is registered for COM by ProgId, and
 * IContactlessSeosKey reaches the key value as a byte array through the adapters at the end of the
 * class. Each accessor calls the native object through swigCPtr and then rethrows any exception
 * left pending by that call, and the native object is deleted on Dispose or finalization only if
 * owned.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A SEOS key with its identifier and validity dates.
/// </summary>
[Guid("9F567AA6-E668-5BB4-85A4-5833C2CE7D63")]
[ComDefaultInterface(typeof(IContactlessSeosKey))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ContactlessSeosKey")]
[ComVisible(true)]
public class ContactlessSeosKey : IContactlessSeosKey, IDisposable {
  /// <summary>
  /// Native object handle; HandleRef keeps this wrapper from being collected while a native call is
  /// using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; it is false for wrappers that borrow an
  /// element from a vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactlessSeosKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null key yields a zero handle, which is what native calls receive for it.
  /// </summary>
  internal static HandleRef getCPtr(ContactlessSeosKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactlessSeosKey() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle zeroed after, so Dispose and the
  /// finalizer together free the object at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessSeosKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an owned native key; a native failure surfaces as the pending exception thrown here.
  /// </summary>
  public ContactlessSeosKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessSeosKey(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    // The enum is sent as its underlying int value.
    maci_dotnet_nativePINVOKE.ContactlessSeosKey_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    // No range check on the way back, so an unknown native value becomes an undefined enum value.
    ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.ContactlessSeosKey_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKeyId(uint key_id) {
    maci_dotnet_nativePINVOKE.ContactlessSeosKey_SetKeyId(swigCPtr, key_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetKeyId() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessSeosKey_GetKeyId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKeyValue(ByteVector key_value) {
    // A null key_value is passed as a zero handle to the native setter.
    maci_dotnet_nativePINVOKE.ContactlessSeosKey_SetKeyValue(swigCPtr, ByteVector.getCPtr(key_value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKeyValue() {
    // The returned vector is owned by the caller and frees its native storage when disposed.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessSeosKey_GetKeyValue(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityStartDate(string validity_start_date) {
    // The start and end dates travel as plain strings with no format checked here.
    maci_dotnet_nativePINVOKE.ContactlessSeosKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessSeosKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessSeosKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessSeosKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM adapters: the byte array is wrapped in a new ByteVector on the way in and produced with
  /// ToArray on the way out.
  /// </summary>
  void IContactlessSeosKey.SetKeyValue(byte[] key_value) { this.SetKeyValue(new ByteVector(key_value)); }
  byte[] IContactlessSeosKey.GetKeyValue() { return this.GetKeyValue().ToArray(); }
}

}
