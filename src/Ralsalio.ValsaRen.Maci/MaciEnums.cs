// Enumerations of the terminal SDK that the wrapper files use and none of them defines.
// Members are those the callers name; where 022 casts a JALREVEX.Interfaces enum of the same name
// by number, the members and numbers are those of that enum.
namespace Ralsalio.ValsaRen.Maci {

  /// <summary>
  /// An enum with no members only ever holds values cast from integers;
  /// default(AcquisitionSecurityThreshold) is 0.
  /// </summary>
  public enum AcquisitionSecurityThreshold {
  }

  public enum AdvancedSecurityLevelsCompatibility {
  }

  public enum ApplicationProtocol {
    /// <summary>
    /// MA is the only member and its implicit value is 0, so it is also
    /// default(ApplicationProtocol).
    /// </summary>
    MA,
  }

  public enum AttendanceActionType {
  }

  public enum AuthenticationLogEvent {
  }

  public enum BaudRate {
    /// <summary>
    /// Each value equals its bit rate, so (int)BaudRate.BAUD_19200 is 19200, and casting an integer
    /// rate back yields the member directly.
    /// </summary>
    BAUD_9600 = 9600,
    BAUD_19200 = 19200,
    BAUD_38400 = 38400,
    BAUD_57600 = 57600,
    BAUD_115200 = 115200,
  }

  public enum BioDataDuress {
  }

  public enum BioDataFormat {
  }

  public enum BioDataIdentifier {
  }

  public enum BioDataStatus {
  }

  public enum BioDataType {
  }

  public enum BioImageCategory {
  }

  public enum BioMatchingOrder {
  }

  public enum BiometricCoder {
  }

  public enum BiometricDatabaseLogEvent {
  }

  public enum BiometricStatus {
  }

  public enum BiometryMessageType {
  }

  public enum BuzzerType {
  }

  public enum CardProfileType {
  }

  public enum CardType {
  }

  public enum ColorSpace {
  }

  public enum CommunicationSystem {
  }

  public enum ConsolidationStatus {
  }

  public enum ContactlessCipherAlgo {
    /// <summary>
    /// Implicit numbering gives CRYPTO1 = 0, LEGACY3DES = 1 and AES128 = 2; inserting a member
    /// earlier would change the numbers of the ones after it.
    /// </summary>
    CRYPTO1,
    LEGACY3DES,
    AES128,
  }

  public enum ContactlessDesfireAppKeyNumber {
  }

  public enum ContactlessDesfireFileAccessRightType {
  }

  public enum ContactlessDesfireFileSecurity {
  }

  public enum ContactlessDiversifyAlgo {
  }

  public enum ContactlessKeysType {
    /// <summary>
    /// The members are numbered 0 to 10 in order, from MifareAuthKeyA to MobilePICCHmacKey, and
    /// those numbers must keep matching any enum cast to this one by number.
    /// </summary>
    MifareAuthKeyA,
    MifareAuthKeyB,
    MifareValueKeyRW,
    MifareValueKeyCredit,
    MifareValueKeyDebit,
    DesfireDESKey,
    Desfire3KTDESKey,
    DesfireAESKey,
    MobilePICCEncryptDecryptKey,
    MobilePICCCMacKey,
    MobilePICCHmacKey,
  }

  public enum CryptoObjectType {
  }

  public enum CryptographicAlgorithm {
  }

  public enum CryptographicOperationType {
  }

  public enum DataBits {
    /// <summary>
    /// Each value is the bit count itself, so DATA_BITS_8 is 8.
    /// </summary>
    DATA_BITS_7 = 7,
    DATA_BITS_8 = 8,
  }

  public enum DateDisplayFormat {
    /// <summary>
    /// Numbering starts at 1, so default(DateDisplayFormat), which is 0, names no member.
    /// </summary>
    MM_SLASH_DD_SLASH_YYYY = 1,
    DD_SLASH_MM_SLASH_YYYY = 2,
    MM_DASH_DD_DASH_YY = 3,
    DD_DASH_MM_DASH_YY = 4,
    YYYY_SLASH_MM_SLASH_DD = 5,
  }

  public enum DayInWeek {
    /// <summary>
    /// MONDAY to SATURDAY share their numbers with System.DayOfWeek, but SUNDAY is 7 here and 0
    /// there. Casting DayOfWeek.Sunday therefore yields NO_DAY.
    /// </summary>
    NO_DAY = 0,
    MONDAY = 1,
    TUESDAY = 2,
    WEDNESDAY = 3,
    THURSDAY = 4,
    FRIDAY = 5,
    SATURDAY = 6,
    SUNDAY = 7,
  }

