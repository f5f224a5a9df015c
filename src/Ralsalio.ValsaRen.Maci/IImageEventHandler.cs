/*
 * Delivers image events from native code to a .NET subclass that overrides OnImageEvent.
 * Construction creates an owned native handler, and reflection then decides whether to register a
 * delegate. Native calls reach SwigDirectorMethodOnImageEvent, which wraps the raw buffer pointer
 * in a non-owning ByteVector and turns the compression code back into ImageCompressionAlgorithm
 * before calling the override. The base OnImageEvent works the other way, unwrapping the buffer
 * and casting the enum to int.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;
using System.Reflection;

[Guid("0AEE8BE9-2814-40EB-B446-B9585C263404")]
public class IImageEventHandler : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [Guid("4851EAD2-D469-3113-86E6-A33CBA72DB7C")]
  public delegate void SwigDelegateIImageEventHandler_0(IntPtr buffer, int width, int horizontal_resolution, int height, int vertical_resolution, int compression_algorithm, int bits_per_pixel);

  internal IImageEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IImageEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IImageEventHandler obj) {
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

  ~IImageEventHandler() {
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
          maci_dotnet_nativePINVOKE.delete_IImageEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IImageEventHandler() : this(maci_dotnet_nativePINVOKE.new_IImageEventHandler(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // Connecting happens only after the pending-exception check, so a failed native creation
    // throws before any delegate is registered.
    SwigDirectorConnect();
  }

  public virtual void OnImageEvent(ByteVector buffer, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel) {
    // When an override exists, calling this base version from it goes to the explicit native entry
    // instead of the plain one. A null buffer is sent as a zero pointer.
    if (SwigDerivedClassHasMethod("OnImageEvent", swigMethodTypes0))
      maci_dotnet_nativePINVOKE.IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler(swigCPtr, ByteVector.getCPtr(buffer), width, horizontal_resolution, height, vertical_resolution, (int)compression_algorithm, bits_per_pixel);
    else
      maci_dotnet_nativePINVOKE.IImageEventHandler_OnImageEvent(swigCPtr, ByteVector.getCPtr(buffer), width, horizontal_resolution, height, vertical_resolution, (int)compression_algorithm, bits_per_pixel);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnImageEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIImageEventHandler_0(SwigDirectorMethodOnImageEvent);
    maci_dotnet_nativePINVOKE.IImageEventHandler_director_connect(swigCPtr, swigDelegate0);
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
      // All seven parameter types must match exactly. An override that declares
      // compression_algorithm as int instead of ImageCompressionAlgorithm is a different overload,
      // so it fails here and no delegate is registered for it.
      if (typesMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IImageEventHandler)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType))
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnImageEvent(IntPtr buffer, int width, int horizontal_resolution, int height, int vertical_resolution, int compression_algorithm, int bits_per_pixel) {
    // The buffer wrapper is created without ownership, so disposing it inside the handler does not
    // free native memory. The int code is cast back with no range check.
    OnImageEvent(new ByteVector(buffer, false), width, horizontal_resolution, height, vertical_resolution, (ImageCompressionAlgorithm)compression_algorithm, bits_per_pixel);
  }

  /// <summary>
  /// Holding the delegate in a field keeps it from being collected while native code may still call
  /// through it.
  /// </summary>
  private SwigDelegateIImageEventHandler_0 swigDelegate0;

  /// <summary>
  /// The exact signature an override must have to be detected, in parameter order.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(ByteVector), typeof(int), typeof(int), typeof(int), typeof(int), typeof(ImageCompressionAlgorithm), typeof(int) };
}

}
