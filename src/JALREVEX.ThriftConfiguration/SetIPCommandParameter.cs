/*
 * Wraps an IPConfiguration and a WiFiConfiguration in a command object that inherits a name, a
 * success flag and result text. Both parts are null until assigned, and CommandResponseResult
 * reuses this type for its IP configuration result.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;

namespace JALREVEX.ThriftConfiguration
{
    public class SetIPCommandParameter : CommandParameter
    {
        #region PrivateMembers
        private IPConfiguration _ipConfig;
        private WiFiConfiguration _wiFiConfig;
        #endregion

        #region PublicMembers

        public IPConfiguration IPConfig
        {
            get { return _ipConfig; }
            set { _ipConfig = value; NotifyPropertyChange("IPConfig"); }
        }

        public WiFiConfiguration WiFiConfig
        {
            get { return _wiFiConfig; }
            set { _wiFiConfig = value; NotifyPropertyChange("WiFiConfig"); }
        }
        #endregion
    }
}
