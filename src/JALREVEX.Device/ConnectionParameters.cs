/*
 * Plain settable holder for the host, port and profile used to reach a device.
 */
using JALREVEX.Interfaces;

namespace JALREVEX.Device
{
    public class ConnectionParameters: IConnectionParameters
    {
        public string Host { get; set; }

        public ushort Port { get; set; }

        public ProfileId Profile { get; set; }
    }
}
