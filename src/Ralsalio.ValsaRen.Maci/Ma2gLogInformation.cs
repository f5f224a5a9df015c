/*
 * Wraps native log metadata for .NET and COM callers: format version, current line index, line
 * limits and size, the biometric-events line count, and status flags. Unlike the log entries, it
 * can also be created from managed code, and that constructor owns the new native object. The
 * getters read through swigCPtr and rethrow pending native exceptions. A separate explicit
 * interface member forwards the interface's differently spelled method name to the public getter.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("3CE7C7B4-67CE-4E32-AC74-6CEA4C463C78")]
[ComDefaultInterface(typeof(IMa2gLogInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma2gLogInformation")]
[ComVisible(true)]
public class Ma2gLogInformation : LogInformation, IMa2gLogInformation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal Ma2gLogInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gLogInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ma2gLogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gLogInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native object is created and handed to the internal constructor as owned. The pending
  /// check runs only after that constructor has already passed the pointer to the upcast call.
  /// </summary>
  public Ma2gLogInformation() : this(maci_dotnet_nativePINVOKE.new_Ma2gLogInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVersion() {
    // Each getter returns the native value unless the native side flagged an exception during the
    // call, in which case that exception is thrown instead.
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCurrentLineIndex() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetCurrentLineIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMaxNumberOfLines() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetMaxNumberOfLines(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetLineSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetLineSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBioEventsNumberOfLines() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetBioEventsNumberOfLines(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Boolean values cross the native boundary directly, with no int conversion on this side.
  /// </summary>
  public bool GetBaseState() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetBaseState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsLogEnabled() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetIsLogEnabled(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsBioEventsLogExist() {
    bool ret = maci_dotnet_nativePINVOKE.Ma2gLogInformation_GetIsBioEventsLogExist(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IMa2gLogInformation declares GeBioEventsNumberOfLines, so callers going through the interface
  /// reach this explicit implementation. It returns the same value as GetBioEventsNumberOfLines.
  /// </summary>
  uint IMa2gLogInformation.GeBioEventsNumberOfLines() {
    return GetBioEventsNumberOfLines();
  }
}

}
