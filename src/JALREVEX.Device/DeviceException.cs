using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace JALREVEX.Device
{
    /// <summary>
    /// Exception for Ralsalio Device
    /// </summary>
    [Serializable]
    public class DeviceException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceException"/> class.
        /// </summary>
        public DeviceException(string message)
            : base(message)
        {
            // Zero means no code was supplied; InternationalizedErrorCode never shifts zero.
            this.ErrorCode = 0;
            // Frame 0 is this constructor and frame 1 is its caller, so ThrowingClass holds the
            // full name of the type whose method created the exception. A subclass constructor
            // overwrites it, because here frame 1 is that subclass constructor.
            StackTrace st = new StackTrace(true);
            ThrowingClass = st.GetFrame(1).GetMethod().ReflectedType.FullName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="errorCode">The error code.</param>
        public DeviceException(string message, int errorCode)
            : base(message)
        {
            this.ErrorCode = errorCode;
            StackTrace st = new StackTrace(true);
            ThrowingClass = st.GetFrame(1).GetMethod().ReflectedType.FullName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected DeviceException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public int ErrorCode { get; protected set; }

        protected string ThrowingClass { get; set; }

        private const Int32 ERROR_CODE_OFFSET = -200;

        public Int32 InternationalizedErrorCode
        {
            get
            {
                // Only nonzero codes raised from a type named exactly Device.MAComm are shifted.
                // For example, ErrorCode 5 gives -195. Every other source passes through.
                if (ThrowingClass == "Device.MAComm" && ErrorCode != 0)
                {
                    return ErrorCode + ERROR_CODE_OFFSET;
                }
                else
                {
                    return ErrorCode;
                }
            }
        }
    }
}
