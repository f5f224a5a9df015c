/*
 * Exposes one native IP settings object to .NET and COM callers through paired getter and setter
 * methods. Each method forwards to maci_dotnet_nativePINVOKE with the stored handle and then
 * rethrows any exception the native side left pending, so a failed native call surfaces as a
 * managed exception right after it returns. Enum values cross as int and are cast back, while
 * strings and booleans pass through unchanged. No value is cached on the managed side, so every
 * getter reads the native object again.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// IP settings of one network channel.
/// </summary>
[Guid("A583403E-8260-519D-BE45-5585F4046B76")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.IpSettings")]
[ComVisible(true)]
public class IpSettings : IDisposable {
  /// <summary>
  /// Native object handle used by every method; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object or only detaches from it.
  /// </summary>
  protected bool swigCMemOwn;

  internal IpSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IpSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IpSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops a finalizer and an explicit Dispose from both deleting. Because the flag is
  /// cleared before the delete and the handle is zeroed after it, repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_IpSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates and owns a new native object; if construction left an exception pending it is thrown
  /// here, after the wrapper already holds the pointer.
  /// </summary>
  public IpSettings() : this(maci_dotnet_nativePINVOKE.new_IpSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IpChannel GetIpChannel() {
    // The native int is cast to IpChannel with no range check, so a value that has no named member
    // still comes back as that number.
    IpChannel ret = (IpChannel)maci_dotnet_nativePINVOKE.IpSettings_GetIpChannel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIpChannel(IpChannel value) {
    // The enum crosses the boundary as its underlying number.
    maci_dotnet_nativePINVOKE.IpSettings_SetIpChannel(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IpVersion GetIpVersion() {
    IpVersion ret = (IpVersion)maci_dotnet_nativePINVOKE.IpSettings_GetIpVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIpVersion(IpVersion value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetIpVersion(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetIsDhcpMode() {
    bool ret = maci_dotnet_nativePINVOKE.IpSettings_GetIsDhcpMode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDhcpMode(bool value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetIsDhcpMode(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetIpAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetIpAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIpAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetIpAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetNetMaskOrPrefixLength() {
    // The value is handled as opaque text here; nothing on the managed side parses or checks it.
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetNetMaskOrPrefixLength(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNetMaskOrPrefixLength(string value) {
    // The string goes to native code as is; any format check, and any exception it raises, comes
    // from the native side through the pending-exception check below.
    maci_dotnet_nativePINVOKE.IpSettings_SetNetMaskOrPrefixLength(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetGatewayAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetGatewayAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGatewayAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetGatewayAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetHostName() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetHostName(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHostName(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetHostName(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPreferredDnsAddress() {
    // The preferred and alternate DNS values use separate native calls and are read and written
    // independently.
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetPreferredDnsAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPreferredDnsAddress(string value) {
    maci_dotnet_nativePINVOKE.IpSettings_SetPreferredDnsAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAlternateDnsAddress() {
    string ret = maci_dotnet_nativePINVOKE.IpSettings_GetAlternateDnsAddress(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlternateDnsAddress(string value) {
    // As with every setter here, the new value exists only in the native object; there is no
    // managed copy to update.
    maci_dotnet_nativePINVOKE.IpSettings_SetAlternateDnsAddress(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
