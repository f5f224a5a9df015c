/*
 * Declares enumerations for terminal settings, peripherals, transaction logs, user database fields
 * and verification results, each member pinned to an explicit integer. The numbers, not the names,
 * are what any cast or integer-based encoding sees. Reordering members therefore changes nothing,
 * but changing or reusing a value changes meaning. No logic lives here, every enum keeps int as
 * its underlying type, and within each enum the numbers are distinct.
 */
namespace JALREVEX.ThriftConfiguration;

/// <summary>
/// Values run 0 to 12 with no gaps, so any int in that range casts to a named member; other ints
/// still cast but match no name.
/// </summary>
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
  mac_address_3g_modem = 10,
  RFID_board_type = 11,
  terminal_cie_part_number = 12,
}


public enum Protocol_host
{
  prot_TCP = 0,
  prot_UDP = 1,
  prot_SSL = 2,
}


/// <summary>
/// no_action is 0, so default(Relay_state), such as an unset field, means no relay trigger.
/// </summary>
public enum Relay_state
{
  no_action = 0,
  trigger_relay = 1,
}


public enum Sound_activation_state
{
  no_sound = 0,
  access_denied = 1,
  access_granted = 2,
}


/// <summary>
/// Numbering starts at 1, so default(Stop_bits) is 0, which matches no member, and Enum.IsDefined
/// returns false for it.
/// </summary>
public enum Stop_bits
{
  stop_bits_1 = 1,
  stop_bits_2 = 2,
}


/// <summary>
/// Six terminal types numbered 0 to 5; MA_SIGMA is the default value.
/// </summary>
public enum TerminalType
{
  MA_SIGMA = 0,
  MA_SIGMA_Lite = 1,
  MA_SIGMA_Lite_Plus = 2,
  MA_SIGMA_Extreme = 3,
  RalsalioWave_Compact = 4,
  VisionPass = 5,
}


/// <summary>
/// Values are sequential rather than powers of two and the enum has no Flags attribute, so several
/// peripherals cannot be combined into one value with bitwise OR.
/// </summary>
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
  barcode_reader = 12,
  LED = 13,
  buzzer = 14,
  sensor_fotf = 15,
  sensor_msi = 16,
  sensor_msi_ffd = 17,
  contactless_reader_all_in_one = 18,
  sensor_ext_fvp = 19,
}


/// <summary>
/// get_current shares the 0 to 3 range with the three protocol members, so a switch over this type
/// has four cases to cover.
/// </summary>
public enum Terminal_protocol
{
  L1_legacy = 0,
  MA_legacy = 1,
  standard = 2,
  get_current = 3,
}


/// <summary>
/// Values 0 to 25 are contiguous. Names shared with Terminal_settings_type carry different numbers,
/// for example date_time is 1 here but 0 there, so converting between the two enums must go by
/// name, not by cast.
/// </summary>
public enum Terminal_reset_settings_type
{
  configuration_parameters = 0,
  date_time = 1,
  ethernet = 2,
  serial = 3,
  wifi = 4,
  video_phone = 5,
  crypto_keys = 6,
  passwords = 7,
  ssl_components = 8,
  stolen_card_list = 9,
  job_code_lists = 10,
  access_schedules = 11,
  holiday_schedules = 12,
  door_schedule = 13,
  authorized_IP_list = 14,
  logs = 15,
  passphrases = 16,
  languages = 17,
  multimedia_files = 18,
  user_db = 19,
  white_list = 20,
  dynamic_msg = 21,
  vip_list = 22,
  events = 23,
  error_log = 24,
  mobile_network_settings = 25,
}


public enum Terminal_settings_type
{
  date_time = 0,
  ip = 1,
  wifi_cfg = 2,
  gprs_cfg = 3,
  serial_params_cfg = 4,
}


public enum Time_display_format_type
{
  hh_colon_mm_colon_ss = 0,
  hh_colon_mm_dot_ss = 1,
}


public enum Time_hour_display_type
{
  time_12_hour = 0,
  time_24_hour = 1,
}


