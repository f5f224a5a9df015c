using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides video phone configuration settings.
/// </summary>
[ComVisible(true)]
[Guid("82692E03-64DF-4324-A8A8-038998199D97")]
public interface IVideoPhoneParameters : IDisposable {

	/// <summary>
	/// This function returns the video phone IP address, in dotted decimal format.
	/// </summary>
	/// <returns>Video phone address</returns>
	[DispId(MaciApplication.dispid_base + 0)] string GetIpAddress();

	/// <summary>
	/// This function returns the SIP port number on video phone.
	/// </summary>
	/// <returns>Port number</returns>
	[DispId(MaciApplication.dispid_base + 1)] uint GetPortNumber();

	/// <summary>
	/// This function returns the SIP profile name used by the terminal.
	/// </summary>
	/// <returns>Profile name</returns>
	[DispId(MaciApplication.dispid_base + 2 )] string GetProfileName();

	/// <summary>
	/// This function sets the video phone IP address, in dotted decimal format.
	/// </summary>
	/// <param name="ip_address">Video phone IP address</param>
	/// <returns>Nothing</returns>
	[DispId(MaciApplication.dispid_base + 3)] void SetIpAddress(string ip_address);
	
	/// <summary>
	/// This function sets the SIP port number on video phone.
	/// </summary>
	/// <param name="port_number">Port number</param>
	/// <returns>Nothing</returns>
	[DispId(MaciApplication.dispid_base + 4)] void SetPortNumber(uint port_number);
	
	/// <summary>
	/// This function sets the SIP profile name used by the terminal.
	/// </summary>
	/// <param name="profile_name">Profile name</param>
	/// <returns>Nothing</returns>
	[DispId(MaciApplication.dispid_base + 5)] void SetProfileName(string profile_name);
}
}
