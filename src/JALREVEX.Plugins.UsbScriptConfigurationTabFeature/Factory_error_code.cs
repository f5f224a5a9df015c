namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public enum Factory_error_code
    {
        /// <summary>
        /// Values are implicit, counting up from 0 in declaration order, so this is 0 and
        /// err_firmware_upgrade_policy_not_uploaded is 11. Inserting or reordering a member shifts
        /// every later number.
        /// </summary>
        err_inexistent_parameter,
        /**< called with a parameter which does not exist */
        err_invalid_value,
        /**< called with a value which is outside the possible values range */
        err_device_unmounted,
        /**< dedicated device (e.g. USB, Smart card) could not be mounted */
        err_read_file,
        /**< reading a file from the device fails */
        err_write_file,
        /**< writing a file in the device fails */
        err_file_not_found,
        /**< the expected file is not on the device */
        err_alsa_error,
        /**< an error occured with ALSA library or components */
        err_fuse_already_burned,
        /**< the fuse already burned for some option in one time */
        err_firmware_upgrade_incompatible_firmware_version,
        /**< the tried firmware upgrade is not allowed because of the firmware version major number */
        err_firmware_upgrade_incompatible_product,
        /**< the tried firmware upgrade is not allowed because of the product type */
        err_firmware_upgrade_incompatible_hardware_revision,
        /**< the tried firmware upgrade is not allowed because of the hardware revision */
        err_firmware_upgrade_policy_not_uploaded
        /**< the tried firmware upgrade is not allowed because of missing policy to verify the firmware */
    };
}
