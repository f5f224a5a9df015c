using System;
using System.Runtime.Serialization;

namespace JALREVEX.Device
{
    [Serializable]
    public class DevicePasswordException : DeviceException
    {
        public enum PasswordErrorCode
        {
            TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED = 0,
        }

        /// <summary>
        /// ErrorCode stays 0 from the base constructor, so InternationalizedErrorCode is 0. The
        /// reason is carried only by PasswordError.
        /// </summary>
        public DevicePasswordException(string message, PasswordErrorCode errorCode) : base(message)
        {
            this.PasswordError = errorCode;
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="DevicePasswordException"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected DevicePasswordException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
        public PasswordErrorCode PasswordError { get; set; }
    }
}