/// <summary>
/// Shares names with User_DB_fields but not numbers: name is 2 here and 0 there, photo 12 here and
/// 24 there, so a value from one enum cannot be cast to the other.
/// </summary>
public enum Transaction_log_DB_fields
{
  action_status = 0,
  date_time = 1,
  name = 2,
  first_name = 3,
  channel = 4,
  action_data = 5,
  action = 6,
  userid_csn = 7,
  jobcode = 8,
  duration = 9,
  matched_finger = 10,
  tna_key = 11,
  photo = 12,
  error_code = 13,
  matching_score = 14,
  user_role = 15,
  usr_ctrl_ref = 16,
  usr_ctrl_checks_to_do = 17,
  usr_ctrl_checks_done = 18,
  gps_data = 19,
  unique_id = 20,
}


/// <summary>
/// Codes run contiguously from 0 to 56. reserved6 to reserved12 take 49 to 55, and tlac_max_code at
/// 56 is the largest value, so an int above 56 matches no member.
/// </summary>
public enum Transaction_log_action_code
{
  tlac_duress_finger_detected = 0,
  tlac_fake_finger_detected = 1,
  tlac_user_control_successful = 2,
  tlac_biometric_mismatch = 3,
  tlac_pin_mismatch = 4,
  tlac_user_id_not_in_db = 5,
  tlac_control_timed_out = 6,
  tlac_rejected_by_schedule = 7,
  tlac_temp_validity_expired = 8,
  tlac_user_not_in_white_list = 9,
  tlac_black_listed_card = 10,
  tlac_face_not_detected = 11,
  tlac_transaction_log_full = 12,
  tlac_controller_feedback_action = 13,
  tlac_job_code_check_failure = 14,
  tlac_user_rule_check_failure = 15,
  tlac_door_opened_for_too_long = 16,
  tlac_door_forced_open = 17,
  tlac_door_closed_after_alarm = 18,
  tlac_door_unlocked = 19,
  tlac_door_locked_back = 20,
  tlac_management_menu_login = 21,
  tlac_management_menu_logout = 22,
  tlac_database_deleted = 23,
  tlac_enrollment_completed = 24,
  tlac_user_deleted = 25,
  tlac_user_modification_completed = 26,
  tlac_cls_card_encoded = 27,
  tlac_cls_card_reset = 28,
  tlac_settings_changed = 29,
  tlac_cls_card_security_key_reset = 30,
  tlac_security_policy_changed = 31,
  tlac_tamper_detected = 32,
  tlac_tamper_cleared = 33,
  tlac_terminal_boot_completed = 34,
  tlac_firmware_upgrade = 35,
  tlac_add_user = 36,
  tlac_reboot_initiated = 37,
  tlac_multi_user_intermediate_id = 38,
  tlac_triggers_blocked = 39,
  tlac_triggers_back_to_normal = 40,
  tlac_usr_timed_anti_passback = 41,
  tlac_sensor_recovery_start = 42,
  tlac_sensor_recovery_end = 43,
  tlac_scratched_sensor = 44,
  tlac_dirty_sensor = 45,
  tlac_tamper_suspended = 46,
  tlac_tamper_back_to_monitor = 47,
  tlac_protected_data_cleared_on_corruption = 48,
  reserved6 = 49,
  reserved7 = 50,
  reserved8 = 51,
  reserved9 = 52,
  reserved10 = 53,
  reserved11 = 54,
  reserved12 = 55,
  tlac_max_code = 56,
}


/// <summary>
/// action_fail is 0, so an unset status of this type reads as a failure.
/// </summary>
public enum Transaction_log_action_status
{
  action_fail = 0,
  action_pass = 1,
}


/// <summary>
/// all is 0 and thus the default, so an unset filter type reads as no filtering by field.
/// </summary>
public enum Transaction_log_filter_type
{
  all = 0,
  action_status = 1,
  date_time = 2,
  user_id = 3,
  log_action = 4,
  photo_status = 5,
  unique_id = 6,
}


/// <summary>
/// all_logs is the zero value and so the default for this type.
/// </summary>
public enum Transaction_log_read_status
{
  all_logs = 0,
  unread_logs = 1,
  read_logs = 2,
}


/// <summary>
/// Sensor is the only member and also the default value.
/// </summary>
public enum Upgrade_type
{
  Sensor = 0,
}


