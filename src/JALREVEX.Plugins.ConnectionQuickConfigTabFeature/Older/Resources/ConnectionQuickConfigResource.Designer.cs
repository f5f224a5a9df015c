namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ConnectionQuickConfigResource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConnectionQuickConfigResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALREVEX.Plugins.ConnectionQuickConfigTabFeature.Resources.ConnectionQuickConfigRes" +
                            "ource", typeof(ConnectionQuickConfigResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string BUTTON_BROWSE {
            get {
                return ResourceManager.GetString("BUTTON_BROWSE", resourceCulture);
            }
        }
        
        public static string BUTTON_DISABLE {
            get {
                return ResourceManager.GetString("BUTTON_DISABLE", resourceCulture);
            }
        }
        
        public static string BUTTON_ENABLE {
            get {
                return ResourceManager.GetString("BUTTON_ENABLE", resourceCulture);
            }
        }
        
        public static string BUTTON_SET {
            get {
                return ResourceManager.GetString("BUTTON_SET", resourceCulture);
            }
        }
        
        public static string BUTTON_UPLOAD {
            get {
                return ResourceManager.GetString("BUTTON_UPLOAD", resourceCulture);
            }
        }
        
        public static string CONFIG_COMM_LAYERS_FEATURE_NAME {
            get {
                return ResourceManager.GetString("CONFIG_COMM_LAYERS_FEATURE_NAME", resourceCulture);
            }
        }
        
        public static string CONNECTIONSETTING_EXPORT_XML_HEADER {
            get {
                return ResourceManager.GetString("CONNECTIONSETTING_EXPORT_XML_HEADER", resourceCulture);
            }
        }
        
        public static string FAILED {
            get {
                return ResourceManager.GetString("FAILED", resourceCulture);
            }
        }
        
        public static string GROUP_BUTTON {
            get {
                return ResourceManager.GetString("GROUP_BUTTON", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_MOBILE_NETWORK {
            get {
                return ResourceManager.GetString("GROUP_HEADER_MOBILE_NETWORK", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_SET_PASSPHRASE {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_SET_PASSPHRASE", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_SSL_MODE {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_SSL_MODE", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_SUBSEQUENT {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_SUBSEQUENT", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_TCP_MODE {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_TCP_MODE", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_UPLOAD_CERTIFICATES {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_UPLOAD_CERTIFICATES", resourceCulture);
            }
        }
        
        public static string GROUP_HEADER_STEP_UPLOAD_PROFILE {
            get {
                return ResourceManager.GetString("GROUP_HEADER_STEP_UPLOAD_PROFILE", resourceCulture);
            }
        }
        
        public static string INFOMSG_DISABLE_TCP {
            get {
                return ResourceManager.GetString("INFOMSG_DISABLE_TCP", resourceCulture);
            }
        }
        
        public static string INFOMSG_ENABLE_SSL {
            get {
                return ResourceManager.GetString("INFOMSG_ENABLE_SSL", resourceCulture);
            }
        }
        
        public static string INFOMSG_ENABLE_TCP {
            get {
                return ResourceManager.GetString("INFOMSG_ENABLE_TCP", resourceCulture);
            }
        }
        
        public static string INFOMSG_SSL_ENABLED {
            get {
                return ResourceManager.GetString("INFOMSG_SSL_ENABLED", resourceCulture);
            }
        }
        
        public static string INFOMSG_SSL_FILE_UPLOAD {
            get {
                return ResourceManager.GetString("INFOMSG_SSL_FILE_UPLOAD", resourceCulture);
            }
        }
        
        public static string INFOMSG_TCP_DISABLED {
            get {
                return ResourceManager.GetString("INFOMSG_TCP_DISABLED", resourceCulture);
            }
        }
        
        public static string INFOMSG_TCP_ENABLED {
            get {
                return ResourceManager.GetString("INFOMSG_TCP_ENABLED", resourceCulture);
            }
        }
        
        public static string INVALID_HOSTNAME {
            get {
                return ResourceManager.GetString("INVALID_HOSTNAME", resourceCulture);
            }
        }
        
        public static string INVALID_IPADDRESS {
            get {
                return ResourceManager.GetString("INVALID_IPADDRESS", resourceCulture);
            }
        }
        
        public static string INVALID_TERMINAL_IDENTIFIER {
            get {
                return ResourceManager.GetString("INVALID_TERMINAL_IDENTIFIER", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_GROUP_LABEL {
            get {
                return ResourceManager.GetString("IPSETTINGS_GROUP_LABEL", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_DNS_ALTERNATE {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_DNS_ALTERNATE", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_DNS_PREFERRED {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_DNS_PREFERRED", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_GATEWAY {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_GATEWAY", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_HOSTNAME {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_HOSTNAME", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_IPADDRESS {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_IPADDRESS", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_LINK {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_LINK", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_LINK_ETHERNET {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_LINK_ETHERNET", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_LINK_WIFI {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_LINK_WIFI", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_MASK {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_MASK", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_MODE {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_MODE", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_MODE_DHCP {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_MODE_DHCP", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_MODE_STATIC {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_MODE_STATIC", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_VERSION {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_VERSION", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_VERSION_4 {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_VERSION_4", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LABEL_VERSION_6 {
            get {
                return ResourceManager.GetString("IPSETTINGS_LABEL_VERSION_6", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_LOAD_CONFIG {
            get {
                return ResourceManager.GetString("IPSETTINGS_LOAD_CONFIG", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_READ_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("IPSETTINGS_READ_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_RETRIEVE_CONFIG {
            get {
                return ResourceManager.GetString("IPSETTINGS_RETRIEVE_CONFIG", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_WRITE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("IPSETTINGS_WRITE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_WRITE_FAIL {
            get {
                return ResourceManager.GetString("IPSETTINGS_WRITE_FAIL", resourceCulture);
            }
        }
        
        public static string IPSETTINGS_WRITE_SUCCESS {
            get {
                return ResourceManager.GetString("IPSETTINGS_WRITE_SUCCESS", resourceCulture);
            }
        }
        
        public static string MESSAGE_HEADER {
            get {
                return ResourceManager.GetString("MESSAGE_HEADER", resourceCulture);
            }
        }
        
        public static string MOBILENETWORK_WRITE_FAIL {
            get {
                return ResourceManager.GetString("MOBILENETWORK_WRITE_FAIL", resourceCulture);
            }
        }
        
        public static string MOBILENETWORK_WRITE_SUCCESS {
            get {
                return ResourceManager.GetString("MOBILENETWORK_WRITE_SUCCESS", resourceCulture);
            }
        }
        
        public static string MOBILENETWORKSETTINGS_LOAD_CONFIG {
            get {
                return ResourceManager.GetString("MOBILENETWORKSETTINGS_LOAD_CONFIG", resourceCulture);
            }
        }
        
        public static string MOBILENETWORKSETTINGS_RETRIEVE_CONFIG {
            get {
                return ResourceManager.GetString("MOBILENETWORKSETTINGS_RETRIEVE_CONFIG", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_LABEL_ACCESSNUMBER {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_LABEL_ACCESSNUMBER", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_LABEL_ACCESSPOINT {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_LABEL_ACCESSPOINT", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_LABEL_PINCODE {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_LABEL_PINCODE", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_LABEL_USERNAME {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_LABEL_USERNAME", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_READ_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_READ_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string MOBILESETTINGS_WRITE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("MOBILESETTINGS_WRITE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string OTHER_NETWORK {
            get {
                return ResourceManager.GetString("OTHER_NETWORK", resourceCulture);
            }
        }
        
        public static string SERIAL_WRITE_FAIL {
            get {
                return ResourceManager.GetString("SERIAL_WRITE_FAIL", resourceCulture);
            }
        }
        
        public static string SERIAL_WRITE_SUCCESS {
            get {
                return ResourceManager.GetString("SERIAL_WRITE_SUCCESS", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_GROUP_LABEL {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_GROUP_LABEL", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_BAUDRATE {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_BAUDRATE", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_DATABITS {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_DATABITS", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_NETID {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_NETID", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PARITYBIT {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PARITYBIT", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PARITYBIT_EVEN {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PARITYBIT_EVEN", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PARITYBIT_NO {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PARITYBIT_NO", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PARITYBIT_ODD {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PARITYBIT_ODD", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PROTOCOL {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PROTOCOL", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PROTOCOL_422 {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PROTOCOL_422", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_PROTOCOL_485 {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_PROTOCOL_485", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_STOPBITS {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_STOPBITS", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_TYPE {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_TYPE", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_TYPE_FULL {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_TYPE_FULL", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LABEL_TYPE_HALF {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LABEL_TYPE_HALF", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_LOAD_CONFIG {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_LOAD_CONFIG", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_READ_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_READ_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_RETRIEVE_CONFIG {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_RETRIEVE_CONFIG", resourceCulture);
            }
        }
        
        public static string SERIALSETTINGS_WRITE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("SERIALSETTINGS_WRITE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_CERTIFICATE_FILE {
            get {
                return ResourceManager.GetString("SSL_LABEL_CERTIFICATE_FILE", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_FILE_NAME {
            get {
                return ResourceManager.GetString("SSL_LABEL_FILE_NAME", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_NEXT_STEPS_SSL {
            get {
                return ResourceManager.GetString("SSL_LABEL_NEXT_STEPS_SSL", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_NEXT_STEPS_TCP {
            get {
                return ResourceManager.GetString("SSL_LABEL_NEXT_STEPS_TCP", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PASSPHRASE {
            get {
                return ResourceManager.GetString("SSL_LABEL_PASSPHRASE", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PEER_CA_FILE {
            get {
                return ResourceManager.GetString("SSL_LABEL_PEER_CA_FILE", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PROFILE {
            get {
                return ResourceManager.GetString("SSL_LABEL_PROFILE", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PROFILE_0 {
            get {
                return ResourceManager.GetString("SSL_LABEL_PROFILE_0", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PROFILE_1 {
            get {
                return ResourceManager.GetString("SSL_LABEL_PROFILE_1", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_PROFILE_FILE {
            get {
                return ResourceManager.GetString("SSL_LABEL_PROFILE_FILE", resourceCulture);
            }
        }
        
        public static string SSL_LABEL_SSL_PORT {
            get {
                return ResourceManager.GetString("SSL_LABEL_SSL_PORT", resourceCulture);
            }
        }
        
        public static string SUCCESS {
            get {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }
        
        public static string TAB_HEADER_CONFIGURE_MOBILE_NETWORK {
            get {
                return ResourceManager.GetString("TAB_HEADER_CONFIGURE_MOBILE_NETWORK", resourceCulture);
            }
        }
        
        public static string TAB_HEADER_CONFIGURE_SSL {
            get {
                return ResourceManager.GetString("TAB_HEADER_CONFIGURE_SSL", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ENCRYPTION_KEY {
            get {
                return ResourceManager.GetString("TOOLTIP_ENCRYPTION_KEY", resourceCulture);
            }
        }
        
        public static string TOOLTIP_FILENAME {
            get {
                return ResourceManager.GetString("TOOLTIP_FILENAME", resourceCulture);
            }
        }
        
        public static string TOOLTIP_PASSPHRASE {
            get {
                return ResourceManager.GetString("TOOLTIP_PASSPHRASE", resourceCulture);
            }
        }
        
        public static string TOOLTIP_SSID {
            get {
                return ResourceManager.GetString("TOOLTIP_SSID", resourceCulture);
            }
        }
        
        public static string TOOPTIP_PROFILE {
            get {
                return ResourceManager.GetString("TOOPTIP_PROFILE", resourceCulture);
            }
        }
        
        public static string WIFI_LICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("WIFI_LICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string WIFI_WRITE_FAIL {
            get {
                return ResourceManager.GetString("WIFI_WRITE_FAIL", resourceCulture);
            }
        }
        
        public static string WIFI_WRITE_SUCCESS {
            get {
                return ResourceManager.GetString("WIFI_WRITE_SUCCESS", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_GROUP_LABEL {
            get {
                return ResourceManager.GetString("WIFISETTINGS_GROUP_LABEL", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_BSSID {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_BSSID", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_KEY {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_KEY", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_TYPE {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_TYPE", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_TYPE_NONE {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_TYPE_NONE", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WEP {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WEP", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA_PSK {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA_PSK", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA2_PSK {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_ENCRYPTION_TYPE_WPA2_PSK", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_FREQUENCY {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_FREQUENCY", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_LIST {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_LIST", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_SIGNAL_LEVEL {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_SIGNAL_LEVEL", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_SSID {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_SSID", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_LABEL_WEP_KEY_INDEX {
            get {
                return ResourceManager.GetString("WIFISETTINGS_LABEL_WEP_KEY_INDEX", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_READ_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("WIFISETTINGS_READ_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_READ_CONFIG {
            get {
                return ResourceManager.GetString("WIFISETTINGS_READ_CONFIG", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_SCAN {
            get {
                return ResourceManager.GetString("WIFISETTINGS_SCAN", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_SCAN_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("WIFISETTINGS_SCAN_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_WRITE_BUTTON_TEXT {
            get {
                return ResourceManager.GetString("WIFISETTINGS_WRITE_BUTTON_TEXT", resourceCulture);
            }
        }
        
        public static string WIFISETTINGS_WRITE_CONFIG {
            get {
                return ResourceManager.GetString("WIFISETTINGS_WRITE_CONFIG", resourceCulture);
            }
        }
    }
}
