/*
 * Exception for connection failures that records the class that raised it, optionally together
 * with a numeric error code.
 */
using System;
using System.Diagnostics;

namespace JALREVEX.Device
{
    [Serializable]
    public class DeviceConnectionException : DeviceException
    {
        public DeviceConnectionException(string message) : base(message)
        {
            StackTrace st = new StackTrace(true);
            // The base constructor already stored its own caller, which is this constructor, so
            // this second lookup overwrites it with the code that created the exception.
            ThrowingClass = st.GetFrame(1).GetMethod().ReflectedType.FullName;
        }

        public DeviceConnectionException(string message, int errorCode) : base(message)
        {
            this.ErrorCode = errorCode;
            StackTrace st = new StackTrace(true);
            ThrowingClass = st.GetFrame(1).GetMethod().ReflectedType.FullName;
        }
    }
}
