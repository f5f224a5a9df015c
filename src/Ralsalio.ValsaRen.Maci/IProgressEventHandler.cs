/*
 * Carries progress messages from the native library into managed code. A subclass overrides
 * OnProgressEvent. The constructor creates and owns a native handler object and then, only if
 * reflection finds that override, registers a delegate that native code can call. Incoming calls
 * land in SwigDirectorMethodOnProgressEvent, which wraps the raw pointer as a non-owning
 * ProgressMessage and invokes the virtual method. swigRelease moves ownership away.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receives the progress messages of a long terminal operation. Derive and override OnProgressEvent.
/// </summary>
[Guid("B7D997C2-687D-530E-9E9D-079152FA3F8B")]
public class IProgressEventHandler : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native handler; cleared by Dispose and
  /// by swigRelease.
  /// </summary>
  protected bool swigCMemOwn;
  internal IProgressEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProgressEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException when ownership is already elsewhere. Otherwise the flag is cleared
  /// first, so the Dispose call only zeroes the handle, and the saved handle it returns still
  /// points at the live native object. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(IProgressEventHandler obj) {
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

  ~IProgressEventHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make this idempotent; the native delete runs only for an
  /// owning wrapper, whether called from Dispose or the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IProgressEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IProgressEventHandler() : this(maci_dotnet_nativePINVOKE.new_IProgressEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnProgressEvent(ProgressMessage message) {
    // With an override present the explicit native entry is used, so base.OnProgressEvent called
    // from inside the override runs the native implementation rather than re-entering the
    // override.
    if (SwigDerivedClassHasMethod("OnProgressEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.IProgressEventHandler_OnProgressEventSwigExplicitIProgressEventHandler(swigCPtr, ProgressMessage.getCPtr(message)); else maci_dotnet_nativePINVOKE.IProgressEventHandler_OnProgressEvent(swigCPtr, ProgressMessage.getCPtr(message));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    // Without an override, swigDelegate0 stays null and null is registered; with one, the field
    // keeps the delegate reachable for as long as this object is.
    if (SwigDerivedClassHasMethod("OnProgressEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIProgressEventHandler_0(SwigDirectorMethodOnProgressEvent);
    maci_dotnet_nativePINVOKE.IProgressEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // The last test separates an override from the virtual method that introduces it: an
      // override's base definition lives in an ancestor, so the two declaring types differ.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IProgressEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnProgressEvent(IntPtr message) {
    // ProgressMessage is built with ownership false, so this wrapper does not free the native
    // message.
    OnProgressEvent(new ProgressMessage(message, false));
  }

  private SwigDelegateIProgressEventHandler_0 swigDelegate0;
  public delegate void SwigDelegateIProgressEventHandler_0(IntPtr message);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(ProgressMessage) };
}

}
