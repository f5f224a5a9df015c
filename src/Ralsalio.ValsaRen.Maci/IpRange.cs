/*
 * Holds a start and an end IP address as strings on the native side. The constructor creates and
 * owns a native range. The getters and setters pass strings straight across and rethrow any error
 * the native side recorded. No parsing or validation happens in managed code.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A range of IP addresses, first and last included.
/// </summary>
[Guid("B58F9167-0CF9-5D12-B67F-4D5C8C7013F6")]
[ComDefaultInterface(typeof(IIpRange))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.IpRange")]
[ComVisible(true)]
public class IpRange : IIpRange, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IpRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IpRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IpRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IpRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// If the native side reports an error, the exception is thrown after the wrapper already took
  /// ownership, so the finalizer still deletes any non-zero handle.
  /// </summary>
  public IpRange(string start_ip, string end_ip) : this(maci_dotnet_nativePINVOKE.new_IpRange(start_ip, end_ip), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the current value from the native object on every call; nothing is cached here.
  /// </summary>
  public string GetEndIp() {
    string ret = maci_dotnet_nativePINVOKE.IpRange_GetEndIp(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStartIp() {
    string ret = maci_dotnet_nativePINVOKE.IpRange_GetStartIp(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed code does not check either end against the other when it is set.
  /// </summary>
  public void SetEndIp(string value) {
    maci_dotnet_nativePINVOKE.IpRange_SetEndIp(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartIp(string value) {
    maci_dotnet_nativePINVOKE.IpRange_SetStartIp(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
