/*
 * Baud rates stored as indices from 0 upward, not as rates, so Serial_115200_baud_rate is 4.
 */
namespace JALREVEX.Interfaces
{
    public enum SerialPortBaudRate
    {
        Serial_9600_baud_rate = 0,
        Serial_19200_baud_rate,
        Serial_38400_baud_rate,
        Serial_57600_baud_rate,
        Serial_115200_baud_rate
    }
}
