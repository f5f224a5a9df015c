/*
 * Bridges the device's licence and file interfaces to the terminal object mTerminal, and also
 * holds the name-by-name translations between the application's event and transaction-log codes
 * and the terminal's LogAction values. Licence calls read from the terminal and return plain
 * strings, and GetLicenses also refreshes the cached Licenses array. File calls check the caller's
 * JALREVEXFile, convert it with ToMa5gFileDetails, set a timeout on the shared terminal and then
 * upload, download, delete or list. A download may set a caller-chosen timeout, which is why the
 * other file calls set mTimeout again first. Each failure leaves as a DeviceException, except a
 * download timeout, which becomes a DeviceConnectionException.
 */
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
        /// <summary>
        /// Returns the terminal's licence strings in the order the vector holds them and keeps a
        /// separate copy in Licenses. For example, with three cached licences and a terminal that
        /// now reports three different ones, the cache keeps the old three. With four reported, the
        /// cache is replaced by a copy of the four.
        /// </summary>
        string[] IConfigLicensesDevice.GetLicenses()
        {
            // The read, the copy and the cache update all sit inside this try, so a failure in any
            // of them reaches the caller as a DeviceException.
            try
            {
                // The licence list is copied out of the library's StringVector into a plain array
                // sized by its count.
                StringVector licensesVector = mTerminal.GetLicenses();
                // A terminal with no licences gives a zero-length array here, so the caller
                // receives an empty array rather than null.
                string[] licensesArray = new string[licensesVector.Count];
                // The array already has exactly Count slots, so copying the whole vector fills it
                // from the first slot to the last.
                licensesVector.CopyTo(licensesArray);

                // The cached Licenses copy is refreshed only when the count differs, so a change
                // that keeps the same number of licences leaves the old cache in place. A null
                // cache gives a null count, which never equals the array length, so the first call
                // always fills it.
                if (Licenses?.Count() != licensesArray.Count())
                    Licenses = (string[])licensesArray.Clone();

                // The returned array is not the cached one; Licenses holds a clone, so a caller
                // who edits the returned array does not change the cache.
                return licensesArray;
            }
            catch (Exception ex)
            {
                // Every terminal failure is rethrown as DeviceException with the message only; the
                // original exception type and stack are dropped.
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the licence identifier as a single descriptor string from the terminal. Unlike the
        /// file calls, no timeout is set before this read.
        /// </summary>
        string IConfigLicensesDevice.GetLicenseId()
        {
            // If the descriptor read throws, the method throws as well, so the empty initial value
            // is returned only if the read itself yields it.
            var licId = "";
            // Only the descriptor read is guarded, so the return below runs only after a
            // successful read.
            try
            {
                // The descriptor is looked up by the fixed key LICENSE_IDENTIFIER, and whatever
                // string the terminal returns is passed back unchanged.
                licId = mTerminal.GetDescriptorValue("LICENSE_IDENTIFIER");
            }
            catch (Exception ex)
            {
                // Only the message is kept when the read fails, so callers see a DeviceException
                // whatever the terminal raised.
                throw new DeviceException(ex.Message);
            }

            // The value read from the terminal is returned as it stands, with no trimming or
            // further checks.
            return licId;
        }

        /// <summary>
        /// Checks only for null, so an empty name or a zero-length data array passes and reaches
        /// the terminal. SubType and Action are optional; when null, ToMa5gFileDetails leaves them
        /// at the SDK object's defaults.
        /// </summary>
        void IConfigFilesDevice.LoadFile(JALREVEXFile file)
        {
            // Uploading needs type, name and content; a missing one is rejected before any traffic
            // reaches the terminal.
            if (file.Type == null || file.Name == null || file.Data == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            // The conversion sits inside the try as well, so a type or subtype that the converters
            // reject is caught below and thrown again as a new DeviceException with the same
            // message.
            try
            {
                // For example, an AUDIO file with subtype AUDIO_TAMPER becomes a CONFIG file with
                // subtype CONFIG_FOURTH_SOUND, and its bytes are wrapped in a ByteVector.
                var fileDetails = ToMa5gFileDetails(file);
                // The default timeout is reset on each call, since GetFile may have left a
                // caller-specific value on the terminal.
                mTerminal.SetTimeoutInMs(mTimeout);
                // The upload is the last step, so nothing is sent if the conversion or the timeout
                // call throws first.
                mTerminal.UploadFile(fileDetails);
            }
            catch (Exception ex)
            {
                // Catches everything, including the DeviceException from the converters, and keeps
                // only the message text.
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Fills file.Data from the terminal and leaves the caller's name, type, subtype and action
        /// as they were. For example, msTimeout 30000 sets a 30000 ms timeout on the terminal
        /// before the download, while null uses mTimeout.
        /// </summary>
        void IConfigFilesDevice.GetFile(ref JALREVEXFile file, uint? msTimeout)
        {
            // Only the type is required here; name and data may be null, since the data is filled
            // from the terminal's reply.
            if (file.Type == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            // Conversion, timeout and download are all guarded, so a subtype the converter rejects
            // fails as a DeviceException before any download.
            try
            {
                // Name is optional here. When it is null, the SDK object keeps its default name,
                // and the terminal picks the file from the fields that are set.
                var fileDetails = ToMa5gFileDetails(file);
                // An explicit timeout applies to this download only when given; null falls back to
                // the device-wide mTimeout. The value is set on the shared terminal before the
                // call, so it stays in force for later calls until reset.
                mTerminal.SetTimeoutInMs(msTimeout == null ? mTimeout : (uint)msTimeout);
                // file.Data is assigned only after the download returns, so on any failure the
                // caller's existing Data stays untouched.
                var fileReceived = mTerminal.DownloadFile(fileDetails);
                // Because file is passed by ref, the downloaded bytes replace file.Data in the
                // caller's own variable.
                file.Data = fileReceived.GetData().ToArray();
            }
            catch (CommunicationTimeoutException)
            {
                // A timeout is reported as a connection problem with a fixed resource message, and
                // the SDK text is dropped. This catch must come before the general one, because C#
                // does not allow a more specific catch after a catch that already covers its type.
                throw new DeviceConnectionException(AccessDeviceResources.ERROR_COMMUNICATION_TIMEOUT);
            }
            catch (Exception ex)
            {
                // Every other failure, including a converter rejection, becomes a DeviceException
                // carrying the original message.
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Removes one file from the terminal. Type and name must be present, and subtype and
        /// action are sent only when set. Data is ignored even when present, because the delete
        /// call gets only what ToMa5gFileDetails builds.
        /// </summary>
        void IConfigFilesDevice.EraseFile(JALREVEXFile file)
        {
            // Deleting needs type and name but no data.
            if (file.Type == null || file.Name == null)
                throw new DeviceException(AccessDeviceResources.CONFIG_FILE_BAD_PARAM);

            // As in LoadFile, converter exceptions raised inside this try are turned into a
            // DeviceException with the same message.
            try
            {
                // A null SubType leaves the SDK object's default subtype in place, so the terminal
                // receives no explicit subtype for the delete.
                var fileDetails = ToMa5gFileDetails(file);
                // The timeout is reset to the default for the same reason as in LoadFile.
                mTerminal.SetTimeoutInMs(mTimeout);
                // The delete runs last, after the timeout has been set, so a rejected type or
                // subtype never reaches the terminal.
                mTerminal.DeleteFile(fileDetails);
            }
            catch (Exception ex)
            {
                // Keeps only the message of whatever failed, whether it was the conversion, the
                // timeout call or the delete.
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Lists the files of one type on the terminal. For example, a request for AUDIO with a
        /// terminal entry of subtype CONFIG_SECOND_SOUND yields a file with type AUDIO, subtype
        /// AUDIO_VERIFICATION_SUCCEEDED and the entry's name. Terminal subtypes with no case in
        /// ToJALREVEXFileSubType come back as NO_SUBTYPE.
        /// </summary>
        void IConfigFilesDevice.GetFileList(FileType type, out List<JALREVEXFile> files)
        {
            // Everything, including the type conversion and the loop over the entries, is covered,
            // so any failure reaches the caller as a DeviceException.
            try
            {
                // The type is converted before the timeout is set and before the terminal is
                // asked. A type without a counterpart therefore fails at once, and DIAGNOSTIC_INFO
                // is requested as UNKNOWN.
                var ft = ToMaciFileType(type);
                // Only mTimeout is used here. A caller-chosen timeout cannot be given for listing,
                // unlike GetFile.
                mTerminal.SetTimeoutInMs(mTimeout);
                // The terminal is cast to ITerminal to reach RetrieveAvailableFiles. A null result
                // becomes an empty array, so the loop runs zero times and the caller gets an empty
                // list instead of an exception.
                var availableFiles = ((ITerminal)mTerminal)?.RetrieveAvailableFiles(ft) ?? new FileDetails[0];
                
                // The out list is assigned only after the retrieval succeeds. On any failure the
                // method throws, so the caller never sees a partly filled list.
                files = new List<JALREVEXFile>();
                // Entries are added in the order the terminal returned them. Each entry gets
                // exactly one JALREVEXFile, so the list length equals the number of entries.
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
                // On failure the partly built list is dropped together with the exception, and
                // only its message is passed on in the new DeviceException.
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
        /// UNKNOWN_EVENT and any value with no case both map to LogAction.LOG_ACTION_UNDEFINED, so a
        /// new EventId member falls back silently until a case is added here.
        /// </summary>
        private LogAction ToMaciLogAction(EventId value) =>
            value switch
            {
                EventId.DURESS_FINGER => LogAction.LOG_ACTION_DURESS_FINGER_DETECTED
                ,EventId.FAKE_FINGER => LogAction.LOG_ACTION_FAKE_FINGER_DETECTED
                ,EventId.USER_CONTROL_SUCCESSFUL => LogAction.LOG_ACTION_USER_CONTROL_SUCCESSFUL
                ,EventId.BIOMETRIC_MISMATCH => LogAction.LOG_ACTION_BIOMETRIC_MISMATCH
                ,EventId.PIN_MISMATCH => LogAction.LOG_ACTION_PIN_MISMATCH
                ,EventId.USER_ID_NOT_IN_DATABASE => LogAction.LOG_ACTION_USER_ID_NOT_IN_DB
                ,EventId.CONTROL_TIMED_OUT => LogAction.LOG_ACTION_CONTROL_TIMED_OUT
                ,EventId.REJECTED_BY_SCHEDULE => LogAction.LOG_ACTION_REJECTED_BY_SCHEDULE
                ,EventId.USER_TEMPORAL_VALIDITY_EXPIRED => LogAction.LOG_ACTION_TEMP_VALIDITY_EXPIRED
                ,EventId.USER_NOT_IN_WHITE_LIST => LogAction.LOG_ACTION_USER_NOT_IN_WHITE_LIST
                ,EventId.BLACK_LISTED_CARD => LogAction.LOG_ACTION_BLACK_LISTED_CARD
                ,EventId.FACE_NOT_DETECTED => LogAction.LOG_ACTION_FACE_NOT_DETECTED
                ,EventId.TRANSACTION_LOG_FILE_FULL => LogAction.LOG_ACTION_TRANSACTION_LOG_FULL
                ,EventId.CONTROLLER_FEEDBACK => LogAction.LOG_ACTION_CONTROLLER_FEEDBACK_ACTION
                ,EventId.JOB_CODE_CHECK_FAILURE => LogAction.LOG_ACTION_JOB_CODE_CHECK_FAILURE
                ,EventId.USER_RULE_CHECK_FAILURE => LogAction.LOG_ACTION_USER_RULE_CHECK_FAILURE
                ,EventId.DOOR_OPEN_FOR_TOO_LONG => LogAction.LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG
                ,EventId.FORCED_DOOR_OPEN => LogAction.LOG_ACTION_DOOR_FORCED_OPEN
                ,EventId.DOOR_CLOSED_AFTER_ALARM => LogAction.LOG_ACTION_DOOR_CLOSED_AFTER_ALARM
                ,EventId.DOOR_UNLOCKED => LogAction.LOG_ACTION_DOOR_UNLOCKED
                ,EventId.DOOR_LOCK_BACK => LogAction.LOG_ACTION_DOOR_LOCKED_BACK
                ,EventId.MANAGEMENT_MENU_LOGIN => LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGIN
                ,EventId.MANAGEMENT_MENU_LOGOUT => LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGOUT
                ,EventId.DATABASE_DELETED => LogAction.LOG_ACTION_DATABASE_DELETED
                ,EventId.ENROLLMENT_COMPLETED => LogAction.LOG_ACTION_ENROLLMENT_COMPLETED
                ,EventId.DELETION_COMPLETED => LogAction.LOG_ACTION_USER_DELETED
                ,EventId.USER_MODIFICATION_COMPLETED => LogAction.LOG_ACTION_USER_MODIFICATION_COMPLETED
                ,EventId.CONTACTLESS_CARD_ENCODED => LogAction.LOG_ACTION_CLS_CARD_ENCODED
                ,EventId.CONTACTLESS_CARD_RESET => LogAction.LOG_ACTION_CLS_CARD_RESET
                ,EventId.SETTINGS_CHANGED => LogAction.LOG_ACTION_SETTINGS_CHANGED
                ,EventId.CONTACTLESS_SECURITY_KEYS_RESET => LogAction.LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET
                ,EventId.SECURITY_POLICY_CHANGED => LogAction.LOG_ACTION_SECURITY_POLICY_CHANGED
                ,EventId.TAMPER_DETECTED => LogAction.LOG_ACTION_TAMPER_DETECTED
                ,EventId.TAMPER_CLEARED => LogAction.LOG_ACTION_TAMPER_CLEARED
                ,EventId.TERMINAL_BOOT_COMPLETED => LogAction.LOG_ACTION_TERMINAL_BOOT_COMPLETED
                ,EventId.FIRMWARE_UPGRADE => LogAction.LOG_ACTION_FIRMWARE_UPGRADE
                ,EventId.USER_ADDED => LogAction.LOG_ACTION_ADD_USER
                ,EventId.REBOOT_INITIATED => LogAction.LOG_ACTION_REBOOT_INITIATED
                ,EventId.MULTI_USER_INTERMEDIATE_ID => LogAction.LOG_ACTION_MULTI_USER_INTERMEDIATE_ID
                ,EventId.TRIGGERS_BLOCKED => LogAction.LOG_ACTION_TRIGGERS_BLOCKED
                ,EventId.TRIGGERS_BACK_TO_NORMAL => LogAction.LOG_ACTION_TRIGGERS_BACK_TO_NORMAL
                ,EventId.USR_TIMED_ANTI_PASSBACK => LogAction.LOG_ACTION_USR_TIMED_ANTI_PASSBACK
                ,EventId.SENSOR_RECOVERY_START => LogAction.LOG_ACTION_SENSOR_RECOVERY_START
                ,EventId.SENSOR_RECOVERY_END => LogAction.LOG_ACTION_SENSOR_RECOVERY_END
                ,EventId.SCRATCHED_SENSOR => LogAction.LOG_ACTION_SCRATCHED_SENSOR
                ,EventId.DIRTY_SENSOR => LogAction.LOG_ACTION_DIRTY_SENSOR
                ,EventId.TAMPER_SUSPENDED => LogAction.LOG_ACTION_TAMPER_SUSPENDED
                ,EventId.TAMPER_BACK_TO_MONITOR => LogAction.LOG_ACTION_TAMPER_BACK_TO_MONITOR
                ,EventId.PROTECTED_DATA_CLEARED_ON_CORRUPTION => LogAction.LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION
                ,EventId.INVALID_QR_CODE => LogAction.LOG_ACTION_INVALID_QR_CODE
                ,EventId.TOR_MODE_STARTED => LogAction.LOG_ACTION_TOR_MODE_STARTED
                ,EventId.TOR_MODE_FINISHED => LogAction.LOG_ACTION_TOR_MODE_FINISHED
                ,EventId.TOR_MODE_INTERRUPTED => LogAction.LOG_ACTION_TOR_MODE_INTERRUPTED
                ,EventId.TOR_MESSAGE_TO_CONTROLLER => LogAction.LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER
                ,EventId.INVALID_CARD => LogAction.LOG_ACTION_INVALID_CARD
                ,EventId.INVALID_USER_DATA => LogAction.LOG_ACTION_INVALID_USER_DATA
                ,EventId.USER_WITHOUT_MASK => LogAction.LOG_ACTION_USER_WITHOUT_MASK
                ,EventId.MASK_NOT_DETECTED => LogAction.LOG_ACTION_MASK_NOT_DETECTED
                ,EventId.SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE => LogAction.LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE
                ,EventId.UNKNOWN_EVENT => LogAction.LOG_ACTION_UNDEFINED,
                _ => LogAction.LOG_ACTION_UNDEFINED
            };

        /// <summary>
        /// Same mapping as the EventId overload, for transaction-log action types. There is no
        /// explicit LOG_ACTION_UNDEFINED case; every unlisted value, including any new member, becomes
        /// LogAction.LOG_ACTION_UNDEFINED.
        /// </summary>
        private LogAction ToMaciLogAction(TransactionLogActionType value) =>
            value switch
            {
                TransactionLogActionType.LOG_ACTION_DURESS_FINGER_DETECTED => LogAction.LOG_ACTION_DURESS_FINGER_DETECTED
                ,TransactionLogActionType.LOG_ACTION_FAKE_FINGER_DETECTED => LogAction.LOG_ACTION_FAKE_FINGER_DETECTED
                ,TransactionLogActionType.LOG_ACTION_USER_CONTROL_SUCCESSFUL => LogAction.LOG_ACTION_USER_CONTROL_SUCCESSFUL
                ,TransactionLogActionType.LOG_ACTION_BIOMETRIC_MISMATCH => LogAction.LOG_ACTION_BIOMETRIC_MISMATCH
                ,TransactionLogActionType.LOG_ACTION_PIN_MISMATCH => LogAction.LOG_ACTION_PIN_MISMATCH
                ,TransactionLogActionType.LOG_ACTION_USER_ID_NOT_IN_DB => LogAction.LOG_ACTION_USER_ID_NOT_IN_DB
                ,TransactionLogActionType.LOG_ACTION_CONTROL_TIMED_OUT => LogAction.LOG_ACTION_CONTROL_TIMED_OUT
                ,TransactionLogActionType.LOG_ACTION_REJECTED_BY_SCHEDULE => LogAction.LOG_ACTION_REJECTED_BY_SCHEDULE
                ,TransactionLogActionType.LOG_ACTION_TEMP_VALIDITY_EXPIRED => LogAction.LOG_ACTION_TEMP_VALIDITY_EXPIRED
                ,TransactionLogActionType.LOG_ACTION_USER_NOT_IN_WHITE_LIST => LogAction.LOG_ACTION_USER_NOT_IN_WHITE_LIST
                ,TransactionLogActionType.LOG_ACTION_BLACK_LISTED_CARD => LogAction.LOG_ACTION_BLACK_LISTED_CARD
                ,TransactionLogActionType.LOG_ACTION_FACE_NOT_DETECTED => LogAction.LOG_ACTION_FACE_NOT_DETECTED
                ,TransactionLogActionType.LOG_ACTION_TRANSACTION_LOG_FULL => LogAction.LOG_ACTION_TRANSACTION_LOG_FULL
                ,TransactionLogActionType.LOG_ACTION_CONTROLLER_FEEDBACK_ACTION => LogAction.LOG_ACTION_CONTROLLER_FEEDBACK_ACTION
                ,TransactionLogActionType.LOG_ACTION_JOB_CODE_CHECK_FAILURE => LogAction.LOG_ACTION_JOB_CODE_CHECK_FAILURE
                ,TransactionLogActionType.LOG_ACTION_USER_RULE_CHECK_FAILURE => LogAction.LOG_ACTION_USER_RULE_CHECK_FAILURE
                ,TransactionLogActionType.LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG => LogAction.LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG
                ,TransactionLogActionType.LOG_ACTION_DOOR_FORCED_OPEN => LogAction.LOG_ACTION_DOOR_FORCED_OPEN
                ,TransactionLogActionType.LOG_ACTION_DOOR_CLOSED_AFTER_ALARM => LogAction.LOG_ACTION_DOOR_CLOSED_AFTER_ALARM
                ,TransactionLogActionType.LOG_ACTION_DOOR_UNLOCKED => LogAction.LOG_ACTION_DOOR_UNLOCKED
                ,TransactionLogActionType.LOG_ACTION_DOOR_LOCKED_BACK => LogAction.LOG_ACTION_DOOR_LOCKED_BACK
                ,TransactionLogActionType.LOG_ACTION_MANAGEMENT_MENU_LOGIN => LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGIN
                ,TransactionLogActionType.LOG_ACTION_MANAGEMENT_MENU_LOGOUT => LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGOUT
                ,TransactionLogActionType.LOG_ACTION_DATABASE_DELETED => LogAction.LOG_ACTION_DATABASE_DELETED
                ,TransactionLogActionType.LOG_ACTION_ENROLLMENT_COMPLETED => LogAction.LOG_ACTION_ENROLLMENT_COMPLETED
                ,TransactionLogActionType.LOG_ACTION_USER_DELETED => LogAction.LOG_ACTION_USER_DELETED
                ,TransactionLogActionType.LOG_ACTION_USER_MODIFICATION_COMPLETED => LogAction.LOG_ACTION_USER_MODIFICATION_COMPLETED
                ,TransactionLogActionType.LOG_ACTION_CLS_CARD_ENCODED => LogAction.LOG_ACTION_CLS_CARD_ENCODED
                ,TransactionLogActionType.LOG_ACTION_CLS_CARD_RESET => LogAction.LOG_ACTION_CLS_CARD_RESET
                ,TransactionLogActionType.LOG_ACTION_SETTINGS_CHANGED => LogAction.LOG_ACTION_SETTINGS_CHANGED
                ,TransactionLogActionType.LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET => LogAction.LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET
                ,TransactionLogActionType.LOG_ACTION_SECURITY_POLICY_CHANGED => LogAction.LOG_ACTION_SECURITY_POLICY_CHANGED
                ,TransactionLogActionType.LOG_ACTION_TAMPER_DETECTED => LogAction.LOG_ACTION_TAMPER_DETECTED
                ,TransactionLogActionType.LOG_ACTION_TAMPER_CLEARED => LogAction.LOG_ACTION_TAMPER_CLEARED
                ,TransactionLogActionType.LOG_ACTION_TERMINAL_BOOT_COMPLETED => LogAction.LOG_ACTION_TERMINAL_BOOT_COMPLETED
                ,TransactionLogActionType.LOG_ACTION_FIRMWARE_UPGRADE => LogAction.LOG_ACTION_FIRMWARE_UPGRADE
                ,TransactionLogActionType.LOG_ACTION_ADD_USER => LogAction.LOG_ACTION_ADD_USER
                ,TransactionLogActionType.LOG_ACTION_REBOOT_INITIATED => LogAction.LOG_ACTION_REBOOT_INITIATED
                ,TransactionLogActionType.LOG_ACTION_MULTI_USER_INTERMEDIATE_ID => LogAction.LOG_ACTION_MULTI_USER_INTERMEDIATE_ID
                ,TransactionLogActionType.LOG_ACTION_TRIGGERS_BLOCKED => LogAction.LOG_ACTION_TRIGGERS_BLOCKED
                ,TransactionLogActionType.LOG_ACTION_TRIGGERS_BACK_TO_NORMAL => LogAction.LOG_ACTION_TRIGGERS_BACK_TO_NORMAL
                ,TransactionLogActionType.LOG_ACTION_USR_TIMED_ANTI_PASSBACK => LogAction.LOG_ACTION_USR_TIMED_ANTI_PASSBACK
                ,TransactionLogActionType.LOG_ACTION_RECOVERY_START => LogAction.LOG_ACTION_SENSOR_RECOVERY_START
                ,TransactionLogActionType.LOG_ACTION_RECOVERY_END => LogAction.LOG_ACTION_SENSOR_RECOVERY_END
                ,TransactionLogActionType.LOG_ACTION_SCRATCHED_SENSOR => LogAction.LOG_ACTION_SCRATCHED_SENSOR
                ,TransactionLogActionType.LOG_ACTION_DIRTY_SENSOR => LogAction.LOG_ACTION_DIRTY_SENSOR
                ,TransactionLogActionType.LOG_ACTION_TAMPER_SUSPENDED => LogAction.LOG_ACTION_TAMPER_SUSPENDED
                ,TransactionLogActionType.LOG_ACTION_TAMPER_BACK_TO_MONITOR => LogAction.LOG_ACTION_TAMPER_BACK_TO_MONITOR
                ,TransactionLogActionType.LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION => LogAction.LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION
                ,TransactionLogActionType.LOG_ACTION_INVALID_QR_CODE => LogAction.LOG_ACTION_INVALID_QR_CODE
                ,TransactionLogActionType.LOG_ACTION_TOR_MODE_STARTED => LogAction.LOG_ACTION_TOR_MODE_STARTED
                ,TransactionLogActionType.LOG_ACTION_TOR_MODE_FINISHED => LogAction.LOG_ACTION_TOR_MODE_FINISHED
                ,TransactionLogActionType.LOG_ACTION_TOR_MODE_INTERRUPTED => LogAction.LOG_ACTION_TOR_MODE_INTERRUPTED
                ,TransactionLogActionType.LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER => LogAction.LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER
                ,TransactionLogActionType.LOG_ACTION_INVALID_CARD => LogAction.LOG_ACTION_INVALID_CARD
                ,TransactionLogActionType.LOG_ACTION_INVALID_USER_DATA => LogAction.LOG_ACTION_INVALID_USER_DATA
                ,TransactionLogActionType.LOG_ACTION_USER_WITHOUT_MASK => LogAction.LOG_ACTION_USER_WITHOUT_MASK
                ,TransactionLogActionType.LOG_ACTION_MASK_NOT_DETECTED => LogAction.LOG_ACTION_MASK_NOT_DETECTED
                ,TransactionLogActionType.LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE => LogAction.LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE
                ,
                _ => LogAction.LOG_ACTION_UNDEFINED
            };


        /// <summary>
        /// Reverse of the EventId mapping. Any terminal action without a case becomes
        /// EventId.UNKNOWN_EVENT, so a round trip keeps its value only for names listed in both
        /// directions.
        /// </summary>
        private EventId ToEventId(LogAction value) =>
            value switch
            {
                LogAction.LOG_ACTION_DURESS_FINGER_DETECTED => EventId.DURESS_FINGER
                ,LogAction.LOG_ACTION_FAKE_FINGER_DETECTED => EventId.FAKE_FINGER
                ,LogAction.LOG_ACTION_USER_CONTROL_SUCCESSFUL => EventId.USER_CONTROL_SUCCESSFUL
                ,LogAction.LOG_ACTION_BIOMETRIC_MISMATCH => EventId.BIOMETRIC_MISMATCH
                ,LogAction.LOG_ACTION_PIN_MISMATCH => EventId.PIN_MISMATCH
                ,LogAction.LOG_ACTION_USER_ID_NOT_IN_DB => EventId.USER_ID_NOT_IN_DATABASE
                ,LogAction.LOG_ACTION_CONTROL_TIMED_OUT => EventId.CONTROL_TIMED_OUT
                ,LogAction.LOG_ACTION_REJECTED_BY_SCHEDULE => EventId.REJECTED_BY_SCHEDULE
                ,LogAction.LOG_ACTION_TEMP_VALIDITY_EXPIRED => EventId.USER_TEMPORAL_VALIDITY_EXPIRED
                ,LogAction.LOG_ACTION_USER_NOT_IN_WHITE_LIST => EventId.USER_NOT_IN_WHITE_LIST
                ,LogAction.LOG_ACTION_BLACK_LISTED_CARD => EventId.BLACK_LISTED_CARD
                ,LogAction.LOG_ACTION_FACE_NOT_DETECTED => EventId.FACE_NOT_DETECTED
                ,LogAction.LOG_ACTION_TRANSACTION_LOG_FULL => EventId.TRANSACTION_LOG_FILE_FULL
                ,LogAction.LOG_ACTION_CONTROLLER_FEEDBACK_ACTION => EventId.CONTROLLER_FEEDBACK
                ,LogAction.LOG_ACTION_JOB_CODE_CHECK_FAILURE => EventId.JOB_CODE_CHECK_FAILURE
                ,LogAction.LOG_ACTION_USER_RULE_CHECK_FAILURE => EventId.USER_RULE_CHECK_FAILURE
                ,LogAction.LOG_ACTION_DOOR_OPENED_FOR_TOO_LONG => EventId.DOOR_OPEN_FOR_TOO_LONG
                ,LogAction.LOG_ACTION_DOOR_FORCED_OPEN => EventId.FORCED_DOOR_OPEN
                ,LogAction.LOG_ACTION_DOOR_CLOSED_AFTER_ALARM => EventId.DOOR_CLOSED_AFTER_ALARM
                ,LogAction.LOG_ACTION_DOOR_UNLOCKED => EventId.DOOR_UNLOCKED
                ,LogAction.LOG_ACTION_DOOR_LOCKED_BACK => EventId.DOOR_LOCK_BACK
                ,LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGIN => EventId.MANAGEMENT_MENU_LOGIN
                ,LogAction.LOG_ACTION_MANAGEMENT_MENU_LOGOUT => EventId.MANAGEMENT_MENU_LOGOUT
                ,LogAction.LOG_ACTION_DATABASE_DELETED => EventId.DATABASE_DELETED
                ,LogAction.LOG_ACTION_ENROLLMENT_COMPLETED => EventId.ENROLLMENT_COMPLETED
                ,LogAction.LOG_ACTION_USER_DELETED => EventId.DELETION_COMPLETED
                ,LogAction.LOG_ACTION_USER_MODIFICATION_COMPLETED => EventId.USER_MODIFICATION_COMPLETED
                ,LogAction.LOG_ACTION_CLS_CARD_ENCODED => EventId.CONTACTLESS_CARD_ENCODED
                ,LogAction.LOG_ACTION_CLS_CARD_RESET => EventId.CONTACTLESS_CARD_RESET
                ,LogAction.LOG_ACTION_SETTINGS_CHANGED => EventId.SETTINGS_CHANGED
                ,LogAction.LOG_ACTION_CLS_CARD_SECURITY_KEY_RESET => EventId.CONTACTLESS_SECURITY_KEYS_RESET
                ,LogAction.LOG_ACTION_SECURITY_POLICY_CHANGED => EventId.SECURITY_POLICY_CHANGED
                ,LogAction.LOG_ACTION_TAMPER_DETECTED => EventId.TAMPER_DETECTED
                ,LogAction.LOG_ACTION_TAMPER_CLEARED => EventId.TAMPER_CLEARED
                ,LogAction.LOG_ACTION_TERMINAL_BOOT_COMPLETED => EventId.TERMINAL_BOOT_COMPLETED
                ,LogAction.LOG_ACTION_FIRMWARE_UPGRADE => EventId.FIRMWARE_UPGRADE
                ,LogAction.LOG_ACTION_ADD_USER => EventId.USER_ADDED
                ,LogAction.LOG_ACTION_REBOOT_INITIATED => EventId.REBOOT_INITIATED
                ,LogAction.LOG_ACTION_MULTI_USER_INTERMEDIATE_ID => EventId.MULTI_USER_INTERMEDIATE_ID
                ,LogAction.LOG_ACTION_TRIGGERS_BLOCKED => EventId.TRIGGERS_BLOCKED
                ,LogAction.LOG_ACTION_TRIGGERS_BACK_TO_NORMAL => EventId.TRIGGERS_BACK_TO_NORMAL
                ,LogAction.LOG_ACTION_USR_TIMED_ANTI_PASSBACK => EventId.USR_TIMED_ANTI_PASSBACK
                ,LogAction.LOG_ACTION_SENSOR_RECOVERY_START => EventId.SENSOR_RECOVERY_START
                ,LogAction.LOG_ACTION_SENSOR_RECOVERY_END => EventId.SENSOR_RECOVERY_END
                ,LogAction.LOG_ACTION_SCRATCHED_SENSOR => EventId.SCRATCHED_SENSOR
                ,LogAction.LOG_ACTION_DIRTY_SENSOR => EventId.DIRTY_SENSOR
                ,LogAction.LOG_ACTION_TAMPER_SUSPENDED => EventId.TAMPER_SUSPENDED
                ,LogAction.LOG_ACTION_TAMPER_BACK_TO_MONITOR => EventId.TAMPER_BACK_TO_MONITOR
                ,LogAction.LOG_ACTION_PROTECTED_DATA_CLEARED_ON_CORRUPTION => EventId.PROTECTED_DATA_CLEARED_ON_CORRUPTION
                ,LogAction.LOG_ACTION_INVALID_QR_CODE => EventId.INVALID_QR_CODE
                ,LogAction.LOG_ACTION_TOR_MODE_STARTED => EventId.TOR_MODE_STARTED
                ,LogAction.LOG_ACTION_TOR_MODE_FINISHED => EventId.TOR_MODE_FINISHED
                ,LogAction.LOG_ACTION_TOR_MODE_INTERRUPTED => EventId.TOR_MODE_INTERRUPTED
                ,LogAction.LOG_ACTION_TOR_MESSAGE_TO_CONTROLLER => EventId.TOR_MESSAGE_TO_CONTROLLER
                ,LogAction.LOG_ACTION_INVALID_CARD => EventId.INVALID_CARD
                ,LogAction.LOG_ACTION_INVALID_USER_DATA => EventId.INVALID_USER_DATA
                ,LogAction.LOG_ACTION_USER_WITHOUT_MASK => EventId.USER_WITHOUT_MASK
                ,LogAction.LOG_ACTION_MASK_NOT_DETECTED => EventId.MASK_NOT_DETECTED
                ,LogAction.LOG_ACTION_SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE => EventId.SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE
                ,LogAction.LOG_ACTION_UNDEFINED => EventId.UNKNOWN_EVENT,
                _ => EventId.UNKNOWN_EVENT
            };


        #endregion
    }
}
