/*
 * Device exception that carries a job code error kind next to its message, so code catching it can
 * tell which job code failure was raised.
 */
using JALREVEX.Device;

namespace Ralsalio.BioToolbox.RalsalioBioDevice
{
    public class DeviceJobcodeException : DeviceException
    {
        public JobCodeErrorCode JobCodeError;
  
        public DeviceJobcodeException(string message, JobCodeErrorCode errorCode) : base(message) {
            this.JobCodeError = errorCode;
        }
        public enum JobCodeErrorCode
        {
            /// <summary>
            /// Being zero, this is also the enum's default value.
            /// </summary>
            TERMINAL_JC_INVALID_LIST_DATA_ERROR = 0x00,
            TERMINAL_JC_LIST_ARRAY_FULL_ERROR = 0x01,  //!< JobCode array full error.
            TERMINAL_JC_INVALID_LIST_ARRAY_SIZE_ERROR = 0x02,  //!< JobCode list input error.
            TERMINAL_JC_CHECK_VALIDATION_ERROR = 0x03,  //!< JobCode validation error.
        }
    }
}
