/*
 * Keeps a static table that maps Generic_error_code values to readable messages. The static
 * constructor fills all 24 entries before any member of the class is first used, so readers of
 * Generic_error_msg_map always see the complete table.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

public static class Generic_typesConstants
{
  /// <summary>
  /// Looking up a code that has no entry through the indexer throws KeyNotFoundException.
  /// TryGetValue returns false instead, which suits turning an arbitrary err_code read from the
  /// wire into text.
  /// </summary>
  public static Dictionary<Generic_error_code, string> Generic_error_msg_map;

  /// <summary>
  /// The runtime runs this once per application domain, before the first access to any static
  /// member, so ordinary reads never see a half-filled map.
  /// </summary>
  static Generic_typesConstants()
  {
    // Entries are assigned through the indexer rather than Add, so assigning the same key twice
    // keeps the later message without throwing.
    Generic_error_msg_map = new Dictionary<Generic_error_code, string>();
    Generic_error_msg_map[Generic_error_code.err_unknown] = "Unknown error";
    Generic_error_msg_map[Generic_error_code.err_size_invalid] = "Invalid size";
    Generic_error_msg_map[Generic_error_code.err_size_negative] = "Size is negative";
    Generic_error_msg_map[Generic_error_code.err_size_zero] = "Size is zero";
    Generic_error_msg_map[Generic_error_code.err_buffer_overflow] = "Buffer Overflow";
    Generic_error_msg_map[Generic_error_code.err_buffer_underflow] = "Buffer Underflow";
    Generic_error_msg_map[Generic_error_code.err_config_inexistent_parameter] = "Inexistent configuration parameter";
    Generic_error_msg_map[Generic_error_code.err_config_invalid_value] = "Invalid configuration parameter value";
    Generic_error_msg_map[Generic_error_code.err_core_inexistent_user_id] = "Inexistent User ID";
    Generic_error_msg_map[Generic_error_code.err_core_timeout] = "Operation timed out";
    Generic_error_msg_map[Generic_error_code.err_core_out_of_memory] = "Out of memory";
    Generic_error_msg_map[Generic_error_code.err_security_default_password] = "Default password detected";
    Generic_error_msg_map[Generic_error_code.err_WIFI_module_not_connected] = "WIFI module not connected";
    Generic_error_msg_map[Generic_error_code.err_no_space_left_on_device] = "No space left on device";
    Generic_error_msg_map[Generic_error_code.err_not_compatible_with_current_license] = "Not compatible with current license";
    Generic_error_msg_map[Generic_error_code.err_ethernet_config_not_found] = "Ethernet configuration not found";
    Generic_error_msg_map[Generic_error_code.err_ethernet_configuration_failed] = "Failed to configure ethernet settings";
    Generic_error_msg_map[Generic_error_code.err_job_code_validation_failed] = "job code validation failed";
    Generic_error_msg_map[Generic_error_code.err_job_code_list_data_invalid] = "job code list data invalid";
    Generic_error_msg_map[Generic_error_code.err_invalid_job_code_array_length] = "invalid job code array length";
    Generic_error_msg_map[Generic_error_code.err_job_code_list_array_full] = "job code list array full";
    Generic_error_msg_map[Generic_error_code.err_host_not_found] = "Send to host failed";
    Generic_error_msg_map[Generic_error_code.err_license_not_found] = "License not found";
    Generic_error_msg_map[Generic_error_code.err_sd_card_not_found] = "SD card not found";
  }

}
