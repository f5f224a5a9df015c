/*
 * Wraps a native card profile, exposing its profile type, the data read for it and equality
 * against another profile. .NET callers get the read data as a ByteVectorVector, while callers
 * through ICardProfile, such as COM clients, get it flattened by VectorTools.ToArray into an
 * object array. Exceptions left pending by native code are rethrown after each call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("F6127746-A8D4-4E5C-9334-BEC86F8A9D40")]
[ComDefaultInterface(typeof(ICardProfile))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CardProfile")]
[ComVisible(true)]
public class CardProfile : ICardProfile, IDisposable {
  internal HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  
  /// <summary>
  /// This explicit implementation is seen only through ICardProfile, so its array form does not
  /// clash with the public GetReadData of the same name.
  /// </summary>
  object[] ICardProfile.GetReadData() {
    return VectorTools.ToArray(GetReadData());
  }

  internal CardProfile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CardProfile() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_CardProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CardProfileType GetProfileType() {
    int ret = maci_dotnet_nativePINVOKE.CardProfile_GetProfileType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (CardProfileType)ret;
  }

  public ByteVectorVector GetReadData() {
    // The true flag gives the returned vector ownership of its native memory, so disposing it
    // frees that memory.
    ByteVectorVector ret = new ByteVectorVector(maci_dotnet_nativePINVOKE.CardProfile_GetReadData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(CardProfile card_profile) {
    // A null argument is sent as a zero pointer instead of throwing here.
    bool ret = maci_dotnet_nativePINVOKE.CardProfile_IsEqual(swigCPtr, CardProfile.getCPtr(card_profile));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
