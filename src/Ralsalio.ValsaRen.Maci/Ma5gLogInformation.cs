/*
 * Wraps native log metadata that reports a capacity and a size, for .NET and COM callers. It can
 * be created from managed code, in which case it owns the native object, or from a native pointer
 * with ownership set by the caller. Both getters read through swigCPtr and rethrow exceptions left
 * pending by the native call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("CAF19A3B-36D3-4E1E-B5CA-54EA6783FA76")]
[ComDefaultInterface(typeof(IMa5gLogInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma5gLogInformation")]
[ComVisible(true)]
public class Ma5gLogInformation : LogInformation, IMa5gLogInformation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal Ma5gLogInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gLogInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ma5gLogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gLogInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The new native object is always owned and is deleted on Dispose.
  /// </summary>
  public Ma5gLogInformation() : this(maci_dotnet_nativePINVOKE.new_Ma5gLogInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read fresh from the native object on every call; nothing is cached on the managed side.
  /// </summary>
  public uint GetCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gLogInformation_GetCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gLogInformation_GetSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
