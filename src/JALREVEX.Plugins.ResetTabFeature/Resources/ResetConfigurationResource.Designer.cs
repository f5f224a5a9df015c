#pragma warning disable 1591

namespace JALREVEX.Plugins.ResetTabFeature.Resources {
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Localizable strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResetConfigurationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResetConfigurationResource() {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALREVEX.Plugins.ResetTabFeature.Resources.ResetConfigurationResource", typeof(ResetConfigurationResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CRYPTOGRAPHIC_KEYS_TO_BE_RESET {
            get {
                return ResourceManager.GetString("CRYPTOGRAPHIC_KEYS_TO_BE_RESET", resourceCulture);
            }
        }
        
        public static string ERRMSG_DEVICE_CONNECTION_FAILED {
            get {
                return ResourceManager.GetString("ERRMSG_DEVICE_CONNECTION_FAILED", resourceCulture);
            }
        }
        
        public static string ERRMSG_NO_KEY_SELECTED {
            get {
                return ResourceManager.GetString("ERRMSG_NO_KEY_SELECTED", resourceCulture);
            }
        }
        
        public static string ERRMSG_NO_PARAMETER_SELECTED {
            get {
                return ResourceManager.GetString("ERRMSG_NO_PARAMETER_SELECTED", resourceCulture);
            }
        }
        
        public static string ERRMSG_RESET_CRYPTOGRAPHIC_KEY_FAILED {
            get {
                return ResourceManager.GetString("ERRMSG_RESET_CRYPTOGRAPHIC_KEY_FAILED", resourceCulture);
            }
        }
        
        public static string ERRMSG_RESET_FAILED {
            get {
                return ResourceManager.GetString("ERRMSG_RESET_FAILED", resourceCulture);
            }
        }
        
        public static string FACTORY_ACCESS_SCHEDULES {
            get {
                return ResourceManager.GetString("FACTORY_ACCESS_SCHEDULES", resourceCulture);
            }
        }
        
        public static string FACTORY_AUDIO_PHONE {
            get {
                return ResourceManager.GetString("FACTORY_AUDIO_PHONE", resourceCulture);
            }
        }
        
        public static string FACTORY_AUTHORIZED_IP_LIST {
            get {
                return ResourceManager.GetString("FACTORY_AUTHORIZED_IP_LIST", resourceCulture);
            }
        }
        
        public static string FACTORY_CONFIGURATION_PARAMETERS {
            get {
                return ResourceManager.GetString("FACTORY_CONFIGURATION_PARAMETERS", resourceCulture);
            }
        }
        
        public static string FACTORY_CRYPTO_KEYS {
            get {
                return ResourceManager.GetString("FACTORY_CRYPTO_KEYS", resourceCulture);
            }
        }
        
        public static string FACTORY_DATE_TIME {
            get {
                return ResourceManager.GetString("FACTORY_DATE_TIME", resourceCulture);
            }
        }
        
        public static string FACTORY_DESFIRE_KEYS {
            get {
                return ResourceManager.GetString("FACTORY_DESFIRE_KEYS", resourceCulture);
            }
        }
        
        public static string FACTORY_DOOR_SCHEDULE {
            get {
                return ResourceManager.GetString("FACTORY_DOOR_SCHEDULE", resourceCulture);
            }
        }
        
        public static string FACTORY_DYNAMIC_MSG {
            get {
                return ResourceManager.GetString("FACTORY_DYNAMIC_MSG", resourceCulture);
            }
        }
        
        public static string FACTORY_ERROR_LOG {
            get {
                return ResourceManager.GetString("FACTORY_ERROR_LOG", resourceCulture);
            }
        }
        
        public static string FACTORY_ETHERNET {
            get {
                return ResourceManager.GetString("FACTORY_ETHERNET", resourceCulture);
            }
        }
        
        public static string FACTORY_EVENTS {
            get {
                return ResourceManager.GetString("FACTORY_EVENTS", resourceCulture);
            }
        }
        
        public static string FACTORY_HOLIDAY_SCHEDULES {
            get {
                return ResourceManager.GetString("FACTORY_HOLIDAY_SCHEDULES", resourceCulture);
            }
        }
        
        public static string FACTORY_JOB_CODE_LISTS {
            get {
                return ResourceManager.GetString("FACTORY_JOB_CODE_LISTS", resourceCulture);
            }
        }
        
        public static string FACTORY_LANGUAGES {
            get {
                return ResourceManager.GetString("FACTORY_LANGUAGES", resourceCulture);
            }
        }
        
        public static string FACTORY_LOGS {
            get {
                return ResourceManager.GetString("FACTORY_LOGS", resourceCulture);
            }
        }
        
        public static string FACTORY_MIFARE_KEYS {
            get {
                return ResourceManager.GetString("FACTORY_MIFARE_KEYS", resourceCulture);
            }
        }
        
        public static string FACTORY_MOBILE_NETWORK_SETTINGS {
            get {
                return ResourceManager.GetString("FACTORY_MOBILE_NETWORK_SETTINGS", resourceCulture);
            }
        }
        
        public static string FACTORY_MULTIMEDIA_FILES {
            get {
                return ResourceManager.GetString("FACTORY_MULTIMEDIA_FILES", resourceCulture);
            }
        }
        
        public static string FACTORY_PASSPHRASES {
            get {
                return ResourceManager.GetString("FACTORY_PASSPHRASES", resourceCulture);
            }
        }
        
        public static string FACTORY_PASSWORDS {
            get {
                return ResourceManager.GetString("FACTORY_PASSWORDS", resourceCulture);
            }
        }
        
