/*
 * Delivers TLS key log lines produced on the native side to a managed override of
 * OnTlsKeylogEvent. The constructor creates an owned native handler and registers a callback
 * delegate, which stays null unless reflection detects the override. Each line arrives as a
 * marshalled string and is passed on unchanged. Calls to the base method go to one of two native
 * entries, depending on whether an override exists.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receives the TLS key log lines of the connection. Derive and override OnTlsKeylogEvent.
/// </summary>
[Guid("AFB5F659-A654-515A-A708-C8BE088B606F")]
public class ITlsKeylogEventHandler : IDisposable {
  /// <summary>
  /// Native handler pointer; it becomes a zero handle after Dispose or swigRelease.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal ITlsKeylogEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITlsKeylogEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without deleting: the flag is cleared before Dispose, and the handle copied
  /// beforehand is returned for the new owner. Releasing a wrapper that does not own its object
  /// throws.
  /// </summary>
  internal static HandleRef swigRelease(ITlsKeylogEventHandler obj) {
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

  ~ITlsKeylogEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Guarded by a lock on this object; a zero handle means disposal already happened.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ITlsKeylogEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ITlsKeylogEventHandler() : this(maci_dotnet_nativePINVOKE.new_ITlsKeylogEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnTlsKeylogEvent(string keylog) {
    // An override calling base.OnTlsKeylogEvent reaches the explicit native entry, which runs the
    // native implementation instead of dispatching to managed code again.
    if (SwigDerivedClassHasMethod("OnTlsKeylogEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.ITlsKeylogEventHandler_OnTlsKeylogEventSwigExplicitITlsKeylogEventHandler(swigCPtr, keylog); else maci_dotnet_nativePINVOKE.ITlsKeylogEventHandler_OnTlsKeylogEvent(swigCPtr, keylog);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnTlsKeylogEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateITlsKeylogEventHandler_0(SwigDirectorMethodOnTlsKeylogEvent);
    // Registration happens once, from the constructor; a subclass with no override registers null.
    maci_dotnet_nativePINVOKE.ITlsKeylogEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // Example: a subclass declaring OnTlsKeylogEvent(string) as override passes every test,
      // while one declaring it as new virtual is its own base definition and is treated as not
      // overriding.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ITlsKeylogEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnTlsKeylogEvent(string keylog) {
    // The marshalled string is passed straight through, with no managed wrapper and no ownership
    // involved.
    OnTlsKeylogEvent(keylog);
  }

  private SwigDelegateITlsKeylogEventHandler_0 swigDelegate0;
  public delegate void SwigDelegateITlsKeylogEventHandler_0(string keylog);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
}

}
