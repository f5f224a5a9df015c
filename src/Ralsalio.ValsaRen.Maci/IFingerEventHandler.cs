/*
 * Managed base class for finger events from native code. It is built like IEnrollmentEventHandler
 * but takes one FingerEventStatus argument, which crosses the boundary as int. Its public
 * constructor creates and owns the native handler. When the runtime type overrides OnFingerEvent,
 * the constructor hands native code a delegate that casts the int back and calls the override.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("E97E6837-72D4-4E1C-9675-A5F27ADB1496")]
public class IFingerEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal IFingerEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IFingerEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership as BioManager.swigRelease does: it throws when the object is not owned,
  /// clears the flag before Dispose, and returns the original handle.
  /// </summary>
  internal static HandleRef swigRelease(IFingerEventHandler obj) {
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

  ~IFingerEventHandler() {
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
          maci_dotnet_nativePINVOKE.delete_IFingerEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IFingerEventHandler() : this(maci_dotnet_nativePINVOKE.new_IFingerEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnFingerEvent(FingerEventStatus finger_event) {
    // Sends the status as int. When an override is present, the explicit entry point is used, so a
    // base call from the override does not dispatch back into it.
    if (SwigDerivedClassHasMethod("OnFingerEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler(swigCPtr, (int)finger_event); else maci_dotnet_nativePINVOKE.IFingerEventHandler_OnFingerEvent(swigCPtr, (int)finger_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnFingerEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIFingerEventHandler_0(SwigDirectorMethodOnFingerEvent);
    maci_dotnet_nativePINVOKE.IFingerEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Matches on exact parameter types, so an override must take FingerEventStatus. An overload
  /// taking int is skipped.
  /// </summary>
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
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IFingerEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Native code passes a plain int. When it matches no member, the cast gives an unnamed
  /// FingerEventStatus value.
  /// </summary>
  private void SwigDirectorMethodOnFingerEvent(int finger_event) {
    OnFingerEvent((FingerEventStatus)finger_event);
  }

  /// <summary>
  /// Holds the delegate so it is not garbage collected while native code keeps a function pointer
  /// to it.
  /// </summary>
  private SwigDelegateIFingerEventHandler_0 swigDelegate0;

  [Guid("C694D580-59FA-350F-9681-9C2A2A059A9A")]
  public delegate void SwigDelegateIFingerEventHandler_0(int finger_event);

  /// <summary>
  /// Listed as FingerEventStatus rather than int, because reflection compares against the managed
  /// override's signature.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(FingerEventStatus) };
}

}
