/*
 * Holds a native key record with a cipher algorithm, key id, key value, validity start and end
 * dates, and a version, exposed to COM through IContactlessDesfireKey. Each getter and setter
 * passes the HandleRef to a maci_dotnet_nativePINVOKE call, then rethrows any exception the native
 * side left pending, so a rejected value surfaces as a managed exception after the call. The
 * COM-facing key-value methods convert between byte arrays and ByteVector, since the native calls
 * take and return ByteVector handles. Disposal follows the swigCMemOwn flag: an owned key is
 * deleted once, then the handle is zeroed.
 */
using System;
using System.Runtime.InteropServices;

#nullable disable
namespace Ralsalio.ValsaRen.Maci;

[ProgId("MACI.ContactlessDesfireKey")]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof (IContactlessDesfireKey))]
[Guid("CF92A9AC-6340-4167-A926-65D164B681F2")]
public class ContactlessDesfireKey : IContactlessDesfireKey, IDisposable
{
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// COM callers pass a plain byte array, which is wrapped in a new ByteVector before the native
  /// setter runs.
  /// </summary>
  void IContactlessDesfireKey.SetKeyValue(byte[] key_value)
  {
    this.SetKeyValue(new ByteVector(key_value));
  }

  /// <summary>
  /// Turns the owning ByteVector returned by GetKeyValue into a managed array for COM callers.
  /// </summary>
  byte[] IContactlessDesfireKey.GetKeyValue() => VectorTools.ToArray(this.GetKeyValue());

  internal ContactlessDesfireKey(IntPtr cPtr, bool cMemoryOwn)
  {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactlessDesfireKey obj)
  {
    return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Ownership is cleared before Dispose, so the native key survives and the caller receives its
  /// handle; throws if this wrapper does not own it.
  /// </summary>
  internal static HandleRef swigRelease(ContactlessDesfireKey obj)
  {
    if (obj == null)
      return new HandleRef(null, IntPtr.Zero);
    if (!obj.swigCMemOwn)
      throw new ApplicationException("Cannot release ownership as memory is not owned");
    HandleRef swigCptr = obj.swigCPtr;
    obj.swigCMemOwn = false;
    obj.Dispose();
    return swigCptr;
  }

  ~ContactlessDesfireKey() => this.Dispose(false);

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native key only when owned, then zeroes the handle, so repeated calls or a later
  /// finalizer return early.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock (this)
    {
      if (!(this.swigCPtr.Handle != IntPtr.Zero))
        return;
      if (this.swigCMemOwn)
      {
        this.swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ContactlessDesfireKey(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public ContactlessDesfireKey()
    : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKey__SWIG_0(), true)
  {
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is passed as its int value and the key bytes by ByteVector handle; the new wrapper
  /// owns the native key even if a pending exception is then thrown.
  /// </summary>
  public ContactlessDesfireKey(
    ContactlessCipherAlgo algo,
    uint key_id,
    ByteVector key_value,
    string validity_start_date,
    string validity_end_date,
    uint version)
    : this(maci_dotnet_nativePINVOKE.new_ContactlessDesfireKey__SWIG_1((int) algo, key_id, ByteVector.getCPtr(key_value), validity_start_date, validity_end_date, version), true)
  {
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetCipherAlgo(this.swigCPtr, (int) algo);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast back to ContactlessCipherAlgo without a range check, so an undefined
  /// value passes through unchanged.
  /// </summary>
  public ContactlessCipherAlgo GetCipherAlgo()
  {
    int ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetCipherAlgo(this.swigCPtr);
    return !maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ? (ContactlessCipherAlgo) ret : throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyId(uint key_id)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetKeyId(this.swigCPtr, key_id);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetKeyId()
  {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetKeyId(this.swigCPtr);
    return !maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ? ret : throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKeyValue(ByteVector key_value)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetKeyValue(this.swigCPtr, ByteVector.getCPtr(key_value));
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owner flag true: the returned ByteVector frees its native buffer when disposed or finalized.
  /// </summary>
  public ByteVector GetKeyValue()
  {
    IntPtr keyValue = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetKeyValue(this.swigCPtr);
    ByteVector byteVector = new ByteVector(keyValue, true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return byteVector;
  }

  /// <summary>
  /// Dates are passed and returned as strings; no format is checked on the managed side.
  /// </summary>
  public void SetValidityStartDate(string validity_start_date)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetValidityStartDate(this.swigCPtr, validity_start_date);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityStartDate()
  {
    string validityStartDate = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetValidityStartDate(this.swigCPtr);
    return !maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ? validityStartDate : throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityEndDate(string validity_end_date)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetValidityEndDate(this.swigCPtr, validity_end_date);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityEndDate()
  {
    string validityEndDate = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetValidityEndDate(this.swigCPtr);
    return !maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ? validityEndDate : throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version)
  {
    maci_dotnet_nativePINVOKE.ContactlessDesfireKey_SetVersion(this.swigCPtr, version);
    if (!maci_dotnet_nativePINVOKE.SWIGPendingException.Pending)
      return;
    throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVersion()
  {
    uint version = maci_dotnet_nativePINVOKE.ContactlessDesfireKey_GetVersion(this.swigCPtr);
    return !maci_dotnet_nativePINVOKE.SWIGPendingException.Pending ? version : throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}
