/*
 * Holds one Wi-Fi network's details: SSID, BSSID, frequency, signal level, encryption type and
 * password. Each is set through a property that calls NotifyPropertyChange under its own name.
 * SetIPCommandParameter carries one instance as WiFiConfig.
 */
using System;
using JALREVEX.Common.Infrastructure;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;

namespace JALREVEX.ThriftConfiguration
{
    public class WiFiConfiguration : BaseEntity
    {
        #region PrivateMembers
        /// <summary>
        /// These string fields have no initializer, so they start null, unlike the strings in
        /// IPConfiguration, which start empty; check for null before trimming or comparing.
        /// </summary>
        private String _SSID;
        private String _BSSID;
        /// <summary>
        /// Frequency and SignalLevel are plain ints, with no unit conversion or range check here.
        /// </summary>
        private int _frequency;
        private int _signalLevel;
        /// <summary>
        /// Starts at the WIFI_encryption_type enum's default value until assigned.
        /// </summary>
        private WIFI_encryption_type _encType;
        private String _password;
        #endregion

        #region PublicMembers
        public string SSID
        {
            get { return _SSID; }
            set { _SSID = value; NotifyPropertyChange("SSID"); }
        }
        public string BSSID
        {
            get { return _BSSID; }
            set { _BSSID = value; NotifyPropertyChange("BSSID"); }
        }
        public int Frequency
        {
            get { return _frequency; }
            set { _frequency = value; NotifyPropertyChange("Frequency"); }
        }
        public int SignalLevel
        {
            get { return _signalLevel; }
            set { _signalLevel = value; NotifyPropertyChange("SignalLevel"); }
        }
        public WIFI_encryption_type EncType
        {
            get { return _encType; }
            set { _encType = value; NotifyPropertyChange("EncType"); }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; NotifyPropertyChange("Password"); }
        }
        #endregion
    }
}
