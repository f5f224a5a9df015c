namespace JALREVEX.Interfaces
{
    /// <summary>
    /// Stop-bit count where each value equals the count itself, unlike the index-based
    /// SerialPortStopBits; zero matches no member.
    /// </summary>
    public enum StopBits
    {
        STOP_BITS_1 = 1,
        STOP_BITS_2 = 2
    }
}
