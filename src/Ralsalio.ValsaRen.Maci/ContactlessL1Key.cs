/*
 * Wraps a native L1 key object, which holds a key byte vector and a sector index, in a managed
 * class that COM clients can create by its ProgId. Each getter and setter forwards to a native
 * entry point through the handle in swigCPtr, then rethrows any exception the native call left
 * pending. Native memory is released by Dispose or by the finalizer, but only while this wrapper
 * owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A contactless L1 key and the sector it applies to.
/// </summary>
[Guid("B7366704-B36B-56F2-8DC5-02987EB914E9")]
[ComDefaultInterface(typeof(IContactlessL1Key))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ContactlessL1Key")]
[ComVisible(true)]
public class ContactlessL1Key : IContactlessL1Key, IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this wrapper reachable for as long as a native
  /// call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; false for wrappers that only
  /// borrow an object owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactlessL1Key(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactlessL1Key obj) {
    // A null key maps to a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactlessL1Key() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed afterwards, so a second
  /// Dispose or a later finalizer run does nothing; the disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessL1Key(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ContactlessL1Key() : this(maci_dotnet_nativePINVOKE.new_ContactlessL1Key__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessL1Key(ByteVector key, uint sector_index) : this(maci_dotnet_nativePINVOKE.new_ContactlessL1Key__SWIG_1(ByteVector.getCPtr(key), sector_index), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKey(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessL1Key_SetKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetKey() {
    // The returned ByteVector is wrapped as owned, so disposing it frees its native storage.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ContactlessL1Key_GetKey(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSectorIndex(uint sector_index) {
    maci_dotnet_nativePINVOKE.ContactlessL1Key_SetSectorIndex(swigCPtr, sector_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSectorIndex() {
    uint ret = maci_dotnet_nativePINVOKE.ContactlessL1Key_GetSectorIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// COM-facing byte-array forms: the setter wraps the array in a new ByteVector, and the getter
  /// turns the native vector into an array with ToArray.
  /// </summary>
  void IContactlessL1Key.SetKey(byte[] key) { this.SetKey(new ByteVector(key)); }
  byte[] IContactlessL1Key.GetKey() { return this.GetKey().ToArray(); }
}

}
