/*
 * Codes for the kinds of event a transaction log entry records, numbered explicitly from 0 through
 * 59 with no gaps, covering access attempts, door states, management actions, tamper, sensor, card
 * and firmware events.
 */
namespace JALREVEX.Interfaces
{
    public enum TransactionLogActionType
    {
        /// <summary>
        /// Zero is the undefined action, so an unset or default field reads as undefined rather
        /// than as a real event.
        /// </summary>
        LOG_ACTION_UNDEFINED = 0,
        /// <summary>
        /// Values 1 to 16 are results of access attempts and their checks, mixed with the log-full
        /// and controller-feedback notices.
        /// </summary>
        LOG_ACTION_DURESS_FINGER_DETECTED = 1,
        LOG_ACTION_FAKE_FINGER_DETECTED = 2,
        LOG_ACTION_USER_CONTROL_SUCCESSFUL = 3,
        LOG_ACTION_BIOMETRIC_MISMATCH = 4,
        LOG_ACTION_PIN_MISMATCH = 5,
        LOG_ACTION_USER_ID_NOT_IN_DB = 6,
        LOG_ACTION_CONTROL_TIMED_OUT = 7,
        LOG_ACTION_REJECTED_BY_SCHEDULE = 8,
        LOG_ACTION_TEMP_VALIDITY_EXPIRED = 9,
        LOG_ACTION_USER_NOT_IN_WHITE_LIST = 10,
        LOG_ACTION_BLACK_LISTED_CARD = 11,
        LOG_ACTION_FACE_NOT_DETECTED = 12,
        LOG_ACTION_TRANSACTION_LOG_FULL = 13,
        LOG_ACTION_CONTROLLER_FEEDBACK_ACTION = 14,
        LOG_ACTION_JOB_CODE_CHECK_FAILURE = 15,
        LOG_ACTION_USER_RULE_CHECK_FAILURE = 16,
        /// <summary>
        /// Values 17 to 21 record changes in door state.
        /// </summary>
        LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG = 17,
        LOG_ACTION_DOOR_FORCED_OPEN = 18,
        LOG_ACTION_DOOR_CLOSED_AFTER_ALARM = 19,
        LOG_ACTION_DOOR_UNLOCKED = 20,
        LOG_ACTION_DOOR_LOCKED_BACK = 21,
        /// <summary>
        /// Values 22 to 38 cover management menu, enrollment, user changes, settings, tamper, boot,
        /// firmware and reboot events.
        /// </summary>
        LOG_ACTION_MANAGEMENT_MENU_LOGIN = 22,
        LOG_ACTION_MANAGEMENT_MENU_LOGOUT = 23,
        LOG_ACTION_DATABASE_DELETED = 24,
        LOG_ACTION_ENROLLMENT_COMPLETED = 25,
        LOG_ACTION_USER_DELETED = 26,
        LOG_ACTION_USER_MODIFICATION_COMPLETED = 27,
        LOG_ACTION_CLS_CARD_ENCODED = 28,
        LOG_ACTION_CLS_CARD_RESET = 29,
        LOG_ACTION_SETTINGS_CHANGED = 30,
        LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET = 31,
        LOG_ACTION_SECURITY_POLICY_CHANGED = 32,
        LOG_ACTION_TAMPER_DETECTED = 33,
        LOG_ACTION_TAMPER_CLEARED = 34,
        LOG_ACTION_TERMINAL_BOOT_COMPLETED = 35,
        LOG_ACTION_FIRMWARE_UPGRADE = 36,
        LOG_ACTION_ADD_USER = 37,
        LOG_ACTION_REBOOT_INITIATED = 38,
        LOG_ACTION_MULTI_USER_INTERMEDIATE_ID = 39,
        LOG_ACTION_TRIGGERS_BLOCKED = 40,
        LOG_ACTION_TRIGGERS_BACK_TO_NORMAL = 41,
        LOG_ACTION_USR_TIMED_ANTI_PASSBACK = 42,
        LOG_ACTION_RECOVERY_START = 43,
        LOG_ACTION_RECOVERY_END = 44,
        /// <summary>
        /// Values 45 and 46 report the sensor's condition.
        /// </summary>
        LOG_ACTION_SCRATCHED_SENSOR = 45,
        LOG_ACTION_DIRTY_SENSOR = 46,
        LOG_ACTION_TAMPER_SUSPENDED = 47,
        LOG_ACTION_TAMPER_BACK_TO_MONITOR = 48,
        LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION = 49,
        LOG_ACTION_INVALID_QR_CODE = 50,
        LOG_ACTION_TOR_MODE_STARTED = 51,
        LOG_ACTION_TOR_MODE_FINISHED = 52,
        LOG_ACTION_TOR_MODE_INTERRUPTED = 53,
        LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER = 54,
        LOG_ACTION_INVALID_CARD = 55,
        LOG_ACTION_INVALID_USER_DATA = 56,
        LOG_ACTION_USER_WITHOUT_MASK = 57,
        LOG_ACTION_MASK_NOT_DETECTED = 58,
        /// <summary>
        /// Highest code is 59; add new actions after it with the next number so stored codes keep
        /// their meaning.
        /// </summary>
        LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE = 59
    }
}
