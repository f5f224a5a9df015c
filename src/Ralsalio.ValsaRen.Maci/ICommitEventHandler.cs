/*
 * Bridges commit messages from the native library to managed code. A subclass overrides
 * OnCommitEvent, and construction creates the native object, then registers a callback delegate
 * only when such an override exists. Native calls then reach SwigDirectorMethodOnCommitEvent,
 * which wraps the raw message pointer without taking ownership and dispatches to the virtual
 * method. swigRelease hands ownership of the native object elsewhere, after which this wrapper no
 * longer deletes it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Receives the commit messages of a file sent to the terminal. Derive and override OnCommitEvent.
/// </summary>
[Guid("0A171DB0-DBC9-578D-88D8-100CA355290F")]
public class ICommitEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal ICommitEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICommitEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to another owner. It throws if this wrapper does not own it; otherwise
  /// it clears ownership, disposes only the managed side and returns the handle saved before
  /// disposal, leaving this wrapper with a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ICommitEventHandler obj) {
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

  ~ICommitEventHandler() {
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
          maci_dotnet_nativePINVOKE.delete_ICommitEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ICommitEventHandler() : this(maci_dotnet_nativePINVOKE.new_ICommitEventHandler(), true) {
    // Checked before connecting, so the callback is registered only for a successfully created
    // native object.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnCommitEvent(CommitMessage message) {
    // Calls the explicit native entry when a subclass overrides this method, so that an override
    // calling base.OnCommitEvent reaches the native implementation instead of being dispatched
    // back to itself.
    if (SwigDerivedClassHasMethod("OnCommitEvent", swigMethodTypes0)) maci_dotnet_nativePINVOKE.ICommitEventHandler_OnCommitEventSwigExplicitICommitEventHandler(swigCPtr, CommitMessage.getCPtr(message)); else maci_dotnet_nativePINVOKE.ICommitEventHandler_OnCommitEvent(swigCPtr, CommitMessage.getCPtr(message));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnCommitEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateICommitEventHandler_0(SwigDirectorMethodOnCommitEvent);
    // Passes null when nothing is overridden; the delegate is kept in a field so it stays
    // reachable while the native side may call it.
    maci_dotnet_nativePINVOKE.ICommitEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // Counts only a virtual override declared below this class. Example: for MyHandler
      // overriding OnCommitEvent, the declaring type is MyHandler and the base definition's is
      // ICommitEventHandler, giving true. On the base class itself IsSubclassOf fails, and a
      // method hiding with new virtual is its own base definition, so both cases give false.
      bool hasDerivedMethod = sameParameters && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ICommitEventHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnCommitEvent(IntPtr message) {
    // The message is wrapped with ownership false, so this wrapper does not free the native
    // message.
    OnCommitEvent(new CommitMessage(message, false));
  }

  private SwigDelegateICommitEventHandler_0 swigDelegate0;
  public delegate void SwigDelegateICommitEventHandler_0(IntPtr message);

  /// <summary>
  /// Exact parameter types an override must have to be detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CommitMessage) };
}

}
