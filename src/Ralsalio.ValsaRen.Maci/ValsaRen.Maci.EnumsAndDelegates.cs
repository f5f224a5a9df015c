/*
 * Declares the enumerations and callback delegate types that the rest of the namespace uses to
 * pass settings, device descriptions, outcomes and notifications to callers. Every enum is marked
 * ComVisible and every type carries a fixed Guid. Members have explicit numbers, so a value keeps
 * its meaning when members are reordered, and COM clients holding raw integers stay in step. Most
 * enums reserve 0 for a none or unknown member, so an unassigned field reads as that. Some instead
 * use -1 for unset and give 0 to a real choice, and a few make 0 an ordinary first option.
 */
using System;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Months run from 1 to 12, the same numbering as DateTime.Month, so a Month of 3 casts
    /// straight to MARCH. NO_MONTH_IN_YEAR is the default of an unset field and is not a month, so
    /// code that turns this back into a date must reject 0 first.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("2701B9A5-57CE-4C2E-A2B2-2A4DABD21674")]
    public enum MonthInYear
    {
        NO_MONTH_IN_YEAR = 0,
        JANUARY = 1,
        FEBRUARY = 2,
        MARCH = 3,
        APRIL = 4,
        MAY = 5,
        JUNE = 6,
        JULY = 7,
        AUGUST = 8,
        SEPTEMBER = 9,
        OCTOBER = 10,
        NOVEMBER = 11,
        DECEMBER = 12
    }

    /// <summary>
    /// The Guid on each delegate, as on each enum, fixes the identity a COM type library records
    /// for the type, so changing it breaks clients built against the old identity.
    /// </summary>
    [System.Runtime.InteropServices.Guid("C10C0744-FE9B-4FBD-A31A-2006D2AAC0D1")]
    public delegate void ProgressEvent(ProgressMessage message);

    /// <summary>
    /// Handlers receive a plain int rather than an enum, so the compiler does not limit which
    /// numbers arrive here.
    /// </summary>
    [System.Runtime.InteropServices.Guid("22429275-A891-4066-9D49-DFD1B7E12091")]
    public delegate void QualityEvent(int quality_event);

    /// <summary>
    /// ALL_LOGS is 0, so a filter left at its default selects every log rather than only unread or
    /// read ones.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("78DC02F1-8F26-3CD1-A21D-B3624DB80217")]
    public enum ReadStatus
    {
        ALL_LOGS = 0,
        UNREAD_LOGS = 1,
        READ_LOGS = 2
    }

    /// <summary>
    /// An unset reader field reads as NO_READER, because default(ReaderType) is 0.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("4FAC5F61-0C4C-4EE3-A11A-24403FF8CA42")]
    public enum ReaderType
    {
        NO_READER = 0,
        MIFARE = 1,
        HID = 2
    }

    /// <summary>
    /// The two states are 0 and 1, so (int)MATCHING_SCORE_ENABLED is 1 and the flag converts to and
    /// from a 0/1 integer without a lookup.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("9C5742EE-5868-46C3-874D-94E776A2908C")]
    public enum ReturnMatchingScore
    {
        MATCHING_SCORE_DISABLED = 0,
        MATCHING_SCORE_ENABLED = 1
    }

    /// <summary>
    /// Monday is 0 here, but System.DayOfWeek starts with Sunday as 0. A direct cast misaligns the
    /// days: DayOfWeek.Monday (1) becomes SCHEDULE_TUESDAY, and DayOfWeek.Sunday (0) becomes
    /// SCHEDULE_MONDAY. Conversions must remap the values, for example ((int)day + 6) % 7. Because
    /// Monday is also the default, an unset day cannot be told apart from Monday.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F6683890-6BDA-4979-8CBD-7D31A41B7695")]
    public enum ScheduleDay
    {
        SCHEDULE_MONDAY = 0,
        SCHEDULE_TUESDAY = 1,
        SCHEDULE_WEDNESDAY = 2,
        SCHEDULE_THURSDAY = 3,
        SCHEDULE_FRIDAY = 4,
        SCHEDULE_SATURDAY = 5,
        SCHEDULE_SUNDAY = 6
    }

    /// <summary>
    /// These values are ordinal codes, not sizes. TERM_DISPLAY_GRAPHIC_800x600 is 7, and the
    /// resolution exists only in the name, so code that needs pixel dimensions must map each member
    /// itself.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("5E844AF7-2D5C-4AA1-8C51-43B3B44EC250")]
    public enum ScreenType
    {
        NO_SCREEN = 0,
        TERM_DISPLAY_2L_ALPHA = 1,
        TERM_DISPLAY_2L_GRAPHIC = 2,
        TERM_DISPLAY_4L_GRAPHIC = 3,
        TERM_DISPLAY_8L_GRAPHIC = 4,
        TERM_DISPLAY_GRAPHIC_128x64 = 5,
        TERM_DISPLAY_GRAPHIC_128x128 = 6,
        TERM_DISPLAY_GRAPHIC_800x600 = 7
    }

    /// <summary>
    /// KEY_A_THEN_B is its own value 2, not a combination of the other two. KEY_A | KEY_B gives 1,
    /// which is KEY_B, so these members must not be combined as flags.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F4CD91A5-5AE1-4504-824F-9859897E7A46")]
    public enum SecurityPolicy
    {
        KEY_A = 0,
        KEY_B = 1,
        KEY_A_THEN_B = 2
    }

    /// <summary>
    /// UNSUPPORTED is 0, so a state that was never set reads as unsupported rather than as insecure
    /// or secure.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D299ADC3-0D12-494F-9047-E8ED6E6408A0")]
    public enum SecurityState
    {
        UNSUPPORTED = 0,
        INSECURE = 1,
        SECURE = 2
    }

    /// <summary>
    /// SPECIAL_CARD_UNKNOWN is the default for any card not classified as one of the two named
    /// kinds.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("01805C83-DE2B-458F-96AE-985F0694561E")]
    public enum SpecialCardType
    {
        SPECIAL_CARD_UNKNOWN = 0,
        SPECIAL_CARD_HID_KEY_ROLLER = 1,
        SPECIAL_CARD_HID_CONFIGURATION = 2
    }

    /// <summary>
    /// Values run without gaps from 0 to 141, so a range check from 0 to 141 accepts exactly the
    /// named codes. OPERATION_OK is 0 and therefore also default(StatusValue), so a status variable
    /// that is never assigned reads as success. New codes appended after 141 leave every existing
    /// number and its meaning unchanged for callers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CE31E4F0-DFCE-4701-A648-10A4A4C13C20")]
    public enum StatusValue
    {
        OPERATION_OK = 0,
        OPERATION_WAIT = 1,
        OPERATION_WARNING = 2,
        OPERATION_ERROR = 3,
        OPERATION_FAIL = 4,
        /// <summary>
        /// The general outcomes occupy 0 to 4. Each value from here on names one specific
        /// condition.
        /// </summary>
        BAD_RECORD_FIELD_NAME_WARNING = 5,
        DB_FIELD_NAME_NOT_EXIST_IN_RECORD_WARNING = 6,
        BAD_FIELD_SIZE_WARNING = 7,
        BAD_BIOMETRIC_DATA_NUMBER_ERROR = 8,
        RECORD_ID_GREATER_THAN_ID_MAX_SIZE_ERROR = 9,
        NO_CHECK_ON_TEMPLATE_WARNING = 10,
        INVALID_RESPONSE_ERROR = 11,
        INVALID_PARAMETER_ERROR = 12,
        DIFFERENT_RESPONSE_ERROR = 13,
        DIFFERENT_PAYLOAD_ERROR = 14,
        DATABASE_ERASURE_FAILURE_ERROR = 15,
        LOG_ERASURE_FAILURE_ERROR = 16,
        RECORD_DELETION_FAILURE_ERROR = 17,
        TERMINAL_LOG_DISK_ERROR = 18,
        TERMINAL_LOG_FILE_ALREADY_EXIST_ERROR = 19,
        TERMINAL_LOG_FILE_CREATION_ERROR = 20,
        TERMINAL_LOG_FILE_NOT_EXIST_ERROR = 21,
        TERMINAL_LOG_FILE_DELETION_ERROR = 22,
        TERMINAL_LOG_FILE_IS_FULL_ERROR = 23,
        TERMINAL_LOG_FILE_WRITE_ERROR = 24,
        TERMINAL_LOG_FILE_READ_ERROR = 25,
        TERMINAL_SOM_ERROR = 26,
        TERMINAL_SOM_FS_ERROR = 27,
        TERMINAL_SOM_MEM_ERROR = 28,
        TERMINAL_SOM_INVALID_KEY_VERSION_ERROR = 29,
        TERMINAL_SOM_INVALID_PARAMETER_ERROR = 30,
        TERMINAL_SOM_KEY_NOT_FOUND_ERROR = 31,
        TERMINAL_SOM_INTERNAL_ERROR = 32,
        TERMINAL_SOM_NOT_OPENED_ERROR = 33,
        TERMINAL_SOM_ACCESS_DENIED_ERROR = 34,
        TERMINAL_SOM_ACCESS_FILE_DOES_NOT_EXIST_ERROR = 35,
        TERMINAL_SOM_KEY_DOES_NOT_EXIST_ERROR = 36,
        TERMINAL_SOM_FILE_DOES_NOT_EXIST_ERROR = 37,
        TERMINAL_SOM_CAN_NOT_OPEN_ACCESS_FILE_ERROR = 38,
        TERMINAL_SOM_CAN_NOT_WRITE_ACCESS_FILE_ERROR = 39,
        TERMINAL_SOM_CAN_NOT_READ_ACCESS_FILE_ERROR = 40,
        TERMINAL_SOM_BAD_SIGNATURE_ERROR = 41,
        TERMINAL_COMMAND_ERROR = 42,
        TERMINAL_BAD_PARAM_ERROR = 43,
        TERMINAL_BAD_BIO_ERROR = 44,
        TERMINAL_INVALID_USER_ID_ERROR = 45,
        TERMINAL_INVALID_USER_DATA_ERROR = 46,
        TERMINAL_OPERATION_TIMEOUT_ERROR = 47,
        TERMINAL_INVALID_PROTOCOL_ERROR = 48,
        TERMINAL_USER_ALREADY_ENROLLED_ERROR = 49,
        TERMINAL_BASE_EMPTY_ERROR = 50,
        TERMINAL_BASE_FULL_ERROR = 51,
        TERMINAL_BASE_NOT_FOUND_ERROR = 52,
        TERMINAL_BASE_ALREADY_EXISTS_ERROR = 53,
        TERMINAL_BIO_OPERATION_IN_PROGRESS_ERROR = 54,
        TERMINAL_COMMAND_IN_PROGRESS_ERROR = 55,
        TERMINAL_INVALID_FLASH_TYPE_ERROR = 56,
        TERMINAL_NO_SPACE_LEFT_ERROR = 57,
        TERMINAL_ADMIN_MODE_IN_USE_ERROR = 58,
        TERMINAL_FILE_SIGNATURE_ERROR = 59,
        TERMINAL_CARD_ERROR = 60,
        TERMINAL_SERIAL_LINK_CONFIG_ERROR = 61,
        TERMINAL_WIEGAND_DATACLOCK_ERROR = 62,
        TERMINAL_NETWORK_CONFIG_ERROR = 63,
        TERMINAL_OUT_OF_FIELD_ERROR = 64,
        TERMINAL_ACCESS_DENIED_ERROR = 65,
        TERMINAL_FIELD_NOT_FOUND_ERROR = 66,
        TERMINAL_INVALID_FIELD_ERROR = 67,
        TERMINAL_KEYS_CANNOT_BE_CHANGED_ERROR = 68,
        TERMINAL_USER_NOT_FOUND_ERROR = 69,
        TERMINAL_COMMAND_ABORTED_ERROR = 70,
        TERMINAL_SAME_FINGER_ERROR = 71,
        TERMINAL_NO_HIT_ERROR = 72,
        TERMINAL_SECU_CERTIF_NOT_EXIST_ERROR = 73,
        TERMINAL_INVALID_ENTRY_ERROR = 74,
        TERMINAL_SECU_ANTIREPLAY_ERROR = 75,
        TERMINAL_BAD_SESSION_STATE_ERROR = 76,
        TERMINAL_SECU_ERROR = 77,
        TERMINAL_SECU_AUTHENTICATION_ERROR = 78,
        TERMINAL_NO_LICENSE_MSO_ERROR = 79,
        TERMINAL_FAKE_FINGER_DETECTED_ERROR = 80,
        TERMINAL_MOIST_FINGER_ERROR = 81,
        TERMINAL_OTP_NOT_INITIALIZED_ERROR = 82,
        TERMINAL_NO_MORE_OTP_ERROR = 83,
        TERMINAL_OTP_ENROLL_NEEDED_ERROR = 84,
        TERMINAL_OTP_NO_HIT_ERROR = 85,
        TERMINAL_OPTP_REENROLL_NOT_ALLOWED_ERROR = 86,
        TERMINAL_OTP_ENROLL_FAILED_ERROR = 87,
        TERMINAL_OTP_IDENT_FAILED_ERROR = 88,
        TERMINAL_OTP_PIN_NEEDED_ERROR = 89,
        TERMINAL_BAD_SUB_COMMAND_ERROR = 90,
        TERMINAL_SOFTWARE_UPGRADE_FAILED_ERROR = 91,
        TERMINAL_UEPS_SECU_ERROR = 92,
        TERMINAL_NO_UEPS_KEYS_ERROR = 93,
        TERMINAL_UEPS_ERROR_FILE_ERROR = 94,
        TERMINAL_UEPS_BAD_KEY_ID_ERROR = 95,
        TERMINAL_UEPS_SECURE_SESSION_NOT_CREATED_ERROR = 96,
        TERMINAL_UEPS_KEY_ID_NOT_FOUND_ERROR = 97,
        TERMINAL_UEPS_DEFAULT_SESSION_NOT_CREATED_ERROR = 98,
        TERMINAL_FVP_MINUTIAE_SECURITY_MISMATCH_ERROR = 99,
        TERMINAL_OPERATION_NOT_SUPPORTED_ERROR = 100,
        TERMINAL_FVP_MINUTIAE_MIX_ERROR = 101,
        TERMINAL_FINGER_MISPLACED_OR_WITHDRAWN_ERROR = 102,
        TERMINAL_SENSOR_KO_ERROR = 103,
        TERMINAL_NO_LICENSE_FVP_ERROR = 104,
        TERMINAL_ADVANCED_SECURITY_LEVEL_MISMATCH_ERROR = 105,
        /// <summary>
        /// Several members from here on lack the _ERROR or _WARNING ending: 106, 119 to 121, 140
        /// and 141. Code that classifies codes by name suffix would miss them, so classify by
        /// value.
        /// </summary>
        TERMINAL_INCONSISTENT_PARAMETERS = 106,
        TERMINAL_OTP_LOCK_SET_PARAM_ERROR = 107,
        TERMINAL_OTP_LOCK_ENROLL_ERROR = 108,
        TERMINAL_OTP_LOCK_GEN_OTP_ERROR = 109,
        TERMINAL_DEVICE_LOCKED_ERROR = 110,
        TERMINAL_DEVICE_NOT_LOCK_ERROR = 111,
        TERMINAL_CMD_NOT_IMPLEMENTED_ERROR = 112,
        TERMINAL_DISTANT_SESSION_REMAINS_OPEN_ERROR = 113,
        TERMINAL_DISTANT_SESSION_REMAINS_CLOSED_ERROR = 114,
        TERMINAL_FILE_NOT_FOUND_ERROR = 115,
        TERMINAL_FILE_INVALID_EXTENSION_ERROR = 116,
        TERMINAL_FILE_MISSING_NAME_ERROR = 117,
        TERMINAL_FILE_TOO_LARGE_ERROR = 118,
        TERMINAL_CLS_INVALID_CARD_TYPE = 119,
        TERMINAL_CLS_INVALID_KEY = 120,
        TERMINAL_SEC_DEFAULT_PASSWORD = 121,
        TERMINAL_JC_INVALID_LIST_DATA_ERROR = 122,
        TERMINAL_JC_LIST_ARRAY_FULL_ERROR = 123,
        TERMINAL_JC_INVALID_LIST_ARRAY_SIZE_ERROR = 124,
        TERMINAL_JC_CHECK_VALIDATION_ERROR = 125,
        TERMINAL_CFG_INVALID_ARRAY_SIZE_ERROR = 126,
        TERMINAL_CFG_INVALID_IP_ERROR = 127,
        TERMINAL_SCHEDULE_INVALID_INDEX_ERROR = 128,
        TERMINAL_PASSWORD_OPERATION_ERROR = 129,
        TERMINAL_ETHERNET_CFG_ERROR = 130,
        TERMINAL_ETHERNET_CFG_NOT_FOUND_ERROR = 131,
        TERMINAL_WIFI_MODULE_NOT_CONNECTED_ERROR = 132,
        TERMINAL_LICENCE_NOT_FOUND_ERROR = 133,
        TERMINAL_SD_CARD_NOT_FOUND_ERROR = 134,
        TERMINAL_GENERIC_ERROR = 135,
        TERMINAL_FILE_ALREADY_LOADED_ERROR = 136,
        TERMINAL_FILE_INCOMPATIBLE_ERROR = 137,
        TERMINAL_FILE_DECRYPTION_ERROR = 138,
        TERMINAL_INVALID_FILE_NAME_FOUND_ERROR = 139,
        TERMINAL_SEC_PASSWORD_NOT_SET = 140,
        TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED = 141
    }

    /// <summary>
    /// An unset class reads as UNKNOWN_TERMINAL_CLASS, because it is 0.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("DB19510E-5F99-4CCF-B20C-8AABBB6A3169")]
    public enum TerminalClass
    {
        UNKNOWN_TERMINAL_CLASS = 0,
        MA2G_CLASS = 1,
        MA5G_CLASS = 2
    }

    /// <summary>
    /// Unknown is -1, so default(TerminalPeripheral) is PERIPH_SCREEN and not unknown. Code must
    /// assign PERIPH_UNKNOWN explicitly to mark an absent value. The named peripherals run from 0
    /// to 42 with no gaps.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("6D9385AC-5441-4CE4-B03E-C700F9026BFA")]
    public enum TerminalPeripheral
    {
        PERIPH_UNKNOWN = -1,
        PERIPH_SCREEN = 0,
        PERIPH_KEYBOARD = 1,
        PERIPH_RC531 = 2,
        PERIPH_LED = 3,
        PERIPH_RELAY = 4,
        PERIPH_WIEGAND_OUT = 5,
        PERIPH_DATACLK_OUT = 6,
        PERIPH_RS485_OUT = 7,
        PERIPH_RS422_OUT = 8,
        PERIPH_TAMPER_SWITCH = 9,
        PERIPH_LEDIN = 10,
        PERIPH_LEDOUT = 11,
        PERIPH_WIEGAND_IN = 12,
        PERIPH_DATACLK_IN = 13,
        PERIPH_RS422_IN = 14,
        PERIPH_ETHERNET = 15,
        PERIPH_USB_HOST = 16,
        PERIPH_USB_SLAVE = 17,
        PERIPH_SENSOR_CBI = 18,
        PERIPH_SENSOR_CBM = 19,
        PERIPH_SENSOR_MSI = 20,
        PERIPH_SENSOR_MSO = 21,
        PERIPH_SENSOR_FFD = 22,
        PERIPH_SENSOR_FVP = 23,
        PERIPH_PLATFORM_MA2G = 24,
        PERIPH_PLATFORM_MA500 = 25,
        PERIPH_CAMERA = 26,
        PERIPH_MICROPHONE = 27,
        PERIPH_SPEAKER = 28,
        PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE = 29,
        PERIPH_CONTACTLESS_READER_ICLASS = 30,
        PERIPH_CONTACTLESS_READER_PROX = 31,
        PERIPH_WIFI = 32,
        PERIPH_SD_CARD = 33,
        PERIPH_GPRS = 34,
        PERIPH_BARCODE_READER = 35,
        PERIPH_BUZZER = 36,
        PERIPH_SENSOR_FOTF = 37,
        PERIPH_SENSOR_MSI_FFD = 38,
        PERIPH_CONTACTLESS_READER_ALL_IN_ONE = 39,
        PERIPH_SENSOR_VISIONPASS = 40,
        PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC = 41,
        PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS = 42
    }

    /// <summary>
    /// Values are model numbers with large gaps, so casting an arbitrary integer such as 400 gives
    /// a value no member names. Check it with Enum.IsDefined before relying on it. Only MA_UNKNOWN
    /// is 0.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("B4EA2509-ED6D-4346-9C70-6E1D4626BBF5")]
    public enum TerminalType
    {
        MA_UNKNOWN = 0,
        MA100 = 100,
        MA110 = 110,
        MA120 = 120,
        MA121 = 121,
        MA200 = 200,
        MA201 = 201,
        MA220 = 220,
        MA221 = 221,
        MA300 = 300,
        MA301 = 301,
        MA320 = 320,
        MA321 = 321,
        /// <summary>
        /// MA5xx and MA500 share 500. Enum.Parse accepts either name and returns the same value,
        /// ToString on 500 returns only one of the two names, and a switch cannot have a case for
        /// both.
        /// </summary>
        MA5xx = 500,
        MA500 = 500,
        MA520 = 520,
        MA521 = 521,
    }

    /// <summary>
    /// Each format's value is one less than the version in its name: V1 is 0 and V2 is 1. An unset
    /// format therefore means V1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F525AB11-6226-4586-AA82-122CA8123D2F")]
    public enum TextLogFormat
    {
        TEXT_LOG_FORMAT_V1 = 0,
        TEXT_LOG_FORMAT_V2 = 1
    }

    /// <summary>
    /// NO_TIME_DISPLAY_FORMAT is 0, so an unset field selects no format rather than one of the
    /// three patterns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("190E66A1-3243-4724-BC05-DED1AF7BF41A")]
    public enum TimeDisplayFormat
    {
        NO_TIME_DISPLAY_FORMAT = 0,
        HH_COLON_MM_COLON_SS = 1,
        HH_COLON_MM_DOT_SS = 2,
        HH_COLON_MM = 3
    }

    /// <summary>
    /// TIME_12_HOUR is 1 and TIME_24_HOUR is 2, so the value is not the hour count and must not be
    /// used in arithmetic as 12 or 24.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A7F36C3E-5CBB-4636-9649-544D3C5548E3")]
    public enum TimeHourDisplayFormat
    {
        NO_TIME_HOUR_DISPLAY = 0,
        TIME_12_HOUR = 1,
        TIME_24_HOUR = 2
    }

    /// <summary>
    /// UNKNOWN_TIME_ZONE_TYPE is the default, so a zone type must be set to predefined or custom
    /// explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("FA653F8C-D67E-454A-B9FA-9C1A9AE9E648")]
    public enum TimeZoneType
    {
        UNKNOWN_TIME_ZONE_TYPE = 0,
        PREDEFINED_TIME_ZONE_TYPE = 1,
        CUSTOM_TIME_ZONE_TYPE = 2
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("5E8D2C6F-C2F6-4649-90B0-7EA8D108202F")]
    public enum TransportProtocol
    {
        TCP = 0,
        TLS = 1,
        /// <summary>
        /// SSL is an alias of TLS with the same value 1. Comparisons cannot tell the two apart, and
        /// ToString on 1 yields only one of the names. TCP is 0, so an unset protocol means plain
        /// TCP.
        /// </summary>
        SSL = 1
    }

    /// <summary>
    /// Sensor is the only member and also the default, so an unset firmware type already selects
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A0D147D4-756B-438A-88CF-D0F57AE33681")]
    public enum UpgradeFirmwareType
    {
        Sensor = 0
    }

    /// <summary>
    /// DEVICE_PLUGGED is 0, so an unassigned event value reads as plugged rather than unplugged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7A419873-7ECF-4EC5-9F98-E2268CCD546F")]
    public enum UsbDeviceEvent
    {
        DEVICE_PLUGGED = 0,
        DEVICE_UNPLUGGED = 1
    }

    /// <summary>
    /// The handler receives the plugged or unplugged state as a UsbDeviceEvent value.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E0C5193F-4B0E-426A-A2A2-AD6EE75C71CC")]
    public delegate void UsbEvent(UsbDeviceEvent usb_event);

    /// <summary>
    /// SYSTEM_SLEEP is 0, so an unassigned value reads as sleep.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("FA784EA7-3237-4397-9369-C0F6B942483B")]
    public enum UsbSystemEvent
    {
        SYSTEM_SLEEP = 0,
        SYSTEM_WAKE = 1
    }

    /// <summary>
    /// The parameter type is UsbSystemEvent, even though the delegate's name has no Usb prefix.
    /// </summary>
    [System.Runtime.InteropServices.Guid("C8EDA5AE-D748-48BB-BF3F-8CE8E9051037")]
    public delegate void SystemEvent(UsbSystemEvent system_event);

    /// <summary>
    /// PHOTO_DISABLED is 0, so an unset rule turns the photo step off.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("6F91C0F1-E35A-4E64-B0B8-8B6BD7EB9685")]
    public enum UserAccessFaceAuthRuleType
    {
        PHOTO_DISABLED = 0,
        PHOTO_TAKING = 1,
        FACE_DETECTION_OPTIMAL = 2,
        FACE_DETECTION_MANDATORY = 3
    }

    /// <summary>
    /// ALPHANUMERIC is the default because it is 0.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("F1A8BDA8-ED1D-4ED1-99DD-5AAC1DA6BB0D")]
    public enum UserKeyboardType
    {
        ALPHANUMERIC = 0,
        NUMERIC = 1
    }

    /// <summary>
    /// UNKNOWN_PROTOCOL_TYPE is 2, not 0, so an unset field reads as WIEGAND_PROTOCOL_TYPE. Code
    /// must assign unknown explicitly to mark it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CAEC680B-AAA0-4316-8696-AA50E350F89E")]
    public enum WiegandInterfaceProtocolType
    {
        WIEGAND_PROTOCOL_TYPE = 0,
        CLOCK_AND_DATA_PROTOCOL_TYPE = 1,
        UNKNOWN_PROTOCOL_TYPE = 2
    }

    /// <summary>
    /// NO_WIFI_ENCRYPTION_TYPE is 0, so an unset field means no encryption.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("41003397-9A9D-43C9-9D2D-0FA7857B6E62")]
    public enum WifiEncryptionType
    {
        NO_WIFI_ENCRYPTION_TYPE = 0,
        WEP = 1,
        WPA_PSK = 2,
        WPA2_PSK = 3
    }

    /// <summary>
    /// Digit keys carry their own digit as value, so (int)KEY_7 is 7 and (char)('0' + (int)key)
    /// yields the digit character for 0 to 9. From 10 up the values are not digits, so that
    /// conversion must be limited to KEY_0 through KEY_9.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("8B439618-B0A9-446E-84A1-446E804C9E7B")]
    public enum PressedKey
    {
        KEY_0 = 0,
        KEY_1 = 1,
        KEY_2 = 2,
        KEY_3 = 3,
        KEY_4 = 4,
        KEY_5 = 5,
        KEY_6 = 6,
        KEY_7 = 7,
        KEY_8 = 8,
        KEY_9 = 9,
        DOT_KEY = 10,
        YELLOW_KEY = 11,
        GREEN_KEY = 12,
        UP_KEY = 13,
        DOWN_KEY = 14,
        UNKNOWN_KEY = 15
    }

    /// <summary>
    /// MMI_RELAY_NO_ACTION is 0, so the relay is not triggered unless TRIGGER is set.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("4ca5e5c8-335c-4386-8e6d-77a03c039cff")]
    public enum MmiRelayState
    {
        MMI_RELAY_NO_ACTION = 0,
        MMI_RELAY_TRIGGER = 1
    }

    /// <summary>
    /// Denied is 1 and granted is 2. The default, 0, plays no sound.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("e280ecd6-75cd-491c-b07f-051af8b8a0fe")]
    public enum MmiSoundState
    {
        MMI_NO_SOUND = 0,
        MMI_SOUND_ACCESS_DENIED = 1,
        MMI_SOUND_ACCESS_GRANTED = 2
    }

    /// <summary>
    /// These numbers differ from StopBits, where STOP_BITS_1 is 1. Casting Serial_stop_bits_one (0)
    /// to StopBits gives 0, which StopBits does not name, and Serial_stop_bits_onepointfive (1)
    /// would become STOP_BITS_1. Converting between the two needs an explicit mapping.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("B286674C-3C29-4808-A42C-626CF4C8D356")]
    public enum SerialPortStopBits
    {
        Serial_stop_bits_one = 0,
        Serial_stop_bits_onepointfive = 1,
        Serial_stop_bits_two = 2
    }

    /// <summary>
    /// None, odd and even are 0, 1 and 2, the same numbers ParityBit uses, so a cast between the
    /// two keeps the meaning for these three values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("DB979C20-2288-4321-9D94-7168EA323F70")]
    public enum SerialPortParity
    {
        Serial_parity_none = 0,
        Serial_parity_odd = 1,
        Serial_parity_even = 2
    }

    /// <summary>
    /// Values are indices from 0 to 4, not rates: Serial_115200_baud_rate is 4. Obtaining the
    /// actual baud rate needs a lookup from the index.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D56C471F-9220-408E-8379-E09CC03DBA7A")]
    public enum SerialPortBaudRate
    {
        Serial_9600_baud_rate = 0,
        Serial_19200_baud_rate = 1,
        Serial_38400_baud_rate = 2,
        Serial_57600_baud_rate = 3,
        Serial_115200_baud_rate = 4
    }

    /// <summary>
    /// PARITY_NOT_SET is -1, so default(ParityBit) is NO_PARITY. Unset must be assigned explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("FF54613A-5255-42DE-A70E-61B18AF6CE4C")]
    public enum ParityBit
    {
        PARITY_NOT_SET = -1,
        NO_PARITY = 0,
        ODD_PARITY = 1,
        EVEN_PARITY = 2
    }

    /// <summary>
    /// No member has the value 0, so default(StopBits) is an unnamed value that ToString prints as
    /// "0". Code should assign STOP_BITS_NOT_SET or a real count rather than rely on the default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CF83B66C-8833-4BCF-98D9-5100B0FC837C")]
    public enum StopBits
    {
        STOP_BITS_NOT_SET = -1,
        STOP_BITS_1 = 1,
        STOP_BITS_2 = 2
    }

    /// <summary>
    /// Each call passes a single string, and the type places no constraint on its content.
    /// </summary>
    [System.Runtime.InteropServices.Guid("C9D0F57D-45D7-4026-9D70-CADD5C591434")]
    public delegate void TlsKeylogEvent(string keylog);

    /// <summary>
    /// Profile members carry their profile number, 0 to 3, so (int)id can be used as the profile
    /// index. Unknown is -1, and the default is profile 0.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CB6BB74A-6C25-4794-A43A-8D4FF2341B14")]
    public enum PassphraseId
    {
        PASSPHRASE_ID_UNKNOWN = -1,
        PASSPHRASE_ID_SSL_PROFILE_0 = 0,
        PASSPHRASE_ID_SSL_PROFILE_1 = 1,
        PASSPHRASE_ID_SSL_PROFILE_2 = 2,
        PASSPHRASE_ID_SSL_PROFILE_3 = 3
    }

    /// <summary>
    /// The values skip 4 and 10, and MEP (11) is declared after MA500 (12). Values are explicit, so
    /// declaration order does not matter, and Enum.GetValues lists MEP before MA500 because it
    /// sorts by value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("32D0AF06-8C58-4EC5-B4BC-70D4654AEE13")]
    public enum PlatformType
    {
        PLATFORM_UNKNOWN = 0,
        PLATFORM_EFT30_V2 = 1,
        PLATFORM_EFT30_V3 = 2,
        PLATFORM_EFT930 = 3,
        PLATFORM_TWIN = 5,
        PLATFORM_UCM = 6,
        PLATFORM_RADIO_BASE = 7,
        PLATFORM_EFT930S = 8,
        PLATFORM_MA2G = 9,
        PLATFORM_MA500 = 12,
        PLATFORM_MEP = 11
    }

    /// <summary>
    /// ALL is 0, so a filter left at its default applies no restriction.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D88E9419-858D-470F-B4F9-484FB974F4CD")]
    public enum OperationLogFilter
    {
        ALL = 0,
        ACTION_STATUS = 1,
        DATE_TIME = 2,
        USER_ID = 3,
        LOG_ACTION = 4,
        PHOTO_STATUS = 5,
        UNIQUE_ID = 6
    }

    /// <summary>
    /// ACTION_FAIL is 0, so an unset status reads as a failure. ACTION_PASS is 1, which matches a
    /// 0/1 pass flag.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D38466C2-312C-44AA-BDE8-A84E66A8893B")]
    public enum OperationLogStatus
    {
        ACTION_FAIL = 0,
        ACTION_PASS = 1
    }
}
