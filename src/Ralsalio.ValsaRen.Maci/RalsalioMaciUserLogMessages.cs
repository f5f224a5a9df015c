using System;
using Ralsalio.ValsaRen.Maci;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

// Enumerations
/// This enumeration declared the type of captures for log events
///
	[ComVisible(true)]
[Guid("295DAD32-5E1A-4B7A-9561-94B957ECC4B1")]
public enum IdentificationLogEvent
{
/// <summary>
/// The values are stored in log records and exposed through COM, so existing members keep their
/// numbers. New values go only at the end.
/// </summary>
UNKNOWN_IDENT = 0,
IDENT
};
/// This enumeration declared the most important actions that appear in the transaction log in the terminal that
/// can be sent to the third party software.
///
/// This enumeration is split in groups: 
/// Fingerprint Controller actions, 
/// Management Menu related Actions, 
/// Cases when Fingerprint Controller goes into pending state, and 
/// Special cases.
///
/// After each trigger event, a LOG_ACTION_CONTROLLER_FEEDBACK_ACTION should be sent to the 
/// terminal. Except when the trigger event is the DOOR_CLOSED_AFTER_ALARM, the acknowledge signal 
/// is useless and will be ignored by the terminal.
///
	[ComVisible(true)]
[Guid("CFDB66C9-A51E-4CC2-98C9-1A7A3A027910")]
public enum LogAction
{
 /// <summary>
 /// Only the first member is given an explicit value; every later one takes the previous value plus
 /// one. Inserting, removing or reordering a member therefore shifts every code below it, and log
 /// codes exchanged with terminals would no longer match. Add new actions only directly before
 /// LOG_ACTION_MAX_CODE.
 /// </summary>
 LOG_ACTION_UNDEFINED=0, 
 
/// Fingerprint Actions
 LOG_ACTION_DURESS_FINGER_DETECTED, 
 LOG_ACTION_FAKE_FINGER_DETECTED, 
 LOG_ACTION_USER_CONTROL_SUCCESSFUL, 
 LOG_ACTION_BIOMETRIC_MISMATCH, 
 LOG_ACTION_PIN_MISMATCH, 
 LOG_ACTION_USER_ID_NOT_IN_DB, 
 LOG_ACTION_CONTROL_TIMED_OUT, 
 LOG_ACTION_REJECTED_BY_SCHEDULE, 
 LOG_ACTION_TEMP_VALIDITY_EXPIRED, 
 LOG_ACTION_USER_NOT_IN_WHITE_LIST, 
 LOG_ACTION_BLACK_LISTED_CARD,
 LOG_ACTION_FACE_NOT_DETECTED,
 LOG_ACTION_TRANSACTION_LOG_FULL, 
 LOG_ACTION_CONTROLLER_FEEDBACK_ACTION, 
 LOG_ACTION_JOB_CODE_CHECK_FAILURE,
LOG_ACTION_USER_RULE_CHECK_FAILURE,
LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG, 
LOG_ACTION_DOOR_FORCED_OPEN, 
LOG_ACTION_DOOR_CLOSED_AFTER_ALARM, 
LOG_ACTION_DOOR_UNLOCKED, 
LOG_ACTION_DOOR_LOCKED_BACK, 


/// Management Menu related actions: 
LOG_ACTION_MANAGEMENT_MENU_LOGIN, 
LOG_ACTION_MANAGEMENT_MENU_LOGOUT, 
LOG_ACTION_DATABASE_DELETED, 
LOG_ACTION_ENROLLMENT_COMPLETED, 
LOG_ACTION_USER_DELETED, 
LOG_ACTION_USER_MODIFICATION_COMPLETED, 
LOG_ACTION_CLS_CARD_ENCODED, 
LOG_ACTION_CLS_CARD_RESET, 
LOG_ACTION_SETTINGS_CHANGED, 
LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET, 
LOG_ACTION_SECURITY_POLICY_CHANGED, 


/// Pending States actions: 
LOG_ACTION_TAMPER_DETECTED, 
LOG_ACTION_TAMPER_CLEARED, 


/// Special events: 
LOG_ACTION_TERMINAL_BOOT_COMPLETED, 
LOG_ACTION_FIRMWARE_UPGRADE, 
LOG_ACTION_ADD_USER, 
LOG_ACTION_REBOOT_INITIATED, 
LOG_ACTION_MULTI_USER_INTERMEDIATE_ID, 

/// Callback events: 
LOG_ACTION_TRIGGERS_BLOCKED, 
LOG_ACTION_TRIGGERS_BACK_TO_NORMAL, 

/// USR Timed Anti-Passback events: 
LOG_ACTION_USR_TIMED_ANTI_PASSBACK,

LOG_ACTION_SENSOR_RECOVERY_START,
LOG_ACTION_SENSOR_RECOVERY_END,
LOG_ACTION_SCRATCHED_SENSOR,
LOG_ACTION_DIRTY_SENSOR,
LOG_ACTION_TAMPER_SUSPENDED,
LOG_ACTION_TAMPER_BACK_TO_MONITOR,
LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION,
LOG_ACTION_INVALID_QR_CODE,

LOG_ACTION_TOR_MODE_STARTED,
LOG_ACTION_TOR_MODE_FINISHED,
LOG_ACTION_TOR_MODE_INTERRUPTED,
LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER,
LOG_ACTION_INVALID_CARD,
LOG_ACTION_INVALID_USER_DATA,

/// Mask related
LOG_ACTION_USER_WITHOUT_MASK,
LOG_ACTION_MASK_NOT_DETECTED,

/// Smartcard upgrade
LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE,

/// <summary>
/// LOG_ACTION_MAX_CODE is not an action. It marks the end of the range: valid action codes are
/// below it. It must stay the last member.
/// </summary>
LOG_ACTION_MAX_CODE
}

/// This enumeration declared the results of actions that appear in the transaction log in the terminal log file, 
/// that can be sent to the third party software.
///
	[ComVisible(true)]
[Guid("08281C87-1E79-469F-8AFF-267F29387E48")]
public enum LogResult
{
/// <summary>
/// Values run consecutively from 0, from LOG_BIO_OK = 0 to LOG_BIO_ERROR = 6, and are shared with
/// the terminal log file. Append new results only at the end.
/// </summary>
LOG_BIO_OK=0, 
LOG_BIO_FAILED, 
LOG_BIO_NOT_ON_TIME, 
LOG_FAKE_FINGER_DETECTED, 
LOG_BIO_TIMEOUT, 
LOG_AUTH_PK, 
LOG_BIO_ERROR 
}

/// <summary>
/// Mask Presence	
/// </summary>
	[ComVisible(true)]
[Guid("bc616e3c-e297-4ce1-9b03-fce49a16d3d6")]
public enum MaskPresence
{
/// <summary>
/// MASK_PRESENCE_UNKNOWN is 0, the default value of an unset field, so it must stay first.
/// </summary>
MASK_PRESENCE_UNKNOWN,	/** Unknown */
MASK_NOT_DETECTED,		/** Not detected */
MASK_DETECTED			/** Detected */
}
}
