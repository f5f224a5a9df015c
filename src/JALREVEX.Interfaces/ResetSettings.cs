/*
 * Lists the data categories a reset can target, numbered explicitly from 0 through 27 with no
 * gaps.
 */
namespace JALREVEX.Interfaces
{
    public enum ResetSettings
    {
        /// <summary>
        /// Because each value is explicit, reordering members keeps the stored numbers the same;
        /// add new categories at the end with the next number.
        /// </summary>
        CONFIGURATION_PARAMETERS = 0,
        DATE_TIME = 1,
        ETHERNET = 2,
        CONTACTLESS_KEYS = 3,
        PASSWORDS = 4,
        SSL_COMPONENTS = 5,
        BLACK_LIST = 6,
        JOB_CODE_LISTS = 7,
        ACCESS_SCHEDULES = 8,
        HOLIDAY_SCHEDULES = 9,
        DOOR_SCHEDULE = 10,
        IP_AUTHORIZED_LIST = 11,
        LOGS = 12,
        PASSPHRASES = 13,
        LANGUAGES = 14,
        MULTIMEDIA_FILES = 15,
        USER_DATABASE = 16,
        WHITE_LIST = 17,
        SERIAL = 18,
        WIFI = 19,
        VIDEO_PHONE = 20,
        DYNAMIC_MSG = 21,
        VIP_LIST = 22,
        EVENTS = 23,
        MIFARE_KEYS = 24,
        DESFIRE_KEYS = 25,
        ERROR_LOG = 26,
        MOBILE_NETWORK_SETTINGS = 27
    }
}
