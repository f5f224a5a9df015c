/*
 * Wraps a native mobile network settings object, holding an access point name, username, PIN code
 * and access number, in a COM-visible .NET class. Each instance keeps a handle to the native
 * object plus a flag saying whether it must free it. Each accessor forwards to the interop layer
 * through that handle, then checks the pending-exception slot and rethrows any error the native
 * call recorded. Disposal, explicit or by finalizer, deletes the native object only when owned and
 * then zeroes the handle.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("D9138D3D-04CC-44D8-B8CA-C6D40FDBBAED")]
[ComDefaultInterface(typeof(IMobileNetworkSettings))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.MobileNetworkSettings")]
[ComVisible(true)]
public class MobileNetworkSettings : IMobileNetworkSettings, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable during a native
  /// call; it becomes zero once disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only borrows the pointer and never deletes it.
  /// </summary>
  internal MobileNetworkSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MobileNetworkSettings obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than
    // .NET throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose only zeroes the
  /// handle and the returned pointer still refers to live native memory.
  /// </summary>
  internal static HandleRef swigRelease(MobileNetworkSettings obj) {
    if (obj != null) {
      // A borrowed pointer has no ownership to hand over.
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

  /// <summary>
  /// Runs only if Dispose was never called, so an owned native object is still freed.
  /// </summary>
  ~MobileNetworkSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal, and the zero check turns a second Dispose into a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_MobileNetworkSettings(swigCPtr);
        }
        // A borrowed pointer is dropped here without being deleted.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The new native object is owned, so this wrapper deletes it on disposal.
  /// </summary>
  public MobileNetworkSettings() : this(maci_dotnet_nativePINVOKE.new_MobileNetworkSettings__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public MobileNetworkSettings(string access_point_name, string username, string pin_code, string access_number) : this(maci_dotnet_nativePINVOKE.new_MobileNetworkSettings__SWIG_1(access_point_name, username, pin_code, access_number), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAccessPointName() {
    // An error raised in native code is not returned in ret; it is parked as a pending exception
    // and thrown here instead.
    string ret = maci_dotnet_nativePINVOKE.MobileNetworkSettings_GetAccessPointName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAccessPointName(string value) {
    // Setters follow the same pattern: forward the value, then rethrow any recorded native error.
    maci_dotnet_nativePINVOKE.MobileNetworkSettings_SetAccessPointName(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetUsername() {
    string ret = maci_dotnet_nativePINVOKE.MobileNetworkSettings_GetUsername(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUsername(string value) {
    maci_dotnet_nativePINVOKE.MobileNetworkSettings_SetUsername(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPinCode() {
    string ret = maci_dotnet_nativePINVOKE.MobileNetworkSettings_GetPinCode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPinCode(string value) {
    maci_dotnet_nativePINVOKE.MobileNetworkSettings_SetPinCode(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAccessNumber() {
    string ret = maci_dotnet_nativePINVOKE.MobileNetworkSettings_GetAccessNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAccessNumber(string value) {
    maci_dotnet_nativePINVOKE.MobileNetworkSettings_SetAccessNumber(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
