/*
 * Wraps a native collection of card profiles that .NET code fills and queries through Add, Remove,
 * Clear, Count and Contains. Each operation passes this set's pointer, plus the profile's pointer
 * where needed, to maci_dotnet_nativePINVOKE and then rethrows any exception the native side left
 * pending. A set made with the public constructor owns its native object; swigRelease gives that
 * ownership up and empties the wrapper.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("60B2C9A4-40A3-451E-AADB-61C90541F8E2")]
[ComDefaultInterface(typeof(ICardProfileSet))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CardProfileSet")]
[ComVisible(true)]
public class CardProfileSet : ICardProfileSet, IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CardProfileSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardProfileSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CardProfileSet obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // With ownership already cleared, Dispose only zeroes the handle, and the native set stays
      // alive at ptr.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CardProfileSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_CardProfileSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native set is created and wrapped as owned first, then the pending check runs, so a failed
  /// creation throws before the object can be used.
  /// </summary>
  public CardProfileSet() : this(maci_dotnet_nativePINVOKE.new_CardProfileSet(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(CardProfile profile) {
    // A null profile is sent as a zero pointer; how the set treats it is decided on the native
    // side.
    maci_dotnet_nativePINVOKE.CardProfileSet_Add(swigCPtr, CardProfile.getCPtr(profile));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(CardProfile profile) {
    bool ret = maci_dotnet_nativePINVOKE.CardProfileSet_Remove(swigCPtr, CardProfile.getCPtr(profile));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.CardProfileSet_Clear(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count comes back as an unsigned integer, so it is never negative.
  /// </summary>
  public uint Count() {
    uint ret = maci_dotnet_nativePINVOKE.CardProfileSet_Count(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CardProfile profile) {
    bool ret = maci_dotnet_nativePINVOKE.CardProfileSet_Contains(swigCPtr, CardProfile.getCPtr(profile));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
