/*
 * Managed base class for enrollment callbacks from native code. The public constructor creates and
 * owns a native handler, then connects it back to managed code. If the runtime type overrides
 * OnEnrollmentEvent, a delegate to that override is handed to native code as the callback, which
 * receives the finger and capture indexes. Ownership, release and disposal follow the same handle
 * pattern as BioManager.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("A0555A42-E3B1-4E0C-AC2A-52B9A8FA4926")]
public class IEnrollmentEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal IEnrollmentEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEnrollmentEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IEnrollmentEventHandler obj) {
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

  ~IEnrollmentEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IEnrollmentEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The connect step must follow creation, because it needs swigCPtr to be set. A pending native
  /// error throws before connecting.
  /// </summary>
  public IEnrollmentEventHandler() : this(maci_dotnet_nativePINVOKE.new_IEnrollmentEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// When a subclass overrides this method, a base call from the override goes to the explicit
  /// native entry point. That entry point runs the native base behavior instead of dispatching back
  /// to the override and looping.
  /// </summary>
  public virtual void OnEnrollmentEvent(int finger_index, int capture_index) {
    if (SwigDerivedClassHasMethod("OnEnrollmentEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler(swigCPtr, finger_index, capture_index); else maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_OnEnrollmentEvent(swigCPtr, finger_index, capture_index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // Without an override, swigDelegate0 stays null, and null is passed to the connect call.
    if (SwigDerivedClassHasMethod("OnEnrollmentEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIEnrollmentEventHandler_0(SwigDirectorMethodOnEnrollmentEvent);
    maci_dotnet_nativePINVOKE.IEnrollmentEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // Counts only true overrides. For a subclass that overrides OnEnrollmentEvent(int, int),
      // DeclaringType is the subclass and the base definition is declared here, so the result is
      // true. A plain instance fails IsSubclassOf, and a method declared new virtual is its own
      // base definition, so both give false.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IEnrollmentEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnEnrollmentEvent(int finger_index, int capture_index) {
    OnEnrollmentEvent(finger_index, capture_index);
  }

  /// <summary>
  /// Holds the delegate so it is not garbage collected while native code keeps a function pointer
  /// to it.
  /// </summary>
  private SwigDelegateIEnrollmentEventHandler_0 swigDelegate0;

  [Guid("1B09FB09-0F96-3263-9189-A7FA424261D9")]
  public delegate void SwigDelegateIEnrollmentEventHandler_0(int finger_index, int capture_index);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(int), typeof(int) };
}

}
