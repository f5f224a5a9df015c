/*
 * Wraps a native transaction log entry so .NET and COM callers can read it, keeping a handle to
 * the native object and forwarding each getter to a matching native entry point. Each getter
 * passes the stored handle to the native function and then checks the pending-exception slot,
 * throwing whatever the native side recorded before any value is returned. Integer results are
 * cast to enums, and vector or object results come back as wrapper objects that own their native
 * storage. The constructor takes a raw pointer and an ownership flag and hands an upcast pointer
 * to LogEntry; Dispose releases this class's pointer first and then lets the base release its own.
 * COM clients use the explicit interface members, which turn vectors into plain arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// ClassInterfaceType.None stops COM from building a class interface, so COM clients see only
/// IMa5gTransactionLogEntry, which ComDefaultInterface makes the default; the Guid and ProgId
/// identify the class when it is registered.
/// </summary>
[Guid("F5E47F0D-B51B-45E2-A4FE-EDBBE362AD1E")]
[ComDefaultInterface(typeof(IMa5gTransactionLogEntry))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma5gTransactionLogEntry")]
[ComVisible(true)]
public class Ma5gTransactionLogEntry : LogEntry, IMa5gTransactionLogEntry {

  /// <summary>
  /// Lets a native call take an argument that may be null: a null wrapper gives a zero handle
  /// instead of a NullReferenceException, so the native side gets a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Ma5gTransactionLogEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base class receives the pointer returned by the native upcast call and always owns it
  /// (true), while this class owns cPtr only when cMemoryOwn is set; the two pointers are released
  /// separately by the two Dispose levels.
  /// </summary>
  internal Ma5gTransactionLogEntry(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    // Using this as the wrapper keeps the managed object reachable while a native call that
    // received the HandleRef is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether to delete the native object; it is false when the pointer was passed in
  /// without ownership.
  /// </summary>
  private bool swigCMemOwnDerived;

// override Dispose() for the .NET proxy here
  protected override void Dispose(bool disposing) {
    // The lock stops two threads from both seeing a nonzero handle and deleting the same native
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Cleared before the delete, so a repeated Dispose cannot free the same pointer again.
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma5gTransactionLogEntry(swigCPtr);
        }
        // A zero handle makes later Dispose calls skip this block; a getter called after disposal
        // passes this zero handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base still gets to release its own
      // upcast pointer.
      base.Dispose(disposing);
    }
  }

  /* wrapper for OperationLogStatus GetActionStatus() INTERFACE_METHOD */
  public OperationLogStatus GetActionStatus() {
    // Pattern shared by every getter: the native call may record an exception instead of failing
    // outright, and the Pending check straight after it rethrows that exception in .NET, so a
    // result is returned only when nothing was recorded. The int is cast without a range check, so
    // a value the enum does not name comes through as an unnamed OperationLogStatus.
    int ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetActionStatus(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return (OperationLogStatus)ret;
  }

  /* wrapper for string GetDate() INTERFACE_METHOD */
  public string GetDate() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDate(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for string GetName() INTERFACE_METHOD */
  public string GetName() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetName(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for string GetFirstName() INTERFACE_METHOD */
  public string GetFirstName() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetFirstName(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetChannel() INTERFACE_METHOD */
  public uint GetChannel() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetChannel(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for ByteVector GetActionData() INTERFACE_METHOD */
  public ByteVector GetActionData() {
    // The ByteVector is built with ownership true, so disposing or finalizing it frees the native
    // vector; it is constructed before the pending-exception check runs.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetActionData(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for LogAction GetAction() INTERFACE_METHOD */
  public LogAction GetAction() {
    // Same unchecked cast as GetActionStatus; an int that LogAction does not define is still
    // returned.
    int ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetAction(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return (LogAction)ret;
  }

  /* wrapper for string GetUserId() INTERFACE_METHOD */
  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetUserId(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for string GetCsn() INTERFACE_METHOD */
  public string GetCsn() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetCsn(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetJobCode() INTERFACE_METHOD */
  public uint GetJobCode() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetJobCode(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetDurationInSeconds() INTERFACE_METHOD */
  public uint GetDurationInSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDurationInSeconds(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetMatchBiometricId() INTERFACE_METHOD */
  public uint GetMatchBiometricId() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetMatchBiometricId(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetPressedKey() INTERFACE_METHOD */
  public uint GetPressedKey() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetPressedKey(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for ByteVector GetPicture() INTERFACE_METHOD */
  public ByteVector GetPicture() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetPicture(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetErrorCode() INTERFACE_METHOD */
  public uint GetErrorCode() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetErrorCode(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for long GetMatchingScore() INTERFACE_METHOD */
  public long GetMatchingScore() {
    // The matching score is a signed long, while the other numeric getters return uint.
    long ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetMatchingScore(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for unsigned int GetUserRole() INTERFACE_METHOD */
  public uint GetUserRole() {
    uint ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetUserRole(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for UserControlReference GetReferencedUserControl() INTERFACE_METHOD */
  public UserControlReference GetReferencedUserControl() {
    // The returned reference wrapper is created with ownership true, so the caller's object is
    // what releases this native result.
    UserControlReference ret = new UserControlReference(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetReferencedUserControl(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for UserControlCheck GetToDoUserControl() INTERFACE_METHOD */
  public UserControlCheck GetToDoUserControl() {
    // GetToDoUserControl and GetDoneUserControl both return UserControlCheck but read it through
    // different native functions.
    UserControlCheck ret = new UserControlCheck(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetToDoUserControl(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for UserControlCheck GetDoneUserControl() INTERFACE_METHOD */
  public UserControlCheck GetDoneUserControl() {
    UserControlCheck ret = new UserControlCheck(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetDoneUserControl(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for string GetUniqueId() INTERFACE_METHOD */
  public string GetUniqueId() {
    string ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetUniqueId(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for MaskPresence GetMaskPresence() INTERFACE_METHOD */
  public MaskPresence GetMaskPresence() {
    // Cast without a range check, as in the other enum getters.
    int ret = maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetMaskPresence(swigCPtr); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return (MaskPresence)ret;
  }

  /* wrapper for ByteVector GetPictureInfrared() INTERFACE_METHOD */
  public ByteVector GetPictureInfrared() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetPictureInfrared(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /* wrapper for StringVector GetAvailableFields() INTERFACE_METHOD */
  public StringVector GetAvailableFields() {
    // The field-name list comes back as an owned StringVector; the COM path below turns it into a
    // string array.
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.Ma5gTransactionLogEntry_GetAvailableFields(swigCPtr), true); if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve(); 
    return ret;
  }

  /// <summary>
  /// Reached only through the IMa5gTransactionLogEntry type, as COM clients use it: the owned
  /// ByteVector from the public GetPicture is converted to a byte[] by VectorTools.ToArray. A .NET
  /// caller holding the class type gets the ByteVector method instead.
  /// </summary>
  byte[] IMa5gTransactionLogEntry.GetPicture() {
    return VectorTools.ToArray(GetPicture());
  }

  /// <summary>
  /// Same conversion for the infrared picture.
  /// </summary>
  byte[] IMa5gTransactionLogEntry.GetPictureInfrared() {
    return VectorTools.ToArray(GetPictureInfrared());
  }

  /// <summary>
  /// Same conversion for the action data bytes.
  /// </summary>
  byte[] IMa5gTransactionLogEntry.GetActionData() {
    return VectorTools.ToArray(GetActionData());
  }

  /// <summary>
  /// Same conversion for the field names, giving a string[] in place of the StringVector.
  /// </summary>
  string[] IMa5gTransactionLogEntry.GetAvailableFields() {
    return VectorTools.ToArray(GetAvailableFields());
  }

}
}
