/*
 * Wraps a native authentication log entry so that .NET and COM clients can read its fields. The
 * constructor takes a raw native pointer. The base LogEntry receives a separate handle from the
 * upcast call, and this class keeps the original pointer for its own getters. Each getter passes
 * swigCPtr to a native function, checks the pending-exception slot, and rethrows anything the
 * native side raised before returning. Dispose clears this class's handle first and then hands
 * over to the base class.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Guid is the class identifier that COM clients register against. ClassInterfaceType.None
/// exposes only the declared interfaces, with IMa2gAuthenticationLogEntry as the default. Changing
/// any of these attributes breaks COM callers that are already registered.
/// </summary>
[Guid("AAF1D307-59DE-4F9E-A5A2-ED0336BAF55C")]
[ComDefaultInterface(typeof(IMa2gAuthenticationLogEntry))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma2gAuthenticationLogEntry")]
[ComVisible(true)]
public class Ma2gAuthenticationLogEntry : LogEntry, IMa2gAuthenticationLogEntry {
  /// <summary>
  /// Native handle as this class sees it. HandleRef keeps this wrapper reachable until each native
  /// call returns. Dispose sets it back to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. This is independent of the ownership the
  /// base class holds for its upcast handle.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is always told that it owns its handle (true), whatever cMemoryOwn says. cMemoryOwn
  /// only decides whether the derived pointer kept here gets deleted.
  /// </summary>
  internal Ma2gAuthenticationLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of this
  /// line throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Ma2gAuthenticationLogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls run one after another. The flag is cleared before the
  /// native delete, so a repeated call cannot delete twice. The handle is zeroed so that later
  /// calls skip the block. base.Dispose runs on every call so the base can release its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gAuthenticationLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetDate(swigCPtr);
    // A native failure is not returned. It is parked in the pending slot during the call and
    // rethrown here, and ret is discarded.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AuthenticationLogEvent GetActionType() {
    // The native value arrives as an int and is cast without a range check. A value that
    // AuthenticationLogEvent does not define therefore comes back as an unnamed enum value, not an
    // exception.
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AuthenticationLogEvent)tmpRet;
  }

  public AttendanceActionType GetActionTypeAttendance() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetActionTypeAttendance(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AttendanceActionType)tmpRet;
  }

  public uint GetQualityThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetQualityThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMatchingThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetMatchingThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetDurationInSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogResult GetResult() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetResult(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (LogResult)tmpRet;
  }

  /// <summary>
  /// Plain count read from the native entry; no conversion or bounds check happens on this side.
  /// </summary>
  public uint GetBiometricDataCount() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetBiometricDataCount(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMatchBiometricId() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetMatchBiometricId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same unchecked int-to-enum cast as the other enum getters.
  /// </summary>
  public PressedKey GetPressedKey() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gAuthenticationLogEntry_GetPressedKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (PressedKey)tmpRet;
  }
}

}
