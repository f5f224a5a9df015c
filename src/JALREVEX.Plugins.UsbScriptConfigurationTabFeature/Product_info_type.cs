/*
 * Gives each kind of product information a fixed integer code from 0 to 10, so each value stays
 * the same even if members are reordered.
 */
namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public enum Product_info_type
    {
        terminal_packaged_part_number = 0,
        terminal_packaged_serial_number = 1,
        terminal_packaged_comm_name = 2,
        sensor_packaged_part_number = 3,
        sensor_packaged_serial_number = 4,
        specific_part_number = 5,
        license_identifier = 6,
        license_name = 7,
        mac_address_ethernet = 8,
        mac_address_wifi = 9,
        mac_address_3g_modem = 10
    };
}
