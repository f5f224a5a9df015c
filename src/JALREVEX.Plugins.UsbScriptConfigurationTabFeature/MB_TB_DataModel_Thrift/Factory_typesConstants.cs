/*
 * Maps eleven Factory_error_code values to readable English messages, so code that receives one of
 * those codes can show text for it. The static constructor fills the map once, before any code
 * first reads it.
 */
#pragma warning disable 1591

namespace MB_TB_DataModel_Thrift
{
	using System.Collections.Generic;
	using System.IO;
	using Thrift;
	using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;
  
  public static class Factory_typesConstants
  {
    /// <summary>
    /// Codes not entered below have no entry, so reading them with the indexer throws
    /// KeyNotFoundException; TryGetValue returns false for them instead.
    /// </summary>
    public static global::System.Collections.Generic.Dictionary<Factory_error_code, string> Factory_error_msg_map = new global::System.Collections.Generic.Dictionary<Factory_error_code, string>();
    static Factory_typesConstants()
    {
      // Assigning through the indexer replaces the message if a code is entered twice, where Add
      // would throw.
      Factory_error_msg_map[Factory_error_code.err_inexistent_parameter] = "Inexistent parameter";
      Factory_error_msg_map[Factory_error_code.err_invalid_value] = "Invalid parameter value";
      Factory_error_msg_map[Factory_error_code.err_device_unmounted] = "External device isn't mount";
      Factory_error_msg_map[Factory_error_code.err_read_file] = "Read file fail";
      Factory_error_msg_map[Factory_error_code.err_write_file] = "Write file fail";
      Factory_error_msg_map[Factory_error_code.err_file_not_found] = "File not found";
      Factory_error_msg_map[Factory_error_code.err_fuse_already_burned] = "Fuse already burned";
      Factory_error_msg_map[Factory_error_code.err_firmware_upgrade_incompatible_firmware_version] = "Upgrade firmware incompatible firmware version";
      Factory_error_msg_map[Factory_error_code.err_firmware_upgrade_incompatible_product] = "Upgrade firmware incompatible product";
      Factory_error_msg_map[Factory_error_code.err_firmware_upgrade_incompatible_hardware_revision] = "Upgrade firmware incompatible hardware revision";
      Factory_error_msg_map[Factory_error_code.err_firmware_upgrade_policy_not_uploaded] = "Upgrade firmware policy not uploaded";
    }
  }
}
#pragma warning restore 1591
