/*
 * Holds a handle to a native log-information object and exposes its kind as a TerminalClass. The
 * public constructor allocates a new native object and owns it, while the internal constructor
 * wraps a pointer passed in with or without ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class represents instances which carry information regarding the state
 * of the log, such as this field: is the one flag in use for uniqueness.
 */
[Guid("44619B20-DDDA-474D-925D-2B0760972046"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILogInformation)),
  ComVisible(true),
  ProgId("MACI.LogInformation")]
public class LogInformation : ILogInformation, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, only the handle is cleared and the
  /// native side keeps the memory.
  /// </summary>
  private bool swigCMemOwnBase;

  internal LogInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInformation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          maci_dotnet_nativePINVOKE.delete_LogInformation(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose, or the finalizer after Dispose, skip the
        // native delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /**
   * LogInformation Constructor.
   */
  public LogInformation() : this(maci_dotnet_nativePINVOKE.new_LogInformation(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TerminalClass GetLogInformationType() {
    int ret = maci_dotnet_nativePINVOKE.LogInformation_GetLogInformationType(swigCPtr);
    // A native error is stored as a pending exception and rethrown here, so the cast below runs
    // only after a successful call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (TerminalClass)ret;
  }

}

}
