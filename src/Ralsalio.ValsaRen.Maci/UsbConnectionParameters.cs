/*
 * Wraps a native USB connection-parameters object. .NET and COM callers use it to set and read the
 * terminal's serial number, list serial numbers through Enumerate, and register USB and system
 * event handlers. The wrapper keeps its own native pointer, and the ConnectionParameters base gets
 * an upcast pointer to the same object. Dispose frees the native object only when this wrapper
 * owns it, then lets the base clear its own handle. The constructors and methods check
 * maci_dotnet_nativePINVOKE.SWIGPendingException after each native call, so an error raised on the
 * native side is thrown as a .NET exception as soon as the call returns.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Parameters of a USB connection to the terminal, given by its serial number.
/// </summary>
[Guid("D2A78A47-6D68-5621-BEC3-B96B9C7600C0")]
[ComDefaultInterface(typeof(IUsbConnectionParameters))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UsbConnectionParameters")]
[ComVisible(true)]
public class UsbConnectionParameters : ConnectionParameters, IUsbConnectionParameters {
  /// <summary>
  /// Pointer to the derived native object, kept apart from the base's upcast pointer. The HandleRef
  /// ties it to this wrapper, so the wrapper stays reachable while a native call that uses it is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the result of UsbConnectionParameters_SWIGUpcast, so base methods address the
  /// base part of the native object. swigCPtr keeps the original address for the calls made in this
  /// class.
  /// </summary>
  internal UsbConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.UsbConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UsbConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the inherited owned flag before deleting, so a second Dispose frees nothing. The handle
  /// is zeroed even when the native object was not owned. The base then releases its own reference
  /// inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UsbConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public UsbConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_UsbConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UsbConnectionParameters(string serial_number) : this(maci_dotnet_nativePINVOKE.new_UsbConnectionParameters__SWIG_1(serial_number), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSerialNumber(string serial_number) {
    maci_dotnet_nativePINVOKE.UsbConnectionParameters_SetSerialNumber(swigCPtr, serial_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSerialNumber() {
    string ret = maci_dotnet_nativePINVOKE.UsbConnectionParameters_GetSerialNumber(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new StringVector that owns its native vector. The COM-facing Enumerate
  /// copies it into a string[].
  /// </summary>
  public StringVector Enumerate() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.UsbConnectionParameters_Enumerate(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUsbEventHandler(IUsbEventHandler callback) {
    maci_dotnet_nativePINVOKE.UsbConnectionParameters_SetUsbEventHandler(swigCPtr, IUsbEventHandler.getCPtr(callback));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSystemEventHandler(ISystemEventHandler callback) {
    maci_dotnet_nativePINVOKE.UsbConnectionParameters_SetSystemEventHandler(swigCPtr, ISystemEventHandler.getCPtr(callback));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These fields keep the handlers built by the callback setters referenced for as long as this
  /// wrapper lives. The native side is given only their pointers through getCPtr.
  /// </summary>
  private IUsbEventHandler usb_listener;
  private ISystemEventHandler system_listener;

  /// <summary>
  /// Wraps the delegate in a UsbEventHandler, stores it and registers it. A later call replaces the
  /// stored handler and registers the new one. SetSystemEventCallback does the same for system
  /// events.
  /// </summary>
  public void SetUsbEventCallback(UsbEvent action) {
    usb_listener = new UsbEventHandler(action);
    SetUsbEventHandler(usb_listener);
  }

  public void SetSystemEventCallback(SystemEvent action) {
    system_listener = new SystemEventHandler(action);
    SetSystemEventHandler(system_listener);
  }

  string[] IUsbConnectionParameters.Enumerate() { return this.Enumerate().ToArray(); }
}

}
