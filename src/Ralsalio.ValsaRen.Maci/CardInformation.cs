/*
 * Wraps a native card-information object and exposes its card type to .NET and COM callers.
 * Dispose deletes the native object only when this wrapper was created as its owner, and this
 * class offers no way to pass that ownership on.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("C09F5FB2-918D-483B-9927-A1BDE10998F6")]
[ComDefaultInterface(typeof(ICardInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CardInformation")]
[ComVisible(true)]
public class CardInformation : ICardInformation, IDisposable {
  internal HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal CardInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CardInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CardInformation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Zeroing the handle after this check turns repeated Dispose calls and a later finalizer run
      // into no-ops.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_CardInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CardType GetCardType() {
    int ret = maci_dotnet_nativePINVOKE.CardInformation_GetCardType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // The native integer is cast straight to CardType, so a value outside its members still comes
    // back as a CardType.
    return (CardType)ret;
  }
}

}
