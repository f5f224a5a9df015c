/*
 * Stores per-user settings through ApplicationSettingsBase. Each property reads and writes the
 * base indexer under a key that matches its own name. Its DefaultSettingValue text is converted to
 * the property type when no user value is stored yet. Changes stay in memory until Save on the
 * base class is called, and the shared instance is the only way to reach them.
 */
using System.Configuration;
using System.Globalization;

namespace JALREVEX.UI.Properties
{
    /// <summary>
    /// User settings of the application (language and the last connection used), saved in the
    /// user's user.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that reads and writes from several threads are
        /// serialized. Default hands out only this wrapper, never the unwrapped object.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller shares this one instance, so a value set anywhere is seen everywhere until
        /// the process ends or Reload runs.
        /// </summary>
        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FIRST_RUN
        {
            // The unboxing cast needs the stored value to be exactly a bool; a value of any other
            // type throws InvalidCastException.
            get { return (bool)this["FIRST_RUN"]; }
            set { this["FIRST_RUN"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public CultureInfo LANGUAGE
        {
            // When no user value is stored, CultureInfo's type converter turns the default text
            // "en-US" into a culture object.
            get { return (CultureInfo)this["LANGUAGE"]; }
            set { this["LANGUAGE"] = value; }
        }

        /// <summary>
        /// 0 TCP, 1 serial, 2 USB.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LAST_CONNECTION_LINK
        {
            // Nothing here limits the value to the three links listed above; any int is stored and
            // returned unchanged.
            get { return (int)this["LAST_CONNECTION_LINK"]; }
            set { this["LAST_CONNECTION_LINK"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LAST_PERIPH_IPADDRESS
        {
            get { return (string)this["LAST_PERIPH_IPADDRESS"]; }
            set { this["LAST_PERIPH_IPADDRESS"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("11011")]
        public ushort LAST_PERIPH_PORT
        {
            // The default 11011 fits the ushort range of 0 to 65535; a stored text outside that
            // range cannot be converted to this type.
            get { return (ushort)this["LAST_PERIPH_PORT"]; }
            set { this["LAST_PERIPH_PORT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LAST_USE_TLS
        {
            get { return (bool)this["LAST_USE_TLS"]; }
            set { this["LAST_USE_TLS"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LAST_TLS_CA_CERT_PATH
        {
            get { return (string)this["LAST_TLS_CA_CERT_PATH"]; }
            set { this["LAST_TLS_CA_CERT_PATH"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LAST_TLS_CLIENT_CERT_PATH
        {
            get { return (string)this["LAST_TLS_CLIENT_CERT_PATH"]; }
            set { this["LAST_TLS_CLIENT_CERT_PATH"] = value; }
        }

        /// <summary>
        /// Index in the terminal type list.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LAST_PERIPH_TYPE
        {
            get { return (int)this["LAST_PERIPH_TYPE"]; }
            set { this["LAST_PERIPH_TYPE"] = value; }
        }

        /// <summary>
        /// Timeout in seconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public string LAST_PERIPH_TIMEOUT
        {
            // The value is kept as text rather than a number, so a reader must parse it; the
            // default is the string "5".
            get { return (string)this["LAST_PERIPH_TIMEOUT"]; }
            set { this["LAST_PERIPH_TIMEOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LAST_SERIAL_NUMBER
        {
            get { return (string)this["LAST_SERIAL_NUMBER"]; }
            set { this["LAST_SERIAL_NUMBER"] = value; }
        }
    }
}
