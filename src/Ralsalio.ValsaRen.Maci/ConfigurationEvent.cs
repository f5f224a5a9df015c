/*
 * Wraps a native configuration event record for .NET and COM callers: a LogAction event id, enable
 * and send-to-controller flags, a clock_n_data_id string, three TTL trigger flags and a separate
 * int id. Lifetime works as in ConfigProxy: swigCPtr holds the native pointer, swigCMemOwn decides
 * whether Dispose or the finalizer deletes it, and swigRelease hands ownership away. Both public
 * constructors create a new native object and own it, and every getter and setter forwards to that
 * object and then rethrows any pending native error.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[ComVisible(true), ProgId("MACI.ConfigurationEvent"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IConfigurationEvent))]
[Guid("DD1B2F42-531A-42D0-9080-3D31363A83B0")]
public class ConfigurationEvent : IConfigurationEvent , IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper alive during each native call that uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used when a native call returns an event, for instance while a ConfigurationEventVector is
  /// converted to an array.
  /// </summary>
  internal ConfigurationEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null event maps to a zero handle, which native calls receive as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the object; otherwise it clears ownership, detaches the
  /// handle through Dispose and returns the handle to the new owner.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationEvent obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is captured before Dispose sets swigCPtr to zero.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Only reached when Dispose was never called; it frees the native object if it is still owned.
  /// </summary>
  ~ConfigurationEvent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on the instance stops an explicit Dispose and the finalizer from both deleting the
  /// object; once the handle is zero, a repeat call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConfigurationEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native object already belongs to this wrapper when the pending-error check runs, because
  /// the chained constructor has stored its pointer.
  /// </summary>
  public ConfigurationEvent() : this(maci_dotnet_nativePINVOKE.new_ConfigurationEvent__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go to the native constructor in the order shown, with the LogAction value cast to
  /// int.
  /// </summary>
  public ConfigurationEvent(LogAction value, bool enable, bool send_to_controller, string clock_n_data_id, bool trigger_TTL0, bool trigger_TTL1, bool trigger_TTL2) : this(maci_dotnet_nativePINVOKE.new_ConfigurationEvent__SWIG_1((int)value, enable, send_to_controller, clock_n_data_id, trigger_TTL0, trigger_TTL1, trigger_TTL2), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClockNDataId() {
    string ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetClockNDataId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEnable() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetEnable(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side returns an int that is cast to LogAction; C# allows the cast even for a number
  /// with no named member, so no exception occurs here.
  /// </summary>
  public LogAction GetEventId() {
    int ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetEventId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (LogAction)ret;
  }

  public bool GetSendToController() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetSendToController(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL0() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL0(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL1() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL1(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerTTL2() {
    bool ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetTriggerTTL2(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This int is stored separately from the LogAction event id, and nothing here keeps the two
  /// consistent.
  /// </summary>
  public int GetThriftNumericId() {
    int ret = maci_dotnet_nativePINVOKE.ConfigurationEvent_GetThriftNumericId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClockNDataId(string value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetClockNDataId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEnable(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetEnable(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum value is stored on the native side as its int.
  /// </summary>
  public void SetEventId(LogAction value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetEventId(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSendToController(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetSendToController(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL0(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL0(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL1(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL1(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTriggerTTL2(bool value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetTriggerTTL2(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stored as given; this wrapper does no range check.
  /// </summary>
  public void SetThriftNumericId(int value) {
    maci_dotnet_nativePINVOKE.ConfigurationEvent_SetThriftNumericId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
