using System;

namespace JALREVEX.Device
{
	/// <summary>
	/// Exception for Ralsalio Device
	/// </summary>
	public class DeviceLicenseException : DeviceException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceLicenseException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public DeviceLicenseException(string message)
			: base(message)
		{
		}
	}
}
