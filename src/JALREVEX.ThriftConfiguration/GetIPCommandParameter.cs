/*
 * Selects which interfaces and address families a get-IP command covers, on top of the inherited
 * name and result fields. Ethernet and IPv4 start true while Wi-Fi and IPv6 start false, so an
 * untouched instance covers only Ethernet over IPv4.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;

namespace JALREVEX.ThriftConfiguration
{
    public class GetIPCommandParameter : CommandParameter
    {

        #region PrivateMembers
        /// <summary>
        /// The four flags are independent, so a caller can switch all of them off; nothing here
        /// prevents that.
        /// </summary>
        private bool _getEthernetChannel = true;
        private bool _getWiFi;
        private bool _getIPv4 = true;
        private bool _getIPv6;
        #endregion

        #region PublicMembers
        public bool GetEthernetChannel
        {
            get { return _getEthernetChannel; }
            set { _getEthernetChannel = value; NotifyPropertyChange("GetEthernetChannel"); }
        }
        public bool GetWiFi
        {
            get { return _getWiFi; }
            set { _getWiFi = value; NotifyPropertyChange("GetWiFi"); }
        }
        public bool GetIPv4
        {
            get { return _getIPv4; }
            set { _getIPv4 = value; NotifyPropertyChange("GetIPv4"); }
        }
        public bool GetIPv6
        {
            get { return _getIPv6; }
            set { _getIPv6 = value; NotifyPropertyChange("GetIPv6"); }
        }
        #endregion
    }
}
