/*
 * Lists USB devices by asking a new UsbConnectionParameters to enumerate them, returning its array
 * unchanged.
 */
using Ralsalio.ValsaRen.Maci;
using JALREVEX.Interfaces;

namespace JALREVEX.AccessDevice
{
    public class EnumerateDevice : IDeviceEnumeration
    {
        public string[] EnumerateUsbDevice()
        {
            IUsbConnectionParameters parameters = new UsbConnectionParameters();
            return parameters.Enumerate();
        }
    }
}
