/*
 * Implements the crypto, device, firmware-upgrade, miscellaneous, clock and secured-channel
 * interfaces of the MA5G device by forwarding each call to the shared terminal object mTerminal.
 * Most calls first set the terminal timeout from mTimeout, then create a short-lived proxy (key
 * management, configuration, user interface, card encoder) and turn any failure into a
 * DeviceException carrying a resource message. Firmware upgrades either run an external utility
 * process or stream the file through the terminal, relaying its progress and commit callbacks as
 * the ProgressNotification and CommitNotification events. The secured-channel methods read and
 * write in_channel and comm_channels_state configuration keys to report, open or close the plain
 * TCP and TLS ports, and to load, commit or cancel SSL certificates.
 */
using Ralsalio.ValsaRen.Maci;
using JALREVEX.Device;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice.Resources;
using System.Security.Cryptography.X509Certificates;
using FileType = JALREVEX.Interfaces.FileType;
using ConnectionParameters = JALREVEX.Device.ConnectionParameters;
using DateDisplayFormat = JALREVEX.Interfaces.DateDisplayFormat;
using IConnectionParameters = JALREVEX.Interfaces.IConnectionParameters;
using PassphraseId = JALREVEX.Interfaces.PassphraseId;
using TimeDisplayFormat = JALREVEX.Interfaces.TimeDisplayFormat;

namespace JALREVEX.AccessDevice
{
    public partial class MA5GDevice : RalsalioDevice, IAuthenticDevice, IConfigCommLayersDevice, IConfigDevice, ICryptoDevice, IConfigEventsDevice, IConfigFilesDevice, IConfigIPRestrictionDevice, IConfigLicensesDevice, IConfigJobcodesDevice, IConfigResetSettingsDevice, IConfigSchedulesDevice, IDiagnosticDevice, IConfigVideophoneDevice, IDevice, IFirmwareUpgrade, IMiscDevice, IRTCDevice, ISecuredDevice, ITransactionLogsDevice
    {
        public ConnectionType ConnectionType => mConnectionType;

        /// <summary>
        /// Converts each key into the terminal's AesKey form and loads the whole set in a single
        /// LoadAesKeys call. A null or empty list returns without contacting the terminal. Any
        /// failure, including one while building the vector, surfaces as a DeviceException holding
        /// only the original message.
        /// </summary>
        void ICryptoDevice.SetAESKeys(List<AESKey> aesKeys)
        {
            if ((aesKeys == null) || (aesKeys.Count <= 0))
            {
                return;
            }
            try
            {
                AesKeyVector maAesKeys = new AesKeyVector();
                foreach (var k in aesKeys)
                {
                    AesKey maKey = new AesKey();
                    maKey.SetKeyId((uint)k.keyId);
                    maKey.SetKeyValue(new ByteVector(k.keyValue));
                    // The end of validity is sent only together with a start date; an end date
                    // given without a start date is not passed to the key.
                    if (!string.IsNullOrEmpty(k.startValidityDate))
                    {
                        maKey.SetValidityStartDate(k.startValidityDate);
                        if (k.endValidityDate != null)
                        {
                            maKey.SetValidityEndDate(k.endValidityDate);
                        }
                    }
                    // The version is optional and is sent only when the caller marked it as set.
                    if (k.isSetVersion)
                    {
                        maKey.SetVersion(k.version);
                    }
                    maAesKeys.Add(maKey);
                }
                // The timeout lives on mTerminal and other methods set different values, so it is
                // set right before the call to use this device's mTimeout.
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateKeyManagementSystem().LoadAesKeys(maAesKeys);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// The password id is cast to uint for the terminal. Only a TerminalException is inspected
        /// for a password-specific status.
        /// </summary>
        void ICryptoDevice.SetPassword(PasswordId id, string oldPassword, string newPassword)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateKeyManagementSystem().ChangePassword((uint)id, oldPassword, newPassword);
            }
            catch (TerminalException e)
            {
                StatusValue maciStatusValue = e.GetErrorCode();
                // Status codes that ConvertPasswordErrorStatus recognises become a
                // DevicePasswordException with the mapped code, so callers can react to the
                // specific password error; unrecognised codes and any other exception become a
                // plain DeviceException.
                if (ConvertPasswordErrorStatus(maciStatusValue, out DevicePasswordException.PasswordErrorCode passwordError))
                {
                    throw new DevicePasswordException(e.Message, passwordError);
                }
                throw new DeviceException(e.Message);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// The id is converted with ToMaciPassphraseId before the call; UpdateCertificate calls
        /// this method right after loading a certificate file.
        /// </summary>
        void ICryptoDevice.SetPassphrase(PassphraseId id, string newPassphrase)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateKeyManagementSystem().ChangePassphrase(id.ToMaciPassphraseId(), newPassphrase);
            }
            catch (Exception e)
            {
                throw new DeviceException(e.Message);
            }
        }

