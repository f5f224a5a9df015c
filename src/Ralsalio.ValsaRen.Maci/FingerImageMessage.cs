/*
 * Wraps a native finger image message and exposes it to .NET and COM clients as an ImageMessage
 * subtype. It uses the same ownership rules as the other wrappers, deleting the native object on
 * Dispose only while it is owned. FingerId reads its value through a native getter and casts the
 * result to BioDataIdentifier.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

[GuidAttribute("2878E03C-0B80-4466-A791-8DCE1486383D")]
[ComDefaultInterface(typeof(IFingerImageMessage))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.FingerImageMessage")]
[ComVisible(true)]
public class FingerImageMessage : ImageMessage, IFingerImageMessage {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class keeps the upcast pointer while this class keeps the original one.
  /// </summary>
  internal FingerImageMessage(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.FingerImageMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FingerImageMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FingerImageMessage obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed or released, so a second Dispose skips
      // straight to the base class.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_FingerImageMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public BioDataIdentifier FingerId {
    get {
      return (BioDataIdentifier)maci_dotnet_nativePINVOKE.FingerImageMessage_FingerId_get(swigCPtr);
    } 
  }

}

}
