/*
 * Gives each transaction log action a fixed integer code from 0 to 41, followed by a sentinel
 * after the last one. Because the values are explicit, each code stays the same even if members
 * are moved.
 */
namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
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


        /// <summary>
        /// From here on, door events take codes 16 to 20, management actions take 21 to 31, and
        /// terminal events start at 32.
        /// </summary>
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

        /// <summary>
        /// This value is implicit and comes out as 42, one past tlac_usr_timed_anti_passback, so it
        /// equals the number of codes above and can bound a loop or a range check.
        /// </summary>
        tlac_max_code
    };
}
