/*
 * Serial link mode, where zero means no communication system rather than a duplex mode.
 */
namespace JALREVEX.Interfaces
{
    public enum SerialCommunicationSystemType
    {
        NO_COMMUNICATION_SYSTEM = 0,
        HALF_DUPLEX = 1,
        FULL_DUPLEX = 2
    }
}
