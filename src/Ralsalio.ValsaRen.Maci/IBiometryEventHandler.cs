/*
 * Lets .NET code receive biometry events from native code by subclassing this class and overriding
 * OnBiometryEvent. The constructor creates an owned native handler and then connects it: if
 * reflection finds an override, a delegate to SwigDirectorMethodOnBiometryEvent is registered.
 * Native calls then arrive there and reach the override with a non-owning BiometryMessage wrapper.
 * Because the delegate is held in a field, it stays alive as long as this object does.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Reflection;

[Guid("CF497BF1-56BF-4B51-9EFA-A3551138882C")]
public class IBiometryEventHandler : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [Guid("5124CEC5-9F3F-488F-985B-CA20F491E506")]
  public delegate void SwigDelegateIBiometryEventHandler_0(IntPtr message);

  internal IBiometryEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBiometryEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IBiometryEventHandler obj) {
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

  ~IBiometryEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IBiometryEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IBiometryEventHandler() : this(maci_dotnet_nativePINVOKE.new_IBiometryEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnBiometryEvent(BiometryMessage message) {
    // The reflection check runs on every call. When an override exists, this base version is
    // reached only through base.OnBiometryEvent, so it uses the separate explicit native entry
    // instead of the plain one.
    if (SwigDerivedClassHasMethod("OnBiometryEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IBiometryEventHandler_OnBiometryEventSwigExplicitIBiometryEventHandler(swigCPtr, BiometryMessage.getCPtr(message));
    else
      maci_dotnet_nativePINVOKE.IBiometryEventHandler_OnBiometryEvent(swigCPtr, BiometryMessage.getCPtr(message));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnBiometryEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIBiometryEventHandler_0(SwigDirectorMethodOnBiometryEvent);
    // swigDelegate0 stays null when no override is found, and that null is what gets passed here.
    maci_dotnet_nativePINVOKE.IBiometryEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    foreach (MethodInfo methodInfo in GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool typesMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          typesMatch = false;
          break;
        }
      }
      // Example: for class H : IBiometryEventHandler overriding OnBiometryEvent(BiometryMessage),
      // DeclaringType is H, a subclass, and the base definition is declared in
      // IBiometryEventHandler, so this returns true. The base class alone fails IsSubclassOf, and
      // a new virtual method fails because its base definition is itself.
      if (typesMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IBiometryEventHandler)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType))
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnBiometryEvent(IntPtr message) {
    // The false flag means the wrapper does not own the native message, so disposing or finalizing
    // it leaves the message alone.
    OnBiometryEvent(maci_dotnet_nativePINVOKE.InstantiateConcreteBiometryMessageObject(message, false));
  }

  private SwigDelegateIBiometryEventHandler_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(BiometryMessage) };
}

}
