/*
 * Wraps a native biometry message in a COM-visible class, forwarding each member to
 * maci_dotnet_nativePINVOKE with the held pointer. Whether Dispose deletes the native object
 * depends on the ownership flag set at construction, and swigRelease can hand that ownership away.
 * Methods rethrow any native exception left pending by their call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("97DDF087-FF8C-4812-B258-EB2F64565DD9")]
[ComDefaultInterface(typeof(IBiometryMessage))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.BiometryMessage")]
[ComVisible(true)]
public class BiometryMessage : IBiometryMessage, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call; a zero handle marks
  /// an empty or disposed wrapper.
  /// </summary>
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;
  

  public Byte[] Data {
    get {
      // Each read fetches a new owning ByteVector through GetData and turns it into a managed
      // array.
      return VectorTools.ToArray(GetData());
    }
  }

  internal BiometryMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BiometryMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(BiometryMessage obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose so Dispose only zeroes the handle, leaving the native
      // object alive at ptr for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~BiometryMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Because the handle is zeroed below, a second Dispose or a later finalizer run finds zero
      // and does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BiometryMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ByteVector GetData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.BiometryMessage_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(BiometryMessage rhs) {
    bool ret = maci_dotnet_nativePINVOKE.BiometryMessage_IsEqual(swigCPtr, BiometryMessage.getCPtr(rhs));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BiometryMessageType MessageType {
    get {
      return (BiometryMessageType)maci_dotnet_nativePINVOKE.BiometryMessage_MessageType_get(swigCPtr);
    }
  }

  public int Index {
    get {
      return maci_dotnet_nativePINVOKE.BiometryMessage_Index_get(swigCPtr);
    }
  }

  public int Format {
    get {
      return maci_dotnet_nativePINVOKE.BiometryMessage_Format_get(swigCPtr);
    }
  }
}

}
