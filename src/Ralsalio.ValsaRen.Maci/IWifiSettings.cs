using System.Runtime.InteropServices;
using System;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// This interface provides access to the Wifi settings. 
/// </summary>
[Guid("3B3562DF-AD28-44CF-B3CC-8A30B2BA0D9E")]
[ComVisible(true)]
public interface IWifiSettings : IDisposable {
    
    /// <summary>
    /// This function returns the last SSID connected via wifi.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 5)] string GetSSID();

    /// <summary>
    /// This function sets the last SSID connected via wifi.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 12)] void SetSSID(string value);

    /// <summary>
    /// This function returns the last BSSID connected via wifi.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 0)] string GetBSSID();

    /// <summary>
    /// This function sets the last BSSID connected via wifi.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 7)] void SetBSSID(string value);

    /// <summary>
    /// This function returns the last WIFI channel frequency connected to, in Hz (0 if not found).
    /// </summary>
    [DispId(MaciApplication.dispid_base + 2)] uint GetFrequency();

    /// <summary>
    /// This function sets the last WIFI channel frequency connected to, in Hz (0 if not found).
    /// </summary>
    [DispId(MaciApplication.dispid_base + 9)] void SetFrequency(uint value);

    /// <summary>
    /// This function returns the last WIFI signal level connected to, in dBm (0 if not found).
    /// </summary>
    [DispId(MaciApplication.dispid_base + 4)] uint GetSignalLevel();

    /// <summary>
    /// This function sets the last WIFI signal level connected to, in dBm (0 if not found).
    /// </summary>
    [DispId(MaciApplication.dispid_base + 11)] void SetSignalLevel(uint value);

    /// <summary>
    /// This function returns the last encryption type used until last communication.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 1)] WifiEncryptionType GetEncryptionType();

    /// <summary>
    /// This function sets the encryption type used until last communication.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 8)] void SetEncryptionType(WifiEncryptionType value);

    /// <summary>
	/// This function returns the password of the last encryption type.
	/// </summary>
    [DispId(MaciApplication.dispid_base + 3)] string GetPassword();

    /// <summary>
	/// This function sets the password of the last encryption type.
	/// </summary>
    [DispId(MaciApplication.dispid_base + 10)] void SetPassword(string value);

    /// <summary>
    /// This function returns the WEP key index, 0 if not found.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 6)] uint GetWepKeyIndex();

    /// <summary>
    /// This function sets the WEP key index.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 13)] void SetWepKeyIndex(uint value);
}
}