public enum User_DB_fields
{
  name = 0,
  first_name = 1,
  templates = 2,
  first_finger_qual = 3,
  second_finger_qual = 4,
  third_finger_qual = 5,
  first_finger_nb = 6,
  second_finger_nb = 7,
  third_finger_nb = 8,
  duress_finger_index = 9,
  schedule_nb = 10,
  PIN_code = 11,
  user_card_sn = 12,
  job_code_list = 13,
  apply_holiday_schedule = 14,
  specific_relay_duration_in_sec = 15,
  expiry_date = 16,
  user_rule = 17,
  white_list_flag = 18,
  legacy_timemask = 19,
  legacy_extended_id = 20,
  user_role = 21,
  VIP_list_flag = 22,
  additional_data = 23,
  photo = 24,
}


public enum User_access_face_auth_rule
{
  disabled = 0,
  photo_taking = 1,
  face_detection_optional = 2,
  face_detection_mandatory = 3,
}


/// <summary>
/// Here all is 3 and the default is enrolled, unlike Transaction_log_filter_type, where all is the
/// zero value.
/// </summary>
public enum User_type
{
  enrolled = 0,
  white_list = 1,
  VIP_list = 2,
  all = 3,
}


/// <summary>
/// The ok results occupy 0 to 2 and the ko results 3 to 34, so a check such as code &lt;= 2
/// separates success from failure only while this numbering holds.
/// </summary>
public enum Verify_result_code
{
  verify_result_ok = 0,
  verify_result_ok_multi_user_intermediate_id = 1,
  verify_result_ok_multi_user_duplicate_id = 2,
  verify_result_ko_user_trigger_mismatch = 3,
  verify_result_ko_user_reference_mismatch = 4,
  verify_result_ko_user_pin_timed_out = 5,
  verify_result_ko_user_pin_not_exists = 6,
  verify_result_ko_user_pin_mismath = 7,
  verify_result_ko_holiday_scheduled = 8,
  verify_result_ko_holiday_schedule_data_not_found = 9,
  verify_result_ko_user_not_scheduled = 10,
  verify_result_ko_access_schedule_data_not_found = 11,
  verify_result_ko_user_bio_expired = 12,
  verify_result_ko_user_expiry_data_not_found = 13,
  verify_result_ko_user_bio_not_detected = 14,
  verify_result_ko_user_bio_canceled = 15,
  verify_result_ko_user_bio_mismatch = 16,
  verify_result_ko_user_bio_not_found = 17,
  verify_result_ko_user_bio_fake_finger_detected = 18,
  verify_result_ko_user_bio_moist_finger = 19,
  verify_result_ko_user_bio_misplaced_finger = 20,
  verify_result_ko_user_bio_unsupported_format = 21,
  verify_result_ko_user_bio_incompatible_ref_error = 22,
  verify_result_ko_user_not_in_white_list = 23,
  verify_result_ko_face_not_detected = 24,
  verify_result_ko_job_code_list_not_exists = 25,
  verify_result_ko_job_code_check_failure = 26,
  verify_result_ko_job_code_timed_out = 27,
  verify_result_ko_bio_pin_timed_out = 28,
  verify_result_ko_bio_pin_not_exists = 29,
  verify_result_ko_bio_pin_mismatch = 30,
  verify_result_ko_F_key_timeout = 31,
  verify_result_ko_F_key_canceled = 32,
  verify_result_ko_sensor_error = 33,
  verify_result_ko_acquisition_error = 34,
}


/// <summary>
/// enc_none is 0, so an unset encryption type means no encryption.
/// </summary>
public enum WIFI_encryption_type
{
  enc_none = 0,
  enc_wep = 1,
  enc_wpa_psk = 2,
  enc_wpa2_psk = 3,
}


public enum Wiegand_protocol_type
{
  wiegand = 0,
  clock_and_data = 1,
}


public enum cls_authent_user_checks
{
  biometric = 0,
  PIN = 1,
  BIOPIN = 2,
}


/// <summary>
/// verification_succeeded is 0, so an unset result of this type reads as success, not failure.
/// </summary>
public enum cls_authent_user_final_result
{
  verification_succeeded = 0,
  PIN_verification_failed = 1,
  BIOPIN_verification_failed = 2,
  biometric_verification_failed = 3,
}
