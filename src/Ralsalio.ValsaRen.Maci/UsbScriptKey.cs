/*
 * Wraps a native key object for the USB script files. The key is created from a ByteVector and
 * read back as a new ByteVector. COM callers get byte[] forms that convert through ByteVector in
 * each direction. The native object is freed on Dispose or by the finalizer, and only when this
 * wrapper owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A key of the USB script files.
/// </summary>
[Guid("26223320-4189-565D-88A9-D96503273FB2")]
[ComDefaultInterface(typeof(IUsbScriptKey))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UsbScriptKey")]
[ComVisible(true)]
public class UsbScriptKey : IUsbScriptKey, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UsbScriptKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UsbScriptKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UsbScriptKey() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owned flag is cleared before delete_UsbScriptKey, so repeated calls free the native key at
  /// most once. The handle is zeroed whether or not it was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UsbScriptKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The wrapper owns the native key this constructor creates. A native error pending after
  /// creation is thrown once the pointer is already stored.
  /// </summary>
  public UsbScriptKey(ByteVector key) : this(maci_dotnet_nativePINVOKE.new_UsbScriptKey(ByteVector.getCPtr(key)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetKey(ByteVector key) {
    maci_dotnet_nativePINVOKE.UsbScriptKey_SetKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned native vector in a new, owning ByteVector.
  /// </summary>
  public ByteVector GetKey() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UsbScriptKey_GetKey(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte[] form builds a new ByteVector from the array and passes it to SetKey.
  /// </summary>
  void IUsbScriptKey.SetKey(byte[] key) { this.SetKey(new ByteVector(key)); }
  byte[] IUsbScriptKey.GetKey() { return this.GetKey().ToArray(); }
}

}
