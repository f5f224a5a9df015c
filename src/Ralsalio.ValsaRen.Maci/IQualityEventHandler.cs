/*
 * Passes quality events, carried as plain integers, from native code to a .NET subclass that
 * overrides OnQualityEvent. The constructor creates and owns a native handler, checks for a
 * pending native exception, then uses reflection to decide whether to register a delegate to
 * SwigDirectorMethodOnQualityEvent. The event value needs no conversion in either direction.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Reflection;

[Guid("CF7BBD89-EEE6-4A59-A2C2-23E58E299537")]
public class IQualityEventHandler : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [Guid("5FAF0F78-8651-3F32-A5ED-09A07A5CA783")]
  public delegate void SwigDelegateIQualityEventHandler_0(int quality_event);

  internal IQualityEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IQualityEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IQualityEventHandler obj) {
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

  ~IQualityEventHandler() {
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
          maci_dotnet_nativePINVOKE.delete_IQualityEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IQualityEventHandler() : this(maci_dotnet_nativePINVOKE.new_IQualityEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnQualityEvent(int quality_event) {
    // The lookup runs on each call, so an override that calls base.OnQualityEvent reaches the
    // explicit native entry rather than the plain one.
    if (SwigDerivedClassHasMethod("OnQualityEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler(swigCPtr, quality_event);
    else
      maci_dotnet_nativePINVOKE.IQualityEventHandler_OnQualityEvent(swigCPtr, quality_event);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnQualityEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIQualityEventHandler_0(SwigDirectorMethodOnQualityEvent);
    maci_dotnet_nativePINVOKE.IQualityEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Inherited methods are listed too, each with its own DeclaringType, which the final test
    // compares against the base definition.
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
      // Example: an override OnQualityEvent(int) in subclass Q matches, since it has one int
      // parameter, is virtual, is declared in Q and has its base definition in
      // IQualityEventHandler. An overload OnQualityEvent(long) is dropped by the type loop.
      if (typesMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IQualityEventHandler)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType))
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnQualityEvent(int quality_event) {
    // The int arrives unchanged from native code and is passed straight on, so overrides receive
    // it exactly as sent.
    OnQualityEvent(quality_event);
  }

  private SwigDelegateIQualityEventHandler_0 swigDelegate0;

  /// <summary>
  /// The single-int signature an override must have for a delegate to be registered.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(int) };
}

}
