/*
 * Wraps a native MIFARE key record for one sector: a sector number, a cipher algorithm, two
 * byte-vector keys A and B, validity start and end strings, and a version number. COM clients
 * create it by ProgId and use it through IContactlessMifareKey, whose byte-array key members are
 * adapted to ByteVector at the end of the class. Every accessor forwards to the native object
 * through swigCPtr and rethrows any exception the native call left pending. The native object is
 * deleted on Dispose or finalization only while this wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A MIFARE key pair for one sector.
/// </summary>
[Guid("20617D38-0812-5578-BDA0-DB8634DBA17D")]
[ComDefaultInterface(typeof(IContactlessMifareKey))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ContactlessMifareKey")]
[ComVisible(true)]
public class ContactlessMifareKey : IContactlessMifareKey, IDisposable {
  /// <summary>
  /// Handle to the native key; HandleRef keeps this wrapper alive during each native call that uses
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only drops the handle and leaves the native object to its owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactlessMifareKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this key to native calls; a null key becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(ContactlessMifareKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactlessMifareKey() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose with the finalizer; clearing swigCMemOwn first means
  /// the native delete runs at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessMifareKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The public constructor creates an owned native object; the internal constructor takes pointers
  /// that may be borrowed.
  /// </summary>
  public ContactlessMifareKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessMifareKey(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSectorNumber(uint sector_number) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetSectorNumber(swigCPtr, sector_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSectorNumber() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetSectorNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    // The enum crosses to native code as its underlying int value.
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    // The int is cast back without a range check, so a native value with no matching member yields
    // an undefined enum value rather than an error.
    ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKeyA(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetKeyA(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKeyA() {
    // The result is an owned ByteVector; GetKeyB below follows the same rule.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetKeyA(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKeyB(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetKeyB(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKeyB() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetKeyB(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityStartDate(string validity_start_date) {
    // Dates are passed and returned as plain strings; this side checks no format.
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Version is stored as an unsigned value and goes to native code unchanged.
  /// </summary>
  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.ContactlessMifareKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessMifareKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM adapters: each setter wraps the byte array in a new ByteVector, and each getter converts
  /// the native vector with ToArray.
  /// </summary>
  void IContactlessMifareKey.SetKeyA(byte[] key) { this.SetKeyA(new ByteVector(key)); }
  byte[] IContactlessMifareKey.GetKeyA() { return this.GetKeyA().ToArray(); }
  void IContactlessMifareKey.SetKeyB(byte[] key) { this.SetKeyB(new ByteVector(key)); }
  byte[] IContactlessMifareKey.GetKeyB() { return this.GetKeyB().ToArray(); }
}

}
