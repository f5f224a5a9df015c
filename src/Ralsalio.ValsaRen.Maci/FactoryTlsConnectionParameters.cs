/*
 * Wraps a native TLS connection-parameters object so .NET and COM clients can use it, holding a
 * pointer to it and forwarding each call through the P/Invoke layer. The public constructors
 * create the native object and take ownership of it. Dispose deletes the native object only while
 * this wrapper still owns it, then hands off to the base class.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

[GuidAttribute("7BCDB645-1878-4DA1-8722-CFB1F75741FB")]
[ComDefaultInterface(typeof(IFactoryTlsConnectionParameters))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.FactoryTlsConnectionParameters")]
[ComVisible(true)]
public class FactoryTlsConnectionParameters : TcpConnectionParameters, IFactoryTlsConnectionParameters {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer while this class keeps the original one, so each level
  /// of the hierarchy has its own view of the same native object.
  /// </summary>
  internal FactoryTlsConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.FactoryTlsConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FactoryTlsConnectionParameters obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FactoryTlsConnectionParameters obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose, so Dispose only drops the pointer without deleting
      // the native object, and the caller becomes responsible for it.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_FactoryTlsConnectionParameters(swigCPtr);
        }
        // The pointer is cleared even when the object was not owned, so later calls pass a zero
        // handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public FactoryTlsConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_FactoryTlsConnectionParameters__SWIG_0(), true) {
    // Native errors are stored as pending rather than thrown across the boundary, so they are
    // checked and rethrown after each native call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FactoryTlsConnectionParameters(string ip_address, ushort port) : this(maci_dotnet_nativePINVOKE.new_FactoryTlsConnectionParameters__SWIG_1(ip_address, port), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsHostNameVerificationEnabled() {
    bool ret = maci_dotnet_nativePINVOKE.FactoryTlsConnectionParameters_IsHostNameVerificationEnabled(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EnableHostNameVerification(bool enable) {
    maci_dotnet_nativePINVOKE.FactoryTlsConnectionParameters_EnableHostNameVerification(swigCPtr, enable);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