        public static string FACTORY_SERIAL {
            get {
                return ResourceManager.GetString("FACTORY_SERIAL", resourceCulture);
            }
        }
        
        public static string FACTORY_SSL_COMPONENTS {
            get {
                return ResourceManager.GetString("FACTORY_SSL_COMPONENTS", resourceCulture);
            }
        }
        
        public static string FACTORY_STOLEN_CARD_LIST {
            get {
                return ResourceManager.GetString("FACTORY_STOLEN_CARD_LIST", resourceCulture);
            }
        }
        
        public static string FACTORY_USER_DB {
            get {
                return ResourceManager.GetString("FACTORY_USER_DB", resourceCulture);
            }
        }
        
        public static string FACTORY_VIDEO_PHONE {
            get {
                return ResourceManager.GetString("FACTORY_VIDEO_PHONE", resourceCulture);
            }
        }
        
        public static string FACTORY_VIP_LIST {
            get {
                return ResourceManager.GetString("FACTORY_VIP_LIST", resourceCulture);
            }
        }
        
        public static string FACTORY_WHITE_LIST {
            get {
                return ResourceManager.GetString("FACTORY_WHITE_LIST", resourceCulture);
            }
        }
        
        public static string FACTORY_WIFI {
            get {
                return ResourceManager.GetString("FACTORY_WIFI", resourceCulture);
            }
        }
        
        public static string FAILED {
            get {
                return ResourceManager.GetString("FAILED", resourceCulture);
            }
        }
        
        public static string FORCED_DISCONNECT {
            get {
                return ResourceManager.GetString("FORCED_DISCONNECT", resourceCulture);
            }
        }
        
        public static string GROUP_BUTTON {
            get {
                return ResourceManager.GetString("GROUP_BUTTON", resourceCulture);
            }
        }
        
        public static string HARD_RESET {
            get {
                return ResourceManager.GetString("HARD_RESET", resourceCulture);
            }
        }
        
        public static string HID_ICLASS_KEYS {
            get {
                return ResourceManager.GetString("HID_ICLASS_KEYS", resourceCulture);
            }
        }
        
        public static string KEEP_ETHERNET {
            get {
                return ResourceManager.GetString("KEEP_ETHERNET", resourceCulture);
            }
        }
        
        public static string L1_SITE_KEYS {
            get {
                return ResourceManager.GetString("L1_SITE_KEYS", resourceCulture);
            }
        }
        
        public static string MESSAGEBOX_HEADER {
            get {
                return ResourceManager.GetString("MESSAGEBOX_HEADER", resourceCulture);
            }
        }
        
        public static string MIFARE_CLASSIC_KEYS {
            get {
                return ResourceManager.GetString("MIFARE_CLASSIC_KEYS", resourceCulture);
            }
        }
        
        public static string MIFARE_DESFIRE_3DES_KEYS {
            get {
                return ResourceManager.GetString("MIFARE_DESFIRE_3DES_KEYS", resourceCulture);
            }
        }
        
        public static string MIFARE_DESFIRE_AES_KEYS {
            get {
                return ResourceManager.GetString("MIFARE_DESFIRE_AES_KEYS", resourceCulture);
            }
        }
        
        public static string MIFARE_PLUS_KEYS {
            get {
                return ResourceManager.GetString("MIFARE_PLUS_KEYS", resourceCulture);
            }
        }
        
        public static string OSDP_KEY {
            get {
                return ResourceManager.GetString("OSDP_KEY", resourceCulture);
            }
        }
        
        public static string PROPERTY_TO_BE_RESET {
            get {
                return ResourceManager.GetString("PROPERTY_TO_BE_RESET", resourceCulture);
            }
        }
        
        public static string RESET_BUTTON {
            get {
                return ResourceManager.GetString("RESET_BUTTON", resourceCulture);
            }
        }
        
        public static string RESET_CRYPTOGRAPHIC_KEY {
            get {
                return ResourceManager.GetString("RESET_CRYPTOGRAPHIC_KEY", resourceCulture);
            }
        }
        
        public static string RESET_CRYPTOGRAPHIC_KEY_SUCCESS {
            get {
                return ResourceManager.GetString("RESET_CRYPTOGRAPHIC_KEY_SUCCESS", resourceCulture);
            }
        }
        
        public static string RESET_CRYPTOGRAPHIC_KEYS_BUTTON {
            get {
                return ResourceManager.GetString("RESET_CRYPTOGRAPHIC_KEYS_BUTTON", resourceCulture);
            }
        }
        
        public static string RESET_PARAMETER {
            get {
                return ResourceManager.GetString("RESET_PARAMETER", resourceCulture);
            }
        }
        
        public static string RESET_SUCCESS {
            get {
                return ResourceManager.GetString("RESET_SUCCESS", resourceCulture);
            }
        }
        
        public static string RSA1024_KEYS {
            get {
                return ResourceManager.GetString("RSA1024_KEYS", resourceCulture);
            }
        }
        
        public static string SEOS_KEYS {
            get {
                return ResourceManager.GetString("SEOS_KEYS", resourceCulture);
            }
        }
        
        public static string SSCP_KEY {
            get {
                return ResourceManager.GetString("SSCP_KEY", resourceCulture);
            }
        }
        
        public static string SUCCESS {
            get {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }
        
        public static string TOOLTIP_HARD_RESET {
            get {
                return ResourceManager.GetString("TOOLTIP_HARD_RESET", resourceCulture);
            }
        }
        
        public static string USB_SCRIPT_KEY {
            get {
                return ResourceManager.GetString("USB_SCRIPT_KEY", resourceCulture);
            }
        }
    }
}
