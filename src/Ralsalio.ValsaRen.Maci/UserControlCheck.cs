/*
 * Wraps a native object that reports, as boolean getters, which user controls the terminal
 * applies, and lists the field names it offers. The public constructor creates a native object
 * owned by this wrapper. The internal constructor wraps an existing pointer, with ownership chosen
 * by the caller. Each getter makes one native read per call and keeps no cached value.
 * GetAvailableFields returns an owning StringVector, and the COM form copies it into a string[].
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The user controls the terminal applies.
/// </summary>
[Guid("1E977650-C5A1-5598-A327-18CF6F3CB0BF")]
[ComDefaultInterface(typeof(IUserControlCheck))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UserControlCheck")]
[ComVisible(true)]
public class UserControlCheck : IUserControlCheck, IDisposable {
  /// <summary>
  /// Zeroed by Dispose. After that, every getter passes a zero handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native object. A wrapper around an object owned
  /// elsewhere must be built with false.
  /// </summary>
  internal UserControlCheck(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserControlCheck obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserControlCheck() {
    Dispose(false);
  }

  /// <summary>
  /// Runs Dispose(true) and then suppresses the finalizer, so the finalizer path does not repeat
  /// the release.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls. The owned flag is cleared before
  /// delete_UserControlCheck, so the native object is freed at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserControlCheck(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The pointer is stored by the chained constructor before the pending-exception check. If that
  /// check throws, the half-built wrapper still owns whatever pointer was returned.
  /// </summary>
  public UserControlCheck() : this(maci_dotnet_nativePINVOKE.new_UserControlCheck(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every flag getter has this shape: the native value is returned only when no native exception
  /// is pending. Otherwise the pending exception is thrown and the value is dropped.
  /// </summary>
  public bool GetIdCheckDB() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetIdCheckDB(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIdCheckSC() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetIdCheckSC(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBioCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetBioCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPinCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetPinCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetUsrRuleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetUsrRuleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBiopinCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetBiopinCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFaceDetectionCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetFaceDetectionMandatory and GetFaceDetectionCheck are separate native reads, and this
  /// wrapper does not tie one to the other.
  /// </summary>
  public bool GetFaceDetectionMandatory() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionMandatory(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFaceDetectionPhotoCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetFaceDetectionPhotoCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetWhiteListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetWhiteListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVIPListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetVIPListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStolenSCListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetStolenSCListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMultiUsrCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetMultiUsrCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other getters, this reads the current native value on each call, so two calls can
  /// differ if the native object changes in between.
  /// </summary>
  public bool GetDuressCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetDuressCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetAccessScheduleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetAccessScheduleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetHolidayScheduleCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetHolidayScheduleCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetExpiryDateCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetExpiryDateCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTnaExtModeCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetTnaExtModeCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetJobCodeListCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetJobCodeListCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTimedAntiPassbackCheck() {
    bool ret = maci_dotnet_nativePINVOKE.UserControlCheck_GetTimedAntiPassbackCheck(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new StringVector that owns its native vector, so the caller is responsible
  /// for it.
  /// </summary>
  public StringVector GetAvailableFields() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.UserControlCheck_GetAvailableFields(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The COM form copies the vector into a string[] with ToArray.
  /// </summary>
  string[] IUserControlCheck.GetAvailableFields() { return this.GetAvailableFields().ToArray(); }
}

}
