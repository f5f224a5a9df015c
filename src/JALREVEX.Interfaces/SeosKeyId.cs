/*
 * Key identifiers backed by uint at 0x11, 0x12 and 0x13; default zero matches no member.
 */
namespace JALREVEX.Interfaces
{
    public enum SeosKeyId : uint
    {
        ENC_SEOSKey = 0x11,
        MAC_SEOSKey = 0x12,
        AUTH_SEOSKey = 0x13
    }
}
