/*
 * Device exception that adds nothing beyond the message given to its base.
 */
using JALREVEX.Device;

namespace Ralsalio.BioToolbox.RalsalioBioDevice
{
    public class DeviceLicenseException : DeviceException
    {
         public DeviceLicenseException(string message) : base(message) {
         }
    }
}
