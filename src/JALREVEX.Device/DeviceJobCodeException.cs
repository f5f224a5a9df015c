/*
 * Job code failure exception that carries a JobCodeErrorCode next to the message instead of an
 * integer error code.
 */
namespace JALREVEX.Device
{
    public class DeviceJobcodeException : DeviceException
    {
        public enum JobCodeErrorCode
        {
            TERMINAL_JC_INVALID_LIST_DATA_ERROR = 0,
            TERMINAL_JC_LIST_ARRAY_FULL_ERROR = 1,
            TERMINAL_JC_INVALID_LIST_ARRAY_SIZE_ERROR = 2,
            TERMINAL_JC_CHECK_VALIDATION_ERROR = 3,
        }

        public JobCodeErrorCode JobCodeError;
        public DeviceJobcodeException(string message, JobCodeErrorCode errorCode)
            : base(message)
        {
            // ErrorCode stays at the base default of 0, so the job code is held only here.
            JobCodeError = errorCode;
        }
    }
}
