/*
 * Exposes a native user-database status object to .NET and COM callers, reporting capacity, used
 * size and free count for three stores: enrolled, VIP and white-list users. Every getter hands the
 * stored handle to a matching native entry point, then turns any exception the native side left
 * pending into a .NET throw. The public constructor creates and owns a new native object, and
 * Dispose frees it once before the base class releases its own handle.
 */
namespace Ralsalio.ValsaRen.Maci {
 [System.Runtime.InteropServices.Guid("C7196078-0CCA-4988-BAB6-B8C3721C2BBF")]
 [System.Runtime.InteropServices.ComDefaultInterface(typeof(IMa5gUsersDetailedStatus))]
 [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.ProgId("MACI.Ma5gUsersDetailedStatus")]
 [System.Runtime.InteropServices.ComVisible(true)]
 public class Ma5gUsersDetailedStatus : UsersDetailedStatus, IMa5gUsersDetailedStatus, IUsersDetailedStatus, System.IDisposable {
  /// <summary>
  /// Handle to the derived native object; wrapping it in a HandleRef tied to this instance keeps
  /// the wrapper reachable until each native call returns.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so the
  /// delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
 
  /// <summary>
  /// The base class receives the pointer converted by the upcast call and is always told it owns
  /// that one; cMemoryOwn governs only the derived handle kept here.
  /// </summary>
  internal Ma5gUsersDetailedStatus(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null where a native pointer is
  /// expected.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(Ma5gUsersDetailedStatus obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops concurrent disposals from both seeing a live handle. The handle is zeroed even
  /// when it is not owned, and base.Dispose runs on every call so the base handle is released too.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gUsersDetailedStatus(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Chains to the internal constructor with ownership set, so this wrapper deletes the native
  /// object it just created.
  /// </summary>
  public Ma5gUsersDetailedStatus() : this(maci_dotnet_nativePINVOKE.new_Ma5gUsersDetailedStatus(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetEnrolledDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetEnrolledDbCapacity(swigCPtr);
    // Native failures are recorded rather than thrown across the call boundary; this check
    // rethrows them here, so ret is never returned after a failure.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEnrolledUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEnrolledUsersDbFree() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetEnrolledUsersDbFree(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVipUsersDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetVipUsersDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVipUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetVipUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVipUsersDbFree() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetVipUsersDbFree(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetWhiteListUsersDbCapacity() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetWhiteListUsersDbSize() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetWhiteListUsersDbFree() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gUsersDetailedStatus_GetWhiteListUsersDbFree(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
