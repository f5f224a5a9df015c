/*
 * Numbers the AES keys that can be configured, with zero meaning UNDEFINED.
 */
namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public enum AesKeyId
    {
        UNDEFINED = 0,
        OSDP_SECURE_CHANNEL_BASE_KEY = 1,
        CARD_DATA_KEY = 2,
        SSCP_KEY = 3
    }
}
