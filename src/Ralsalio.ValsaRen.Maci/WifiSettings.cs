/*
 * Holds one Wi-Fi network's settings in a native object and exposes them as getter and setter
 * pairs: SSID, BSSID, frequency, signal level, encryption type, password and WEP key index. Each
 * accessor makes one native call on the held handle and rethrows any error that call left pending.
 * The wrapper keeps no copies of the values, so every read goes back to the native side. The
 * public constructor creates and owns a fresh native object. The internal constructor wraps an
 * existing handle, owned or not, as WifiSettingsVector does when it lends an element. Dispose or
 * the finalizer deletes the native object only when it is owned.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Settings of a Wi-Fi network.
/// </summary>
[Guid("35FEA612-B093-5B81-8189-31E09EBD0AA9")]
[ComDefaultInterface(typeof(IWifiSettings))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.WifiSettings")]
[ComVisible(true)]
public class WifiSettings : IWifiSettings, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set for objects this wrapper created or was handed as owner. A wrapper lent by
  /// WifiSettingsVector's indexer has it false and never deletes the element it views.
  /// </summary>
  protected bool swigCMemOwn;

  internal WifiSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WifiSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WifiSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks the wrapper as already released, so a second Dispose, or the finalizer
      // after Dispose, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_WifiSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The chained constructor first wraps the newly created native object as owner, and only then is
  /// a pending creation error thrown, so a failed creation surfaces as an exception from new.
  /// </summary>
  public WifiSettings() : this(maci_dotnet_nativePINVOKE.new_WifiSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSSID() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetSSID(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSSID(string value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetSSID(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetBSSID() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetBSSID(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBSSID(string value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetBSSID(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFrequency() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetFrequency(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrequency(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetFrequency(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSignalLevel() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetSignalLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSignalLevel(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetSignalLevel(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public WifiEncryptionType GetEncryptionType() {
    // The native int is cast straight to the enum without a range check, so a number the enum does
    // not name comes back as an unnamed WifiEncryptionType value rather than an error.
    WifiEncryptionType ret = (WifiEncryptionType)maci_dotnet_nativePINVOKE.WifiSettings_GetEncryptionType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEncryptionType(WifiEncryptionType value) {
    // The enum crosses as its int value, and no check is made here before the native call.
    maci_dotnet_nativePINVOKE.WifiSettings_SetEncryptionType(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPassword() {
    string ret = maci_dotnet_nativePINVOKE.WifiSettings_GetPassword(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPassword(string value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetPassword(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetWepKeyIndex() {
    uint ret = maci_dotnet_nativePINVOKE.WifiSettings_GetWepKeyIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWepKeyIndex(uint value) {
    maci_dotnet_nativePINVOKE.WifiSettings_SetWepKeyIndex(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
