/*
 * Gives each terminal peripheral a fixed integer code.
 */
namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public enum Terminal_peripherals
    {
        screen = 0,
        keyboard = 1,
        camera = 2,
        microphone = 3,
        speaker = 4,
        contactless_reader_mifare_desfire = 5,
        contactless_reader_iclass = 6,
        contactless_reader_prox = 7,
        sensor_cbi = 8,
        wifi = 9,
        sd_card = 10,
        gprs = 11,
        /// <summary>
        /// No member has the value 12, so the numbering jumps from gprs at 11 to LED at 13.
        /// </summary>
        LED = 13,
        buzzer = 14
    };
}
