/*
 * Wraps a native identification log entry for .NET and COM callers. It exposes the date, event and
 * attendance types, database, user and person index, timings, result and pressed key. The
 * constructor splits the native pointer into an upcast handle owned by the base LogEntry and a
 * pointer kept here, which is deleted only when cMemoryOwn was true. Each getter calls the
 * matching native function on swigCPtr and throws any exception the native side left pending, so
 * callers never see a value from a failed call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("62B4DA71-4443-4FE3-8560-CFE67B15B56E")]
[ComDefaultInterface(typeof(IMa2gIdentificationLogEntry))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma2gIdentificationLogEntry")]
[ComVisible(true)]
public class Ma2gIdentificationLogEntry : LogEntry, IMa2gIdentificationLogEntry {
  /// <summary>
  /// Kept apart from the base's handle because the getters below need the derived native type.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor runs first with the upcast handle and true; only after that are the
  /// derived ownership flag and pointer stored.
  /// </summary>
  internal Ma2gIdentificationLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native callers that accept this type get IntPtr.Zero for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(Ma2gIdentificationLogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calling this twice is harmless for this class: the first call clears the flag and zeroes the
  /// handle, and the second skips straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gIdentificationLogEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDate(swigCPtr);
    // Any exception raised natively during GetDate is thrown here, replacing the returned string.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IdentificationLogEvent GetActionType() {
    // Cast from int without a range check; an undefined native code yields an unnamed
    // IdentificationLogEvent value.
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetActionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (IdentificationLogEvent)tmpRet;
  }

  public AttendanceActionType GetActionTypeAttendance() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetActionTypeAttendance(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AttendanceActionType)tmpRet;
  }

  /// <summary>
  /// Returned as a raw uint, not mapped to an enum, so callers interpret the number themselves.
  /// </summary>
  public uint GetFlashType() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetFlashType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDatabaseName() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDatabaseName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetDurationInSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPersonIndex() {
    uint ret = maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetPersonIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogResult GetResult() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetResult(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (LogResult)tmpRet;
  }

  public PressedKey GetPressedKey() {
    int tmpRet = (int)maci_dotnet_nativePINVOKE.Ma2gIdentificationLogEntry_GetPressedKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (PressedKey)tmpRet;
  }
}

}
