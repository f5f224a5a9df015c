/*
 * Wraps native file details for .NET and COM, adding a file action and subtype to what FileDetails
 * offers. Objects can be created empty or from a name, type, subtype and action. Enum values are
 * passed to native code as ints and read back by casting ints, with no range checks in either
 * direction. Disposal deletes the derived pointer when owned and then lets the base release its
 * handle.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("C2AD4C1D-95BD-42A8-9A9E-B3C5663C108D")]
[ComDefaultInterface(typeof(IMa5gFileDetails))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma5gFileDetails")]
[ComVisible(true)]
public class Ma5gFileDetails : FileDetails, IMa5gFileDetails {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal Ma5gFileDetails(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gFileDetails_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ma5gFileDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gFileDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty details: the native default constructor decides the initial action and subtype.
  /// </summary>
  public Ma5gFileDetails() : this(maci_dotnet_nativePINVOKE.new_Ma5gFileDetails__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each enum is cast to int before crossing into native code, so an undefined enum value is
  /// passed through unchanged. The resulting object is owned and is deleted on Dispose.
  /// </summary>
  public Ma5gFileDetails(string name, FileType type, FileSubType subtype, FileAction action) : this(maci_dotnet_nativePINVOKE.new_Ma5gFileDetails__SWIG_1(name, (int)type, (int)subtype, (int)action), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FileAction GetAction() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma5gFileDetails_GetAction(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (FileAction)tmpRet;
  }

  public FileSubType GetSubType() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma5gFileDetails_GetSubType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (FileSubType)tmpRet;
  }

  public void SetAction(FileAction value) {
    // The setter writes directly to the native object; a native error shows up only through the
    // pending-exception check that follows.
    maci_dotnet_nativePINVOKE.Ma5gFileDetails_SetAction(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubType(FileSubType value) {
    maci_dotnet_nativePINVOKE.Ma5gFileDetails_SetSubType(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
