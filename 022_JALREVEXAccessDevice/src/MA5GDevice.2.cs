using JALREVEX.Device;
using JALREVEX.Interfaces;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JALREVEX.AccessDevice
{
    public partial class MA5GDevice : RalsalioDevice, IConfigCommLayersDevice, IDevice, IConfigDevice, ICryptoDevice, IMiscDevice, ISecuredDevice, IAuthenticDevice, IFirmwareUpgrade, ITransactionLogsDevice, IConfigSchedulesDevice, IRTCDevice, IConfigJobcodesDevice, IConfigIPRestrictionDevice, IDiagnosticDevice, IConfigEventsDevice, IConfigResetSettingsDevice, IConfigFilesDevice, IConfigVideophoneDevice, IConfigLicensesDevice
    {
        #region IConfigCommLayersDevice

        void IConfigCommLayersDevice.getIpConfig(IPChannel channel, IPVersion version, out IPSettings ipSettings)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                Ralsalio.ValsaRen.Maci.IpSettings settings = mTerminal.CreateConfigProxy().RetrieveIpSettings(ToMaciIpChannel(channel), ToMaciIpVersion(version));
               
                ipSettings = getIPSettings(settings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }
        void IConfigCommLayersDevice.setIpConfig(IPSettings ipSettings)
        {
            try
            {
                // The settings are converted before the timeout is set, so conversion errors are
                // raised without contacting the terminal.
                Ralsalio.ValsaRen.Maci.IpSettings settings = getIpSettings(ipSettings);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateIpSettings(settings);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        private WifiNetworkInfo convertWifiSettings(WifiSettings maciSettings)
        {
            WifiNetworkInfo jalrevexSettings = new WifiNetworkInfo()
            {
                BSSID = maciSettings.GetBSSID(),
                encryption = maciSettings.GetEncryptionType(),
                frequency = maciSettings.GetFrequency(),
                signalLevel = maciSettings.GetSignalLevel(),
                SSID = maciSettings.GetSSID(),
                password = maciSettings.GetPassword(),
                wepKeyIndex = maciSettings.GetWepKeyIndex()
            };
            return jalrevexSettings;
        }

        private WifiSettings convertWifiSettings(WifiNetworkInfo jalrevexSettings)
        {
            WifiSettings maciSettings = new WifiSettings();
            maciSettings.SetSSID(jalrevexSettings.SSID);
            maciSettings.SetBSSID(jalrevexSettings.BSSID);
            maciSettings.SetFrequency(jalrevexSettings.frequency);
            maciSettings.SetEncryptionType(jalrevexSettings.encryption);
            // A null password throws here; callers turn that into DeviceException. An empty
            // password is not sent at all, so the device keeps the password it already has.
            if (jalrevexSettings.password.Length > 0)
            {
                maciSettings.SetPassword(jalrevexSettings.password);
            }
            // The WEP key index is set only for WEP. For other encryption types it is not sent.
            if (jalrevexSettings.encryption == WifiEncryptionType.Wep)
            {
                maciSettings.SetWepKeyIndex(jalrevexSettings.wepKeyIndex);
            }
            return maciSettings;
        }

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
                if (e.GetErrorCode() == ErrorCode.FeatureNotSupported)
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
                if (e.GetErrorCode() == ErrorCode.FeatureNotSupported)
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

        void IConfigCommLayersDevice.getAvailableWifiNetworks(out List<WifiNetworkInfo> wifiNetworkList)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                WifiSettings[] wifiNetworks = mTerminal.CreateConfigProxy().ScanWifiNetworks();
                // The list is pre-sized to the scan count. An empty scan returns an empty list,
                // not null.
                List<WifiNetworkInfo> wifiInfoNetworkList = new List<WifiNetworkInfo>(wifiNetworks.Length);
                foreach (WifiSettings wifiSettings in wifiNetworks)
                {
                    wifiInfoNetworkList.Add(convertWifiSettings(wifiSettings));
                }
                wifiNetworkList = wifiInfoNetworkList;
            }
            catch (TerminalException e)
            {
                if (e.GetErrorCode() == ErrorCode.FeatureNotSupported)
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

        private SerialSettings getSerialSettings(SerialCommunicationSettings maciSettings)
        {
            SerialSettings jalrevexSettings = new SerialSettings()
            {
                stopBits = maciSettings.GetStopBits(),
                parityBit = maciSettings.GetParityBit(),
                netID = (ushort)maciSettings.GetNetId(),
                dataBits = maciSettings.GetDataBits(),
                communicationSystemType = maciSettings.GetCommunicationSystem(),
                baudRate = maciSettings.GetBaudRate()
            };
            return jalrevexSettings;
        }

        private SerialCommunicationSettings getSerialCommunicationSettings(SerialSettings jalrevexSettings)
        {
            SerialCommunicationSettings maciSettings = new SerialCommunicationSettings();
            maciSettings.SetStopBits(jalrevexSettings.stopBits);
            maciSettings.SetParityBit(jalrevexSettings.parityBit);
            maciSettings.SetNetId(jalrevexSettings.netID);
            maciSettings.SetDataBits(jalrevexSettings.dataBits);
            maciSettings.SetCommunicationSystem(jalrevexSettings.communicationSystemType);
            maciSettings.SetBaudRate(jalrevexSettings.baudRate);
            return maciSettings;
        }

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

        private MobileNetworkSettings getMobileNetworkSettings(MobileNetworkConfig mobileNetworkConfig)
        {
            MobileNetworkSettings mobileNetworkSettings = new MobileNetworkSettings();
            mobileNetworkSettings.SetAccessNumber(mobileNetworkConfig.AccessNumber);
            mobileNetworkSettings.SetAccessPointName(mobileNetworkConfig.AccessPointName);
            mobileNetworkSettings.SetUsername(mobileNetworkConfig.Username);
            mobileNetworkSettings.SetPinCode(mobileNetworkConfig.PinCode);
            return mobileNetworkSettings;
        }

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


        private IpChannel ToMaciIpChannel(IPChannel channel)
        {
            switch (channel)
            {
                case IPChannel.Lan:
                    return IpChannel.Lan;
                case IPChannel.Wifi:
                    return IpChannel.Wifi;
                case IPChannel.Glan:
                    return IpChannel.Glan;
                // Unknown channels map to None rather than throwing, so the device decides how to
                // reject them.
                default:
                    return IpChannel.None;
            }
        }

        private IpVersion ToMaciIpVersion(IPVersion version)
        {
            switch (version)
            {
                case IPVersion.IPv4:
                    return IpVersion.IPv4;
                case IPVersion.IPv6:
                    return IpVersion.IPv6;
                default:
                    // Unknown versions map to None and are passed on to the device.
                    return IpVersion.None;
            }
        }

        private IPChannel ToJalrevexIpChannel(IpChannel channel)
        {
            switch (channel)
            {
                case IpChannel.Lan:
                    return IPChannel.Lan;
                case IpChannel.Wifi:
                    return IPChannel.Wifi;
                case IpChannel.Glan:
                    return IPChannel.Glan;
                default:
                    return IPChannel.None;
            }
        }

        private IPVersion ToJalrevexIpVersion(IpVersion version)
        {
            switch (version)
            {
                case IpVersion.IPv4:
                    return IPVersion.IPv4;
                case IpVersion.IPv6:
                    return IPVersion.IPv6;
                default:
                    return IPVersion.None;
            }
        }
        #endregion

        #region IConfigDevice

        string IConfigDevice.GetConfig(string keyName)
        {
            try
            {
                // The configuration calls allow 5 s beyond the normal timeout. For example, with
                // mTimeout = 10000 the terminal waits 15000 ms.
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                parameterSet.Add(new Parameter(keyName));
                // RetrieveParameterSet fills the values into the same parameterSet that was sent.
                // That is why the value is read back from parameterSet and not from the returned
                // status.
                if (mTerminal.CreateConfigProxy().RetrieveParameterSet(parameterSet).GetGlobalStatus() != StatusValue.NoError)
                {
                    // This exception is thrown inside the try, so the catch (Exception) below
                    // catches it and rethrows with the same message.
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

        void IConfigDevice.SetConfig(string keyName, string keyValue)
        {
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                parameterSet.Add(new Parameter(keyName, keyValue));
                if (mTerminal.CreateConfigProxy().SendParameterSet(parameterSet).GetGlobalStatus() != StatusValue.NoError)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEY_ERROR);
                }
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEY_ERROR);
            }
        }

        Hashtable IConfigDevice.GetFullConfig()
        {
            Hashtable hashTable = new Hashtable();
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();

                // The device fills the empty parameterSet passed in. The global status only
                // reflects the whole request, so a bad status discards everything.
                if (mTerminal.CreateConfigProxy().RetrieveAllRegistryKeys(parameterSet).GetGlobalStatus() != StatusValue.NoError)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RETRIEVE_CONFIG_ERROR);
                }

                ParameterSetIterator parameterSetIterator = parameterSet.Iterator();

                while (parameterSetIterator.HasNext())
                {
                    Parameter parameter = parameterSetIterator.Next();
                    // Hashtable.Add throws if the same key occurs twice. The catch below then
                    // reports the whole read as a configuration error rather than returning a
                    // partial table.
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

                if (mTerminal.CreateConfigProxy().RetrieveParameterSet(parameterSet).GetGlobalStatus() != StatusValue.NoError)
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

        void IConfigDevice.SetFullConfig(Hashtable config)
        {
            try
            {
                mTerminal.SetTimeoutInMs(5 * 1000 + mTimeout);
                ParameterSet parameterSet = new ParameterSet();
                IDictionaryEnumerator enumerator = config.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Keys and values are sent as their ToString() text. A null value in the table
                    // throws, and the catch turns that into DEVICE_SET_KEYLIST_ERROR before
                    // anything is sent.
                    parameterSet.Add(new Parameter(enumerator.Key.ToString(), enumerator.Value.ToString()));
                }
                // The whole set goes in one request. A non-success global status is reported as
                // one failure for the list, without saying which key failed.
                if (mTerminal.CreateConfigProxy().SendParameterSet(parameterSet).GetGlobalStatus() != StatusValue.NoError)
                {
                    throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEYLIST_ERROR);
                }
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SET_KEYLIST_ERROR);
            }
        }

        void IConfigDevice.ResetConfigToFactory(List<JALREVEX.Interfaces.FactoryResetSettings> list)
        {
            try
            {
                // Factory reset uses the longer AUTHENTICITY_TIMEOUT on top of mTimeout, because
                // the normal timeout alone is not used for this operation.
                mTerminal.SetTimeoutInMs(AUTHENTICITY_TIMEOUT + mTimeout);

                List<Ralsalio.ValsaRen.Maci.FactoryResetSettings> factorySettings = new List<Ralsalio.ValsaRen.Maci.FactoryResetSettings>();
                foreach (JALREVEX.Interfaces.FactoryResetSettings setting in list)
                {
                    // This is a plain enum cast, so the value is carried over unchanged. It relies
                    // on both FactoryResetSettings enums using the same numeric values. A value
                    // with no MACI counterpart is passed through as is.
                    factorySettings.Add((Ralsalio.ValsaRen.Maci.FactoryResetSettings)setting);
                }
                mTerminal.FactoryReset(factorySettings.ToArray());
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RESET_FACTORY_ERROR);
            }
        }

        void IConfigDevice.ResetCryptoKeysToFactory(List<CryptographicKeyType> list)
        {
            // This call sits outside the try, so any exception it throws is not wrapped in
            // DeviceException.
            mTerminal.SetTimeoutInMs(mTimeout);
            try
            {
                IKeyManagementSystem keyManagementSystem = mTerminal.CreateKeyManagementSystem();
                List<ContactlessKeysType> resetKeyList = new List<ContactlessKeysType>();
                foreach (CryptographicKeyType key in list)
                {
                    resetKeyList.Add(CryptographicKeyTypeToContactlessKeysType(key));
                }
                keyManagementSystem.ResetContactlessKeys(resetKeyList.ToArray());
            }
            catch (Exception)
            {
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_RESET_CRYPTOGRAPHIC_KEY_ERROR);
            }
        }

        private ContactlessKeysType CryptographicKeyTypeToContactlessKeysType(CryptographicKeyType value)
        {
            switch (value)
            {
                case CryptographicKeyType.MifareAuthKeyA:
                    {
                        return ContactlessKeysType.MifareAuthKeyA;
                    }
                case CryptographicKeyType.MifareAuthKeyB:
                    {
                        return ContactlessKeysType.MifareAuthKeyB;
                    }
                case CryptographicKeyType.MifareValueKeyRW:
                    {
                        return ContactlessKeysType.MifareValueKeyRW;
                    }
                case CryptographicKeyType.MifareValueKeyCredit:
                    {
                        return ContactlessKeysType.MifareValueKeyCredit;
                    }
                case CryptographicKeyType.MifareValueKeyDebit:
                    {
                        return ContactlessKeysType.MifareValueKeyDebit;
                    }
                case CryptographicKeyType.DesfireDESKey:
                    {
                        return ContactlessKeysType.DesfireDESKey;
                    }
                case CryptographicKeyType.DesfireAESKey:
                    {
                        return ContactlessKeysType.DesfireAESKey;
                    }
                case CryptographicKeyType.Desfire3KTDESKey:
                    {
                        return ContactlessKeysType.Desfire3KTDESKey;
                    }
                case CryptographicKeyType.MobilePICCHmacKey:
                    {
                        return ContactlessKeysType.MobilePICCHmacKey;
                    }
                case CryptographicKeyType.MobilePICCEncryptDecryptKey:
                    {
                        return ContactlessKeysType.MobilePICCEncryptDecryptKey;
                    }
                case CryptographicKeyType.MobilePICCCMacKey:
                    {
                        return ContactlessKeysType.MobilePICCCMacKey;
                    }
                // Key types with no contactless counterpart abort the whole reset before anything
                // is sent. The caller's catch turns this into
                // DEVICE_RESET_CRYPTOGRAPHIC_KEY_ERROR.
                default:
                    {
                        throw new DeviceException(Resources.AccessDeviceResources.DEVICE_SETCRYPTOKEY_ERROR);
                    }
            }
        }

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

        bool IConfigEventsDevice.IsMultipleUserIdSendConfigurable
        {
            get
            {

                // This needs a screen, and on i.MX6 platforms it also needs firmware 4.6.0 or
                // later. Other platforms need only the screen.
                return HasScreen && (!IsImx6Platform || JALREVEX.Device.VersionInformation.SupportedOnward(this.Version, JALREVEX.Device.VersionInformation.Version_MA4_6_0));
            }
        }

        void IConfigEventsDevice.GetEventsConfiguration(List<EventId> requestedEventIds, out List<EventId> RetrievedEventIds, out List<EventConfig> RetrievedEventConfigs)
        {
            try
            {
                // An empty requestedEventIds list sends an empty request. The output lists are
                // still created, filled with whatever the device returns.
                LogAction[] events = new LogAction[requestedEventIds.Count];
                for (int i = 0; i < requestedEventIds.Count; i++)
                {
                    events[i] = ToMaciLogAction(requestedEventIds[i]);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                ConfigurationEvent[] configurationEvents = mTerminal.CreateConfigProxy().RetrieveConfigurationEvents(events);
                RetrievedEventIds = new List<EventId>();
                RetrievedEventConfigs = new List<EventConfig>();
                // The result lists follow the order the device returns, which need not match
                // requestedEventIds. Callers must pair RetrievedEventIds and RetrievedEventConfigs
                // by index.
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
                    // TTL2 is read only on models that support it. Elsewhere TriggerTTL2 keeps its
                    // default value in EventConfig.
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

        void IConfigEventsDevice.SetEventsConfiguration(List<EventId> EventIds, List<EventConfig> EventConfigs)
        {
            try
            {
                // The two lists are paired by index. EventConfigs[i] configures EventIds[i], so
                // they must have equal length.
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
                    // TTL2 is left unset on models without it, so the value in currentEventConfig
                    // is ignored there.
                    if (SupportsTTL2)
                    {
                        configurationEvent.SetTriggerTTL2(currentEventConfig.TriggerTTL2);
                    }

                    configurationEvents.Add(configurationEvent);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateConfigurationEvents(configurationEvents);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        List<EventId> IConfigEventsDevice.GetSupportedEvents()
        {
            List<EventId> supportedEvents = new List<EventId>();
            bool isRalsalioWaveTowerOEM = this.IsRalsalioWaveTowerOEM;

            // Enum.GetValues returns the members sorted by value, so the returned list is in
            // numeric order. Members that share a value would appear once per name.
            foreach (EventId eventToAdd in Enum.GetValues(typeof(EventId)))
            {
                // The comparison uses the numeric values of EventId, so it depends on enum order:
                // every member declared with a value at or above USER_DETECTED_ON_WAVE, including
                // USER_DETECTED_ON_WAVE itself, is dropped for this model. New members added after
                // it are excluded automatically.
                if (isRalsalioWaveTowerOEM && eventToAdd >= EventId.USER_DETECTED_ON_WAVE)
                {
                    // Only allow events until EventId.USER_DETECTED_ON_WAVE
                    continue;
                }

                // Any member not named in the switch below counts as supported on every model. A
                // new EventId is therefore reported as supported unless it gets a case here.
                bool isEventSupported = true;

                switch (eventToAdd)
                {
                    case EventId.ALL:
                    case EventId.OUTPUT: // Legacy, not supported
                    case EventId.ID_DISPLAY: // Legacy, not supported
                    case EventId.ENROLLMENT_COMMAND: // Legacy, not supported
                    case EventId.MANAGEMENT_COMMAND: // Legacy, not supported
                        // This `continue` skips the rest of the loop, so these members are never
                        // added. A `break` here would add them as supported.
                        continue;

                    case EventId.FAKE_FINGER_DETECTED:
                        isEventSupported = !HasFaceSensor;
                        break;

                    case EventId.MASK_DETECTION_SUCCES:
                    case EventId.MASK_DETECTION_FAILED:
                        isEventSupported = SupportsMaskDetection;
                        break;

                    case EventId.FACE_ENROLLMENT_FAILED:
                    case EventId.FACE_ENROLLMENT_SUCCESS:
                        isEventSupported = !IsImx6Platform;
                        break;

                    case EventId.ALLOW_SYSTEM_REMOTE_COMMAND:
                    case EventId.FORBIDDEN_SYSTEM_REMOTE_COMMAND:
                        isEventSupported = isRalsalioWaveTowerOEM;
                        break;

                    case EventId.NEW_FINGER_DETECTED:
                    case EventId.NEW_FINGER_LOST:
                        isEventSupported = !isRalsalioWaveTowerOEM;
                        break;

                    case EventId.USER_DETECTED_ON_WAVE:
                    case EventId.USER_LOST_ON_WAVE:
                        isEventSupported = HasWaveSensor;
                        break;

                    case EventId.DETECT_NEW_FINGER_COMMAND_AVAILABLE:
                    case EventId.DETECT_NEXT_FINGER_COMMAND_AVAILABLE:
                    case EventId.COMM_REMOTE_COMMAND_AVAILABLE:
                        isEventSupported = HasAlphanumericKeyboard;
                        break;

                    case EventId.KEYBOARD_ENTRY:
                        isEventSupported = HasKeyboard;
                        break;

                    case EventId.SNAPSHOT_RECEIVED:
                        isEventSupported = SupportsPhotoTaking;
                        break;

                    case EventId.QRCODE_RECEIVED:
                        isEventSupported = SupportsQrCode;
                        break;

                    case EventId.ACCEPTED_DURESS_FINGER_IDENTIFICATION:
                        // This is supported only when the ucc.allow_duress_finger key may be
                        // changed on this device.
                        isEventSupported = IsConfigurationChangeAllowed("ucc.allow_duress_finger");
                        break;

                    case EventId.SCARD_ACCESS:
                    case EventId.SCARD_MAW_ACCESS:
                    case EventId.SCARD_VALSAREN:
                        isEventSupported = IsSmartCardSupported();
                        break;

                    case EventId.PRESENTATION_ATTEMPT_DETECTED:
                        // This uses the same version rule as IsMultipleUserIdSendConfigurable:
                        // always on non-i.MX6, and 4.6.0 or later on i.MX6.
                        isEventSupported = !IsImx6Platform || JALREVEX.Device.VersionInformation.SupportedOnward(this.Version, JALREVEX.Device.VersionInformation.Version_MA4_6_0);
                        break;

                    case EventId.BIOSEC_KEY_WRAP_INSTRUCTION_SUCCESS:
                    case EventId.BIOSEC_KEY_UNWRAP_INSTRUCTION_FAIL:
                        // This needs smart-card support, and on i.MX6 also firmware 4.8.7 or
                        // later.
                        isEventSupported = IsSmartCardSupported() && (!IsImx6Platform || JALREVEX.Device.VersionInformation.SupportedOnward(this.Version, JALREVEX.Device.VersionInformation.Version_MA4_8_7));
                        break;

                    case EventId.SCARD_MASTERU_ACCESS:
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

        public string[] Licenses { get; set; }

        public bool HasLicense(string lic)
        {
            string[] licenses = this.Licenses;
            // Returns false when no licence list has been loaded, instead of throwing.
            if (licenses == null)
            {
                return false;
            }

            // The lookup is an exact, case-sensitive string match.
            return licenses.Contains(lic);
        }

        /// <summary>
        /// Licence management is offered on every connection type except USB.
        /// </summary>
        bool IConfigLicensesDevice.SupportsLicensesManagement => ConnectionType != ConnectionType.USB;

        void IConfigLicensesDevice.AddLicenses(string filePath)
        {
            try
            {
                // The whole file is read into memory and sent in one call. File errors such as a
                // missing path surface as DeviceException through the general catch.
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
