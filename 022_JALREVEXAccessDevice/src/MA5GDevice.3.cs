using System;
using System.Collections.Generic;
using System.Linq;
using JALREVEX.AccessDevice.Resources;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using Ralsalio.ValsaRen.Maci;
using EventId = JALREVEX.Interfaces.EventId;
using FileType = JALREVEX.Interfaces.FileType;
using JALREVEXFile = JALREVEX.Interfaces.JALREVEXFile;
using TransactionLogActionType = JALREVEX.Interfaces.TransactionLogActionType;

namespace JALREVEX.AccessDevice
{
    public partial class MA5GDevice : RalsalioDevice, IAuthenticDevice, IConfigCommLayersDevice,
        IConfigDevice, IConfigEventsDevice, IConfigLicensesDevice, IConfigFilesDevice, IConfigIPRestrictionDevice,
        IConfigJobcodesDevice, IConfigResetSettingsDevice, IConfigSchedulesDevice, IConfigVideophoneDevice,
        ICryptoDevice, IFirmwareUpgrade, IDevice, IDiagnosticDevice, IMiscDevice, IRTCDevice, ISecuredDevice,
        ITransactionLogsDevice
    {
        string[] IConfigLicensesDevice.GetLicenses()
        {
            try
            {
                // The licence list is copied out of the library's StringVector into a plain array
                // sized by its count.
                StringVector licensesVector = mTerminal.GetLicenses();
                string[] licensesArray = new string[licensesVector.Count];
                licensesVector.CopyTo(licensesArray);

                // The cached Licenses copy is refreshed only when the count differs, so a change
                // that keeps the same number of licences leaves the old cache in place. A null
                // cache gives a null count, which never equals the array length, so the first call
                // always fills it.
                if (Licenses?.Count() != licensesArray.Count())
                    Licenses = (string[])licensesArray.Clone();

                return licensesArray;
            }
            catch (Exception ex)
            {
                // Every terminal failure is rethrown as DeviceException with the message only; the
                // original exception type and stack are dropped.
                throw new DeviceException(ex.Message);
            }
        }

        string IConfigLicensesDevice.GetLicenseId()
        {
            // If the descriptor read throws, the method throws as well, so the empty initial value
            // is returned only if the read itself yields it.
            var licId = "";
            try
            {
                licId = mTerminal.GetDescriptorValue("LICENSE_IDENTIFIER");
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }

            return licId;
        }

        void IConfigFilesDevice.LoadFile(JALREVEXFile file)
        {
            // Uploading needs type, name and content; a missing one is rejected before any traffic
            // reaches the terminal.
            if (file.Type == null || file.Name == null || file.Data == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            try
            {
                var fileDetails = ToMa5gFileDetails(file);
                // The default timeout is reset on each call, since GetFile may have left a
                // caller-specific value on the terminal.
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.UploadFile(fileDetails);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        void IConfigFilesDevice.GetFile(ref JALREVEXFile file, uint? msTimeout)
        {
            // Only the type is required here; name and data may be null, since the data is filled
            // from the terminal's reply.
            if (file.Type == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            try
            {
                var fileDetails = ToMa5gFileDetails(file);
                // An explicit timeout applies to this download only when given; null falls back to
                // the device-wide mTimeout. The value is set on the shared terminal before the
                // call, so it stays in force for later calls until reset.
                mTerminal.SetTimeoutInMs(msTimeout == null ? mTimeout : (uint)msTimeout);
                var fileReceived = mTerminal.DownloadFile(fileDetails);
                // Because file is passed by ref, the downloaded bytes replace file.Data in the
                // caller's own variable.
                file.Data = fileReceived.GetData();
            }
            catch (CommunicationTimeoutException)
            {
                throw new DeviceConnectionException(AccessDeviceResources.ERROR_COMMUNICATION_TIMEOUT);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        void IConfigFilesDevice.EraseFile(JALREVEXFile file)
        {
            // Deleting needs type and name but no data.
            if (file.Type == null || file.Name == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            try
            {
                var fileDetails = ToMa5gFileDetails(file);
                // The timeout is reset to the default for the same reason as in LoadFile.
                mTerminal.SetTimeoutInMs(mTimeout);
                mTerminal.DeleteFile(fileDetails);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        void IConfigFilesDevice.GetFileList(FileType type, out List<JALREVEXFile> files)
        {
            try
            {
                var ft = ToMaciFileType(type);
                mTerminal.SetTimeoutInMs(mTimeout);
                // The terminal is cast to ITerminal to reach RetrieveAvailableFiles. A null result
                // becomes an empty array, so the loop runs zero times and the caller gets an empty
                // list instead of an exception.
                var availableFiles = ((ITerminal)mTerminal)?.RetrieveAvailableFiles(ft) ?? new FileDetails[0];
                
                // The out list is assigned only after the retrieval succeeds. On any failure the
                // method throws, so the caller never sees a partly filled list.
                files = new List<JALREVEXFile>();
                foreach (var item in availableFiles)
                {
                    // The "as" cast yields null for any entry that is not a Ma5gFileDetails, and
                    // the GetSubType call on the next line then throws; the catch below reports
                    // that as a DeviceException.
                    var ma5gFileDetails = item as Ma5gFileDetails;
                    // Every listed file takes the requested type, not one read back from the
                    // terminal. Only the subtype and name come from the terminal entry. The cast
                    // to FileDetails selects that type's GetName.
                    files.Add(new JALREVEXFile(type, ToJALREVEXFileSubType(ma5gFileDetails.GetSubType()), ((FileDetails)ma5gFileDetails).GetName()));
                }
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// True on any platform other than i.MX6; on i.MX6 only when the firmware version is
        /// MA4_6_0 or later, as judged by VersionInformation.SupportedOnward.
        /// </summary>
        bool IConfigFilesDevice.SupportsModifiableFileListRetrieval =>
            !IsImx6Platform || VersionInformation.SupportedOnward(Version, VersionInformation.Version_MA4_6_0);



        #region Enum Conversions

        /// <summary>
        /// Maps an application event code to the terminal's log action by matching names.
        /// UNDEFINED_EVENT and any value with no case both map to LogAction.UNDEFINED_EVENT, so a
        /// new EventId member falls back silently until a case is added here.
        /// </summary>
        private LogAction ToMaciLogAction(EventId value) =>
            value switch
            {
                EventId.ACCESS_ACTION_WD_01 => LogAction.ACCESS_ACTION_WD_01
                ,EventId.AUTHENTICATION_OK => LogAction.AUTHENTICATION_OK
                ,EventId.OUTPUTS_SETTING_01 => LogAction.OUTPUTS_SETTING_01
                ,EventId.OUTPUTS_SETTING_02 => LogAction.OUTPUTS_SETTING_02
                ,EventId.OUTPUTS_SETTING_03 => LogAction.OUTPUTS_SETTING_03
                ,EventId.OUTPUTS_SETTING_04 => LogAction.OUTPUTS_SETTING_04
                ,EventId.OUTPUTS_SETTING_05 => LogAction.OUTPUTS_SETTING_05
                ,EventId.OUTPUTS_SETTING_06 => LogAction.OUTPUTS_SETTING_06
                ,EventId.OUTPUTS_SETTING_07 => LogAction.OUTPUTS_SETTING_07
                ,EventId.OUTPUTS_SETTING_08 => LogAction.OUTPUTS_SETTING_08
                ,EventId.INPUTS_SETTING_01 => LogAction.INPUTS_SETTING_01
                ,EventId.INPUTS_SETTING_02 => LogAction.INPUTS_SETTING_02
                ,EventId.INPUTS_SETTING_03 => LogAction.INPUTS_SETTING_03
                ,EventId.INPUTS_SETTING_04 => LogAction.INPUTS_SETTING_04
                ,EventId.INPUTS_SETTING_05 => LogAction.INPUTS_SETTING_05
                ,EventId.INPUTS_SETTING_06 => LogAction.INPUTS_SETTING_06
                ,EventId.INPUTS_SETTING_07 => LogAction.INPUTS_SETTING_07
                ,EventId.INPUTS_SETTING_08 => LogAction.INPUTS_SETTING_08
                ,EventId.AUTHENTICATION_QUALITY => LogAction.AUTHENTICATION_QUALITY
                ,EventId.ATHENTICATION_DISPLAY_MODE => LogAction.ATHENTICATION_DISPLAY_MODE
                ,EventId.ANTI_TIMEOUT => LogAction.ANTI_TIMEOUT
                ,EventId.DISPLAY_NOISES => LogAction.DISPLAY_NOISES
                ,EventId.WIEGAND_FACILITY => LogAction.WIEGAND_FACILITY
                ,EventId.UNKNOWN_USER => LogAction.UNKNOWN_USER
                ,EventId.LICENCE_CHANGE => LogAction.LICENCE_CHANGE
                ,EventId.RELOAD_PARAM => LogAction.RELOAD_PARAM
                ,EventId.KEY_TABLE_CONFIG => LogAction.KEY_TABLE_CONFIG
                ,EventId.SCH_OFFLINE_1 => LogAction.SCH_OFFLINE_1
                ,EventId.SCH_OFFLINE_2 => LogAction.SCH_OFFLINE_2
                ,EventId.SCH_OFFLINE_3 => LogAction.SCH_OFFLINE_3
                ,EventId.SCH_OFFLINE_4 => LogAction.SCH_OFFLINE_4
                ,EventId.SCH_OFFLINE_5 => LogAction.SCH_OFFLINE_5
                ,EventId.SCH_OFFLINE_6 => LogAction.SCH_OFFLINE_6
                ,EventId.SCH_OFFLINE_7 => LogAction.SCH_OFFLINE_7
                ,EventId.SCH_OFFLINE_8 => LogAction.SCH_OFFLINE_8
                ,EventId.ASYNC_MODE => LogAction.ASYNC_MODE
                ,EventId.CONFIG_SCHEDULES => LogAction.CONFIG_SCHEDULES
                ,EventId.DISPLAY_TXT_1 => LogAction.DISPLAY_TXT_1
                ,EventId.DISPLAY_TXT_2 => LogAction.DISPLAY_TXT_2
                ,EventId.STANBY_IMAGE_PATH => LogAction.STANBY_IMAGE_PATH
                ,EventId.SCREEN_SAVER => LogAction.SCREEN_SAVER
                ,EventId.DISPLAY_INFO_BAR => LogAction.DISPLAY_INFO_BAR
                ,EventId.DISPLAY_SYSTEM_INFOS => LogAction.DISPLAY_SYSTEM_INFOS
                ,EventId.INVERSE_VIDEO => LogAction.INVERSE_VIDEO
                ,EventId.JOB_CODE_ENABLE => LogAction.JOB_CODE_ENABLE
                ,EventId.JOB_CODE_OPTION => LogAction.JOB_CODE_OPTION
                ,EventId.JOB_CODE_MODE => LogAction.JOB_CODE_MODE
                ,EventId.MAIL_MODE => LogAction.MAIL_MODE
                ,EventId.MAIL_DST => LogAction.MAIL_DST
                ,EventId.MAIL_PORT => LogAction.MAIL_PORT
                ,EventId.MAIL_FROM => LogAction.MAIL_FROM
                ,EventId.JOB_CODE_LEN => LogAction.JOB_CODE_LEN
                ,EventId.CLOCK_CONF_MODE => LogAction.CLOCK_CONF_MODE
                ,EventId.ENABLE_ENTRY_TIME => LogAction.ENABLE_ENTRY_TIME
                ,EventId.ALERT_MODE => LogAction.ALERT_MODE
                ,EventId.ALERT_FORM => LogAction.ALERT_FORM
                ,EventId.ALERT_TO => LogAction.ALERT_TO
                ,EventId.ALERT_SUBJECT => LogAction.ALERT_SUBJECT
                ,EventId.ALERT_BODY => LogAction.ALERT_BODY
                ,EventId.UNDEFINED_EVENT => LogAction.UNDEFINED_EVENT,
                _ => LogAction.UNDEFINED_EVENT
            };

        /// <summary>
        /// Same mapping as the EventId overload, for transaction-log action types. There is no
        /// explicit UNDEFINED_EVENT case; every unlisted value, including any new member, becomes
        /// LogAction.UNDEFINED_EVENT.
        /// </summary>
        private LogAction ToMaciLogAction(TransactionLogActionType value) =>
            value switch
            {
                TransactionLogActionType.ACCESS_ACTION_WD_01 => LogAction.ACCESS_ACTION_WD_01
                ,TransactionLogActionType.AUTHENTICATION_OK => LogAction.AUTHENTICATION_OK
                ,TransactionLogActionType.OUTPUTS_SETTING_01 => LogAction.OUTPUTS_SETTING_01
                ,TransactionLogActionType.OUTPUTS_SETTING_02 => LogAction.OUTPUTS_SETTING_02
                ,TransactionLogActionType.OUTPUTS_SETTING_03 => LogAction.OUTPUTS_SETTING_03
                ,TransactionLogActionType.OUTPUTS_SETTING_04 => LogAction.OUTPUTS_SETTING_04
                ,TransactionLogActionType.OUTPUTS_SETTING_05 => LogAction.OUTPUTS_SETTING_05
                ,TransactionLogActionType.OUTPUTS_SETTING_06 => LogAction.OUTPUTS_SETTING_06
                ,TransactionLogActionType.OUTPUTS_SETTING_07 => LogAction.OUTPUTS_SETTING_07
                ,TransactionLogActionType.OUTPUTS_SETTING_08 => LogAction.OUTPUTS_SETTING_08
                ,TransactionLogActionType.INPUTS_SETTING_01 => LogAction.INPUTS_SETTING_01
                ,TransactionLogActionType.INPUTS_SETTING_02 => LogAction.INPUTS_SETTING_02
                ,TransactionLogActionType.INPUTS_SETTING_03 => LogAction.INPUTS_SETTING_03
                ,TransactionLogActionType.INPUTS_SETTING_04 => LogAction.INPUTS_SETTING_04
                ,TransactionLogActionType.INPUTS_SETTING_05 => LogAction.INPUTS_SETTING_05
                ,TransactionLogActionType.INPUTS_SETTING_06 => LogAction.INPUTS_SETTING_06
                ,TransactionLogActionType.INPUTS_SETTING_07 => LogAction.INPUTS_SETTING_07
                ,TransactionLogActionType.INPUTS_SETTING_08 => LogAction.INPUTS_SETTING_08
                ,TransactionLogActionType.AUTHENTICATION_QUALITY => LogAction.AUTHENTICATION_QUALITY
                ,TransactionLogActionType.ATHENTICATION_DISPLAY_MODE => LogAction.ATHENTICATION_DISPLAY_MODE
                ,TransactionLogActionType.ANTI_TIMEOUT => LogAction.ANTI_TIMEOUT
                ,TransactionLogActionType.DISPLAY_NOISES => LogAction.DISPLAY_NOISES
                ,TransactionLogActionType.WIEGAND_FACILITY => LogAction.WIEGAND_FACILITY
                ,TransactionLogActionType.UNKNOWN_USER => LogAction.UNKNOWN_USER
                ,TransactionLogActionType.LICENCE_CHANGE => LogAction.LICENCE_CHANGE
                ,TransactionLogActionType.RELOAD_PARAM => LogAction.RELOAD_PARAM
                ,TransactionLogActionType.KEY_TABLE_CONFIG => LogAction.KEY_TABLE_CONFIG
                ,TransactionLogActionType.SCH_OFFLINE_1 => LogAction.SCH_OFFLINE_1
                ,TransactionLogActionType.SCH_OFFLINE_2 => LogAction.SCH_OFFLINE_2
                ,TransactionLogActionType.SCH_OFFLINE_3 => LogAction.SCH_OFFLINE_3
                ,TransactionLogActionType.SCH_OFFLINE_4 => LogAction.SCH_OFFLINE_4
                ,TransactionLogActionType.SCH_OFFLINE_5 => LogAction.SCH_OFFLINE_5
                ,TransactionLogActionType.SCH_OFFLINE_6 => LogAction.SCH_OFFLINE_6
                ,TransactionLogActionType.SCH_OFFLINE_7 => LogAction.SCH_OFFLINE_7
                ,TransactionLogActionType.SCH_OFFLINE_8 => LogAction.SCH_OFFLINE_8
                ,TransactionLogActionType.ASYNC_MODE => LogAction.ASYNC_MODE
                ,TransactionLogActionType.CONFIG_SCHEDULES => LogAction.CONFIG_SCHEDULES
                ,TransactionLogActionType.DISPLAY_TXT_1 => LogAction.DISPLAY_TXT_1
                ,TransactionLogActionType.DISPLAY_TXT_2 => LogAction.DISPLAY_TXT_2
                ,TransactionLogActionType.STANBY_IMAGE_PATH => LogAction.STANBY_IMAGE_PATH
                ,TransactionLogActionType.SCREEN_SAVER => LogAction.SCREEN_SAVER
                ,TransactionLogActionType.DISPLAY_INFO_BAR => LogAction.DISPLAY_INFO_BAR
                ,TransactionLogActionType.DISPLAY_SYSTEM_INFOS => LogAction.DISPLAY_SYSTEM_INFOS
                ,TransactionLogActionType.INVERSE_VIDEO => LogAction.INVERSE_VIDEO
                ,TransactionLogActionType.JOB_CODE_ENABLE => LogAction.JOB_CODE_ENABLE
                ,TransactionLogActionType.JOB_CODE_OPTION => LogAction.JOB_CODE_OPTION
                ,TransactionLogActionType.JOB_CODE_MODE => LogAction.JOB_CODE_MODE
                ,TransactionLogActionType.MAIL_MODE => LogAction.MAIL_MODE
                ,TransactionLogActionType.MAIL_DST => LogAction.MAIL_DST
                ,TransactionLogActionType.MAIL_PORT => LogAction.MAIL_PORT
                ,TransactionLogActionType.MAIL_FROM => LogAction.MAIL_FROM
                ,TransactionLogActionType.JOB_CODE_LEN => LogAction.JOB_CODE_LEN
                ,TransactionLogActionType.CLOCK_CONF_MODE => LogAction.CLOCK_CONF_MODE
                ,TransactionLogActionType.ENABLE_ENTRY_TIME => LogAction.ENABLE_ENTRY_TIME
                ,TransactionLogActionType.ALERT_MODE => LogAction.ALERT_MODE
                ,TransactionLogActionType.ALERT_FORM => LogAction.ALERT_FORM
                ,TransactionLogActionType.ALERT_TO => LogAction.ALERT_TO
                ,TransactionLogActionType.ALERT_SUBJECT => LogAction.ALERT_SUBJECT
                ,TransactionLogActionType.ALERT_BODY => LogAction.ALERT_BODY
                ,
                _ => LogAction.UNDEFINED_EVENT
            };


        /// <summary>
        /// Reverse of the EventId mapping. Any terminal action without a case becomes
        /// EventId.UNDEFINED_EVENT, so a round trip keeps its value only for names listed in both
        /// directions.
        /// </summary>
        private EventId ToEventId(LogAction value) =>
            value switch
            {
                LogAction.ACCESS_ACTION_WD_01 => EventId.ACCESS_ACTION_WD_01
                ,LogAction.AUTHENTICATION_OK => EventId.AUTHENTICATION_OK
                ,LogAction.OUTPUTS_SETTING_01 => EventId.OUTPUTS_SETTING_01
                ,LogAction.OUTPUTS_SETTING_02 => EventId.OUTPUTS_SETTING_02
                ,LogAction.OUTPUTS_SETTING_03 => EventId.OUTPUTS_SETTING_03
                ,LogAction.OUTPUTS_SETTING_04 => EventId.OUTPUTS_SETTING_04
                ,LogAction.OUTPUTS_SETTING_05 => EventId.OUTPUTS_SETTING_05
                ,LogAction.OUTPUTS_SETTING_06 => EventId.OUTPUTS_SETTING_06
                ,LogAction.OUTPUTS_SETTING_07 => EventId.OUTPUTS_SETTING_07
                ,LogAction.OUTPUTS_SETTING_08 => EventId.OUTPUTS_SETTING_08
                ,LogAction.INPUTS_SETTING_01 => EventId.INPUTS_SETTING_01
                ,LogAction.INPUTS_SETTING_02 => EventId.INPUTS_SETTING_02
                ,LogAction.INPUTS_SETTING_03 => EventId.INPUTS_SETTING_03
                ,LogAction.INPUTS_SETTING_04 => EventId.INPUTS_SETTING_04
                ,LogAction.INPUTS_SETTING_05 => EventId.INPUTS_SETTING_05
                ,LogAction.INPUTS_SETTING_06 => EventId.INPUTS_SETTING_06
                ,LogAction.INPUTS_SETTING_07 => EventId.INPUTS_SETTING_07
                ,LogAction.INPUTS_SETTING_08 => EventId.INPUTS_SETTING_08
                ,LogAction.AUTHENTICATION_QUALITY => EventId.AUTHENTICATION_QUALITY
                ,LogAction.ATHENTICATION_DISPLAY_MODE => EventId.ATHENTICATION_DISPLAY_MODE
                ,LogAction.ANTI_TIMEOUT => EventId.ANTI_TIMEOUT
                ,LogAction.DISPLAY_NOISES => EventId.DISPLAY_NOISES
                ,LogAction.WIEGAND_FACILITY => EventId.WIEGAND_FACILITY
                ,LogAction.UNKNOWN_USER => EventId.UNKNOWN_USER
                ,LogAction.LICENCE_CHANGE => EventId.LICENCE_CHANGE
                ,LogAction.RELOAD_PARAM => EventId.RELOAD_PARAM
                ,LogAction.KEY_TABLE_CONFIG => EventId.KEY_TABLE_CONFIG
                ,LogAction.SCH_OFFLINE_1 => EventId.SCH_OFFLINE_1
                ,LogAction.SCH_OFFLINE_2 => EventId.SCH_OFFLINE_2
                ,LogAction.SCH_OFFLINE_3 => EventId.SCH_OFFLINE_3
                ,LogAction.SCH_OFFLINE_4 => EventId.SCH_OFFLINE_4
                ,LogAction.SCH_OFFLINE_5 => EventId.SCH_OFFLINE_5
                ,LogAction.SCH_OFFLINE_6 => EventId.SCH_OFFLINE_6
                ,LogAction.SCH_OFFLINE_7 => EventId.SCH_OFFLINE_7
                ,LogAction.SCH_OFFLINE_8 => EventId.SCH_OFFLINE_8
                ,LogAction.ASYNC_MODE => EventId.ASYNC_MODE
                ,LogAction.CONFIG_SCHEDULES => EventId.CONFIG_SCHEDULES
                ,LogAction.DISPLAY_TXT_1 => EventId.DISPLAY_TXT_1
                ,LogAction.DISPLAY_TXT_2 => EventId.DISPLAY_TXT_2
                ,LogAction.STANBY_IMAGE_PATH => EventId.STANBY_IMAGE_PATH
                ,LogAction.SCREEN_SAVER => EventId.SCREEN_SAVER
                ,LogAction.DISPLAY_INFO_BAR => EventId.DISPLAY_INFO_BAR
                ,LogAction.DISPLAY_SYSTEM_INFOS => EventId.DISPLAY_SYSTEM_INFOS
                ,LogAction.INVERSE_VIDEO => EventId.INVERSE_VIDEO
                ,LogAction.JOB_CODE_ENABLE => EventId.JOB_CODE_ENABLE
                ,LogAction.JOB_CODE_OPTION => EventId.JOB_CODE_OPTION
                ,LogAction.JOB_CODE_MODE => EventId.JOB_CODE_MODE
                ,LogAction.MAIL_MODE => EventId.MAIL_MODE
                ,LogAction.MAIL_DST => EventId.MAIL_DST
                ,LogAction.MAIL_PORT => EventId.MAIL_PORT
                ,LogAction.MAIL_FROM => EventId.MAIL_FROM
                ,LogAction.JOB_CODE_LEN => EventId.JOB_CODE_LEN
                ,LogAction.CLOCK_CONF_MODE => EventId.CLOCK_CONF_MODE
                ,LogAction.ENABLE_ENTRY_TIME => EventId.ENABLE_ENTRY_TIME
                ,LogAction.ALERT_MODE => EventId.ALERT_MODE
                ,LogAction.ALERT_FORM => EventId.ALERT_FORM
                ,LogAction.ALERT_TO => EventId.ALERT_TO
                ,LogAction.ALERT_SUBJECT => EventId.ALERT_SUBJECT
                ,LogAction.ALERT_BODY => EventId.ALERT_BODY
                ,LogAction.UNDEFINED_EVENT => EventId.UNDEFINED_EVENT,
                _ => EventId.UNDEFINED_EVENT
            };


        #endregion
    }
}
