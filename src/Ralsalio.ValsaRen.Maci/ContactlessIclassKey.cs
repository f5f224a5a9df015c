/*
 * Holds a native iCLASS key object and lets .NET and COM callers fill it in. The constructor
 * allocates and owns the native object, and each setter forwards one value through
 * maci_dotnet_nativePINVOKE, then rethrows any error the native call left pending. Dispose or the
 * finalizer deletes the native object at most once. There are no getters, so values flow only into
 * the native object.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An iCLASS key pair for one page.
/// </summary>
[Guid("52CE6405-DE84-5FB5-932E-EC911405EAB1")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ContactlessIclassKey")]
[ComVisible(true)]
public class ContactlessIclassKey : IDisposable {
  /// <summary>
  /// Native key object. After Dispose it is zero, and later setters pass a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The public constructor sets it; the
  /// internal one takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal ContactlessIclassKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContactlessIclassKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContactlessIclassKey() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, plus clearing the flag before the delete, means delete_ContactlessIclassKey runs at
  /// most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ContactlessIclassKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Checks for a pending native error right after allocation, so a failed native construction
  /// surfaces as an exception from new.
  /// </summary>
  public ContactlessIclassKey() : this(maci_dotnet_nativePINVOKE.new_ContactlessIclassKey(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the ByteVector's native pointer rather than a managed copy. A null key arrives as a
  /// zero pointer.
  /// </summary>
  public void SetKey1(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetKey1(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKey2(ByteVector key) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetKey2(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The page index is unsigned, so a negative index cannot be passed from here.
  /// </summary>
  public void SetPageIndex(uint page_index) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetPageIndex(swigCPtr, page_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string goes to native code as given; nothing on this side parses or validates it.
  /// </summary>
  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.ContactlessIclassKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
