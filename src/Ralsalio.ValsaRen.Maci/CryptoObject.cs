/*
 * Wraps a native object that holds an identifier, a type, a version, activation and validity
 * values, read, write and execute flags, a name, a data buffer and user-defined data. It exposes
 * these to managed and COM callers. Every accessor passes the held handle to a native function and
 * then rethrows any error the native side recorded. The wrapper tracks ownership of the native
 * memory the same way the other wrapped types do: owned objects are deleted on Dispose or
 * finalization, and swigRelease transfers ownership out. COM callers exchange the two buffers as
 * byte arrays, which are converted to and from ByteVector before the typed overloads are called.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci{
/// <summary>
/// Interface for CryptoObject
/// </summary>
[ComVisible(true)]
[Guid("2B6728E7-24C6-4A17-9801-CFD9E8C53B9E")]
public interface ICryptoObject
{
  /// <summary>
  /// Returns the data of the object
  /// </summary>
  /// <returns>Data byte vector</returns>
  byte[] GetData();

  /// <summary>
  /// Returns user-defined data
  /// </summary>
  /// <returns>User-defined data</returns>
  byte[] GetAdditionalData();
  /// <summary>
  /// Sets the data of the object
  /// </summary>
  /// <param name="data">data</param>
  void SetData(byte[] data);
  /// <summary>
  /// Sets user-defined data
  /// </summary>
  /// <param name="additional_data">User-defined data</param>
  void SetAdditionalData(byte[] additional_data );
} 

/// <summary>
/// With no class interface, COM clients use ICryptoObject as the default interface and see only the
/// four byte-array buffer methods.
/// </summary>
[ComVisible(true)]
[Guid("607432C8-1CBF-4742-8BFA-A58894774D50")]
[ComDefaultInterface(typeof(ICryptoObject))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CryptoObject")]
public class CryptoObject : global::System.IDisposable, ICryptoObject {
  /// <summary>
  /// Native handle paired with this wrapper. It is set to zero after Dispose, which makes later
  /// disposal a no-op.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Both buffer getters for COM take the owned ByteVector returned by the typed getter and convert
  /// it to a byte array.
  /// </summary>
  byte[] ICryptoObject.GetData() {
    return VectorTools.ToArray(this.GetData());
  }
  
  byte[] ICryptoObject.GetAdditionalData() {
    return VectorTools.ToArray(this.GetAdditionalData());
  }

  /// <summary>
  /// Copies the COM array into a new ByteVector, then forwards that vector's handle through the
  /// typed SetData.
  /// </summary>
  void ICryptoObject.SetData(byte[] data) {
    ByteVector data_temp = new ByteVector(data);
    this.SetData(data_temp);
  }

  void ICryptoObject.SetAdditionalData(byte[] additional_data) {
    ByteVector data_temp = new ByteVector(additional_data);
    this.SetAdditionalData(data_temp);
  }
  /// <summary>
  /// Adopts an existing native pointer. Ownership decides whether Dispose or the finalizer deletes
  /// it.
  /// </summary>
  internal CryptoObject(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef  getCPtr(CryptoObject obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Gives up ownership and returns the handle to the caller. It throws if this wrapper never owned
  /// the memory, and it clears the flag before Dispose so the object survives the handover.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(CryptoObject obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      // Copied first because Dispose replaces swigCPtr with a zero handle.
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer cleans up owned native memory when Dispose was never called.
  /// </summary>
  ~CryptoObject() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so that concurrent disposals cannot delete the native object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Deletion happens only if the handle is still live and this wrapper owns it. The handle is
      // cleared in both cases.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_CryptoObject(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a new native object that this wrapper owns, then rethrows any error recorded during
  /// construction.
  /// </summary>
  public CryptoObject() : this(maci_dotnet_nativePINVOKE.new_CryptoObject(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The identifier, version, activation date and validity duration are all unsigned 32-bit values
  /// read straight from the native object. No unit or conversion is applied here.
  /// </summary>
  public uint GetIdentifier() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetIdentifier(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to CryptoObjectType without checking it against the defined members.
  /// </summary>
  public CryptoObjectType GetObjectType() {
    CryptoObjectType ret = (CryptoObjectType)maci_dotnet_nativePINVOKE.CryptoObject_GetObjectType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetActivationDate() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetActivationDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetValidityDuration() {
    uint ret = maci_dotnet_nativePINVOKE.CryptoObject_GetValidityDuration(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each access-right query returns the native flag as a bool. The three flags are independent of
  /// each other.
  /// </summary>
  public bool HasReadAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasReadAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasWriteAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasWriteAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasExecuteAccessRight() {
    bool ret = maci_dotnet_nativePINVOKE.CryptoObject_HasExecuteAccessRight(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector GetData() {
    // The result is wrapped with ownership, so the caller's ByteVector frees the native buffer
    // when it is disposed or finalized.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.CryptoObject_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = maci_dotnet_nativePINVOKE.CryptoObject_GetName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned the same way as GetData, as a separately owned ByteVector.
  /// </summary>
  public ByteVector GetAdditionalData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.CryptoObject_GetAdditionalData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters below forward their values unchanged. No range or consistency checks happen on the
  /// managed side.
  /// </summary>
  public void SetIdentifier(uint identifier) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetIdentifier(swigCPtr, identifier);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as its int value, and undefined values pass through.
  /// </summary>
  public void SetObjectType(CryptoObjectType type) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetObjectType(swigCPtr, (int)type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetActivationDate(uint activation_date) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetActivationDate(swigCPtr, activation_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetValidityDuration(uint validity_duration) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetValidityDuration(swigCPtr, validity_duration);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetReadAccessRight(bool read_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetReadAccessRight(swigCPtr, read_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetWriteAccessRight(bool write_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetWriteAccessRight(swigCPtr, write_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetExecuteAccessRight(bool execute_access_right) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetExecuteAccessRight(swigCPtr, execute_access_right);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the vector's handle is passed to the native side, and a null ByteVector becomes a zero
  /// handle.
  /// </summary>
  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name string goes to the native side as given.
  /// </summary>
  public void SetName(string name) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetName(swigCPtr, name);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the user-defined buffer by handle, in the same way as SetData.
  /// </summary>
  public void SetAdditionalData(ByteVector additional_data) {
    maci_dotnet_nativePINVOKE.CryptoObject_SetAdditionalData(swigCPtr, ByteVector.getCPtr(additional_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to the native reset. Like every call here, it then rethrows any native error.
  /// </summary>
  public void reset() {
    maci_dotnet_nativePINVOKE.CryptoObject_reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
