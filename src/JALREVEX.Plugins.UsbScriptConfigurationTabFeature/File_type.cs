/*
 * Gives each file kind a fixed integer code, from video at 0 to firmware_upgrade at 7.
 */
namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public enum File_type
    {
        video = 0,
        audio = 1,
        picture = 2,
        stolen_card_list = 3,
        diagnostic_info = 4,
        language = 5,
        SSL_component = 6,
        firmware_upgrade = 7
    }
}
