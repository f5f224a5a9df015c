/*
 * Dispatches native USB device events to a managed override of OnUsbEvent. The constructor builds
 * an owned native handler and checks for a native error. It then registers a callback delegate,
 * which is set only when reflection finds the override in the runtime type. Events travel as ints
 * and become UsbDeviceEvent values in SwigDirectorMethodOnUsbEvent.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receives the plug and unplug events of USB terminals. Derive and override OnUsbEvent.
/// </summary>
[Guid("C765CBE6-D793-573C-BCC9-8B276504047F")]
public class IUsbEventHandler : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native handler; swigRelease clears it when another owner
  /// takes over.
  /// </summary>
  protected bool swigCMemOwn;
  internal IUsbEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IUsbEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the pre-disposal handle for the new owner; the managed wrapper is left with a zero
  /// handle and can no longer reach the native object.
  /// </summary>
  internal static HandleRef swigRelease(IUsbEventHandler obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~IUsbEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same pattern for Dispose and the finalizer: delete only if owned, then zero the handle so a
  /// repeat does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IUsbEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IUsbEventHandler() : this(maci_dotnet_nativePINVOKE.new_IUsbEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnUsbEvent(UsbDeviceEvent usb_event) {
    // The override test runs reflection on every call. Its result selects the explicit native
    // entry for subclasses, so a base call from an override is not sent back to it.
    if (SwigDerivedClassHasMethod("OnUsbEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.IUsbEventHandler_OnUsbEventSwigExplicitIUsbEventHandler(swigCPtr, (int)usb_event); else maci_dotnet_nativePINVOKE.IUsbEventHandler_OnUsbEvent(swigCPtr, (int)usb_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnUsbEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIUsbEventHandler_0(SwigDirectorMethodOnUsbEvent);
    // Storing the delegate in swigDelegate0 ties its lifetime to this object while native code
    // holds the callback.
    maci_dotnet_nativePINVOKE.IUsbEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] candidates = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in candidates) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool sameParameters = true;
      for (int index = 0; index < parameters.Length; index++) {
        if (parameters[index].ParameterType != methodTypes[index]) {
          sameParameters = false;
          break;
        }
      }
      // A subclass further down the chain still counts, since IsSubclassOf accepts indirect
      // descendants.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IUsbEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnUsbEvent(int usb_event) {
    // The cast accepts any int, so unnamed values reach the override as raw numbers.
    OnUsbEvent((UsbDeviceEvent)usb_event);
  }

  private SwigDelegateIUsbEventHandler_0 swigDelegate0;
  public delegate void SwigDelegateIUsbEventHandler_0(int usb_event);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(UsbDeviceEvent) };
}

}
