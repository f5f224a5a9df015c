/*
 * Implements the communication-layer, registry-configuration, event-configuration and license
 * parts of the device interfaces by translating between the JALREVEX interface types and the Maci
 * terminal library types. Most terminal operations first set the timeout on the shared mTerminal,
 * then create a config proxy or key-management system and make one retrieve, update or scan call,
 * converting data with the paired private mappers on the way in or out. Methods here leave
 * different timeouts on the terminal (plain mTimeout, 5000 ms plus mTimeout for registry keys,
 * AUTHENTICITY_TIMEOUT plus mTimeout for factory reset), so each one sets its own and none depends
 * on the previous call. Library errors are rethrown as DeviceException, with unsupported Wi-Fi
 * operations turned into DeviceLicenseException, communication failures in some registry reads
 * into DeviceConnectionException, and rejected license arguments into ArgumentException.
 */
using JALREVEX.Device;
using JALREVEX.Interfaces;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BaudRate = JALREVEX.Interfaces.BaudRate;
using DataBits = JALREVEX.Interfaces.DataBits;
using ParityBit = JALREVEX.Interfaces.ParityBit;
using StopBits = JALREVEX.Interfaces.StopBits;

namespace JALREVEX.AccessDevice
{
    public partial class MA5GDevice : RalsalioDevice, IConfigCommLayersDevice, IDevice, IConfigDevice, ICryptoDevice, IMiscDevice, ISecuredDevice, IAuthenticDevice, IFirmwareUpgrade, ITransactionLogsDevice, IConfigSchedulesDevice, IRTCDevice, IConfigJobcodesDevice, IConfigIPRestrictionDevice, IDiagnosticDevice, IConfigEventsDevice, IConfigResetSettingsDevice, IConfigFilesDevice, IConfigVideophoneDevice, IConfigLicensesDevice
    {
        #region IConfigCommLayersDevice

