/*
 * Wraps a native iCLASS card profile object so .NET and COM callers can set and read its page
 * offset, book number, book layout, diversification algorithm and raw data. Each method forwards
 * to a matching `maci_dotnet_nativePINVOKE` entry point using the stored native handle. After each
 * native call it checks for a pending native error and rethrows it as a .NET exception. The
 * COM-facing `IIclassProfile` members convert between `byte[]` and `ByteVector` and then delegate
 * to the public overloads. Disposal frees the native object only when this wrapper owns it, then
 * hands off to `CardProfile`.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.Guid("021F28D6-8F20-4FE8-97D0-2BFDB319F0E7")]
[System.Runtime.InteropServices.ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IIclassProfile))]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ProgId("MACI.IclassProfile")]
public class IclassProfile : CardProfile, Ralsalio.ValsaRen.Maci.IIclassProfile {
  /// <summary>
  /// Native handle for this derived object. It is kept separate from the base class's handle, which
  /// holds the upcast pointer, and it is zeroed once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Records whether this wrapper must delete the native object. It is cleared before deletion so
  /// that a second `Dispose` cannot free the object twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast smart-pointer handle with ownership `true`, while ownership of
  /// the derived pointer follows `cMemoryOwn`.
  /// </summary>
  internal IclassProfile(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.IclassProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
  /// `NullReferenceException` being raised.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IclassProfile obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent `Dispose` calls, such as an explicit call
    // racing the finalizer.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_IclassProfile(swigCPtr);
        }
        // The handle is zeroed even when this wrapper is not the owner, so later calls pass a null
        // pointer rather than a stale one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base is disposed last, so it releases its upcast handle only after the derived object
      // has been deleted.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// COM entry point. It wraps the array in a `ByteVector` and then calls the public
  /// `SetData(ByteVector)` overload.
  /// </summary>
  void Ralsalio.ValsaRen.Maci.IIclassProfile.SetData(byte[] data) {
    ByteVector byteVector = new ByteVector(data);
    this.SetData(byteVector);
  }

  /// <summary>
  /// COM entry point. It reads the native vector through the public `GetData()` and converts it to
  /// a `byte[]` with `VectorTools.ToArray`.
  /// </summary>
  byte[] Ralsalio.ValsaRen.Maci.IIclassProfile.GetData() {
    return VectorTools.ToArray(this.GetData());
  }

  public IclassProfile() : this(maci_dotnet_nativePINVOKE.new_IclassProfile(), true) {
    // Any error raised while the native object was being constructed surfaces here as a .NET
    // exception.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPageOffset(uint page_offset) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetPageOffset(swigCPtr, page_offset);
    // A native error recorded during the call is held as pending; it is rethrown here so it does
    // not go unnoticed.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetPageOffset() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetPageOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with `SetPageOffset`/`GetPageOffset`; the native side reports whether a page offset has
  /// been set.
  /// </summary>
  public bool IsPageOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.IclassProfile_IsPageOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBookNumber(uint book_number) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetBookNumber(swigCPtr, book_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetBookNumber() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetBookNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBookNumberSet() {
    bool ret = maci_dotnet_nativePINVOKE.IclassProfile_IsBookNumberSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBookLayout(uint book_layout) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetBookLayout(swigCPtr, book_layout);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetBookLayout() {
    uint ret = maci_dotnet_nativePINVOKE.IclassProfile_GetBookLayout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBookLayoutSet() {
    bool ret = maci_dotnet_nativePINVOKE.IclassProfile_IsBookLayoutSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    // The enum crosses to native code as an `int`. For example, a member with value 2 is sent as
    // 2.
    maci_dotnet_nativePINVOKE.IclassProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    // The native `int` is cast back to the enum. C# does not reject values that have no named
    // member.
    ContactlessDiversifyAlgo ret = (ContactlessDiversifyAlgo)maci_dotnet_nativePINVOKE.IclassProfile_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDiversifyAlgoSet() {
    bool ret = maci_dotnet_nativePINVOKE.IclassProfile_IsDiversifyAlgoSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.IclassProfile_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetData() {
    // `true` marks the returned `ByteVector` as owner of its native vector, so disposing it
    // releases that memory.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.IclassProfile_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reset() {
    maci_dotnet_nativePINVOKE.IclassProfile_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
