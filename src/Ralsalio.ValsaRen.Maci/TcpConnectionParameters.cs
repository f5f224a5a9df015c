/*
 * Wraps a native TCP connection parameters object that also serves as its ConnectionParameters
 * base. The base receives the pointer converted by TcpConnectionParameters_SWIGUpcast, and this
 * class keeps the original pointer in its own swigCPtr. The public constructors create an owned
 * native object, either empty or from an address string and a port.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Parameters of a plain TCP connection to the terminal.
/// </summary>
[Guid("39726BB7-8A77-5DDF-838B-98BD55EAE552")]
[ComDefaultInterface(typeof(ITcpConnectionParameters))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.TcpConnectionParameters")]
[ComVisible(true)]
public class TcpConnectionParameters : ConnectionParameters, ITcpConnectionParameters {
  private HandleRef swigCPtr;

  /// <summary>
  /// swigCMemOwn is not declared in this class, so the flag used below is the inherited one, set
  /// here through the base constructor.
  /// </summary>
  internal TcpConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.TcpConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TcpConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived pointer and clears the inherited swigCMemOwn before calling
  /// base.Dispose. The base therefore sees the object as no longer owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_TcpConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TcpConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_TcpConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The port is a ushort, so only 0 to 65535 can be passed. The address string goes to the native
  /// side unchanged, and any pending native error is thrown after the wrapper already owns the
  /// pointer.
  /// </summary>
  public TcpConnectionParameters(string ip_address, ushort port) : this(maci_dotnet_nativePINVOKE.new_TcpConnectionParameters__SWIG_1(ip_address, port), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
