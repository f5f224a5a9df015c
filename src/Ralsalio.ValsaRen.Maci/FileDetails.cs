/*
 * Wraps a native file record and exposes its name, file type, TerminalClass value and data through
 * getter and setter calls to maci_dotnet_nativePINVOKE. Each call is followed by a check that
 * rethrows any pending native error. Data crosses as a ByteVector, and the explicit IFileDetails
 * members convert it to and from byte[] for COM callers. No public constructor is declared, so
 * instances come from the internal constructor, for example through FileDetailsPtrVector.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A file held by the terminal: name, type and content.
/// </summary>
[Guid("2C03AAD1-5FF3-5155-ACF3-D9C848CB8EC1")]
[ComDefaultInterface(typeof(IFileDetails))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.FileDetails")]
[ComVisible(true)]
public class FileDetails : IFileDetails, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileDetails() {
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
          maci_dotnet_nativePINVOKE.delete_FileDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns an owned ByteVector built from the native result, which the caller disposes or leaves
  /// to its finalizer.
  /// </summary>
  public ByteVector GetData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.FileDetails_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a TerminalClass value, a different enum from the FileType that GetFileType returns.
  /// </summary>
  public TerminalClass GetFileDetailsType() {
    TerminalClass ret = (TerminalClass)maci_dotnet_nativePINVOKE.FileDetails_GetFileDetailsType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = maci_dotnet_nativePINVOKE.FileDetails_GetName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FileType GetFileType() {
    FileType ret = (FileType)maci_dotnet_nativePINVOKE.FileDetails_GetFileType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the handle of value; a null value reaches the native side as a zero handle.
  /// </summary>
  public void SetData(ByteVector value) {
    maci_dotnet_nativePINVOKE.FileDetails_SetData(swigCPtr, ByteVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetName(string value) {
    maci_dotnet_nativePINVOKE.FileDetails_SetName(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFileType(FileType value) {
    maci_dotnet_nativePINVOKE.FileDetails_SetFileType(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the native data into a new byte array for IFileDetails callers; the setter below wraps
  /// the array in a new ByteVector before storing it.
  /// </summary>
  byte[] IFileDetails.GetData() { return this.GetData().ToArray(); }
  void IFileDetails.SetData(byte[] value) { this.SetData(new ByteVector(value)); }
}

}
