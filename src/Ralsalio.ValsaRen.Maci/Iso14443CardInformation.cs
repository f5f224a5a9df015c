/*
 * Wraps a native ISO 14443 card-information object behind a COM-visible .NET class, forwarding
 * each call through the P/Invoke layer. The constructor upcasts the native pointer for the base
 * class and keeps the original pointer for calls made here. After each native call, a pending
 * native exception is rethrown as a .NET exception. Dispose releases this class's handle before
 * the base releases its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[Guid("3E7FACF1-72BD-45A2-A532-F74588797A4C")]
[ComDefaultInterface(typeof(IIso14443CardInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[ProgId("MACI.Iso14443CardInformation")]
public class Iso14443CardInformation : CardInformation, IIso14443CardInformation {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so a
  /// repeated Dispose does not delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  byte[] IIso14443CardInformation.GetSerialNumber() {
    // COM clients receive a plain byte array instead of a ByteVector.
    return VectorTools.ToArray(this.GetSerialNumber());
  }

  /// <summary>
  /// The base always gets true for ownership of the upcast pointer; cMemoryOwn governs only this
  /// class's handle.
  /// </summary>
  internal Iso14443CardInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Iso14443CardInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Iso14443CardInformation obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Iso14443CardInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  public Iso14443CardInformation() : this(maci_dotnet_nativePINVOKE.new_Iso14443CardInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetSerialNumber() {
    // The returned ByteVector is marked as owning the native vector it wraps.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Iso14443CardInformation_GetSerialNumber(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Iso14443CardInformation_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
