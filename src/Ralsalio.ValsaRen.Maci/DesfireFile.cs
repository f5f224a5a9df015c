/*
 * Wraps a native file record holding an identifier, a communication setting, access rights and
 * data, and exposes it to COM clients through IDesfireFile under ProgId MACI.DesfireFile. Each
 * getter and setter passes the handle to maci_dotnet_nativePINVOKE, converts enums to int and
 * back, and rethrows any pending native exception. The explicit IDesfireFile data members convert
 * between byte[] and ByteVector, so COM callers work only with byte arrays. The swigCMemOwn flag
 * decides whether Dispose deletes the native object.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

// Our exported wrapper is expecting a byte[], and SWIG.NET generates a lot of these
// VectorTools class is to convert internally to what we need

/// <summary>
/// A DesfireFile type that can be used
/// from other .NET components (VB, C#, etc)
/// </summary>
[Guid("4CEE4E1A-5154-4EB8-9964-0861CC52DD50")]
[ComDefaultInterface(typeof(IDesfireFile))]
[ClassInterface(ClassInterfaceType.None)] // No IDispatch methods
[ProgId("MACI.DesfireFile")]
[ComVisible(true)]
public class DesfireFile : IDesfireFile, IDisposable {
  /// <summary>
  /// Handle to the native object; zeroed after Dispose or release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// COM-facing read: gets the owned ByteVector from GetData and converts it to a managed byte
  /// array with VectorTools.
  /// </summary>
  byte [] IDesfireFile.GetData()
  {
	return VectorTools.ToArray(GetData());
  }

  /// <summary>
  /// COM-facing write: wraps data in a new ByteVector and passes it to the native SetData.
  /// </summary>
  void IDesfireFile.SetData(byte[] data)
  {
    ByteVector datav = new ByteVector(data);
    SetData(datav);
  }

  internal DesfireFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so other wrappers can pass a missing file to native code.
  /// </summary>
  internal static HandleRef getCPtr(DesfireFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership to the caller. The flag is cleared before Dispose, so the native object is not
  /// deleted and its handle is returned. Throws if this wrapper does not own it.
  /// </summary>
  internal static HandleRef swigRelease(DesfireFile obj) {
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

  ~DesfireFile() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent Dispose and finalizer calls delete at most once, and the zero-handle
  /// check turns repeat calls into no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DesfireFile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an owned native file with the native default values.
  /// </summary>
  public DesfireFile() : this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each enum argument is passed as its int value; this wrapper owns the resulting native object.
  /// </summary>
  public DesfireFile(uint identifier, ContactlessDesfireFileSecurity communication_settings, ContactlessDesfireAppKeyNumber read_access, ContactlessDesfireAppKeyNumber write_access, ContactlessDesfireAppKeyNumber read_write_access, ContactlessDesfireAppKeyNumber chmod_access) : this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_1(identifier, (int)communication_settings, (int)read_access, (int)write_access, (int)read_write_access, (int)chmod_access), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the constructor above, with initial data passed as a ByteVector handle; null data is
  /// sent as a zero handle.
  /// </summary>
  public DesfireFile(uint identifier, ContactlessDesfireFileSecurity communication_settings, ContactlessDesfireAppKeyNumber read_access, ContactlessDesfireAppKeyNumber write_access, ContactlessDesfireAppKeyNumber read_write_access, ContactlessDesfireAppKeyNumber chmod_access, ByteVector data) : this(maci_dotnet_nativePINVOKE.new_DesfireFile__SWIG_2(identifier, (int)communication_settings, (int)read_access, (int)write_access, (int)read_write_access, (int)chmod_access, ByteVector.getCPtr(data)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIdentifier() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireFile_GetIdentifier(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ContactlessDesfireFileSecurity GetCommunicationSettings() {
    ContactlessDesfireFileSecurity ret = (ContactlessDesfireFileSecurity)maci_dotnet_nativePINVOKE.DesfireFile_GetCommunicationSettings(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// access_type selects which right to read; the native int is cast back to
  /// ContactlessDesfireAppKeyNumber with no range check.
  /// </summary>
  public ContactlessDesfireAppKeyNumber GetAccessRights(ContactlessDesfireFileAccessRightType access_type) {
    ContactlessDesfireAppKeyNumber ret = (ContactlessDesfireAppKeyNumber)maci_dotnet_nativePINVOKE.DesfireFile_GetAccessRights(swigCPtr, (int)access_type);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned native vector as owned (true), so disposing the returned ByteVector frees
  /// it.
  /// </summary>
  public ByteVector GetData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.DesfireFile_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIdentifier(uint identifier) {
    maci_dotnet_nativePINVOKE.DesfireFile_SetIdentifier(swigCPtr, identifier);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCommunicationSettings(ContactlessDesfireFileSecurity communication_settings) {
    maci_dotnet_nativePINVOKE.DesfireFile_SetCommunicationSettings(swigCPtr, (int)communication_settings);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the key number rights for the access right selected by access_type.
  /// </summary>
  public void SetAccessRights(ContactlessDesfireFileAccessRightType access_type, ContactlessDesfireAppKeyNumber rights) {
    maci_dotnet_nativePINVOKE.DesfireFile_SetAccessRights(swigCPtr, (int)access_type, (int)rights);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.DesfireFile_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
