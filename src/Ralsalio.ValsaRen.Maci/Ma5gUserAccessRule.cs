/*
 * Wraps a native user-access-rule object in a managed class that COM clients can also create and
 * call. Each instance holds a handle to the native object and a flag saying whether this wrapper
 * must delete it; Dispose, the finalizer and swigRelease all act on that pair. Every getter,
 * setter and Is...Set query passes the handle to a matching maci_dotnet_nativePINVOKE entry point,
 * then checks SWIGPendingException and rethrows any error queued during the call before returning.
 * Byte serialization goes through ByteVector, and the byte-array variants are reachable only
 * through the IMa5gUserAccessRule interface.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The fixed GUID and ProgId let COM clients create the class by name. ClassInterfaceType.None
/// together with ComDefaultInterface means COM callers see only the IMa5gUserAccessRule members,
/// not the public methods of the class itself.
/// </summary>
[GuidAttribute("FB4FA9E5-B3A1-4651-AD6E-8BDDE89F1FEB")]
[ComDefaultInterface(typeof(IMa5gUserAccessRule))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma5gUserAccessRule")]
[ComVisible(true)]

public class Ma5gUserAccessRule : global::System.IDisposable, IMa5gUserAccessRule {
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is cleared once the
  /// delete has been issued, or when ownership is handed off through swigRelease, so the native
  /// object is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the object mid-call. It is reset to a zero handle on dispose, and that is what
  /// makes a second Dispose do nothing.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Explicit interface member, so it is visible only through IMa5gUserAccessRule. It copies the
  /// ByteVector from Serialize into a plain byte[] for callers that cannot use ByteVector.
  /// </summary>
  byte[] IMa5gUserAccessRule.SerializeAsArray() {
	  return VectorTools.ToArray(Serialize());
  }

  /// <summary>
  /// Wraps the caller's array in a new ByteVector and loads it through Deserialize, so COM callers
  /// can pass an ordinary byte array.
  /// </summary>
  void IMa5gUserAccessRule.DeserializeArray(byte[] buffer) {
	  ByteVector vector = new ByteVector(buffer);
	  Deserialize(vector);
  }

  /// <summary>
  /// Wraps a native pointer that already exists. cMemoryOwn decides whether Dispose deletes it.
  /// Pass false for objects owned elsewhere so the same memory is not freed twice.
  /// </summary>
  internal Ma5gUserAccessRule(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle. A null wrapper maps to a zero handle, so the native side
  /// receives a null pointer instead of the call throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Ma5gUserAccessRule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Transfers ownership of the native object to the caller and returns its handle. The flag is
  /// cleared before Dispose, so Dispose only zeroes the handle and skips the delete, and the
  /// wrapper is unusable afterwards. It throws if this wrapper never owned the memory. A null
  /// argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Ma5gUserAccessRule obj) {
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

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees
  /// native memory that is still owned.
  /// </summary>
  ~Ma5gUserAccessRule() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Called after cleanup so the finalizer does not run again for an object that is already
    // released.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls on one instance. The ownership flag is cleared
  /// before the delete call, so the delete is issued at most once even if Dispose is entered again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gUserAccessRule(swigCPtr);
        }
        // The handle is zeroed whether or not the memory was owned, so any later call passes a
        // null pointer rather than a dangling one.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object and marks it as owned, so disposing this wrapper deletes it.
  /// </summary>
  public Ma5gUserAccessRule() : this(maci_dotnet_nativePINVOKE.new_Ma5gUserAccessRule(), true) {
    // Errors raised during the native call are queued in SWIGPendingException. They are thrown
    // here, so a failed construction surfaces as a managed exception. Every member below repeats
    // this check after its native call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector Serialize() {
    // Passing true makes the new ByteVector own the native buffer that Serialize returns, so
    // disposing that vector releases it.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_Serialize(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Deserialize(ByteVector buffer) {
    // ByteVector.getCPtr turns a null buffer into a zero handle rather than throwing on the
    // managed side.
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_Deserialize(swigCPtr, ByteVector.getCPtr(buffer));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Acts on the native object in place through its Reset entry point. The wrapper's handle and
  /// ownership flag stay unchanged.
  /// </summary>
  public void Reset() {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns whatever bool the native getter reports, once the pending-exception check has passed.
  /// </summary>
  public bool GetTriggerCheckFingerBio() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckFingerBio(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTriggerCheckFingerBio(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckFingerBio(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetTriggerCheckContactless() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckContactless(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTriggerCheckContactless(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckContactless(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only some fields have an Is...Set query: contactless, keyboard, QR code, pin control, face
  /// auth rule, job code, Tna and bio substitution. Finger bio, external port, the reference checks
  /// and finger bio control have only Get and Set.
  /// </summary>
  public bool IsTriggerCheckContactlessSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsTriggerCheckContactlessSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerCheckKeyboard() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckKeyboard(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTriggerCheckKeyboard(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckKeyboard(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTriggerCheckKeyboardSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsTriggerCheckKeyboardSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTriggerCheckExternalPort() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckExternalPort(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTriggerCheckExternalPort(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckExternalPort(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetTriggerCheckQRCode() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetTriggerCheckQRCode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTriggerCheckQRCode(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetTriggerCheckQRCode(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTriggerCheckQRCodeSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsTriggerCheckQRCodeSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reference-check fields have only Get and Set, with no Is...Set query.
  /// </summary>
  public bool GetReferenceCheckTerminal() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetReferenceCheckTerminal(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferenceCheckTerminal(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetReferenceCheckTerminal(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetReferenceCheckSmartCard() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetReferenceCheckSmartCard(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferenceCheckSmartCard(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetReferenceCheckSmartCard(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetControlCheckPinControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckPinControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetControlCheckPinControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckPinControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsControlCheckPinControlSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsControlCheckPinControlSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetControlCheckFingerBioControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckFingerBioControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetControlCheckFingerBioControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckFingerBioControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UserAccessFaceAuthRuleType GetControlCheckUserAccessFaceAuthRule() {
    // The native int is cast straight to the enum. A value the enum does not define is still
    // returned, without any error.
    UserAccessFaceAuthRuleType ret = (UserAccessFaceAuthRuleType)maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetControlCheckUserAccessFaceAuthRule(UserAccessFaceAuthRuleType value) {
    // The enum goes to native code as its underlying int, and no range check is made here.
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsControlCheckUserAccessFaceAuthRuleSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsControlCheckUserAccessFaceAuthRuleSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetControlCheckJobCodeControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckJobCodeControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetControlCheckJobCodeControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckJobCodeControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsControlCheckJobCodeControlSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsControlCheckJobCodeControlSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetControlCheckTnaControl() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetControlCheckTnaControl(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetControlCheckTnaControl(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetControlCheckTnaControl(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsControlCheckTnaControlSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsControlCheckTnaControlSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same Get, Set and Is...Set pattern as the fields above, each calling its own
  /// native entry point.
  /// </summary>
  public bool GetAllowBioSubstitution() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_GetAllowBioSubstitution(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAllowBioSubstitution(bool value) {
    maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_SetAllowBioSubstitution(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsAllowBioSubstitutionSet() {
    bool ret = maci_dotnet_nativePINVOKE.Ma5gUserAccessRule_IsAllowBioSubstitutionSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
