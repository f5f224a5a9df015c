/*
 * Manages one user log file on the terminal through a native proxy held by handle. It creates the
 * file with a byte size, deletes it, counts the entries that match a byte pattern, reads a window
 * of matching entries and appends entries. Reads hand back a UserLogIterator that owns its native
 * iterator, and appends hand back a StatusSet that owns its native result. The explicit
 * IUserLogProxy members let COM clients pass plain byte arrays and object arrays, which are
 * wrapped into native vectors before the same public methods run.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A user log file on the terminal.
/// </summary>
[Guid("7E48AA97-D8F4-5551-B514-EC3F9E632074")]
[ComDefaultInterface(typeof(IUserLogProxy))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UserLogProxy")]
[ComVisible(true)]
public class UserLogProxy : IUserLogProxy, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UserLogProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserLogProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserLogProxy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserLogProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void CreateLogFile(uint log_file_size_in_bytes) {
    maci_dotnet_nativePINVOKE.UserLogProxy_CreateLogFile(swigCPtr, log_file_size_in_bytes);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteLogFile() {
    maci_dotnet_nativePINVOKE.UserLogProxy_DeleteLogFile(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint RetrieveNumberOfLogEntries(ByteVector pattern) {
    uint ret = maci_dotnet_nativePINVOKE.UserLogProxy_RetrieveNumberOfLogEntries(swigCPtr, ByteVector.getCPtr(pattern));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UserLogIterator RetrieveLogEntries(uint offset, uint max_logs, ByteVector pattern) {
    // The iterator is created as owner, so disposing it frees the native iterator at once;
    // otherwise its finalizer does.
    UserLogIterator ret = new UserLogIterator(maci_dotnet_nativePINVOKE.UserLogProxy_RetrieveLogEntries(swigCPtr, offset, max_logs, ByteVector.getCPtr(pattern)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet AddLogEntries(ByteVectorVector log_entries) {
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.UserLogProxy_AddLogEntries(swigCPtr, ByteVectorVector.getCPtr(log_entries)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  StatusSet IUserLogProxy.AddLogEntries(object[] log_entries) {
    ByteVectorVector entries = new ByteVectorVector();
    // Each element must be a byte[]. Any other type throws InvalidCastException during this loop,
    // before anything reaches the terminal, and a null array throws on the foreach itself.
    foreach (object entry in log_entries) entries.Add(new ByteVector((byte[])entry));
    return this.AddLogEntries(entries);
  }
  /// <summary>
  /// The byte[] pattern is wrapped in a new ByteVector, so COM callers never deal with native
  /// vectors.
  /// </summary>
  uint IUserLogProxy.RetrieveNumberOfLogEntries(byte[] pattern) { return this.RetrieveNumberOfLogEntries(new ByteVector(pattern)); }
  UserLogIterator IUserLogProxy.RetrieveLogEntries(uint offset, uint max_logs, byte[] pattern) { return this.RetrieveLogEntries(offset, max_logs, new ByteVector(pattern)); }
}

}
