/*
 * Stop-bit setting as an index from 0 to 2, so the one-and-a-half option is 1, not 1.5.
 */
namespace JALREVEX.Interfaces
{
    public enum SerialPortStopBits
    {
        Serial_stop_bits_one = 0,
        Serial_stop_bits_onepointfive,
        Serial_stop_bits_two
    }
}
