/*
 * Forwards USB-layer system events from native code to a managed override of OnSystemEvent.
 * Construction creates an owned native handler and then connects a callback delegate, which is
 * non-null only when reflection finds that override. Events cross the boundary as plain ints.
 * SwigDirectorMethodOnSystemEvent casts them to UsbSystemEvent before the virtual call, and
 * OnSystemEvent casts back when calling native code.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receives the system events of the USB layer. Derive and override OnSystemEvent.
/// </summary>
[Guid("C1E11F21-3724-56D5-8632-584475553549")]
public class ISystemEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal ISystemEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the native handler to a new owner. The ownership flag must be set, or an
  /// ApplicationException is thrown. The flag is cleared before Dispose so nothing is deleted, and
  /// the original handle is returned.
  /// </summary>
  internal static HandleRef swigRelease(ISystemEventHandler obj) {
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

  ~ISystemEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native handler only when owned; later calls find a zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ISystemEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ISystemEventHandler() : this(maci_dotnet_nativePINVOKE.new_ISystemEventHandler(), true) {
    // The pending-exception check precedes SwigDirectorConnect, so a failed native construction
    // throws before any callback is registered.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnSystemEvent(UsbSystemEvent system_event) {
    // Picks the explicit native entry when a subclass overrides OnSystemEvent, which keeps a base
    // call from an override from being routed back into it.
    if (SwigDerivedClassHasMethod("OnSystemEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.ISystemEventHandler_OnSystemEventSwigExplicitISystemEventHandler(swigCPtr, (int)system_event); else maci_dotnet_nativePINVOKE.ISystemEventHandler_OnSystemEvent(swigCPtr, (int)system_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnSystemEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateISystemEventHandler_0(SwigDirectorMethodOnSystemEvent);
    // The delegate field holds the callback so the garbage collector keeps it while native code
    // may still invoke it.
    maci_dotnet_nativePINVOKE.ISystemEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // Matches only by name and exact parameter types; an overload taking an int, for example,
      // fails the UsbSystemEvent type test and is ignored.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ISystemEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnSystemEvent(int system_event) {
    // An int with no named UsbSystemEvent member still casts, and the handler receives that raw
    // value.
    OnSystemEvent((UsbSystemEvent)system_event);
  }

  private SwigDelegateISystemEventHandler_0 swigDelegate0;
  public delegate void SwigDelegateISystemEventHandler_0(int system_event);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(UsbSystemEvent) };
}

}