        /// <summary>
        /// Uses the card encoder with CARD_DETECTION_TIMEOUT instead of setting mTimeout. Every
        /// failure is reported with the same fixed resource message and the original exception is
        /// discarded.
        /// </summary>
        void ICryptoDevice.SetSpecialCardTypeValue(string specialCardTypeValue)
        {
            try
            {
                // A value that does not parse as a SpecialCardType falls back to SPECIAL_CARD_UNKNOWN rather than
                // raising an error.
                mTerminal.CreateCardEncoder(CARD_DETECTION_TIMEOUT).ProcessSpecialCard(!Enum.TryParse<SpecialCardType>(specialCardTypeValue, out var result) ? SpecialCardType.SPECIAL_CARD_UNKNOWN : result);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.SET_HID_CONFIGURATION_ERROR);
            }
        }

        string IDevice.Type => "MA";

        /// <summary>
        /// Reachability check: sends an empty ping payload and reports "not connected" by throwing
        /// rather than by returning a value.
        /// </summary>
        void IDevice.IsConnected()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.Ping(new ByteVector());
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_CONNECTION_ERROR);
            }
        }

        void IDevice.Reboot()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.Reboot();
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_REBOOT_ERROR);
            }
        }

        /// <summary>
        /// Re-reads the version from the terminal, then clears the cached mSecurityState and raises
        /// the device-changed notification. If the version read fails, the exception is thrown
        /// before the cache is cleared and no notification is raised.
        /// </summary>
        void IDevice.RefreshDeviceInformation()
        {
            try
            {
                mTerminal.RetrieveVersion();
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_CONNECTION_ERROR);
            }
            mSecurityState = null;
            OnRalsalioDeviceChanged();
        }

        bool IDiagnosticDevice.HasCamera => SupportsPhotoTaking;

        public event EventHandler<UploadEventArgs> ProgressNotification;
        public event EventHandler<CommitEventArgs> CommitNotification;

        /// <summary>
        /// When either platform flag is set, UpgradeFirmware runs the external utility and
        /// SetFirmwareUpgradePortStatus toggles the upgrade port through configuration; otherwise
        /// both are skipped.
        /// </summary>
        public bool UpgradeRequiresRetrofitTool => IsImx6Platform || IsTegraK1Platform;

        /// <summary>
        /// Writes "1" (open) or "0" (closed) to comm_channels_state.upgrade_firmware, skipping the
        /// write when the value already matches. Returns true when no retrofit tool is needed, when
        /// the value already matches, or when reading the current value throws a DeviceException;
        /// only a failed write returns false. Example: open=true with the key already at "1"
        /// returns true with no SetConfig call.
        /// </summary>
        private bool SetFirmwareUpgradePortStatus(bool open)
        {
            if (!UpgradeRequiresRetrofitTool)
            {
                return true;
            }

            string portStatus = open ? "1" : "0";
            try
            {
                if (portStatus == ((IConfigDevice)this).GetConfig("comm_channels_state.upgrade_firmware"))
                {
                    return true;
                }
            }
            catch (Device.DeviceException)
            {
                return true;
            }
            try
            {
                ((IConfigDevice)this).SetConfig("comm_channels_state.upgrade_firmware", portStatus);
                return true;
            }
            catch (Device.DeviceException)
            {
                return false;
            }
        }

        /// <summary>
        /// Paired with FirmwareUpgradeClose, which writes the closed state back.
        /// </summary>
        bool IFirmwareUpgrade.FirmwareUpgradeOpen()
        {
            return SetFirmwareUpgradePortStatus(true);
        }

        UpgradeProcessStatus IFirmwareUpgrade.UpgradeFirmware(string filePath, string exePath, TimeSpan timeout, string upgradeFirmwareUtilityFlags)
        {
            // The timeout is converted to milliseconds and truncated to uint; for example 2.5
            // minutes gives 150000.
            uint upgradeTimeout = (uint)timeout.TotalMilliseconds;

            // External-utility path: the utility receives the firmware path, the device Address
            // and the timeout on its command line, and each exit code is read as the
            // UpgradeProcessStatus member with the same value. No exception mapping applies on
            // this path.
            if (UpgradeRequiresRetrofitTool)
            {
                // Blank flags become null, which interpolates as an empty string, leaving only a
                // trailing space in the arguments.
                if (string.IsNullOrWhiteSpace(upgradeFirmwareUtilityFlags))
                {
                    upgradeFirmwareUtilityFlags = null;
                }

                string workingDirectory = Path.GetDirectoryName(exePath);

                Process proc = new Process();
                proc.StartInfo.WorkingDirectory = workingDirectory;
                proc.StartInfo.FileName = exePath;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.Arguments = $"-v -f \"{filePath}\" -e {Address} -t {upgradeTimeout} {upgradeFirmwareUtilityFlags}";
                proc.Start();
                // Blocks the calling thread until the utility exits; the timeout is handed to the
                // utility and not enforced here.
                proc.WaitForExit();
                return (UpgradeProcessStatus)proc.ExitCode;
            }

            try
            {
                // The previous terminal timeout is saved so it can be put back after
                // UpdateSoftware, which runs with the caller's upgrade timeout; the restore
                // happens only when UpdateSoftware returns normally.
                uint oldTimeout = mTerminal.GetTimeoutInMs();
                mTerminal.SetTimeoutInMs(upgradeTimeout);
                // Both callbacks are registered before the transfer so the events can be raised
                // while UpdateSoftware runs.
                mTerminal.SetProgressCallback(OnProgressEventCallback);
                mTerminal.SetCommitCallback(OnCommitEventCallback);
                // The whole file is read into memory and sent in MA5G firmware format with the
                // flag set to true.
                StatusSet statuses = mTerminal.UpdateSoftware(new ByteVector(File.ReadAllBytes(filePath)), FirmwareFileFormat.MA5G_FIRMWARE_FILE_FORMAT, true);
                mTerminal.SetTimeoutInMs(oldTimeout);

                // Any global status other than OK is reported as UPGRADE_ERROR.
                return statuses.GetGlobalStatus() == StatusValue.OPERATION_OK ? UpgradeProcessStatus.NO_ERROR : UpgradeProcessStatus.UPGRADE_ERROR;
            }
            catch (MaciArgumentException)
            {
                throw new DeviceException(AccessDeviceResources.ERROR_ERROR_RESPONSE, (int)UpgradeProcessStatus.INVALID_ARGUMENT);
            }
            catch (CommunicationTimeoutException)
            {
                // Listed ahead of CommunicationException so that, should the timeout type derive
                // from it, a timeout still maps to TIMEOUT_ERROR; each status code travels as the
                // exception's integer argument.
                throw new DeviceConnectionException(AccessDeviceResources.ERROR_COMMUNICATION_TIMEOUT, (int)UpgradeProcessStatus.TIMEOUT_ERROR);
            }
            catch (CommunicationException)
            {
                throw new DeviceConnectionException(AccessDeviceResources.ERROR_ERROR_RESPONSE, (int)UpgradeProcessStatus.COMMUNICATION_ERROR);
            }
            catch (TerminalException)
            {
                throw new DeviceException(AccessDeviceResources.ERROR_ERROR_RESPONSE, (int)UpgradeProcessStatus.UPGRADE_ERROR);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.ERROR_ERROR_RESPONSE, (int)UpgradeProcessStatus.INTERNAL_ERROR);
            }
        }

        /// <summary>
        /// Writes the closed state; on platforms without the retrofit tool it returns true at once.
        /// </summary>
        bool IFirmwareUpgrade.FirmwareUpgradeClose()
        {
            return SetFirmwareUpgradePortStatus(false);
        }

        /// <summary>
        /// Uploads the sensor file as a custom-mode configuration file of the fingerprint-sensor
        /// upgrade subtype, then passes the same bytes to UpdateSoftware in sensor format with the
        /// flag false. Exceptions are not wrapped, and the method returns true whenever nothing
        /// throws.
        /// </summary>
        bool IFirmwareUpgrade.UpgradeWaveSensorFile(string filepath, TimeSpan timeoutSensor)
        {
            uint timeout = (uint)timeoutSensor.TotalMilliseconds;
            // A timeout below SENSOR_UPGRADE_MINIMUM_TIMEOUT is replaced by
            // SENSOR_UPGRADE_DEFAULT_TIMEOUT, not by the minimum.
            if (timeout < SENSOR_UPGRADE_MINIMUM_TIMEOUT)
            {
                timeout = SENSOR_UPGRADE_DEFAULT_TIMEOUT;
            }

            Ma5gFileDetails fileDetails = new Ma5gFileDetails();
            JALREVEXFile customModeFile = new JALREVEXFile { Name = filepath };

            fileDetails.SetName(customModeFile.Name);
            fileDetails.SetFileType(Ralsalio.ValsaRen.Maci.FileType.CUSTOM_MODE_CONFIGURATION);
            fileDetails.SetSubType(Ralsalio.ValsaRen.Maci.FileSubType.FINGERPRINT_SENSOR_UPGRADE_FILE);
            fileDetails.SetData(new ByteVector(File.ReadAllBytes(filepath)));

            // One timeout covers both the upload and the software update, and this value stays on
            // mTerminal afterwards.
            mTerminal.SetTimeoutInMs(timeout);
            mTerminal.UploadFile(fileDetails);
            mTerminal.UpdateSoftware(fileDetails.GetData(), FirmwareFileFormat.SENSOR_FIRMWARE_FILE_FORMAT, false);
            return true;
        }

        /// <summary>
        /// Relays terminal progress to ProgressNotification subscribers; with no subscribers the
        /// message is dropped.
        /// </summary>
        private void OnProgressEventCallback(ProgressMessage progress)
        {
            if (ProgressNotification != null)
            {
                UploadEventArgs e = new UploadEventArgs { Progress = progress.Progress, Total = progress.Total };
                ProgressNotification(this, e);
            }
        }

        private void OnCommitEventCallback(CommitMessage status)
        {
            if (CommitNotification != null)
            {
                // The commit message's ProgressPercentage is copied into CommitMessage, together
                // with the error code and whether one is present.
                CommitEventArgs e = new CommitEventArgs { CommitMessage = status.ProgressPercentage, ErrorCode = status.ErrorCode, HasErrorCode = status.HasErrorCode() };
                CommitNotification(this, e);
            }
        }

        /// <summary>
        /// Always reports true; whether calibration works is known only when calibrateTouchscreen
        /// runs.
        /// </summary>
        bool IMiscDevice.isTouchscreenCalibrationPossible()
        {
            return true;
        }

        void IMiscDevice.calibrateTouchscreen()
        {
            try
            {
                // Allows AUTHENTICITY_TIMEOUT on top of mTimeout for this command.
                mTerminal.SetTimeoutInMs(AUTHENTICITY_TIMEOUT + mTimeout);
                byte[] request = new byte[] { 0x80, 0x01, 0x00, 0x01, 0x00, 0x00, 0x00, 0x1C, 0x66,0x61,0x63, 0x74, 0x6f, 0x72, 0x79, 0x5f, 0x74, 0x65, 0x73, 0x74, 0x5f, 0x4c, 0x43, 0x44, 0x5f, 0x63, 0x61, 0x6c, 0x69, 0x62, 0x72, 0x61, 0x74, 0x69, 0x6f, 0x6e, 0x00, 0x00, 0x00, 0x00, 0x00 };
                // A fixed raw frame is sent through ITerminal.SendCommand instead of a typed
                // proxy, so the reply must be checked by hand.
                byte[] response = ((ITerminal)mTerminal).SendCommand(request);
                // Success requires a 45-byte reply whose byte at index 0x2B (43) is 0x01. Any
                // other reply throws inside the try and is rewritten by the catch, so callers only
                // see the calibration error message.
                if (response.Length == 45 && response[0x2B] == 0x01)
                {
                    return;
                }
                throw new DeviceException(AccessDeviceResources.ERROR_ERROR_RESPONSE);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_CALIBRATE_TOUCHSCREEN_ERROR);
            }
        }

        bool IMiscDevice.isScreenCapturePossible()
        {
            return true;
        }

        /// <summary>
        /// Source and format are converted by ToMaciImagingDevice and ToMaciMimeImageFormat before
        /// capturing; on failure the method throws, so image_binary is never returned partly
        /// filled.
        /// </summary>
        void IMiscDevice.captureScreen(CaptureImageSource source, CaptureImageType format, out byte[] image_binary)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IUserInterface ui = mTerminal.CreateUserInterface();
                image_binary = ui.CaptureImage(ToMaciImagingDevice(source), ToMaciMimeImageFormat(format));
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_CAPTURE_IMAGE_ERROR);
            }
        }

        /// <summary>
        /// Display formats are configurable only on models with a screen, while the time zone is
        /// reported configurable on every model.
        /// </summary>
        bool IRTCDevice.isDateTimeDisplayConfigurable()
        {
            return HasScreen;
        }

        bool IRTCDevice.isTimezoneConfigurable()
        {
            return true;
        }

        DateTime IRTCDevice.GetDateTime()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                // The terminal returns local date and time as text in MA_DATE_FORMAT; ParseExact
                // with a null provider uses the current culture, and text not matching the format
                // ends in the date-retrieval DeviceException.
                return DateTime.ParseExact(mTerminal.CreateConfigProxy().RetrieveLocalDateTimeSettings().GetDateTime(), MA_DATE_FORMAT, null);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_DATE_RETRIEVING_ERROR);
            }
        }

        /// <summary>
        /// Formats with the same MA_DATE_FORMAT as GetDateTime. A fresh DateTimeSettings carries
        /// only the date-time; SetDisplayFormat and SetTimezone build their own fresh settings the
        /// same way.
        /// </summary>
        void IRTCDevice.SetDateTime(DateTime dateTime)
        {
            try
            {
                DateTimeSettings settings = new DateTimeSettings();
                settings.SetDateTime(dateTime.ToString(MA_DATE_FORMAT));
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateLocalDateTimeSettings(settings);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_SET_DATE_ERROR);
            }
        }

        /// <summary>
        /// The three display values are cast between terminal and interface enums by numeric value,
        /// which relies on both enum sets sharing the same numbering; SetDisplayFormat casts back
        /// the same way.
        /// </summary>
        void IRTCDevice.GetDisplayFormat(out DateDisplayFormat dateFormat, out TimeDisplayFormat timeFormat, out TimeHourDisplay hourDisplay)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                DateTimeSettings settings = mTerminal.CreateConfigProxy().RetrieveLocalDateTimeSettings();
                dateFormat = (DateDisplayFormat)settings.GetDateDisplayFormat();
                timeFormat = (TimeDisplayFormat)settings.GetTimeDisplayFormat();
                hourDisplay = (TimeHourDisplay)settings.GetHourDisplayFormat();
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVE_DATE_FORMAT_DISPLAY_ERROR);
            }
        }

        void IRTCDevice.SetDisplayFormat(DateDisplayFormat dateFormat, TimeDisplayFormat timeFormat, TimeHourDisplay hourDisplay)
        {
            try
            {
                DateTimeSettings settings = new DateTimeSettings();
                settings.SetDateDisplayFormat((Ralsalio.ValsaRen.Maci.DateDisplayFormat)dateFormat);
                settings.SetTimeDisplayFormat((Ralsalio.ValsaRen.Maci.TimeDisplayFormat)timeFormat);
                settings.SetHourDisplayFormat((TimeHourDisplayFormat)hourDisplay);
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateLocalDateTimeSettings(settings);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_SET_DATE_FORMAT_DISPLAY_ERROR);
            }
        }

        /// <summary>
        /// The reported time-zone type decides which outputs are filled: predefined gives the zone
        /// name and a null customTimezone, custom gives an empty zone name and a filled
        /// CustomTimezone. An unknown type throws directly, and the when filter lets that
        /// DeviceException pass unchanged while wrapping every other exception.
        /// </summary>
        void IRTCDevice.GetTimezone(out bool observeDaylightSavingTime, out string predefinedTimezone, out CustomTimezone customTimezone)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                TimeZoneSettings timeZoneSettings = mTerminal.CreateConfigProxy().RetrieveLocalDateTimeSettings().GetTimeZone();
                switch (timeZoneSettings.GetTimeZoneType())
                {
                    case TimeZoneType.PREDEFINED_TIME_ZONE_TYPE:
                        {
                            // The as casts rely on the object's class matching the reported type;
                            // a mismatch yields null, and the NullReferenceException on the next
                            // call is wrapped by the catch.
                            PredefinedTimeZoneSettings predefined = timeZoneSettings as PredefinedTimeZoneSettings;
                            observeDaylightSavingTime = predefined.GetObserveDaylightSavingTime();
                            predefinedTimezone = predefined.GetPredefinedTimeZone();
                            customTimezone = null;
                            break;
                        }
                    case TimeZoneType.CUSTOM_TIME_ZONE_TYPE:
                        {
                            CustomTimeZoneSettings cts = timeZoneSettings as CustomTimeZoneSettings;
                            observeDaylightSavingTime = cts.GetObserveDaylightSavingTime();
                            predefinedTimezone = string.Empty;
                            // Months and weekdays are cast between enum sets by value; the week,
                            // hour and offset numbers are copied as they are.
                            customTimezone = new CustomTimezone()
                            {
                                UTCOffsetInQuarter = cts.GetUtcOffsetInQuarter(),
                                daylightStartMonth = (JALREVEX.Interfaces.MonthInYear)cts.GetDaylightStartMonth(),
                                daylightStartDayInWeek = (JALREVEX.Interfaces.DayInWeek)cts.GetDaylightStartDayInWeek(),
                                daylightStartWeekInMonth = cts.GetDaylightStartWeekInMonth(),
                                daylightStartHourOfDay = cts.GetDaylightStartHourOfDay(),
                                daylightEndMonth = (JALREVEX.Interfaces.MonthInYear)cts.GetDaylightEndMonth(),
                                daylightEndDayInWeek = (JALREVEX.Interfaces.DayInWeek)cts.GetDaylightEndDayInWeek(),
                                daylightEndWeekInMonth = cts.GetDaylightEndWeekInMonth(),
                                daylightEndHourOfDay = cts.GetDaylightEndHourOfDay(),
                            };
                            break;
                        }
                    default:
                        throw new DeviceException(AccessDeviceResources.DEVICE_SET_DATE_FORMAT_DISPLAY_ERROR);
                }
            }
            catch (Exception e) when (!(e is DeviceException))
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_SET_DATE_FORMAT_DISPLAY_ERROR);
            }
        }

        /// <summary>
        /// Any predefinedTimezone other than the exact empty string selects the predefined branch
        /// and ignores customTimezone, which matches GetTimezone returning string.Empty for custom
        /// zones. A null name also takes the predefined branch. An empty name with a null
        /// customTimezone throws inside the try and is reported as the time-zone error.
        /// </summary>
        void IRTCDevice.SetTimezone(bool observeDaylightSavingTime, string predefinedTimezone, CustomTimezone customTimezone)
        {
            try
            {
                DateTimeSettings settings = new DateTimeSettings();
                if (predefinedTimezone != string.Empty)
                {
                    PredefinedTimeZoneSettings predefined = new PredefinedTimeZoneSettings();
                    predefined.SetObserveDaylightSavingTime(observeDaylightSavingTime);
                    predefined.SetPredefinedTimeZone(predefinedTimezone);
                    settings.SetTimeZone(predefined);
                }
                else
                {
                    CustomTimeZoneSettings cts = new CustomTimeZoneSettings();

                    cts.SetObserveDaylightSavingTime(observeDaylightSavingTime);
                    cts.SetUtcOffsetInQuarter(customTimezone.UTCOffsetInQuarter);
                    cts.SetDaylightStartMonth((Ralsalio.ValsaRen.Maci.MonthInYear)customTimezone.daylightStartMonth);
                    cts.SetDaylightStartDayInWeek((Ralsalio.ValsaRen.Maci.DayInWeek)customTimezone.daylightStartDayInWeek);
                    cts.SetDaylightStartWeekInMonth(customTimezone.daylightStartWeekInMonth);
                    cts.SetDaylightStartHourOfDay(customTimezone.daylightStartHourOfDay);
                    cts.SetDaylightEndMonth((Ralsalio.ValsaRen.Maci.MonthInYear)customTimezone.daylightEndMonth);
                    cts.SetDaylightEndDayInWeek((Ralsalio.ValsaRen.Maci.DayInWeek)customTimezone.daylightEndDayInWeek);
                    cts.SetDaylightEndWeekInMonth(customTimezone.daylightEndWeekInMonth);
                    cts.SetDaylightEndHourOfDay(customTimezone.daylightEndHourOfDay);

                    settings.SetTimeZone(cts);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.CreateConfigProxy().UpdateLocalDateTimeSettings(settings);
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_SET_TIMEZONE_ERROR);
            }
        }

        List<string> IRTCDevice.GetPredefinedTimeZones()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                // The terminal's list is copied into a new List<string>.
                return new List<string>(mTerminal.CreateConfigProxy().RetrievePredefinedTimeZoneList());
            }
            catch (Exception)
            {
                throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVE_PREDEFINED_TIMEZONES_ERROR);
            }
        }

        /// <summary>
        /// Reads the primary port, secondary port and TCP state in one GetMultipleConfig call.
        /// Returns true only when the primary port parses as non-zero and the TCP state is "1". An
        /// unparsable secondary port reports PortNumber as the TLS port and returns false whatever
        /// the TCP settings; a DeviceException gives 0, PortNumber and false. Example: "11010",
        /// "443", "1" returns true with 11010 and 443.
        /// </summary>
        private bool CheckInChannelUnsecuredConfigurationEnabled(out ushort tcpPort, out ushort tlsPort)
        {
            try
            {
                Hashtable values = GetMultipleConfig(new string[]{
                    "in_channel.primary_port",
                    "in_channel.secondary_port",
                    "comm_channels_state.TCP"});

                if (!ushort.TryParse(values["in_channel.primary_port"] as string, out tcpPort))
                {
                    tcpPort = 0;
                }

                if (!ushort.TryParse(values["in_channel.secondary_port"] as string, out tlsPort))
                {
                    tlsPort = PortNumber;
                    return false;
                }

                return ((tcpPort != 0) && ((values["comm_channels_state.TCP"] as string) == "1"));
            }
            catch (DeviceException)
            {
                tcpPort = 0;
                tlsPort = PortNumber;
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the profile id converts to a value, the secondary port parses as
        /// non-zero and SSL_conn_mode is "1". An unparsable secondary port falls back to PortNumber
        /// when IsSSLUsed, otherwise to 0, and returns false. A DeviceException gives 0, null and
        /// false.
        /// </summary>
        private bool CheckInChannelSecuredConfigurationEnabled(out ushort tlsPort, out ProfileId? profile)
        {
            try
            {
                Hashtable values = GetMultipleConfig(new string[]{
                    "in_channel.secondary_port",
                    "in_channel.SSL_conn_mode",
                    "in_channel.profile_id"});
                profile = (values["in_channel.profile_id"] as string).ToProfileId();

                if (!ushort.TryParse(values["in_channel.secondary_port"] as string, out tlsPort))
                {
                    if (IsSSLUsed)
                    {
                        tlsPort = PortNumber;
                    }
                    else
                    {
                        tlsPort = 0;
                    }
                    return false;
                }

                return (profile.HasValue && (tlsPort != 0) && ((values["in_channel.SSL_conn_mode"] as string) == "1"));
            }
            catch (DeviceException)
            {
                tlsPort = 0;
                profile = null;
                return false;
            }
        }

        ProfileId ISecuredDevice.ActiveInChannelTlsProfile
        {
            get
            {
                // Read from configuration on every access, with no caching and no exception
                // wrapping.
                Hashtable values = GetMultipleConfig(new string[]{
                    "in_channel.profile_id"});
                return (values["in_channel.profile_id"] as string).ToProfileId();
            }
        }

        IConnectionParameters ISecuredDevice.GetUnsecuredChannel()
        {
            // A TCP port equal to the TLS port is not reported as a separate plain channel, so
            // null is returned in that case too.
            if (CheckInChannelUnsecuredConfigurationEnabled(out ushort tcpPort, out ushort tlsPort) && (tcpPort != tlsPort))
            {
                return new ConnectionParameters { Host = Address, Port = tcpPort };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns at once, with no configuration change, when the plain channel is already enabled
        /// on its own port. Otherwise it collects changes in newConfig and writes them in one
        /// SetFullConfig call. Example: TCP state "0", primary 11010, secondary 443 writes only TCP
        /// "1" and returns port 11010.
        /// </summary>
        IConnectionParameters ISecuredDevice.EnableUnsecuredChannel()
        {
            Hashtable newConfig = new Hashtable();
            if (CheckInChannelUnsecuredConfigurationEnabled(out ushort tcpPort, out ushort tlsPort))
            {
                if (tcpPort != tlsPort)
                {
                    return new ConnectionParameters { Host = Address, Port = tcpPort };
                }
            }
            else
            {
                newConfig.Add("comm_channels_state.TCP", "1");
            }
            // A zero or clashing TCP port is replaced by 11010, or by 11011 when the TLS port is
            // 11010, so the two ports never coincide. Example: tcpPort 0 and tlsPort 11010 gives
            // primary port 11011.
            if ((tcpPort == tlsPort) || (tcpPort == 0))
            {
                if (tlsPort == 11010)
                {
                    tcpPort = 11011;
                }
                else
                {
                    tcpPort = 11010;
                }
                newConfig.Add("in_channel.primary_port", tcpPort.ToString());
            }
            (this as IConfigDevice).SetFullConfig(newConfig);
            return new ConnectionParameters { Host = Address, Port = tcpPort };
        }

        /// <summary>
        /// Returns false with no change when IsSSLUsed is false. Only a MaciException from
        /// SetConfig yields false; other exceptions propagate.
        /// </summary>
        bool ISecuredDevice.DisableUnsecuredChannel()
        {
            if (!IsSSLUsed)
            {
                return false;
            }
            try
            {
                (this as IConfigDevice).SetConfig("comm_channels_state.TCP", "0");
            }
            catch (MaciException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CancelCertificate uses this to choose between cancelling through the terminal and
        /// erasing the file.
        /// </summary>
        bool ISecuredDevice.SupportsSecuredTlsRotation => (this as ISecuredDevice).SupportsSecurityState;

        IConnectionParameters ISecuredDevice.GetSecuredChannel()
        {
            // The secured check returns true only when the profile has a value, so profile.Value
            // is safe to read here.
            if (CheckInChannelSecuredConfigurationEnabled(out ushort port, out ProfileId? profile))
            {
                return new ConnectionParameters { Host = Address, Port = port, Profile = profile.Value };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the certificate file first, then sets its passphrase with the id taken from the
        /// file subtype; if loading throws, the passphrase is not changed. Only SSL_COMPONENT files
        /// are accepted.
        /// </summary>
        void ISecuredDevice.UpdateCertificate(JALREVEXFile certificate, string passphrase)
        {
            PassphraseId id = certificate.SubType.ToPassphraseId();
            if (certificate.Type != FileType.SSL_COMPONENT)
            {
                throw new NotSupportedException(AccessDeviceResources.ERROR_BAD_PARAMETER_RESPONSE);
            }
            (this as IConfigFilesDevice).LoadFile(certificate);
            (this as ICryptoDevice).SetPassphrase(id, passphrase);
        }

        /// <summary>
        /// Committing is allowed only while SSL is in use and only for SSL_COMPONENT files;
        /// reboot_on_success is passed straight to the terminal. No timeout is set and exceptions
        /// are not wrapped.
        /// </summary>
        void ISecuredDevice.CommitCertificate(JALREVEXFile certificate, bool reboot_on_success)
        {
            if (!IsSSLUsed)
            {
                throw new NotSupportedException(AccessDeviceResources.ERROR_COMMIT_ON_SECURED);
            }
            if (certificate.Type != FileType.SSL_COMPONENT)
            {
                throw new NotSupportedException(AccessDeviceResources.ERROR_BAD_PARAMETER_RESPONSE);
            }
            Ma5gFileDetails fileDetails =  ToMa5gFileDetails(certificate);

            mTerminal.CommitFile(fileDetails, reboot_on_success);
        }

        /// <summary>
        /// With TLS rotation support the pending file is cancelled on the terminal and true is
        /// returned. Without it, cancelling is refused while SSL is in use; otherwise the file is
        /// erased and its passphrase reset.
        /// </summary>
        bool ISecuredDevice.CancelCertificate(JALREVEXFile certificate)
        {
            if (certificate.Type != FileType.SSL_COMPONENT)
            {
                throw new NotSupportedException(AccessDeviceResources.ERROR_BAD_PARAMETER_RESPONSE);
            }

            if ((this as ISecuredDevice).SupportsSecuredTlsRotation)
            {
                Ma5gFileDetails fileDetails = ToMa5gFileDetails(certificate);
                mTerminal.CancelFile(fileDetails);
            }
            else
            {
                if (IsSSLUsed)
                {
                    throw new NotSupportedException(AccessDeviceResources.ERROR_CANCEL_ON_UNSECURED);
                }

                try
                {
                    (this as IConfigFilesDevice).EraseFile(certificate);
                    // Runs only after EraseFile succeeds, so a failed erase leaves the passphrase
                    // as it was; a MaciException from either step returns false.
                    mTerminal.CreateKeyManagementSystem().ResetPassphrase(certificate.SubType.ToMaciPassphraseId());
                    return true;
                }
                catch (MaciException)
                {
                }
                return false;
            }
            return true;
        }
    }
}
