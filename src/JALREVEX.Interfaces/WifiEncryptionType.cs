/*
 * Wi-Fi encryption mode, numbered explicitly from 0 to 3, with NONE as 0 and the default.
 */
namespace JALREVEX.Interfaces
{
    public enum WifiEncryptionType
    {
        NONE = 0,
        WEP = 1,
        WPA_PSK = 2,
        WPA2_PSK = 3
    }
}