        /// <summary>
        /// Reads the IP settings of one channel and one IP version, mapping both selectors to their
        /// Maci equivalents before the request and converting the result back with getIPSettings.
        /// Any failure, including a conversion failure, surfaces as a DeviceException that keeps
        /// only the original message.
        /// </summary>
        void IConfigCommLayersDevice.getIpConfig(IPChannel channel, IPVersion version, out IPSettings ipSettings)
        {
            try
            {
                // The timeout is set before every terminal call because other methods in this
                // class leave a longer value, such as 5000 ms plus mTimeout, on the same terminal
                // object.
                mTerminal.SetTimeoutInMs(mTimeout);
                Ralsalio.ValsaRen.Maci.IpSettings settings = mTerminal.CreateConfigProxy().RetrieveIpSettings(ToMaciIpChannel(channel), ToMaciIpVersion(version));
               
                ipSettings = getIPSettings(settings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }
        /// <summary>
        /// Converts first and only then touches the terminal, so a settings object that cannot be
        /// converted fails before any timeout change or network traffic.
        /// </summary>
        void IConfigCommLayersDevice.setIpConfig(IPSettings ipSettings)
        {
            try
            {
                Ralsalio.ValsaRen.Maci.IpSettings settings = getIpSettings(ipSettings);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateIpSettings(settings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Builds the interface-side Wi-Fi description from a Maci WifiSettings object, used both
        /// for the current configuration and for each network found by a scan. The encryption cast
        /// copies the numeric enum value, so it is correct only while both WifiEncryptionType enums
        /// use the same numbers for the same meanings.
        /// </summary>
        private WifiNetworkInfo convertWifiSettings(WifiSettings maciSettings)
        {
            WifiNetworkInfo jalrevexSettings = new WifiNetworkInfo()
            {
                BSSID = maciSettings.GetBSSID(),
                encryption = (JALREVEX.Interfaces.WifiEncryptionType)maciSettings.GetEncryptionType(),
                frequency = maciSettings.GetFrequency(),
                signalLevel = maciSettings.GetSignalLevel(),
                SSID = maciSettings.GetSSID(),
                password = maciSettings.GetPassword(),
                wepKeyIndex = maciSettings.GetWepKeyIndex()
            };
            return jalrevexSettings;
        }

        /// <summary>
        /// Reverse mapping used by setWifiConfig, with the same requirement that the two encryption
        /// enums share numeric values.
        /// </summary>
        private WifiSettings convertWifiSettings(WifiNetworkInfo jalrevexSettings)
        {
            WifiSettings maciSettings = new WifiSettings();
            maciSettings.SetSSID(jalrevexSettings.SSID);
            maciSettings.SetBSSID(jalrevexSettings.BSSID);
            maciSettings.SetFrequency(jalrevexSettings.frequency);
            maciSettings.SetEncryptionType((Ralsalio.ValsaRen.Maci.WifiEncryptionType)jalrevexSettings.encryption);
            // An empty password leaves the password unset on the outgoing settings object rather
            // than sending an empty string.
            if (jalrevexSettings.password.Length > 0)
            {
                maciSettings.SetPassword(jalrevexSettings.password);
            }
            // The WEP key index is sent only when the encryption type is WEP; for every other type
            // the index in the input is ignored.
            if (jalrevexSettings.encryption == JALREVEX.Interfaces.WifiEncryptionType.WEP)
            {
                maciSettings.SetWepKeyIndex(jalrevexSettings.wepKeyIndex);
            }
            return maciSettings;
        }

        /// <summary>
        /// Retrieves the Wi-Fi network the terminal is currently configured for and converts it to
        /// a WifiNetworkInfo.
        /// </summary>
        void IConfigCommLayersDevice.getWifiConfig(out WifiNetworkInfo wifiInfo)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                WifiSettings wifiSettings = mTerminal.CreateConfigProxy().RetrieveWifiSettings();
                wifiInfo = convertWifiSettings(wifiSettings);
            }
            catch (TerminalException e)
            {
                // The terminal reports an unsupported Wi-Fi operation with this status, and it is
                // surfaced as a license problem so callers can react to it differently from a
                // communication or configuration failure.
                if (e.GetErrorCode() == StatusValue.TERMINAL_OPERATION_NOT_SUPPORTED_ERROR)
                {
                    throw new DeviceLicenseException(e.Message);
                }

                throw new DeviceException(e.Message);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Same error translation as getWifiConfig: not-supported becomes DeviceLicenseException,
        /// everything else DeviceException.
        /// </summary>
        void IConfigCommLayersDevice.setWifiConfig(WifiNetworkInfo wifiInfo)
        {
            try
            {
                WifiSettings maciSettings = convertWifiSettings(wifiInfo);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateWifiSettings(maciSettings);
            }
            catch (TerminalException e)
            {
                if (e.GetErrorCode() == StatusValue.TERMINAL_OPERATION_NOT_SUPPORTED_ERROR)
                {
                    throw new DeviceLicenseException(e.Message);
                }

                throw new DeviceException(e.Message);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Asks the terminal to scan for Wi-Fi networks and converts every result in the order the
        /// scan returned them. An empty scan yields an empty list, not null.
        /// </summary>
        void IConfigCommLayersDevice.getAvailableWifiNetworks(out List<WifiNetworkInfo> wifiNetworkList)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                WifiSettings[] wifiNetworks = ((IConfigProxy)mTerminal.CreateConfigProxy()).ScanWifiNetworks();
                // Capacity is preset to the scan size since exactly one entry is added per scanned
                // network.
                List<WifiNetworkInfo> wifiInfoNetworkList = new List<WifiNetworkInfo>(wifiNetworks.Length);
                foreach (WifiSettings wifiSettings in wifiNetworks)
                {
                    wifiInfoNetworkList.Add(convertWifiSettings(wifiSettings));
                }
                wifiNetworkList = wifiInfoNetworkList;
            }
            catch (TerminalException e)
            {
                if (e.GetErrorCode() == StatusValue.TERMINAL_OPERATION_NOT_SUPPORTED_ERROR)
                {
                    throw new DeviceLicenseException(e.Message);
                }

                throw new DeviceException(e.Message);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Converts the terminal's serial-line settings to the interface type. Every enum field is
        /// a numeric cast, so each pair of enums (stop bits, parity, data bits, communication
        /// system, baud rate) must keep matching underlying values.
        /// </summary>
        private SerialSettings getSerialSettings(SerialCommunicationSettings maciSettings)
        {
            SerialSettings jalrevexSettings = new SerialSettings()
            {
                stopBits = (StopBits)maciSettings.GetStopBits(),
                parityBit = (ParityBit)maciSettings.GetParityBit(),
                netID = (ushort)maciSettings.GetNetId(),
                dataBits = (DataBits)maciSettings.GetDataBits(),
                communicationSystemType = (SerialCommunicationSystemType)maciSettings.GetCommunicationSystem(),
                baudRate = (BaudRate)maciSettings.GetBaudRate()
            };
            return jalrevexSettings;
        }

        /// <summary>
        /// Inverse of getSerialSettings with the same numeric-cast rule for each enum field.
        /// </summary>
        private SerialCommunicationSettings getSerialCommunicationSettings(SerialSettings jalrevexSettings)
        {
            SerialCommunicationSettings maciSettings = new SerialCommunicationSettings();
            maciSettings.SetStopBits((Ralsalio.ValsaRen.Maci.StopBits)jalrevexSettings.stopBits);
            maciSettings.SetParityBit((Ralsalio.ValsaRen.Maci.ParityBit)jalrevexSettings.parityBit);
            maciSettings.SetNetId(jalrevexSettings.netID);
            maciSettings.SetDataBits((Ralsalio.ValsaRen.Maci.DataBits)jalrevexSettings.dataBits);
            maciSettings.SetCommunicationSystem((Ralsalio.ValsaRen.Maci.CommunicationSystem)jalrevexSettings.communicationSystemType);
            maciSettings.SetBaudRate((Ralsalio.ValsaRen.Maci.BaudRate)jalrevexSettings.baudRate);
            return maciSettings;
        }

        /// <summary>
        /// Reads the serial configuration and converts it; any failure becomes a DeviceException
        /// carrying the original message.
        /// </summary>
        void IConfigCommLayersDevice.getSerialConfig(out SerialSettings settings)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                var genericSettings = mTerminal.CreateConfigProxy().RetrieveSerialCommunicationSettings();
           
                settings = getSerialSettings(genericSettings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Converts before contacting the terminal, then pushes the whole serial configuration in
        /// one update call.
        /// </summary>
        void IConfigCommLayersDevice.setSerialConfig(SerialSettings settings)
        {
            try
            {
                SerialCommunicationSettings maciSettings = getSerialCommunicationSettings(settings);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateSerialCommunicationSettings(maciSettings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Copies the four mobile-network fields (access number, access point name, username, PIN
        /// code) one to one with no validation or transformation.
        /// </summary>
        private MobileNetworkConfig getMobileNetworkConfig(MobileNetworkSettings mobileNetworkSettings)
        {
            MobileNetworkConfig mobileNetworkConfig = new MobileNetworkConfig()
            {
                AccessNumber = mobileNetworkSettings.GetAccessNumber(),
                AccessPointName = mobileNetworkSettings.GetAccessPointName(),
                Username = mobileNetworkSettings.GetUsername(),
                PinCode = mobileNetworkSettings.GetPinCode()
            };
            return mobileNetworkConfig;
        }

        /// <summary>
        /// Builds a fresh Maci settings object from the four interface fields; none is skipped when
        /// empty, unlike the Wi-Fi password.
        /// </summary>
        private MobileNetworkSettings getMobileNetworkSettings(MobileNetworkConfig mobileNetworkConfig)
        {
            MobileNetworkSettings mobileNetworkSettings = new MobileNetworkSettings();
            mobileNetworkSettings.SetAccessNumber(mobileNetworkConfig.AccessNumber);
            mobileNetworkSettings.SetAccessPointName(mobileNetworkConfig.AccessPointName);
            mobileNetworkSettings.SetUsername(mobileNetworkConfig.Username);
            mobileNetworkSettings.SetPinCode(mobileNetworkConfig.PinCode);
            return mobileNetworkSettings;
        }

        /// <summary>
        /// Reads the mobile-network settings and converts them with getMobileNetworkConfig.
        /// </summary>
        void IConfigCommLayersDevice.getMobileNetworkConfig(out MobileNetworkConfig settings)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                var genericSettings = mTerminal.CreateConfigProxy().RetrieveMobileNetworkSettings();

                settings = getMobileNetworkConfig(genericSettings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Converts and then sends the mobile-network settings; failures from either step become a
        /// DeviceException.
        /// </summary>
        void IConfigCommLayersDevice.setMobileNetworkConfig(MobileNetworkConfig settings)
        {
            try
            {
                MobileNetworkSettings mobileNetworkSettings = getMobileNetworkSettings(settings);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateMobileNetworkSettings(mobileNetworkSettings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }


        /// <summary>
        /// Maps the interface channel to the Maci channel. Any value without a case, including the
        /// interface's own no-channel member, falls to NO_IP_CHANNEL.
        /// </summary>
        private IpChannel ToMaciIpChannel(IPChannel channel)
        {
            switch (channel)
            {
                case IPChannel.ETHERNET:
                    return IpChannel.ETHERNET;
                case IPChannel.WIFI:
                    return IpChannel.WIFI;
                case IPChannel.GPRS:
                    return IpChannel.GPRS;
                default:
                    return IpChannel.NO_IP_CHANNEL;
            }
        }

        /// <summary>
        /// Maps IPv4 and IPv6 to their Maci counterparts; anything else becomes NO_IP_VERSION.
        /// </summary>
        private IpVersion ToMaciIpVersion(IPVersion version)
        {
            switch (version)
            {
                case IPVersion.IPv4:
                    return IpVersion.IP_V4;
                case IPVersion.IPv6:
                    return IpVersion.IP_V6;
                default:
                    return IpVersion.NO_IP_VERSION;
            }
        }

        /// <summary>
        /// Inverse of ToMaciIpChannel; any Maci channel other than the three named ones becomes
        /// NO_CHANNEL.
        /// </summary>
        private IPChannel ToJalrevexIpChannel(IpChannel channel)
        {
            switch (channel)
            {
                case IpChannel.ETHERNET:
                    return IPChannel.ETHERNET;
                case IpChannel.WIFI:
                    return IPChannel.WIFI;
                case IpChannel.GPRS:
                    return IPChannel.GPRS;
                default:
                    return IPChannel.NO_CHANNEL;
            }
        }

        /// <summary>
        /// Inverse of ToMaciIpVersion; unknown versions become NO_VERSION.
        /// </summary>
        private IPVersion ToJalrevexIpVersion(IpVersion version)
        {
            switch (version)
            {
                case IpVersion.IP_V4:
                    return IPVersion.IPv4;
                case IpVersion.IP_V6:
                    return IPVersion.IPv6;
                default:
                    return IPVersion.NO_VERSION;
            }
        }
        #endregion

        #region IConfigDevice

        /// <summary>
        /// Reads a single registry key. The key is wrapped in a one-entry ParameterSet, the set is
        /// passed to the retrieval, and the value is then read from that same set object.
        /// </summary>
        string IConfigDevice.GetConfig(string keyName)
        {
            try
            {
                // Registry access gets 5000 ms on top of the base timeout; for example, with
                // mTimeout at 3000 the terminal waits up to 8000 ms.
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                parameterSet.Add(new Parameter(keyName));
                // A non-OK global status means at least one requested key failed; with a single
                // key that key itself failed.
                if (mTerminal.CreateConfigProxy().RetrieveParameterSet(parameterSet).GetGlobalStatus() != StatusValue.OPERATION_OK)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_KEY_ERROR);
                }
                return parameterSet.GetParameter(keyName);
            }
            catch (CommunicationException)
            {
                throw new DeviceConnectionException(Resources.AccessDeviceResources.DEVICE_COMMUNICATION_ERROR);
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_KEY_ERROR);
            }
        }

        /// <summary>
        /// Writes one key and value. There is no separate communication catch here, so connection
        /// failures also surface as the set-key error rather than DeviceConnectionException.
        /// </summary>
        void IConfigDevice.SetConfig(string keyName, string keyValue)
        {
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                parameterSet.Add(new Parameter(keyName, keyValue));
                if (mTerminal.CreateConfigProxy().SendParameterSet(parameterSet).GetGlobalStatus() != StatusValue.OPERATION_OK)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEY_ERROR);
                }
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEY_ERROR);
            }
        }

        /// <summary>
        /// Fetches every registry key the terminal reports and copies each key and value pair into
        /// a Hashtable.
        /// </summary>
        Hashtable IConfigDevice.GetFullConfig()
        {
            Hashtable hashTable = new Hashtable();
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();

                // The empty ParameterSet is filled by the retrieval and then walked with its
                // iterator below.
                if (mTerminal.CreateConfigProxy().RetrieveAllRegistryKeys(parameterSet).GetGlobalStatus() != StatusValue.OPERATION_OK)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_CONFIG_ERROR);
                }

                ParameterSetIterator parameterSetIterator = parameterSet.Iterator();

                while (parameterSetIterator.HasNext())
                {
                    Parameter parameter = parameterSetIterator.Next();
                    // Hashtable.Add throws on a repeated key, so a response with a duplicate key
                    // ends in the retrieve-config DeviceException instead of overwriting the
                    // earlier value.
                    hashTable.Add(parameter.GetKey(), parameter.GetValue());
                }
            }
            catch (CommunicationException)
            {
                throw new DeviceConnectionException(Resources.AccessDeviceResources.DEVICE_COMMUNICATION_ERROR);
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_CONFIG_ERROR);
            }
            return hashTable;
        }

        /// <summary>
        /// Like GetFullConfig but for a chosen list of keys, sent together in one request.
        /// Connection errors are not distinguished here; every failure becomes the retrieve-config
        /// DeviceException. An empty key array sends an empty set.
        /// </summary>
        private Hashtable GetMultipleConfig(string[] keys)
        {
            Hashtable hashTable = new Hashtable();
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                foreach (string key in keys)
                {
                    parameterSet.Add(new Parameter(key));
                }

                if (mTerminal.CreateConfigProxy().RetrieveParameterSet(parameterSet).GetGlobalStatus() != StatusValue.OPERATION_OK)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_CONFIG_ERROR);
                }

                ParameterSetIterator parameterSetIterator = parameterSet.Iterator();

                while (parameterSetIterator.HasNext())
                {
                    Parameter parameter = parameterSetIterator.Next();
                    hashTable.Add(parameter.GetKey(), parameter.GetValue());
                }
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_CONFIG_ERROR);
            }
            return hashTable;
        }