  public enum DistantSessionMessage {
  }

  public enum DistantSessionState {
  }

  public enum EnrollmentType {
  }

  public enum ExportFingerprintQuality {
  }

  public enum FactoryResetSettings {
    /// <summary>
    /// The 28 members are plain ordinals from 0 to 27, not bit flags, so combining them with | does
    /// not select several settings.
    /// </summary>
    FACTORY_CONFIGURATION_PARAMETERS,
    FACTORY_DATE_TIME,
    FACTORY_ETHERNET,
    FACTORY_SERIAL,
    FACTORY_WIFI,
    FACTORY_VIDEO_PHONE,
    FACTORY_CRYPTO_KEYS,
    FACTORY_PASSWORDS,
    FACTORY_SSL_COMPONENTS,
    FACTORY_STOLEN_CARD_LIST,
    FACTORY_JOB_CODE_LISTS,
    FACTORY_ACCESS_SCHEDULES,
    FACTORY_HOLIDAY_SCHEDULES,
    FACTORY_DOOR_SCHEDULE,
    FACTORY_AUTHORIZED_IP_LIST,
    FACTORY_LOGS,
    FACTORY_PASSPHRASES,
    FACTORY_LANGUAGES,
    FACTORY_MULTIMEDIA_FILES,
    FACTORY_USER_DB,
    FACTORY_WHITE_LIST,
    FACTORY_DYNAMIC_MSG,
    FACTORY_VIP_LIST,
    FACTORY_EVENTS,
    FACTORY_MIFARE_KEYS,
    FACTORY_DESFIRE_KEYS,
    FACTORY_ERROR_LOG,
    FACTORY_MOBILE_NETWORK_SETTINGS,
  }

  public enum FileAction {
    /// <summary>
    /// UNKNOWN is 0 here as in FileSubType and FileType, so a default or zeroed value reads as
    /// UNKNOWN.
    /// </summary>
    UNKNOWN,
    INSTALL,
    REMOVE,
  }

  public enum FileSubType {
    /// <summary>
    /// The ordinals run from UNKNOWN = 0 to TLS_HOST_KEYSTORE_PROFILE_3 = 34, and each member's
    /// number depends on its place in this list.
    /// </summary>
    UNKNOWN,
    UPGRADE_ATMEL,
    UPGRADE_NIOS,
    UPGRADE_COMPLETE,
    UPGRADE_SFP,
    UPGRADE_BLE,
    UPGRADE_MOIP,
    STORAGE_KEYSET,
    STORAGE_CONTEXTS,
    STORAGE_GENERIC_KEYVALUE,
    STORAGE_TEMPLATES,
    STORAGE_DATABASE_USERS,
    EXTENSION_MMI,
    MESSAGING_TIMELINE,
    CONFIG_SCHEDULES,
    CONFIG_JOBCODES,
    CONFIG_VIDEOPHONE,
    CONFIG_CERTIFICATE,
    CONFIG_SOUND,
    CONFIG_SECOND_SOUND,
    CONFIG_THIRD_SOUND,
    CONFIG_FOURTH_SOUND,
    CONFIG_THEME,
    CONFIG_QRCODE,
    CONFIG_FIRMWARE_CERT,
    CONFIG_DEVICE_CERT,
    CONFIG_EXTERNAL_DEVICE,
    BROWSER_BACKGROUND_TOP,
    BW_BROWSER_BACKGROUND_TOP,
    BROWSER_BACKGROUND_BOTTOM,
    FINGERPRINT_SENSOR_UPGRADE_FILE,
    TLS_HOST_KEYSTORE_PROFILE_0,
    TLS_HOST_KEYSTORE_PROFILE_1,
    TLS_HOST_KEYSTORE_PROFILE_2,
    TLS_HOST_KEYSTORE_PROFILE_3,
  }

  public enum FileType {
    /// <summary>
    /// The ordinals run from UNKNOWN = 0 to TLS_CERTIFICATE = 10; FileSubType has its own separate
    /// numbering.
    /// </summary>
    UNKNOWN,
    CONFIG,
    STORAGE,
    EXTENSION,
    FIRMWARE,
    BROWSER_BACKGROUND,
    CARDACTIONS,
    MESSAGING,
    MOIP_COUNTRIES,
    CUSTOM_MODE_CONFIGURATION,
    TLS_CERTIFICATE,
  }

  public enum FingerEventStatus {
  }

  public enum FingerprintLatentDetection {
  }

}
