/*
 * Wraps a native SSL connection parameters object that extends TcpConnectionParameters with a
 * client certificate, its passphrase, a terminal CA and a host name verification switch.
 * Certificates can be given as file paths or as raw bytes. Byte arrays from managed or COM callers
 * are copied into ByteVector wrappers before they reach the native setters. The COM interface
 * methods turn returned ByteVectors back into byte arrays with VectorTools.ToArray. Each native
 * call is followed by a pending exception check, and disposal deletes the derived object once
 * before handing over to the base.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;




/// <summary>
/// COM callers see ISslConnectionParameters, whose certificate getters are the explicit byte[]
/// implementations below rather than the public ByteVector ones.
/// </summary>
[Guid("147E82DC-DC76-484B-9F62-9816F2C07B43")] [ComDefaultInterface(typeof(ISslConnectionParameters))] [ClassInterface(ClassInterfaceType.None)] [ProgId("MACI.SslConnectionParameters")] [ComVisible(true)]
public class SslConnectionParameters : TcpConnectionParameters, ISslConnectionParameters {
  private HandleRef swigCPtr;

  /// <summary>
  /// Builds a ByteVector from each array and chains to the ByteVector constructor, so arrays and
  /// vectors reach the same native constructor.
  /// </summary>
  public SslConnectionParameters(string ip_address, ushort port, byte[] client_cert_data, string client_cert_passphrase, byte[] terminal_ca_data) : this(ip_address, port, new ByteVector(client_cert_data), client_cert_passphrase, new ByteVector(terminal_ca_data)) {
  }

  /// <summary>
  /// Byte array overload: it builds a ByteVector and calls the ByteVector setter, so both routes
  /// share one native call.
  /// </summary>
  public void SetTerminalCaData(byte[] terminal_ca_data) {
      ByteVector c = new ByteVector( terminal_ca_data );
      SetTerminalCaData( c );
  }

  /// <summary>
  /// Explicit implementation: only callers using the interface type get a byte[]. Callers using the
  /// class type bind to the public GetClientCertData, which returns a ByteVector.
  /// </summary>
  byte[] ISslConnectionParameters.GetClientCertData() {
    return VectorTools.ToArray(GetClientCertData());
  }

  public void SetClientCertData(byte[] client_cert_data) {
      ByteVector c = new ByteVector( client_cert_data );
      SetClientCertData( c );
  }

  byte[] ISslConnectionParameters.GetTerminalCaData() {
    return VectorTools.ToArray(GetTerminalCaData());
  }

  /// <summary>
  /// The base receives the upcast pointer, and swigCPtr keeps the derived one for the SSL-specific
  /// entry points.
  /// </summary>
  internal SslConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.SslConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base version to return the derived pointer; null gives a zero handle.
  /// </summary>
  internal new static HandleRef getCPtr(SslConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException unless the wrapper owns its object. Otherwise it clears the flag,
  /// disposes without deleting, and returns the still-valid derived pointer.
  /// </summary>
  internal new static HandleRef swigRelease(SslConnectionParameters obj) {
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

  /// <summary>
  /// Deletes through delete_SslConnectionParameters and clears the shared flag before base.Dispose
  /// runs in the same lock, so the base does not delete the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SslConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public SslConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_SslConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Path-based constructor; the strings are passed to the native side unchanged.
  /// </summary>
  public SslConnectionParameters(string ip_address, ushort port, string client_cert_path, string client_cert_passphrase, string terminal_ca_path) : this(maci_dotnet_nativePINVOKE.new_SslConnectionParameters__SWIG_1(ip_address, port, client_cert_path, client_cert_passphrase, terminal_ca_path), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr turns a null ByteVector into a zero handle, so a null argument reaches the native
  /// constructor as a null pointer.
  /// </summary>
  public SslConnectionParameters(string ip_address, ushort port, ByteVector client_cert_data, string client_cert_passphrase, ByteVector terminal_ca_data) : this(maci_dotnet_nativePINVOKE.new_SslConnectionParameters__SWIG_2(ip_address, port, ByteVector.getCPtr(client_cert_data), client_cert_passphrase, ByteVector.getCPtr(terminal_ca_data)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetClientCertPath(string client_cert_path) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetClientCertPath(swigCPtr, client_cert_path);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClientCertPath() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetClientCertPath(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClientCertPassphrase(string client_cert_passphrase) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetClientCertPassphrase(swigCPtr, client_cert_passphrase);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClientCertPassphrase() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetClientCertPassphrase(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTerminalCaPath(string terminal_ca_path) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetTerminalCaPath(swigCPtr, terminal_ca_path);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTerminalCaPath() {
    string ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_GetTerminalCaPath(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the vector's handle; the native setter receives the pointer held by the ByteVector
  /// wrapper.
  /// </summary>
  public void SetClientCertData(ByteVector client_cert_data) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetClientCertData(swigCPtr, ByteVector.getCPtr(client_cert_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer with ownership set, so each call yields a separate ByteVector
  /// created as owner of that native memory.
  /// </summary>
  public ByteVector GetClientCertData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.SslConnectionParameters_GetClientCertData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTerminalCaData(ByteVector terminal_ca_data) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_SetTerminalCaData(swigCPtr, ByteVector.getCPtr(terminal_ca_data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like GetClientCertData: each call returns a new ByteVector that owns its memory.
  /// </summary>
  public ByteVector GetTerminalCaData() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.SslConnectionParameters_GetTerminalCaData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native object on each call; no copy of the flag is kept here.
  /// </summary>
  public bool IsHostNameVerificationEnabled() {
    bool ret = maci_dotnet_nativePINVOKE.SslConnectionParameters_IsHostNameVerificationEnabled(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes straight to the native object and is read back only through
  /// IsHostNameVerificationEnabled.
  /// </summary>
  public void EnableHostNameVerification(bool enable) {
    maci_dotnet_nativePINVOKE.SslConnectionParameters_EnableHostNameVerification(swigCPtr, enable);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