        /// <summary>
        /// Sends all entries of the table in a single parameter set, so the terminal receives the
        /// whole batch in one request.
        /// </summary>
        void IConfigDevice.SetFullConfig(Hashtable config)
        {
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                IDictionaryEnumerator enumerator = config.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Keys and values are converted with ToString; a null value makes this throw,
                    // and that surfaces as the key-list error.
                    parameterSet.Add(new Parameter(enumerator.Key.ToString(), enumerator.Value.ToString()));
                }
                if (mTerminal.CreateConfigProxy().SendParameterSet(parameterSet).GetGlobalStatus() != StatusValue.OPERATION_OK)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEYLIST_ERROR);
                }
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEYLIST_ERROR);
            }
        }

        /// <summary>
        /// Resets the selected setting groups to factory values, using AUTHENTICITY_TIMEOUT plus
        /// mTimeout as the timeout. Each interface enum value is cast numerically to the Maci enum,
        /// so both enums must share values; an empty list sends an empty array.
        /// </summary>
        void IConfigDevice.ResetConfigToFactory(List<JALREVEX.Interfaces.FactoryResetSettings> list)
        {
            try
            {
                mTerminal.SetTimeoutInMs(AUTHENTICITY_TIMEOUT + mTimeout);

                List<Ralsalio.ValsaRen.Maci.FactoryResetSettings> factorySettings = new List<Ralsalio.ValsaRen.Maci.FactoryResetSettings>();
                foreach (JALREVEX.Interfaces.FactoryResetSettings setting in list)
                {
                    factorySettings.Add((Ralsalio.ValsaRen.Maci.FactoryResetSettings)setting);
                }
                ((ITerminal)mTerminal).FactoryReset(factorySettings.ToArray());
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RESET_FACTORY_ERROR);
            }
        }

        /// <summary>
        /// Resets contactless cryptographic keys. Each requested category is expanded to its
        /// concrete key types and all of them go to the terminal in one call; a category listed
        /// twice adds its key types twice.
        /// </summary>
        void IConfigDevice.ResetCryptoKeysToFactory(List<CryptographicKeyType> list)
        {
            // This timeout call sits outside the try, so an exception from it is not turned into
            // the reset-key DeviceException.
            mTerminal.SetTimeoutInMs(mTimeout);
            try
            {
                IKeyManagementSystem keyManagementSystem = mTerminal.CreateKeyManagementSystem();
                List<ContactlessKeysType> resetKeyList = new List<ContactlessKeysType>();
                foreach (CryptographicKeyType key in list)
                {
                    resetKeyList.AddRange(CryptographicKeyTypeToContactlessKeysType(key));
                }
                keyManagementSystem.ResetContactlessKeys(resetKeyList.ToArray());
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RESET_CRYPTOGRAPHIC_KEY_ERROR);
            }
        }

        /// <summary>
        /// Expands one key category to the key types it covers. For example, MIFARE_CLASSIC_KEYS
        /// gives five entries and MIFARE_DESFIRE_3DES_KEYS gives two, so requesting both sends
        /// seven. Other categories throw, and ResetCryptoKeysToFactory replaces that exception with
        /// its own reset error.
        /// </summary>
        private ContactlessKeysType[] CryptographicKeyTypeToContactlessKeysType(CryptographicKeyType value)
        {
            switch (value)
            {
                case CryptographicKeyType.MIFARE_CLASSIC_KEYS:
                    {
                        return new[] { ContactlessKeysType.MifareAuthKeyA, ContactlessKeysType.MifareAuthKeyB, ContactlessKeysType.MifareValueKeyRW,
                            ContactlessKeysType.MifareValueKeyCredit, ContactlessKeysType.MifareValueKeyDebit };
                    }
                case CryptographicKeyType.MIFARE_DESFIRE_AES_KEYS:
                    {
                        return new[] { ContactlessKeysType.DesfireAESKey };
                    }
                case CryptographicKeyType.MIFARE_DESFIRE_3DES_KEYS:
                    {
                        return new[] { ContactlessKeysType.DesfireDESKey, ContactlessKeysType.Desfire3KTDESKey };
                    }
                default:
                    {
                        throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SETCRYPTOKEY_ERROR);
                    }
            }
        }

        /// <summary>
        /// This device type always reports Wiegand, UCC and pre-check panel state as supported,
        /// without asking the terminal.
        /// </summary>
        bool IConfigDevice.IsWiegandConfigurable()
        {
            return true;
        }

        bool IConfigDevice.IsUCCConfigurable()
        {
            return true;
        }

        bool IConfigDevice.SupportsPreCheckPanelState
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region IConfigEventsDevice

        /// <summary>
        /// Requires a screen. On hardware that is not Imx6 that alone is enough; on Imx6 the
        /// firmware version must also pass the SupportedOnward check against Version_MA4_6_0.
        /// </summary>
        bool IConfigEventsDevice.IsMultipleUserIdSendConfigurable
        {
            get
            {

                return HasScreen && (!IsImx6Platform || JALREVEX.Device.VersionInformation.SupportedOnward(this.Version, JALREVEX.Device.VersionInformation.Version_MA4_6_0));
            }
        }

        /// <summary>
        /// Reads the configuration of the requested events and returns two lists that pair by
        /// index: RetrievedEventIds[i] is described by RetrievedEventConfigs[i]. The lists are
        /// filled in the order the terminal returns its entries.
        /// </summary>
        void IConfigEventsDevice.GetEventsConfiguration(List<EventId> requestedEventIds, out List<EventId> RetrievedEventIds, out List<EventConfig> RetrievedEventConfigs)
        {
            try
            {
                // The requested IDs are converted to LogAction values before any terminal call, so
                // a conversion failure happens before the timeout is set.
                LogAction[] events = new LogAction[requestedEventIds.Count];
                for (int i = 0; i < requestedEventIds.Count; i++)
                {
                    events[i] = ToMaciLogAction(requestedEventIds[i]);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                ConfigurationEvent[] configurationEvents = ((IConfigProxy)mTerminal.CreateConfigProxy()).RetrieveConfigurationEvents(events);
                RetrievedEventIds = new List<EventId>();
                RetrievedEventConfigs = new List<EventConfig>();
                foreach (ConfigurationEvent currentEvent in configurationEvents)
                {
                    RetrievedEventIds.Add(ToEventId(currentEvent.GetEventId()));
                    EventConfig eventConfig = new EventConfig()
                    {
                        Enable = currentEvent.GetEnable(),
                        SendToController = currentEvent.GetSendToController(),
                        ClockNDataID = currentEvent.GetClockNDataId(),
                        TriggerTTL0 = currentEvent.GetTriggerTTL0(),
                        TriggerTTL1 = currentEvent.GetTriggerTTL1()
                    };
                    // TTL2 is read only when the device supports it; otherwise TriggerTTL2 keeps
                    // whatever value a new EventConfig starts with.
                    if (SupportsTTL2)
                    {
                        eventConfig.TriggerTTL2 = currentEvent.GetTriggerTTL2();
                    }
                    RetrievedEventConfigs.Add(eventConfig);
                }
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Writes event configurations by pairing EventIds[i] with EventConfigs[i], so both lists
        /// must have the same length and order.
        /// </summary>
        void IConfigEventsDevice.SetEventsConfiguration(List<EventId> EventIds, List<EventConfig> EventConfigs)
        {
            try
            {
                // The DeviceException thrown on a length mismatch is caught by the handler below
                // and rethrown with the same message.
                if (EventIds.Count != EventConfigs.Count)
                {
                    // Should never happen
                    throw new DeviceException(Resources.AccessDeviceResources.ERROR_INVALID_RESPONSE);
                }

                ConfigurationEventVector configurationEvents = new ConfigurationEventVector();
                for (int i = 0; i < EventIds.Count; ++i)
                {
                    EventConfig currentEventConfig = EventConfigs[i];
                    ConfigurationEvent configurationEvent = new ConfigurationEvent();
                    configurationEvent.SetEventId(ToMaciLogAction(EventIds[i]));
                    configurationEvent.SetEnable(currentEventConfig.Enable);
                    configurationEvent.SetSendToController(currentEventConfig.SendToController);
                    configurationEvent.SetClockNDataId(currentEventConfig.ClockNDataID);
                    
                    configurationEvent.SetTriggerTTL0(currentEventConfig.TriggerTTL0);
                    configurationEvent.SetTriggerTTL1(currentEventConfig.TriggerTTL1);
                    // TTL2 is set only on devices that support it, matching the read side, so the
                    // input value is ignored elsewhere.
                    if (SupportsTTL2)
                    {
                        configurationEvent.SetTriggerTTL2(currentEventConfig.TriggerTTL2);
                    }

                    configurationEvents.Add(configurationEvent);
                }
                // All events go to the terminal in a single update call after the whole vector is
                // built.
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateConfigurationEvents(configurationEvents);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Builds the supported event list purely from device capabilities, with no terminal call.
        /// Every EventId value counts as supported unless its case below sets the flag to false.
        /// </summary>
        List<EventId> IConfigEventsDevice.GetSupportedEvents()
        {
            List<EventId> supportedEvents = new List<EventId>();
            bool isRalsalioWaveTowerOEM = this.IsRalsalioWaveTowerOEM;

            // Enum.GetValues yields the values sorted by their numeric value, so the result
            // follows that order.
            foreach (EventId eventToAdd in Enum.GetValues(typeof(EventId)))
            {
                bool isEventSupported = true;

                switch (eventToAdd)
                {
                    case EventId.UNKNOWN_EVENT:
                        // This `continue` skips the rest of the loop, so this member is never
                        // added. A `break` here would add it as supported.
                        continue;

                    case EventId.FAKE_FINGER:
                        // Fake-finger events are reported only on devices without a face sensor.
                        isEventSupported = !HasFaceSensor;
                        break;

                    case EventId.USER_WITHOUT_MASK:
                    case EventId.MASK_NOT_DETECTED:
                        isEventSupported = SupportsMaskDetection;
                        break;

                    case EventId.INVALID_QR_CODE:
                        isEventSupported = SupportsQrCode;
                        break;

                    case EventId.DURESS_FINGER:
                        // Duress-finger support depends on whether this configuration key may be
                        // changed on the device.
                        isEventSupported = IsConfigurationChangeAllowed("ucc.allow_duress_finger");
                        break;

                    case EventId.CONTACTLESS_CARD_ENCODED:
                    case EventId.CONTACTLESS_CARD_RESET:
                    case EventId.CONTACTLESS_SECURITY_KEYS_RESET:
                        isEventSupported = IsSmartCardSupported();
                        break;

                    case EventId.BLACK_LISTED_CARD:
                        isEventSupported = this.SupportsStolenCardsList;
                        break;

                    case EventId.SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE:
                        isEventSupported = this.SupportsSmartCardProcessorFirmwareUpgrade;
                        break;
                }

                if (isEventSupported)
                {
                    supportedEvents.Add(eventToAdd);
                }
            }

            return supportedEvents;
        }
        #endregion

        #region IConfigLicensesDevice

        /// <summary>
        /// Holds the license names known for this device; it can be null, and HasLicense treats
        /// null as having no licenses.
        /// </summary>
        public string[] Licenses { get; set; }

        /// <summary>
        /// Matches with default string equality, so the check is exact and case-sensitive.
        /// </summary>
        public bool HasLicense(string lic)
        {
            string[] licenses = this.Licenses;
            if (licenses == null)
            {
                return false;
            }

            return licenses.Contains(lic);
        }

        /// <summary>
        /// License management is offered for every connection type except USB.
        /// </summary>
        bool IConfigLicensesDevice.SupportsLicensesManagement => ConnectionType != ConnectionType.USB;

        /// <summary>
        /// Reads the whole license file into memory and passes its bytes to the terminal in one
        /// call. No timeout is set here, so the terminal keeps whatever value the last operation
        /// left.
        /// </summary>
        void IConfigLicensesDevice.AddLicenses(string filePath)
        {
            try
            {
                mTerminal.AddLicenses(new ByteVector(System.IO.File.ReadAllBytes(filePath)));
            }
            catch (MaciArgumentException mae)
            {
                throw new ArgumentException(mae.Message);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }
        #endregion
    }
}
