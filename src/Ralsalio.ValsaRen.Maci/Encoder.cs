/*
 * Wraps a native encoder handle and forwards each card operation to maci_dotnet_nativePINVOKE. The
 * card profile set goes in as its native handle, and any error the native side left pending is
 * rethrown. No public constructor is declared, so instances come only from the internal
 * constructor with a pointer and an ownership flag. Dispose deletes the native encoder only when
 * that flag was true.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Reads, writes and erases contactless cards presented to the terminal.
/// </summary>
[Guid("1F9420F7-0C63-5A98-AB80-DD093F895987")]
[ComDefaultInterface(typeof(IEncoder))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Encoder")]
[ComVisible(true)]
public class Encoder : IEncoder, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Encoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Encoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Encoder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Encoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void EraseCard(CardProfileSet card_to_erase) {
    maci_dotnet_nativePINVOKE.Encoder_EraseCard(swigCPtr, CardProfileSet.getCPtr(card_to_erase));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void WriteCard(CardProfileSet card_to_write) {
    maci_dotnet_nativePINVOKE.Encoder_WriteCard(swigCPtr, CardProfileSet.getCPtr(card_to_write));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer with ownership, so disposing the CardProfile frees the native
  /// result; a null card_to_read is passed as a zero handle.
  /// </summary>
  public CardProfile ReadCard(CardProfileSet card_to_read) {
    CardProfile ret = new CardProfile(maci_dotnet_nativePINVOKE.Encoder_ReadCard(swigCPtr, CardProfileSet.getCPtr(card_to_read)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no card set and wraps the native result as an owned CardInformation.
  /// </summary>
  public CardInformation RetrieveCardInformation() {
    CardInformation ret = new CardInformation(maci_dotnet_nativePINVOKE.Encoder_RetrieveCardInformation(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses as its int value, so SpecialCardType has to keep the numbering the native
  /// side uses.
  /// </summary>
  public void ProcessSpecialCard(SpecialCardType card_type) {
    maci_dotnet_nativePINVOKE.Encoder_ProcessSpecialCard(swigCPtr, (int)card_type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
