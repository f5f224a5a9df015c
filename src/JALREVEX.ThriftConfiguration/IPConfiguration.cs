/*
 * Holds one interface's address settings: boolean choices for addressing mode, interface and IP
 * family, plus address, mask, gateway, host name and two DNS strings. Each setter stores the value
 * and calls NotifyPropertyChange under the property's own name. SetIPCommandParameter carries one
 * instance of this class as IPConfig.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.ThriftConfiguration
{
    public class IPConfiguration : BaseEntity
    {
        #region PrivateMembers

        /// <summary>
        /// DHCP, Ethernet and IPv4 start true, while Static, Wi-Fi and IPv6 start false. SetDHCP
        /// and SetStatic are independent fields, so nothing here stops them being both true or both
        /// false.
        /// </summary>
        private bool _setDHCP = true;
        private bool _setEthernetChannel = true;
        private bool _setWiFi;
        private bool _setIPv4 = true;
        private bool _setStatic;
        private bool _setIPv6;
        private string _ipAddress = string.Empty;
        private string _netMask = string.Empty;
        /// <summary>
        /// _getwayAddress backs GatewayAddress; search by the property name when tracing it.
        /// </summary>
        private string _getwayAddress = string.Empty;
        private string _hostName = string.Empty;
        private string _preferredDNS = string.Empty;
        private string _alternetDNS = string.Empty;

        #endregion

        #region PublicMembers

        public bool SetDHCP
        {
            get { return _setDHCP; }
            set { _setDHCP = value; NotifyPropertyChange("SetDHCP"); }
        }

        public bool SetEthernetChannel
        {
            get { return _setEthernetChannel; }
            set { _setEthernetChannel = value; NotifyPropertyChange("SetEthernetChannel"); }
        }

        public bool SetWiFi
        {
            get { return _setWiFi; }
            set { _setWiFi = value; NotifyPropertyChange("SetWiFi"); }
        }

        public bool SetIPv4
        {
            get { return _setIPv4; }
            set { _setIPv4 = value; NotifyPropertyChange("SetIPv4"); }
        }

        public bool SetStatic
        {
            get { return _setStatic; }
            set { _setStatic = value; NotifyPropertyChange("SetStatic"); }
        }

        public bool SetIPv6
        {
            get { return _setIPv6; }
            set { _setIPv6 = value; NotifyPropertyChange("SetIPv6"); }
        }

        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; NotifyPropertyChange("IpAddress"); }

        }
        public string NetMask
        {
            get { return _netMask; }
            set { _netMask = value; NotifyPropertyChange("NetMask"); }

        }

        public string GatewayAddress
        {
            get { return _getwayAddress; }
            set { _getwayAddress = value; NotifyPropertyChange("GatewayAddress"); }
        }

        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; NotifyPropertyChange("HostName"); }

        }

        public string PreferredDNS
        {
            get { return _preferredDNS; }
            set { _preferredDNS = value; NotifyPropertyChange("PreferredDNS"); }

        }

        /// <summary>
        /// Like PreferredDNS, it starts empty and accepts any string unchanged.
        /// </summary>
        public string AlternetDNS
        {
            get { return _alternetDNS; }
            set { _alternetDNS = value; NotifyPropertyChange("AlternetDNS"); }
        }
        #endregion
    }
}
