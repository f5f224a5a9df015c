/*
 * Wraps a native object whose boolean getters report where the terminal finds each user control's
 * reference data, for example in DB or on SC. It also lists the available field names. Ownership,
 * disposal and pending-exception handling follow the same pattern as the other wrappers in this
 * namespace. Every getter reads the native object afresh on each call. GetAvailableFields hands
 * back an owning StringVector, and the COM form turns it into a string[].
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Where the terminal finds the reference data of each user control.
/// </summary>
[Guid("D96F3B4E-4D0A-53E9-922C-7EC4604768A8")]
[ComDefaultInterface(typeof(IUserControlReference))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UserControlReference")]
[ComVisible(true)]
public class UserControlReference : IUserControlReference, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The caller sets ownership. Only an owning wrapper deletes the native object on Dispose or
  /// finalization.
  /// </summary>
  internal UserControlReference(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserControlReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserControlReference() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owned flag is cleared before delete_UserControlReference, so repeated Dispose calls free
  /// the native object at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserControlReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper. A native error pending after creation is
  /// thrown from here.
  /// </summary>
  public UserControlReference() : this(maci_dotnet_nativePINVOKE.new_UserControlReference(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A pending native exception is thrown in place of the returned value. The other flag getters
  /// here behave the same way.
  /// </summary>
  public bool GetControlModeRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetControlModeRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetUserRecordRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetUserRecordRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIdCheckRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetIdCheckRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetIdCheckRefInDB and GetIdCheckRefOnSC are independent native reads. Nothing in this wrapper
  /// makes them exclusive, so both can be true or both false.
  /// </summary>
  public bool GetIdCheckRefOnSC() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetIdCheckRefOnSC(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFingerRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetFingerRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPinRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetPinRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetExpiryDateRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetExpiryDateRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetAccessScheduleRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetAccessScheduleRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetHolidayScheduleRefInDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlReference_GetHolidayScheduleRefInDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning StringVector on each call.
  /// </summary>
  public StringVector GetAvailableFields() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.UserControlReference_GetAvailableFields(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the field names into a string[] for COM callers.
  /// </summary>
  string[] IUserControlReference.GetAvailableFields() { return this.GetAvailableFields().ToArray(); }
}

}
