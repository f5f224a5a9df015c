/*
 * Parity choice numbered implicitly from zero: none 0, odd 1, even 2.
 */
namespace JALREVEX.Interfaces
{
    public enum SerialPortParity
    {
        Serial_parity_none = 0,
        Serial_parity_odd,
        Serial_parity_even
    }
}
