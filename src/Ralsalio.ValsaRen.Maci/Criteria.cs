/*
 * Wraps a native criteria object in a managed class that is both disposable and COM-visible, and
 * forwards its getters, setters and queries to native entry points through a held handle. Each
 * forwarding call passes the stored handle, then checks a pending-exception slot and rethrows
 * whatever the native side recorded, before any result is returned. A flag records whether this
 * wrapper owns the native memory: an owning wrapper deletes the object on Dispose or finalization,
 * and swigRelease hands ownership away. COM callers use byte-array versions of the database
 * pattern accessors, which convert to and from ByteVector and then call the typed overloads.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci{
/// <summary>
/// Interface for Criteria
/// </summary>
[ComVisible(true)]
[Guid("138367e9-b8b6-40c6-9868-49d82f4c6bee")]
public interface ICriteria
{
  /// <summary>
  /// Set a pattern applied on the database entry
  /// </summary>
  /// <param name="value">The pattern to apply on the database entry. If the database entry does not match the pattern, it is ignored</param>
  void SetDbPattern(byte[] value);
  /// <summary>
  /// Returns the pattern applied on the database entry
  /// </summary>
  /// <returns>Database entry pattern</returns>
  byte[] GetDbPattern();
}

/// <summary>
/// ClassInterfaceType.None means no class interface is built for COM, so COM clients reach this
/// class through ICriteria, which is named as its default interface. Managed callers can still use
/// the full public surface below.
/// </summary>
[ComVisible(true)]
[Guid("C04A3BAC-2BFB-46AD-8768-F308000D411F")]
[ComDefaultInterface(typeof(ICriteria))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Criteria")]
public class Criteria : global::System.IDisposable, ICriteria {
  /// <summary>
  /// Handle to the native object, paired with this wrapper so the wrapper stays reachable for the
  /// length of each native call that receives it. It becomes a zero handle once Dispose has run,
  /// and Dispose then skips it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself. It is cleared before deletion,
  /// and also by swigRelease, so the native object is deleted at most once through this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// COM entry point: copies the incoming array into a ByteVector and passes it to the typed
  /// SetDbPattern, which hands the vector's native handle to the native setter.
  /// </summary>
  void ICriteria.SetDbPattern(byte[] value) {
    ByteVector value_temp = new ByteVector(value);

    this.SetDbPattern(value_temp);
  }
  
  /// <summary>
  /// COM entry point: fetches the owned ByteVector from the typed GetDbPattern and turns it into a
  /// plain byte array for the COM caller.
  /// </summary>
  byte[] ICriteria.GetDbPattern() {
    return VectorTools.ToArray(this.GetDbPattern());
  }

  /// <summary>
  /// Wraps an existing native pointer. When cMemoryOwn is false, the wrapper never deletes the
  /// pointer, and another owner must keep it alive as long as this wrapper is used.
  /// </summary>
  internal Criteria(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls. A null wrapper maps to a zero handle, so the native
  /// side receives a null pointer and no NullReferenceException is thrown here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef  getCPtr(Criteria obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Moves ownership of the native object out of this wrapper and returns its handle to the caller,
  /// who then becomes responsible for deleting it. A null argument returns a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(Criteria obj) {
    if (obj != null) {
      // Only an owning wrapper can give ownership away, so a borrowed handle is never passed on as
      // if it were owned.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is copied before Dispose runs, because Dispose replaces swigCPtr with a zero
      // handle.
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose drop the handle without deleting the
      // native object that is being handed over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer is the fallback for wrappers that were never disposed. It deletes owned native
  /// memory on the finalizer thread.
  /// </summary>
  ~Criteria() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the native object is already gone, so finalization is suppressed
    // to avoid a second, redundant pass.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer. The lock makes concurrent Dispose calls on the same
  /// instance run one after another, so the delete cannot happen twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper has already been disposed or released, so repeated calls
      // do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Borrowed handles are only dropped here and never deleted.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Criteria(swigCPtr);
        }
        // Reset even when the memory was not owned, so that later calls pass a null pointer
        // instead of a dangling one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it. If native construction records an
  /// error, it is thrown here, and the ownership flag is already set for the finalizer.
  /// </summary>
  public Criteria() : this(maci_dotnet_nativePINVOKE.new_Criteria(), true) {
    // Every native call is followed by this check. An error recorded on the native side surfaces
    // as a managed exception, and no result is returned until the check is done.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum values cross the boundary as int. The native side receives whatever integer the enum
  /// holds, including values that are not defined members.
  /// </summary>
  public void SetFilter(OperationLogFilter value) {
    maci_dotnet_nativePINVOKE.Criteria_SetFilter(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public OperationLogFilter GetFilter() {
    // The int returned by the native side is cast back without validation, so an unknown code
    // becomes an undefined OperationLogFilter value rather than an error.
    OperationLogFilter ret = (OperationLogFilter)maci_dotnet_nativePINVOKE.Criteria_GetFilter(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each criterion has a Set, a Get and an IsSet query, and all three forward to the native
  /// object. The managed wrapper keeps none of these values itself.
  /// </summary>
  public bool IsFilterSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsFilterSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetActionStatus(OperationLogStatus value) {
    maci_dotnet_nativePINVOKE.Criteria_SetActionStatus(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public OperationLogStatus GetActionStatus() {
    OperationLogStatus ret = (OperationLogStatus)maci_dotnet_nativePINVOKE.Criteria_GetActionStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsActionStatusSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsActionStatusSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The date is passed as a plain string. No format is checked here, so any parsing or rejection
  /// happens natively and shows up through the pending-exception check.
  /// </summary>
  public void SetDateTo(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDateTo(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDateTo() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetDateTo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDateToSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDateToSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetDateTo, the string goes to the native side unchanged. This wrapper does not compare it
  /// with the DateTo bound.
  /// </summary>
  public void SetDateFrom(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDateFrom(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDateFrom() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetDateFrom(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDateFromSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDateFromSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserId(string value) {
    maci_dotnet_nativePINVOKE.Criteria_SetUserId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetUserId() {
    string ret = maci_dotnet_nativePINVOKE.Criteria_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsUserIdSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsUserIdSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// LogAction is sent as its int value, and GetLogAction casts the native int straight back.
  /// </summary>
  public void SetLogAction(LogAction value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogAction(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public LogAction GetLogAction() {
    LogAction ret = (LogAction)maci_dotnet_nativePINVOKE.Criteria_GetLogAction(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogActionSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogActionSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a bool is stored. Whether the criterion was ever set is reported separately by
  /// IsPhotoStatusSet, not by the value returned from GetPhotoStatus.
  /// </summary>
  public void SetPhotoStatus(bool value) {
    maci_dotnet_nativePINVOKE.Criteria_SetPhotoStatus(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetPhotoStatus() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_GetPhotoStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPhotoStatusSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsPhotoStatusSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's native handle is passed in. A null ByteVector becomes a zero handle through
  /// getCPtr.
  /// </summary>
  public void SetDbPattern(ByteVector value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDbPattern(swigCPtr, ByteVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetDbPattern() {
    // The returned pointer is wrapped with ownership set to true, so the caller's ByteVector
    // deletes that native vector when it is disposed or finalized.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.Criteria_GetDbPattern(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbPatternSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbPatternSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The offset and count pairs for access, database and log lines below each forward an int
  /// unchanged. Negative values are not checked on the managed side.
  /// </summary>
  public void SetAccessLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetAccessLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetAccessLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetAccessLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAccessLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsAccessLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAccessNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetAccessNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetAccessNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetAccessNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAccessNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsAccessNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDbLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDbLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetDbLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetDbLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDbNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetDbNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetDbNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetDbNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDbNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsDbNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLogLineOffset(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogLineOffset(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLogLineOffset() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetLogLineOffset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogLineOffsetSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogLineOffsetSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLogNbLine(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetLogNbLine(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLogNbLine() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetLogNbLine(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLogNbLineSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsLogNbLineSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ReadStatus goes across as int and comes back by an unchecked cast, like the other enum
  /// criteria.
  /// </summary>
  public void SetReadStatus(ReadStatus value) {
    maci_dotnet_nativePINVOKE.Criteria_SetReadStatus(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ReadStatus GetReadStatus() {
    ReadStatus ret = (ReadStatus)maci_dotnet_nativePINVOKE.Criteria_GetReadStatus(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReadStatusSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsReadStatusSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unique ids are 64-bit unsigned values passed straight through, and the start and end bounds
  /// are set independently of each other.
  /// </summary>
  public void SetStartUniqueId(ulong value) {
    maci_dotnet_nativePINVOKE.Criteria_SetStartUniqueId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ulong GetStartUniqueId() {
    ulong ret = maci_dotnet_nativePINVOKE.Criteria_GetStartUniqueId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsStartUniqueIdSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsStartUniqueIdSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This wrapper does not check the end bound against the start bound.
  /// </summary>
  public void SetEndUniqueId(ulong value) {
    maci_dotnet_nativePINVOKE.Criteria_SetEndUniqueId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ulong GetEndUniqueId() {
    ulong ret = maci_dotnet_nativePINVOKE.Criteria_GetEndUniqueId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEndUniqueIdSet() {
    bool ret = maci_dotnet_nativePINVOKE.Criteria_IsEndUniqueIdSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The action is a raw int, not an enum, and it is forwarded as is.
  /// </summary>
  public void SetThriftNumericAction(int value) {
    maci_dotnet_nativePINVOKE.Criteria_SetThriftNumericAction(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetThriftNumericAction() {
    int ret = maci_dotnet_nativePINVOKE.Criteria_GetThriftNumericAction(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
