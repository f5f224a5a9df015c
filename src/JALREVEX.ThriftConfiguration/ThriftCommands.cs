/*
 * Writes a series of Thrift command calls for a terminal into a file-backed stream, and in a
 * second pass replays the same calls to read the replies, turning each reply into a
 * CommandParameter result. A constructor flag picks the mode: the request file or the response
 * file under the temp folder is opened as a ManualStream and wrapped in one TBinaryProtocol. The
 * generic and factory clients share that protocol, so every call from either client lands in the
 * stream in the order it is made. In write mode WriteRequest issues the calls for each enabled
 * command, and GenerateDataJsonFile then encrypts the temporary file into the request file in a
 * chosen folder; CreateJSONSettingFile writes the JSON files that describe the job and does not
 * use the stream. In read mode ReadJSONResponse walks the same flags in the same order, so each
 * reader takes the reply to its own call, and then disposes the protocol and stream. All outcomes
 * are reported through Result, which forwards them to the plugin host log.
 */
using static JALREVEX.ThriftConfiguration.MA5G_factory_commands;
using static JALREVEX.ThriftConfiguration.MA5G_generic_commands;
using JALREVEX.PluginLoader;
using JALREVEX.ThriftConfiguration.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
    /// <summary>
    /// State lives only in readonly fields set by the constructor.
    /// EncryptTempAndGenerateRequestFile, HandleFileCreationError, ReadJSONResponse and
    /// ReadResponse dispose the protocol and stream, and nothing here opens them again, so one
    /// instance serves a single write pass or a single read pass.
    /// </summary>
    public class ThriftCommands
    {
        #region CONSTATNT    
        /// <summary>
        /// Dictionary key for config_set_params whose Variant carries 1 or 0 from IsErrorLogEnable.
        /// WriteRequestSetErrorLog and ReadResponseSetErrorLog both use this constant, so the
        /// dictionary written and the dictionary replayed share the same key text.
        /// </summary>
        private const string COMMAND_ERROR_LOG_ENABLED = "error_log.enabled";
        /// <summary>
        /// Key for the log level entry in the same dictionary; it is added only when the command's
        /// SetErrorLogLevel flag asks for the level to change.
        /// </summary>
        private const string COMMAND_ERROR_LOG_LEVEL = "error_log.debug_level";
        #endregion

        #region MEMBER

        /// <summary>
        /// Client reference for thrift generic commands
        /// </summary>
        private readonly MA5G_generic_commands.Client mGenClient;

        /// <summary>
        /// Client reference for thrift factory commands
        /// </summary>
        private readonly MA5G_factory_commands.Client mFactoryClient;

        /// <summary>
        /// Reference of plugin host
        /// </summary>
        private readonly IPluginHost mPluginHost;

        /// <summary>
        /// According to the configureation stack trace will logged for exceptions
        /// </summary>
        private readonly bool isStackTraceLogged;

        /// <summary>
        /// Transport over the request or response file chosen by the constructor. EncryptContent is
        /// called on it when the request file is produced, and several paths dispose it when a pass
        /// ends or fails.
        /// </summary>
        private readonly ManualStream mainStream;

        /// <summary>
        /// Binary protocol over mainStream, shared by mGenClient and mFactoryClient, so messages
        /// from both clients are written to and read from the same stream in the order the calls
        /// are made, and reader order must match writer order.
        /// </summary>
        private readonly TProtocol protocol;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="ThriftCommands"/> class.
        /// </summary>
        /// <param name="pluginHost">Reference to the terminal configuration plugin host</param>
        /// <param name="isUsbScriptWrite">True to write the request file, false to read the response file</param>
        public ThriftCommands(IPluginHost pluginHost, bool isUsbScriptWrite)
        {
            // Only one of the two configured file names is used per instance; isUsbScriptWrite
            // decides which, and both live under Path.GetTempPath.
            string path;
            if (isUsbScriptWrite)
            {
                // AppSettings returns null for a missing key, and Path.Combine throws
                // ArgumentNullException for a null part, so a missing ScriptRequestFile setting
                // makes construction fail here before any stream is opened.
                path = Path.Combine(Path.GetTempPath(), ConfigurationManager.AppSettings["ScriptRequestFile"]);
                // The second ManualStream argument is false for the request file and true for the
                // response file, so that flag and the chosen file always change together.
                mainStream = new ManualStream(path, false);
            }
            else
            {
                // Read mode uses the ScriptresponseFile setting under the same temp folder; the
                // same missing-key rule as in the write branch applies.
                path = Path.Combine(Path.GetTempPath(), ConfigurationManager.AppSettings["ScriptresponseFile"]);
                mainStream = new ManualStream(path, true);
            }
            // The protocol is created once and handed to both clients below, so there is a single
            // message sequence for the whole pass.
            protocol = new TBinaryProtocol(mainStream);
            // Used for every command in this class except the firmware upgrade.
            mGenClient = new MA5G_generic_commands.Client(protocol);
            // Used only by WriteSetFirmwareUpgrade and ReadResponseGetFirmwareUpgrade, which keeps
            // the upgrade call at the same position in both passes.
            mFactoryClient = new MA5G_factory_commands.Client(protocol);
            mPluginHost = pluginHost;
            // bool.Parse accepts only True or False, in any letter case and with surrounding white
            // space; a missing key gives null and throws ArgumentNullException, and any other text
            // throws FormatException, so the instance is never built with an unreadable setting.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"]);
        }

        #endregion

        #region PUBLIC METHODS       
        /// <summary>
        /// Public entry for the end of a write pass: call it after WriteRequest. It hands the
        /// instance's own stream and protocol to EncryptTempAndGenerateRequestFile, which disposes
        /// both on success and, through HandleFileCreationError, on failure, so the instance cannot
        /// write further commands afterwards.
        /// </summary>
        public bool GenerateDataJsonFile(string fileDialogPath, string tempFilePath, string encryptionKey)
        {
            // The result is true only when the encrypted request file was produced and the
            // temporary file was deleted without an exception.
            return EncryptTempAndGenerateRequestFile(fileDialogPath, tempFilePath, encryptionKey, mainStream, protocol);
        }

        /// <summary>
        /// File creation error
        /// </summary>
        /// <param name="logResult">log results</param>
        /// <param name="requestFileName">request file name</param>
        /// <param name="errMsg">error message</param>
        /// <param name="ex">exception details</param>
        public void FileCreationError(EnumLogLevel logResult, string requestFileName, string errMsg, Exception ex)
        {
            // Lets a caller abort a write pass from outside: the protocol and stream are released,
            // any partly written request file at requestFileName is removed, and the failure is
            // logged as errMsg followed by the FAILED text.
            HandleFileCreationError(logResult, requestFileName, errMsg, mainStream, protocol, ex);
        }

        /// <summary>
        /// Handles the file creation error.
        /// </summary>
        /// <param name="logResult">The log result.</param>
        /// <param name="requestFileName">Name of the request file.</param>
        /// <param name="errMsg">The err MSG.</param>
        /// <param name="mainStream">The main stream.</param>
        /// <param name="protocol">The protocol.</param>
        /// <param name="ex">The ex.</param>
        private void HandleFileCreationError(EnumLogLevel logResult, string requestFileName, string errMsg, ManualStream mainStream, TProtocol protocol, Exception ex)
        {
            // The protocol is released before the stream it wraps, the same order the success path
            // uses, and both are released before the file is touched.
            protocol.Dispose();
            mainStream.Dispose();
            // File.Delete does not throw for a file that does not exist, but throws for a path
            // whose folder is missing; the existence check skips the call whenever the file was
            // never created.
            if (File.Exists(requestFileName))
            {
                File.Delete(requestFileName);
            }
            // With ERROR level and an exception, Result writes the exception detail as one log
            // entry and this message as a second one.
            Result(logResult, errMsg + ThriftConfigurationResources.FAILED, ex);
        }

        /// <summary>
        /// Encrypts the temporary file into the request file in the selected folder.
        /// </summary>
        /// <param name="fileDialogPath">Selected folder.</param>
        /// <param name="tempFilePath">Temporary file path.</param>
        /// <param name="encryptionKey">Encryption key.</param>
        /// <param name="mainStream">The main stream.</param>
        /// <param name="protocol">The protocol.</param>
        /// <returns>True if the request file was generated, otherwise false</returns>
        private bool EncryptTempAndGenerateRequestFile(string fileDialogPath, string tempFilePath, string encryptionKey, ManualStream mainStream, TProtocol protocol)
        {
            // errMsg is only a prefix; SUCCESS or FAILED is appended once the outcome is known,
            // giving one log line per outcome.
            string errMsg = ThriftConfigurationResources.FILE_ENCRYPTION + " : ";
            // The request file takes the same configured name the constructor used inside the temp
            // folder, but is placed in the folder the user picked.
            string requestFileName = Path.Combine(fileDialogPath, ConfigurationManager.AppSettings["ScriptRequestFile"]);
            try
            {
                // The protocol is released first, so no further Thrift writes go through it while
                // EncryptContent reads tempFilePath and writes the encrypted requestFileName using
                // encryptionKey.
                protocol.Dispose();
                mainStream.EncryptContent(tempFilePath, requestFileName, encryptionKey);
                // The stream is disposed only after EncryptContent returned, since the encryption
                // call is made on the stream object itself.
                mainStream.Dispose();
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                // The temporary file is deleted after success is logged; the catch below deletes
                // it as well, so tempFilePath is removed on both the success and the failure path.
                File.Delete(tempFilePath);
                return true;
            }
            catch (Exception ex)
            {
                // The temporary file is removed first, then HandleFileCreationError disposes the
                // protocol and stream, deletes any partly written request file and logs the
                // exception.
                File.Delete(tempFilePath);
                HandleFileCreationError(EnumLogLevel.ERROR, requestFileName, errMsg, mainStream, protocol, ex);
                // False tells the caller that no usable request file exists in the chosen folder.
                return false;
            }
        }

        /// <summary>
        /// Writes the request.
        /// </summary>
        /// <param name="configParameter">The configuration parameter.</param>
        public void WriteRequest(ConfigurationParameter configParameter)
        {
            // Commands are written in a fixed order, one Thrift call or a group of calls per
            // enabled flag. ReadResponse checks the same flags in the same order and each reader
            // there takes the reply to its own call, so a new command must be added at the same
            // position in both methods or every later reply is read by the wrong reader.
            if (configParameter.WriteFirmwareUpgrade)
            {
                // Firmware upgrade is written first and goes through mFactoryClient; every other
                // command uses mGenClient, all on the shared protocol.
                WriteSetFirmwareUpgrade(configParameter.SetFirmwareUpgrade);
            }

            if (configParameter.WriteUnsecureSSLCommand)
            {
                // Takes nothing from configParameter: the same fixed one-entry parameter
                // dictionary is written every time the flag is set.
                WriteRequestUnsecureSSL();
            }
            if (configParameter.WriteSetIPCommand)
            {
                // A null SetIPCommandParameters is not checked here; WriteRequestSetIP raises
                // ArgumentNullException inside its own try, logs the failure and writes no call.
                WriteRequestSetIP(configParameter.SetIPCommandParameters);
            }

            if (configParameter.WriteResetCommand)
            {
                // Only items with IsSelected set are sent. When none are selected no call is
                // written, and ReadResponseReset makes the same check before its call, so no reply
                // is read for it either.
                WriteRequestReset(configParameter.ResetCommandPerameter.ResetCommandParameterItems);
            }

            if (configParameter.WriteResetCryptographicKeyCommand)
            {
                // Same selection rule as the reset command, applied to the cryptographic key
                // types; an empty selection writes nothing and is logged as a failure.
                WriteRequestCryptographicKeyReset(configParameter.ResetCryptographicKeys.ResetCryptographickeyType);
            }

            if (configParameter.WriteDiagnosticsFileCommand)
            {
                // The request is a single file_get call; its reply may span several chunks, which
                // ReadResponseGetDiagnosticsFile collects in a loop.
                WriteRequestGetDiagnosticsFile();
            }
            if (configParameter.WriteSetErrorLogCommand)
            {
                // Writes a single config_set_params call whose dictionary holds zero, one or two
                // entries, depending on the two flags inside the parameters.
                WriteRequestSetErrorLog(configParameter.SetErrorLogCommandParameters);
            }
            if (configParameter.WriteGetIPCommand)
            {
                // Writes one terminal_get_configuration call, or two when GetWiFi is set;
                // ReadResponseGetIP reads either one or two replies to match.
                WriteRequestGetIP(configParameter.GetIPCommandParameters);
            }
            if (configParameter.WriteGetProtocolCommand)
            {
                // The only writer that rethrows errors other than EndOfFile, so such a failure
                // leaves WriteRequest at this point and none of the commands below it are written.
                WriteRequestGetProtocol(configParameter.ChangeProtocolCommandParameters);
            }

            if (configParameter.WriteHolidaySchedule)
            {
                // Schedule lists are passed through as lists of Thrift structs without changes;
                // only a null list is rejected inside the writer.
                WriteHolidaySchedule(configParameter.HolidayScheduleCommand.HolidayScheduleParamater);
            }

            if (configParameter.WriteDoorOpenSchedule)
            {
                WriteDoorOpenSchedule(configParameter.DoorOpenScheduleCommand.DoorOpenScheduleParamater);
            }

            if (configParameter.WriteAccessSchedule)
            {
                WriteAccessSchedule(configParameter.AccessScheduleCommand.AccessScheduleParamater);
            }

            if (configParameter.WriteVideoConfig)
            {
                // The list of Video_phone_params is sent in one config_set_video_phone_params
                // call.
                WriteVideoConfigParameter(configParameter.VideoCommand.VideoCommandParameter);
            }

            if (configParameter.WriteEventConfig)
            {
                // Event settings and job codes share one method name; this Dictionary argument
                // selects the overload that calls events_set_config.
                WriteEventConfigurationParameter(configParameter.EventConfigurationCommand.EventConfigParam);
            }

            if (configParameter.WriteJobCodeConfig)
            {
                // This List<Jobcode_list> argument selects the overload that calls
                // job_code_load_lists, so the two flags write different Thrift calls through the
                // same name.
                WriteEventConfigurationParameter(configParameter.JobCodeConfigurationCommand.JobCodeCommandParameter);
            }

            if (configParameter.WritePasswordConfig)
            {
                // Id, old and new password are taken from PasswordCommand and sent in one
                // password_set call.
                WritePassword(configParameter.PasswordCommand.Id, configParameter.PasswordCommand.OldPasswordParameter, configParameter.PasswordCommand.NewPasswordParameter);
            }

            if (configParameter.WriteWiFiAccessPointConfig)
            {
                // WIFISettings already is a Thrift WIFI_settings value and becomes the only
                // assigned part of a Terminal_configuration.
                WriteWIFIAccessPoint(configParameter.WifiAccessPointCommand.WIFISettings);
            }

            if (configParameter.WriteSerialSettingConfig)
            {
                // Serial settings are likewise sent as the only assigned part of a
                // Terminal_configuration.
                WriteSerialSetting(configParameter.SerialSettingCommand.SerialSetting);
            }

            if (configParameter.WriteIpSettingConfig)
            {
                // Each IP setting becomes its own terminal_set_configuration call, in list order;
                // ReadIPSettingsConfigResponse makes one call per entry in the same order, so the
                // replies line up.
                foreach (var ipsetting in configParameter.IpSettingCommand.IpSettings)
                {
                    WriteIPSetting(ipsetting);
                }
            }

            if (configParameter.WriteMobileSettingConfig)
            {
                // Mobile network settings are sent as the only assigned part of a
                // Terminal_configuration.
                WriteMobileSetting(configParameter.MobileSettingCommand.MobileNetworkSetting);
            }

            if (configParameter.WriteWiegandConfig)
            {
                // Five command groups share WriteKeyConfigurationParameter: Wiegand, controller
                // feedback, user controller, contactless card and device key. Each passes its own
                // dictionary and its own resource text, which only labels the log lines.
                WriteKeyConfigurationParameter(configParameter.WiegandConfigCommand.KeyConfigParamater, ThriftConfigurationResources.WRITE_WIEGAND_SETTINGS);
            }
            if (configParameter.WriteControllerFeedbackConfig)
            {
                WriteKeyConfigurationParameter(configParameter.ControllerFeedbackCommand.KeyConfigParamater, ThriftConfigurationResources.WRITE_CONTROLLER_FEEDBACK_SETTINGS);
            }
            if (configParameter.WriteUserControllerConfig)
            {
                WriteKeyConfigurationParameter(configParameter.UserControllerCommand.KeyConfigParamater, ThriftConfigurationResources.WRITE_USER_CONTROLLER_SETTINGS);
            }
            if (configParameter.WriteDateTime)
            {
                // WriteDateTime receives the whole configParameter and reads DateTimeCommand from
                // it itself.
                WriteDateTime(configParameter);
            }

            if (configParameter.WriteFile)
            {
                // Each file object is written as its own chunk sequence. An empty FileCommand list
                // writes nothing, while a null list throws NullReferenceException from this
                // foreach, which is outside any handler in this method.
                foreach (var file in configParameter.FileCommand)
                {
                    WriteFile(file);
                }
            }

            if (configParameter.WritePassphrase)
            {
                // An empty passphrase is skipped, so zero, one or two passphrase_set calls are
                // written. The test compares with string.Empty only, so a null passphrase is still
                // sent.
                if (configParameter.PassphraseCommand.pwdPassphraseSSLProfile0 != string.Empty)
                {
                    WritePassphrase(Passphrase_id.SSL_profile_0, configParameter.PassphraseCommand.pwdPassphraseSSLProfile0);
                }

                if (configParameter.PassphraseCommand.pwdPassphraseSSLProfile1 != string.Empty)
                {
                    WritePassphrase(Passphrase_id.SSL_profile_1, configParameter.PassphraseCommand.pwdPassphraseSSLProfile1);
                }
            }
            if (configParameter.WriteContactlessCardConfig)
            {
                WriteKeyConfigurationParameter(configParameter.ContactlessCardCommand.KeyConfigParamater, ThriftConfigurationResources.WRITE_CONTACTLESSCARD_SETTINGS);
            }

            if (configParameter.WriteAuthorizeIp)
            {
                // Single addresses are written first, then ranges, IPv4 before IPv6; ReadResponse
                // walks the same lists in the same order and adds one result per item.
                if (configParameter.AuthorizeIPCommand.AuthorizeIP4Addresses.Count != 0)
                {
                    foreach (var ipv4addr in configParameter.AuthorizeIPCommand.AuthorizeIP4Addresses)
                    {
                        WriteAuthorizeIp(ipv4addr, null, null, false);
                    }
                }

                // Zip pairs the start and end lists by index and stops at the shorter list: three
                // start addresses with two end addresses give two ranges, and the third start
                // address is never written.
                var zippedListipv4 = configParameter.AuthorizeIPCommand.AuthorizeIP4StartIpRange.Zip(configParameter.AuthorizeIPCommand.AuthorizeIP4EndIpRange, (startip, endip) => new KeyValuePair<string, string>(startip, endip));
                if (zippedListipv4.Any())
                {
                    foreach (var iprange in zippedListipv4)
                    {
                        // A range call passes null for the single address, so WriteAuthorizeIp
                        // skips its single-address branch.
                        WriteAuthorizeIp(null, iprange.Key, iprange.Value, false);
                    }
                }

                if (configParameter.AuthorizeIPCommand.AuthorizeIP6Addresses.Count != 0)
                {
                    foreach (var ipv6addr in configParameter.AuthorizeIPCommand.AuthorizeIP6Addresses)
                    {
                        WriteAuthorizeIp(ipv6addr, null, null, true);
                    }
                }

                // Same pairing for IPv6 ranges; isIPV6 only changes the log label, the Thrift
                // calls are the same.
                var zippedListipv6 = configParameter.AuthorizeIPCommand.AuthorizeIP6StartIpRange.Zip(configParameter.AuthorizeIPCommand.AuthorizeIP6EndIpRange, (startip, endip) => new KeyValuePair<string, string>(startip, endip));
                if (zippedListipv6.Any())
                {
                    foreach (var iprange in zippedListipv6)
                    {
                        WriteAuthorizeIp(null, iprange.Key, iprange.Value, true);
                    }
                }
            }
            if (configParameter.WriteDeviceKeyConfig)
            {
                WriteKeyConfigurationParameter(configParameter.DeviceKeyConfigCommand.KeyConfigParamater, ThriftConfigurationResources.WRITE_DEVICE_KEY_SETTINGS);
            }

            if (configParameter.WriteContactlessKeyConfig)
            {
                // Only the key groups that are present are copied into the Thrift struct, and a
                // null group is never assigned. ReadContactlessKeyConfigResponse builds the struct
                // the same way before its key_load call.
                Crypto_keys crypto_Keys = new Crypto_keys();
                if (configParameter.ContactlessKeyConfigCommand.DESFire_keys != null)
                {
                    crypto_Keys.Desfire_keys = configParameter.ContactlessKeyConfigCommand.DESFire_keys;
                }
                if (configParameter.ContactlessKeyConfigCommand.MiFare_keys != null)
                {
                    crypto_Keys.Mifare_keys = configParameter.ContactlessKeyConfigCommand.MiFare_keys;
                }
                if (configParameter.ContactlessKeyConfigCommand.DESFire_AES_keys != null)
                {
                    crypto_Keys.Aes128_keys = configParameter.ContactlessKeyConfigCommand.DESFire_AES_keys;
                }
                if (configParameter.ContactlessKeyConfigCommand.IClass_keys != null)
                {
                    crypto_Keys.Iclass_keys = configParameter.ContactlessKeyConfigCommand.IClass_keys;
                }
                if (configParameter.ContactlessKeyConfigCommand.L1_keys != null)
                {
                    crypto_Keys.L1_keys = configParameter.ContactlessKeyConfigCommand.L1_keys;
                }
                if (configParameter.ContactlessKeyConfigCommand.USB_keys != null)
                {
                    crypto_Keys.Usb_script_keys = configParameter.ContactlessKeyConfigCommand.USB_keys;
                }
                // All present key groups travel in one key_load call.
                WriteContactlessKeyConfigurationParameter(crypto_Keys);
            }
        }

        /// <summary>
        /// To get date and time in thrift
        /// </summary>
        /// <param name="dt">date and time</param>
        /// <returns>It's return date and time in thrift</returns>
        public static Date_time GetThriftDateTime(DateTime dt)
        {
            // Each part is cast to short; DateTime keeps Year within 1 to 9999, so every field
            // fits. Sub-second parts are dropped: 14:05:09.750 gives Hour 14, Minute 5, Second 9.
            return new Date_time
            {
                Year = (short)dt.Year,
                Month = (short)dt.Month,
                Day = (short)dt.Day,
                Hour = (short)dt.Hour,
                Minute = (short)dt.Minute,
                Second = (short)dt.Second
            };
        }


        /// <summary>
        /// Public entry for the read pass: the instance must have been built with isUsbScriptWrite
        /// false, so that the protocol sits on the response file.
        /// </summary>
        public CommandResponseResult ReadJSONResponse(CommandResponseResult commandResponseResult, string errMsg, RootUsb root, string tempFilePath)
        {

            try
            {
                // ReadResponse gets the instance's own stream and protocol and disposes both when
                // it reaches its end.
                return ReadResponse(commandResponseResult, errMsg, root, tempFilePath, mainStream, protocol);

            }
            catch (Exception)
            {
                // When an exception escapes ReadResponse the protocol and stream are disposed here
                // instead, so both paths end with them released; throw; then passes the original
                // exception and stack trace to the caller. tempFilePath is not deleted on this
                // path.
                protocol.Dispose();
                mainStream.Dispose();
                throw;

            }
        }

        /// <summary>
        /// Replays, for each enabled flag, the call that WriteRequest wrote, and each reader adds
        /// its outcome to commandResponseResult. root.ConfigParameter must hold the same settings
        /// the request was written from, since its flags decide which replies are read and in which
        /// order. The stream and protocol parameters shadow the fields of the same name;
        /// ReadJSONResponse passes the fields themselves.
        /// </summary>
        public CommandResponseResult ReadResponse(CommandResponseResult commandResponseResult, string errMsg, RootUsb root, string tempFilePath, ManualStream mainStream, TProtocol protocol)
        {
            // The flags are checked in exactly the order WriteRequest used; moving one branch
            // shifts every later reply onto the wrong reader.
            if (root.ConfigParameter.WriteFirmwareUpgrade)
            {
                ReadResponseGetFirmwareUpgrade(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteUnsecureSSLCommand)
            {
                ReadResultUnsecureSSL(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteSetIPCommand)
            {
                ReadResponseSetIP(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteResetCommand)
            {
                ReadResponseReset(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteResetCryptographicKeyCommand)
            {
                ReadResponseResetCryptographicKeys(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteDiagnosticsFileCommand)
            {
                // The diagnostics reader takes the whole result object because it also fills
                // GetDiagnosticsFileResult, not just the CommandParameterResults list.
                ReadResponseGetDiagnosticsFile(commandResponseResult, root);
            }
            if (root.ConfigParameter.WriteSetErrorLogCommand)
            {
                ReadResponseSetErrorLog(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteGetIPCommand)
            {
                // The Get IP reader also takes the whole result object, since it stores the
                // returned settings in GetIPConfigResult.
                ReadResponseGetIP(commandResponseResult, root);
            }
            if (root.ConfigParameter.WriteGetProtocolCommand)
            {
                // The protocol reader takes no root; its command name comes from a resource
                // string.
                ReadResponseGetProtocol(commandResponseResult.CommandParameterResults);
            }

            if (root.ConfigParameter.WriteHolidaySchedule)
            {
                ReadHolidayScheduleConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }

            if (root.ConfigParameter.WriteDoorOpenSchedule)
            {
                ReadDoorOpenScheduleConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }

            if (root.ConfigParameter.WriteAccessSchedule)
            {
                ReadAccessScheduleConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }

            if (root.ConfigParameter.WriteVideoConfig)
            {
                ReadVideoConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteEventConfig)
            {
                ReadEventConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteJobCodeConfig)
            {
                ReadJobcodeConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WritePasswordConfig)
            {
                ReadPassowrdResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteWiFiAccessPointConfig)
            {
                ReadWIFISettingsConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteSerialSettingConfig)
            {
                ReadSerialSettingsConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteIpSettingConfig)
            {
                // One result entry covers all IP settings together, although one reply is read per
                // setting.
                ReadIPSettingsConfigResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteMobileSettingConfig)
            {
                ReadMobileSettingsConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteWiegandConfig)
            {
                ReadWiegandConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteControllerFeedbackConfig)
            {
                ReadControllerFeedbackConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteUserControllerConfig)
            {
                ReadUserControllerConfigurationResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteDateTime)
            {
                ReadDateTimeResponse(commandResponseResult.CommandParameterResults, root);
            }

            if (root.ConfigParameter.WriteFile)
            {
                // Adds one result entry per file in FileCommand.
                ReadFileConfigResponse(commandResponseResult.CommandParameterResults, root);
            }

            if (root.ConfigParameter.WritePassphrase)
            {
                // One result entry covers both passphrase profiles.
                ReadSetPassphraseResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteContactlessCardConfig)
            {
                ReadContactlessCardConfigResponse(commandResponseResult.CommandParameterResults, root);
            }
            if (root.ConfigParameter.WriteAuthorizeIp)
            {
                // One result entry is added per single address and per range, so the list grows by
                // the number of authorized IP items read.
                if (root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP4Addresses.Count != 0)
                {
                    foreach (var ipv4addr in root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP4Addresses)
                    {
                        ReadAuthorizedIpResponse(commandResponseResult.CommandParameterResults, root, ipv4addr, null, null, false);
                    }
                }

                var zippedListipv4 = root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP4StartIpRange.Zip(root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP4EndIpRange, (startip, endip) => new KeyValuePair<string, string>(startip, endip));
                if (zippedListipv4.Any())
                {
                    foreach (var iprange in zippedListipv4)
                    {
                        ReadAuthorizedIpResponse(commandResponseResult.CommandParameterResults, root, null, iprange.Key, iprange.Value, false);
                    }
                }

                if (root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP6Addresses.Count != 0)
                {
                    foreach (var ipv6addr in root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP6Addresses)
                    {
                        ReadAuthorizedIpResponse(commandResponseResult.CommandParameterResults, root, ipv6addr, null, null, true);
                    }
                }

                var zippedListipv6 = root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP6StartIpRange.Zip(root.ConfigParameter.AuthorizeIPCommand.AuthorizeIP6EndIpRange, (startip, endip) => new KeyValuePair<string, string>(startip, endip));
                if (zippedListipv6.Any())
                {
                    foreach (var iprange in zippedListipv6)
                    {
                        ReadAuthorizedIpResponse(commandResponseResult.CommandParameterResults, root, null, iprange.Key, iprange.Value, true);
                    }
                }
            }
            if (root.ConfigParameter.WriteDeviceKeyConfig)
            {
                ReadDeviceKeyConfigurationParameter(commandResponseResult.CommandParameterResults, root);
            }
            // Contactless key configuration is the last command in both passes.
            if (root.ConfigParameter.WriteContactlessKeyConfig) { ReadContactlessKeyConfigResponse(commandResponseResult.CommandParameterResults, root); }

            // The protocol and stream are disposed only after every reader has run; the readers
            // catch errors from their own calls, so one failed command still lets the remaining
            // replies be read.
            protocol.Dispose();
            mainStream.Dispose();
            // Per-command outcomes are in CommandParameterResults; this entry only records that
            // the pass reached its end, with errMsg supplied by the caller as the prefix.
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
            // tempFilePath is deleted only on this path; when an exception escapes,
            // ReadJSONResponse disposes the stream and rethrows without deleting it.
            File.Delete(tempFilePath);
            return commandResponseResult;
        }

        /// <summary>
        /// Used for create json file for usb configuration
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <param name="configParameter">configuration parameter</param>
        /// <returns>Returns true if the creation is success otherwise false</returns>
        public bool CreateJSONSettingFile(string filePath, ConfigurationParameter configParameter)
        {
            // errMsg is a prefix; each outcome below appends SUCCESS or FAILED to it.
            string errMsg = ThriftConfigurationResources.JSON_FILE_CREATE + " : ";

            // An empty path or a missing parameter object is logged as a failure, and no file is
            // written or copied.
            if (String.IsNullOrEmpty(filePath) || configParameter == null)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED);
                return false;
            }

            // Both streams start null so the catch can tell which of them were opened before an
            // error.
            FileStream jsonFile = null;
            FileStream paramJsonFile = null;

            try
            {
                // The firmware image is copied beside the JSON files under its bare file name,
                // overwriting any file of that name; WriteSetFirmwareUpgrade sends the same bare
                // name through Path.GetFileName. A source file that does not exist is skipped
                // without an error.
                if (configParameter.WriteFirmwareUpgrade)
                {
                    string SourceFileName = configParameter.SetFirmwareUpgrade.FileName;
                    string filename = Path.GetFileName(SourceFileName);
                    string DestFileName = Path.Combine(filePath, filename);
                    if (File.Exists(SourceFileName))
                    {
                        File.Copy(SourceFileName, DestFileName, true);
                    }
                }

                string paramJsonpath = filePath + ConfigurationManager.AppSettings["JSONParamConfigFileName"];
                string jsonpath = filePath + ConfigurationManager.AppSettings["JSONConfigFileName"];
                // The request and response file names are the same settings the constructor uses,
                // so the JSON names exactly the files the two passes work on.
                string requestfile = ConfigurationManager.AppSettings["ScriptRequestFile"];
                string responsefile = ConfigurationManager.AppSettings["ScriptresponseFile"];

                // The root JSON only records the request and response file names; the full command
                // set goes into the separate parameter JSON file.
                RootUsb root = new RootUsb
                {
                    stream = new USBConfig()
                    {
                        request_file = requestfile,
                        response_file = responsefile
                    }
                };
                // FileMode.Create replaces an existing file or creates a new one, so a second run
                // over the same folder overwrites the previous JSON files.
                jsonFile = new FileStream(jsonpath, FileMode.Create);
                paramJsonFile = new FileStream(paramJsonpath, FileMode.Create);

                // DataContractJsonSerializer writes each object in its data-contract form directly
                // into the opened stream.
                new DataContractJsonSerializer(typeof(RootUsb)).WriteObject(jsonFile, root);
                new DataContractJsonSerializer(typeof(ConfigurationParameter)).WriteObject(paramJsonFile, configParameter);
                // The streams are closed explicitly because there is no using block; the catch
                // closes whichever of the two was opened before the error.
                jsonFile.Close();
                paramJsonFile.Close();
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                return true;
            }
            catch (Exception ex)
            {
                if (jsonFile != null)
                {
                    jsonFile.Close();
                }
                if (paramJsonFile != null)
                {
                    paramJsonFile.Close();
                }
                // Any failure, from the copy, the open or the serialization, is logged with its
                // exception and reported as false.
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes one config_set_params call with a single fixed key set to Int32 value 1;
        /// ReadResultUnsecureSSL sends the identical dictionary in the read pass. Errors are logged
        /// and not thrown, so WriteRequest carries on with the next command.
        /// </summary>
        private void WriteRequestUnsecureSSL()
        {
            string errMsg = ThriftConfigurationResources.WRITE_UNSECURE_SSL + " : ";
            try
            {
                Variant trueSSLstate = new Variant { Int32_value = 1 };
                Dictionary<string, Variant> dict = new Dictionary<string, Variant>
                {
                    { "comm_channels_state.TCP", trueSSLstate }
                };
                // Each generated client call sends its request and then reads a reply through the
                // shared protocol; the handlers below decide which transport errors are reported.
                mGenClient.config_set_params(dict);
            }
            catch (TTransportException e)
            {
                // A TTransportException of type EndOfFile is not logged; the method falls through
                // to the success entry below as if the call had completed.
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for writing the switch protocol thrift command with the chosen protocol
        /// </summary>
        private void WriteRequestGetProtocol(ChangeProtocolCommandParameter changeProtocolParameter)
        {
            // errMsg labels both the failure and the success entries of this command.
            string errMsg = ThriftConfigurationResources.WRITE_GET_PROTOCOL + " : ";
            try
            {
                // The returned Terminal_protocol is discarded while writing;
                // ReadResponseGetProtocol reads the reply and reports it.
                _ = mGenClient.terminal_switch_protocol(changeProtocolParameter.SelectedChangeProtocolParameter.TerminalProtocolOption);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    // throw; keeps the original exception and stack trace; nothing in WriteRequest
                    // catches it, so the exception reaches WriteRequest's caller.
                    throw;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                // Any other failure is rethrown in the same way, after being logged.
                throw;
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestReset which writes GUI Reset via thrift command
        /// </summary>
        /// <param name="lstResetParameter">Reset Parameter</param>
        public void WriteRequestReset(List<ResetParameterItems> lstResetParameter)
        {
            string errMsg = ThriftConfigurationResources.WRITE_RESET_COMMAND + " : ";
            try
            {
                // The selection is rebuilt from IsSelected on each call, in the order of
                // lstResetParameter.
                List<Terminal_reset_settings_type> resetList = new List<Terminal_reset_settings_type>();
                foreach (var item in lstResetParameter)
                {
                    if (item.IsSelected)
                    {
                        resetList.Add(item.ResetParameter);
                    }
                }

                // With nothing selected, the exception below is caught by the general handler, so
                // no reset call is written and the failure is only logged.
                if (resetList.Count == 0)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // reset_factory_settings takes the whole selection as one list, so any number of
                // selected types is a single Thrift call.
                mGenClient.reset_factory_settings(resetList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// Uses mFactoryClient, the only writer that does. The bare file name matches the copy that
        /// CreateJSONSettingFile places beside the JSON files.
        /// </summary>
        private void WriteSetFirmwareUpgrade(GetFirmwareUpgradeParameter firmwareUpgradeParam)
        {
            string errMsg = ThriftConfigurationResources.FIRMWARE_UPGRADE + " : ";
            try
            {
                // Path.GetFileName drops the folder part: C:\fw\image.bin becomes image.bin. A
                // null FileName gives null.
                string fileName = Path.GetFileName(firmwareUpgradeParam.FileName);
                mFactoryClient.start_upgrade_via_USB(fileName);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestGetIP which writes GUI Get IP via thrift command
        /// </summary>
        /// <param name="ipCommandParameter">GetIPCommand Parameter</param>
        private void WriteRequestGetIP(GetIPCommandParameter ipCommandParameter)
        {
            // The query object below is built before the try, so a null ipCommandParameter throws
            // NullReferenceException out of this method and out of WriteRequest.
            string errMsg = ThriftConfigurationResources.WRITE_GET_IP + " : ";

            // Get ethernet parameter
            Terminal_configuration_type tmlConfig = new Terminal_configuration_type
            {
                Ip_channel = (ipCommandParameter.GetEthernetChannel) ? IP_channel.ethernet : IP_channel.wifi,
                Ip_version = (ipCommandParameter.GetIPv4) ? Ip_version_type.ip_v4 : Ip_version_type.ip_v6,
                Settings_type = Terminal_settings_type.ip,
            };
            try
            {
                // Channel comes from GetEthernetChannel (ethernet, otherwise wifi) and version
                // from GetIPv4 (v4, otherwise v6), with the settings type ip. The returned
                // configuration is not used while writing.
                _ = mGenClient.terminal_get_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }


            //// Get WIFI parameter
            if (ipCommandParameter.GetWiFi)
            {
                try
                {
                    // The same object is reused with only Settings_type changed, so the Wi-Fi
                    // query keeps the channel and version of the IP query. It has its own try, so
                    // a failed IP query does not stop it from being written.
                    tmlConfig.Settings_type = Terminal_settings_type.wifi_cfg;
                    // This second call exists only when GetWiFi is set, which ReadResponseGetIP
                    // relies on when deciding whether a second reply must be read.
                    _ = mGenClient.terminal_get_configuration(tmlConfig);
                }
                catch (TTransportException e)
                {
                    if (e.Type != TTransportException.ExceptionType.EndOfFile)
                    {
                        Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    }
                }
                catch (Exception e)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestGetDiagnosticsFile which writes Set Diagnostics File via thrift command
        /// </summary>
        private void WriteRequestGetDiagnosticsFile()
        {
            // Only the file type is set on File_details; no name or subtype is sent with this
            // request.
            string errMsg = ThriftConfigurationResources.WRITE_DIAGNOSTICS_FILE + " : ";

            // Get diagnostics file
            File_details file = new File_details
            {
                Type = File_type.diagnostic_info
            };
            try
            {
                // The chunk returned here is discarded; the read side splits this call into
                // send_file_get and repeated recv_file_get to collect every chunk of the reply.
                _ = mGenClient.file_get(file);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestSetIP which writes GUI Set IP via thrift command
        /// </summary>
        /// <param name="iPCommandParameter">Set IP Commands</param>
        private void WriteRequestSetIP(SetIPCommandParameter iPCommandParameter)
        {
            string errMsg = ThriftConfigurationResources.WRITE_SET_IP + " : ";
            try
            {
                // A null parameter becomes an ArgumentNullException inside the try, so it is
                // logged like any other failure and nothing is written.
                if (iPCommandParameter == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Starts with no parts assigned; the ethernet and Wi-Fi parts are added only when
                // present, so one call can carry either, both or neither.
                Terminal_configuration tmlConfig = new Terminal_configuration();

                // Set ethernet parameter
                if (iPCommandParameter.IPConfig != null)
                {
                    // The flags map to enums: SetIPv4 true gives ip_v4, otherwise ip_v6;
                    // SetEthernetChannel true gives ethernet, otherwise wifi; SetDHCP goes
                    // straight to Is_dhcp_mode.
                    tmlConfig.Ip_settings = new IP_settings()
                    {
                        Ip_version = (iPCommandParameter.IPConfig.SetIPv4) ? Ip_version_type.ip_v4 : Ip_version_type.ip_v6,
                        Channel = (iPCommandParameter.IPConfig.SetEthernetChannel) ? IP_channel.ethernet : IP_channel.wifi,
                        Is_dhcp_mode = iPCommandParameter.IPConfig.SetDHCP,
                        Ip_address = iPCommandParameter.IPConfig.IpAddress,
                        Net_mask_or_prefix_len = iPCommandParameter.IPConfig.NetMask,
                    };
                    // A host name is sent only in DHCP mode; for a static address it stays
                    // unassigned.
                    if (tmlConfig.Ip_settings.Is_dhcp_mode)
                    {
                        tmlConfig.Ip_settings.Host_name = iPCommandParameter.IPConfig.HostName;
                    }

                    // Gateway and DNS addresses are sent in both modes.
                    tmlConfig.Ip_settings.Gateway_address = iPCommandParameter.IPConfig.GatewayAddress;
                    tmlConfig.Ip_settings.Preferred_DNS_address = iPCommandParameter.IPConfig.PreferredDNS;
                    tmlConfig.Ip_settings.Alternate_DNS_address = iPCommandParameter.IPConfig.AlternetDNS;
                }

                //// Set WIFI parameter
                if (iPCommandParameter.WiFiConfig != null)
                {
                    // Only SSID, encryption type and password are taken from WiFiConfig; the other
                    // network info fields stay unassigned.
                    tmlConfig.Wifi_settings = new WIFI_settings
                    {
                        Wifi_info = new WIFI_network_info
                        {
                            SSID = iPCommandParameter.WiFiConfig.SSID,
                            Enc_type = iPCommandParameter.WiFiConfig.EncType,
                        },

                        Password = iPCommandParameter.WiFiConfig.Password
                    };
                }

                // Both parts travel in one terminal_set_configuration call, which
                // ReadResponseSetIP repeats in the read pass.
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestSetErrorLog which writes Set Errorlog via thrift command
        /// </summary>
        /// <param name="errorLogCommandParameter">set errorlog command parameters</param>
        private void WriteRequestSetErrorLog(ErrorLogCommandParameter errorLogCommandParameter)
        {
            string errMsg = ThriftConfigurationResources.WRITE_SET_ERROR_LOG + " : ";
            try
            {
                // Null is turned into ArgumentNullException inside the try, so it is logged and no
                // call is written.
                if (errorLogCommandParameter == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // If neither SetErrorLogMode nor SetErrorLogLevel is set, the dictionary stays
                // empty and is still sent.
                Dictionary<string, Variant> errorLogEnable = new Dictionary<string, Variant>();
                if (errorLogCommandParameter.SetErrorLogMode)
                {
                    // The enabled flag is encoded as Int32 value 1 for true and 0 for false.
                    Variant errorLogEnableKey = new Variant
                    {
                        Int32_value = (errorLogCommandParameter.IsErrorLogEnable) ? 1 : 0,
                    };
                    errorLogEnable.Add(COMMAND_ERROR_LOG_ENABLED, errorLogEnableKey);
                }

                if (errorLogCommandParameter.SetErrorLogLevel)
                {
                    // Convert.ToInt16 throws OverflowException for a numeric value outside -32768
                    // to 32767; the general handler logs it and the call is not written.
                    Variant errorLogLevel = new Variant
                    {
                        Int32_value = Convert.ToInt16(errorLogCommandParameter.SelectedErrorLogLevel),
                    };
                    errorLogEnable.Add(COMMAND_ERROR_LOG_LEVEL, errorLogLevel);
                }
                // Both entries, when present, go out in one config_set_params call.
                mGenClient.config_set_params(errorLogEnable);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteHolidayScheduleCommands which writes GUI Mantrap Holiday Schedule via thrift command
        /// </summary>
        /// <param name="holidayScheduleList">Holiday Schedules</param>
        private void WriteHolidaySchedule(List<Holiday_schedule> holidayScheduleList)
        {
            string errMsg = ThriftConfigurationResources.WRITE_HOLIDAY_SCHEDULE + " : ";
            try
            {
                // Only null is rejected; an empty list is sent as it is.
                if (holidayScheduleList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The whole list of holidays goes out in one holiday_schedule_store call.
                mGenClient.holiday_schedule_store(holidayScheduleList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteAccessScheduleCommands which writes GUI access schedule via thrift command
        /// </summary>
        /// <param name="accessScheduleList">Access Schedules List</param>
        private void WriteAccessSchedule(List<Access_schedule> accessScheduleList)
        {
            string errMsg = ThriftConfigurationResources.WRITE_ACCESS_SCHEDULE + " : ";
            try
            {
                // Same rule as for holidays: a null list is logged as a failure, an empty list is
                // sent.
                if (accessScheduleList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Access schedules are stored in one access_schedule_store call; failures are
                // logged and WriteRequest continues with the next command.
                mGenClient.access_schedule_store(accessScheduleList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteDoorOpenScheduleCommand which writes GUI Door open schedule via thrift command
        /// </summary>
        /// <param name="doorOpenScheduleList">Set Door Open Schedule</param>
        private void WriteDoorOpenSchedule(List<Door_open_schedule> doorOpenScheduleList)
        {
            string errMsg = ThriftConfigurationResources.WRITE_OPEN_DOOR_SCHEDULE + " : ";
            try
            {
                // A null list is reported through the general handler and no call is written.
                if (doorOpenScheduleList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // All door open schedules travel in one door_open_schedule_store call.
                mGenClient.door_open_schedule_store(doorOpenScheduleList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WritePasswordConfig which writes GUI Password Config via thrift command
        /// </summary>
        /// <param name="id">password id</param>
        /// <param name="oldPwd">old password</param>
        /// <param name="newPwd">new password</param>
        private void WritePassword(int id, string oldPwd, string newPwd)
        {
            string errMsg = ThriftConfigurationResources.WRITE_PASSWORD + " : ";
            try
            {
                // Id and both passwords are passed through without any check here.
                mGenClient.password_set(id, oldPwd, newPwd);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for writing the GUI WIFI access point settings via thrift command
        /// </summary>
        /// <param name="wifiSettings">WIFI settings</param>
        private void WriteWIFIAccessPoint(WIFI_settings wifiSettings)
        {
            string errMsg = ThriftConfigurationResources.WRITE_WIFI_SETTINGS + " : ";
            try
            {
                // A null value is reported through the general handler and nothing is written.
                if (wifiSettings == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Wifi_settings is assigned in the Terminal_configuration; the other parts
                // stay unassigned.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Wifi_settings = wifiSettings
                };
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }


        /// <summary>
        /// This is the method used for Calling the method SetSerialSettings which writes GUI SerialSettings via thrift command
        /// </summary>
        /// <param name="serialSetting">serialsetting details</param>
        private void WriteSerialSetting(Serial_params_settings serialSetting)
        {
            string errMsg = ThriftConfigurationResources.WRITE_SERIAL_SETTINGS + " : ";
            try
            {
                // The null check runs inside the try, so a missing serial setting is logged, not
                // thrown.
                if (serialSetting == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Serial_params is assigned, so this call carries the serial settings alone.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Serial_params = serialSetting
                };
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteIPSettingsCommands which writes GUI IP Settings via thrift command
        /// </summary>
        /// <param name="ipSetting">ip setting details</param>
        private void WriteIPSetting(IP_settings ipSetting)
        {
            // errMsg stays empty until the null check has passed, so a null setting is logged with
            // the FAILED text alone.
            string errMsg = "";
            try
            {
                if (ipSetting == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // The IP version enum name goes into the label, so IPv4 and IPv6 entries written
                // by the loop in WriteRequest can be told apart in the log.
                errMsg = ThriftConfigurationResources.WRITE_IP_SETTINGS + "(" + ipSetting.Ip_version.ToString() + ") : ";

                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Ip_settings = ipSetting
                };
                // Only Ip_settings is assigned in the Terminal_configuration sent for this entry.
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteMobileSettingsCommands which writes GUI Mobile Settings via thrift command
        /// </summary>
        /// <param name="mobileNetworksetting">mobile network setting details</param>
        private void WriteMobileSetting(Mobile_network_settings mobileNetworksetting)
        {
            string errMsg = ThriftConfigurationResources.WRITE_MOBILE_NETWORK_SETTINGS + " : ";
            try
            {
                if (mobileNetworksetting == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Mobile_nw_settings is assigned in the Terminal_configuration.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Mobile_nw_settings = mobileNetworksetting
                };
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteRequestResetCryptographicKey which writes GUI Reset cryptographickey via thrift command
        /// </summary>
        /// <param name="lstCryptographicKey">Reset Cryptographickey Parameter</param>
        private void WriteRequestCryptographicKeyReset(List<ResetCryptographicKeyTypes> lstCryptographicKey)
        {
            string errMsg = ThriftConfigurationResources.WRITE_RESET_CRYPTOGRAPHICKEY_COMMAND + " : ";
            try
            {
                // Collects the selected card types in the order of lstCryptographicKey.
                List<Cls_card_type> cryptographickeyList = new List<Cls_card_type>();
                foreach (var item in lstCryptographicKey)
                {
                    if (item.IsSelected)
                    {
                        cryptographickeyList.Add(item.CryptographicKeys);
                    }
                }

                // With nothing selected the exception below is caught by the general handler and
                // no key_reset call is written.
                if (cryptographickeyList.Count == 0)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // All selected card types go out in one key_reset call.
                mGenClient.key_reset(cryptographickeyList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WritePassphraseConfig which writes GUI set Passphrase via thrift command
        /// </summary>
        /// <param name="passphraseid">passphrase id</param>
        /// <param name="pwdPassphrase">password passphrase</param>
        private void WritePassphrase(Passphrase_id passphraseid, string pwdPassphrase)
        {
            string errMsg = "";
            try
            {
                // Called once per non-empty profile passphrase; the Passphrase_id name goes into
                // the log label.
                errMsg = ThriftConfigurationResources.WRITE_PASSPHRASE_CONFIG + "  " + passphraseid.ToString() + " : ";
                mGenClient.passphrase_set(passphraseid, pwdPassphrase);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteAuthorizedIp which writes GUI validate Ip Config via thrift command
        /// </summary>
        /// <param name="ip">Ip Address</param>
        /// <param name="startip">startip</param>
        /// <param name="endip">endip</param>
        /// <param name="isIPV6">TRUE if IpV6 else False</param>
        private void WriteAuthorizeIp(string ip, string startip, string endip, bool isIPV6)
        {
            string errMsg = "";
            try
            {
                // Callers pass either ip or a start and end pair; if both were given, the single
                // address would be written first and then the range.
                if (ip != null)
                {
                    if (isIPV6)
                    {
                        errMsg = ThriftConfigurationResources.WRITE_AUTHORIZED_IP_CONFIG + "(IPV6) : ";
                    }
                    else
                    {
                        errMsg = ThriftConfigurationResources.WRITE_AUTHORIZED_IP_CONFIG + "(IPV4) : ";
                    }

                    mGenClient.authorized_IP_add(ip);
                }

                // The range is written only when both ends are non-null.
                if (startip != null && endip != null)
                {
                    if (isIPV6)
                    {
                        errMsg = ThriftConfigurationResources.WRITE_AUTHORIZED_IP_CONFIG + "(IPV6) : ";
                    }
                    else
                    {
                        errMsg = ThriftConfigurationResources.WRITE_AUTHORIZED_IP_CONFIG + "(IPV4) : ";
                    }
                    // Start and end addresses are passed in one authorized_IP_add_range call.
                    mGenClient.authorized_IP_add_range(startip, endip);
                }
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteFile which writes GUI write File via thrift command
        /// </summary>
        /// <param name="fileCommandParameter">Set File</param>
        private void WriteFile(FileCommandParameter fileCommandParameter)
        {
            string errMsg = "";
            try
            {
                errMsg = ThriftConfigurationResources.WRITE_SET_FILE_CONFIG + " : ";
                File_details fileDetails = new File_details
                {
                    Name_UTF8 = fileCommandParameter.Name,
                    Type = fileCommandParameter.Type,
                    Subtype = fileCommandParameter.SubType
                };

                byte[] data = fileCommandParameter.Data;
                // Data goes out in slices of 10240 bytes: 25000 bytes give slices starting at 0,
                // 10240 and 20480, the last holding 4520 bytes. An empty array writes no chunk at
                // all, and a null array throws into the outer handler.
                for (int i = 0; i < data.Length; i += 10240)
                {
                    File_chunk filechunk = new File_chunk
                    {
                        Data = data.Skip(i).Take(10240).ToArray()
                    };
                    // Is_last marks the slice that reaches the end: for 25000 bytes only the one
                    // at 20480, since 30720 is at least 25000; for exactly 20480 bytes the one at
                    // 10240, so no empty trailing chunk is sent.
                    if (i + 10240 >= data.Length)
                    {
                        filechunk.Is_last = true;
                    }
                    // A TTransportException is handled per chunk and the loop goes on, logging it
                    // unless it is EndOfFile; any other exception leaves the loop for the outer
                    // handler, and the remaining chunks are not written.
                    try
                    {
                        // The same File_details goes with every chunk; ReadFileConfigResponse
                        // repeats this slicing, so it reads one reply per written chunk.
                        mGenClient.file_load(fileDetails, filechunk);
                    }
                    catch (TTransportException e)
                    {
                        if (e.Type != TTransportException.ExceptionType.EndOfFile)
                        {
                            Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteContactlessKeyConfigurationParameter which writes GUI set Contactless key configuaration via thrift command
        /// </summary>
        /// <param name="keyList">key id</param>
        private void WriteContactlessKeyConfigurationParameter(Crypto_keys keyList)
        {
            string errMsg = "";
            try
            {
                errMsg = ThriftConfigurationResources.WRITE_CONTACTLESS_KEY_CONFIG + " : ";
                // WriteRequest always passes a newly created struct, so this check matters only
                // for a null argument.
                if (keyList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Every key group assigned in WriteRequest goes out in one key_load call.
                mGenClient.key_load(keyList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteDateTime which writes GUI write date and time via thrift command
        /// </summary>
        /// <param name="configurationParameter">configuration parameter</param>
        private void WriteDateTime(ConfigurationParameter configurationParameter)
        {
            string errMsg = "";
            try
            {
                errMsg = ThriftConfigurationResources.WRITE_DATE_TIME_CONFIG + " : ";
                // A null parameter object is logged through the general handler and nothing is
                // written.
                if (configurationParameter == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // Display formats come straight from DateTimeCommand; the time zone object starts
                // empty and is filled below.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Date_time_settings = new Time_local_date_time_settings
                    {
                        Time_zone = new Time_time_zone(),
                        Date_display_type = configurationParameter.DateTimeCommand.DateDispFormatType,
                        Time_display_type = configurationParameter.DateTimeCommand.TimeDispFormatType,
                        Hour_display_type = configurationParameter.DateTimeCommand.TimeHourDispType
                    }
                };
                // UTCOffsetQuarter goes to the Time_customed_time_zone constructor, the daylight
                // rule through properties. Week values are cast to sbyte and hour values to short;
                // in the default unchecked context an integer outside those ranges wraps, so 200
                // cast to sbyte becomes -56.
                tmlConfig.Date_time_settings.Time_zone.Customed_time_zone = new Time_customed_time_zone(configurationParameter.DateTimeCommand.UTCOffsetQuarter)
                {
                    Daylight_start_month = configurationParameter.DateTimeCommand.DaylightStartMonth,
                    Daylight_end_month = configurationParameter.DateTimeCommand.DaylightEndMonth,
                    Daylight_start_day_in_week = configurationParameter.DateTimeCommand.DaylightStartDayInWeek,
                    Daylight_end_day_in_week = configurationParameter.DateTimeCommand.DaylightEndDayInWeek,
                    Daylight_start_week_in_month = (sbyte)configurationParameter.DateTimeCommand.DaylightStartWeekInMonth,
                    Daylight_end_week_in_month = (sbyte)configurationParameter.DateTimeCommand.DaylightEndWeekInMonth,
                    Daylight_start_hour_of_day = (short)configurationParameter.DateTimeCommand.DaylightStartHourOfDay,
                    Daylight_end_hour_of_day = (short)configurationParameter.DateTimeCommand.DaylightEndHourOfDay
                };
                // The daylight saving flag is set on the time zone, next to the custom rule above.
                tmlConfig.Date_time_settings.Time_zone.Observe_daylight_saving_time = configurationParameter.DateTimeCommand.DaylightSavingTime;
                // A predefined zone name is set only when it is not string.Empty; null is not
                // equal to string.Empty and is therefore assigned. The custom zone is set in both
                // cases.
                if (configurationParameter.DateTimeCommand.PredefinedTimeZone != string.Empty)
                {
                    tmlConfig.Date_time_settings.Time_zone.Predefined_time_zone_UTF8 = configurationParameter.DateTimeCommand.PredefinedTimeZone;
                }
                // All date, time and zone settings go out in one terminal_set_configuration call.
                mGenClient.terminal_set_configuration(tmlConfig);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteControllerFeedbackConfig which write GUI controller settings via thrift command
        /// </summary>
        /// <param name="keyConfigList">Generic Key Config List</param>
        /// <param name="errMsg">Error Message</param>
        private void WriteKeyConfigurationParameter(Dictionary<string, Variant> keyConfigList, string errMsg)
        {
            try
            {
                // A null dictionary is reported through the general handler and nothing is
                // written.
                if (keyConfigList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The dictionary is sent unchanged; its keys and Variant values come from the
                // caller's command object.
                mGenClient.config_set_params(keyConfigList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    // The caller's label has no separator, so " : " is added in each log line of
                    // this method.
                    Result(EnumLogLevel.ERROR, errMsg + " : " + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + " : " + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + " : " + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for writing the GUI job code setting via thrift command
        /// </summary>
        /// <param name="jobCodeList">job code</param>
        private void WriteEventConfigurationParameter(List<Jobcode_list> jobCodeList)
        {
            string errMsg = "";
            try
            {
                // errMsg is set before the null check here, so a null list is logged with the job
                // code label.
                errMsg = ThriftConfigurationResources.WRITE_JOBCODE_CONFIG + " : ";

                if (jobCodeList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // All job code lists go out in one job_code_load_lists call.
                mGenClient.job_code_load_lists(jobCodeList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteEventConfigurationParameter which write GUI event setting via thrift command
        /// </summary>
        /// <param name="eventConfigList">Event Configurations</param>
        private void WriteEventConfigurationParameter(Dictionary<Transaction_log_action_code, Event_config> eventConfigList)
        {
            string errMsg = "";
            try
            {
                // The event label is set before the null check, so every failure carries it.
                errMsg = ThriftConfigurationResources.WRITE_EVENT_CONFIG + " : ";
                if (eventConfigList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The dictionary maps each Transaction_log_action_code to its Event_config and is
                // sent in one events_set_config call.
                mGenClient.events_set_config(eventConfigList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }

            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        /// <summary>
        /// This is the method used for Calling the method WriteVIdeoConfigurationParameters which write GUI video config via thrift command
        /// </summary>
        /// <param name="videoPhoneConfigList">Video Phone Configruation List</param>
        private void WriteVideoConfigParameter(List<Video_phone_params> videoPhoneConfigList)
        {
            string errMsg = "";
            try
            {
                errMsg = ThriftConfigurationResources.WRITE_VIDEO_CONFIG + " : ";
                if (videoPhoneConfigList == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The whole list of video phone parameters is sent in one call; an empty list is
                // sent as it is.
                mGenClient.config_set_video_phone_params(videoPhoneConfigList);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
            }
            Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
        }

        #endregion PUBLIC METHODS

        #region Private Methods

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command writeunsecure ssl
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResultUnsecureSSL(List<CommandParameter> responseResult, RootUsb root)
        {
            // param is created before the try and added at the end whatever the outcome, so this
            // reader adds one entry to responseResult per call.
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.UnsecureSSLCommandParameters.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_UNSECURE_SSL + " : ";
            try
            {
                // The key and value match WriteRequestUnsecureSSL, so this call lines up with the
                // one written in the request pass.
                Variant trueSSLstate = new Variant { Int32_value = 1 };
                Dictionary<string, Variant> dict = new Dictionary<string, Variant>
                {
                    { "comm_channels_state.TCP", trueSSLstate }
                };

                mGenClient.config_set_params(dict);
                // Success leaves an empty result text; only failures carry a message.
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
            }
            catch (TTransportException e)
            {
                // On EndOfFile nothing is logged and param keeps whatever values it had after
                // construction, and it is still added below.
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestReset
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseReset(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.ResetCommandPerameter.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_RESET_COMMAND + " : ";
            try
            {
                // The selection is rebuilt from the same items WriteRequestReset used, in the same
                // order.
                List<Terminal_reset_settings_type> resetList = new List<Terminal_reset_settings_type>();
                foreach (var item in root.ConfigParameter.ResetCommandPerameter.ResetCommandParameterItems)
                {
                    if (item.IsSelected)
                    {
                        resetList.Add(item.ResetParameter);
                    }
                }

                // An empty selection means no reset call was written; the exception thrown here
                // makes sure no reply is read for it and records the failure in param.
                if (resetList.Count == 0)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The call's reply is read through the shared protocol; success is recorded only
                // after it returned.
                mGenClient.reset_factory_settings(resetList);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionResult = string.Empty;
                param.CommandExecutionSuccess = true;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionResult = e.Message;
                param.CommandExecutionSuccess = false;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestGetFirmwareUpgrade
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseGetFirmwareUpgrade(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.SetFirmwareUpgrade.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_RESPONSE_FIRMWARE_UPGRADE + " : ";
            try
            {
                if (root.ConfigParameter.SetFirmwareUpgrade == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only the bare file name is passed, as in WriteSetFirmwareUpgrade.
                string fileName = Path.GetFileName(root.ConfigParameter.SetFirmwareUpgrade.FileName);
                // mFactoryClient reads this reply, matching the factory client that wrote the
                // request.
                mFactoryClient.start_upgrade_via_USB(fileName);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionResult = string.Empty;
                param.CommandExecutionSuccess = true;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestGetIP
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseGetIP(CommandResponseResult responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.GetIPCommandParameters.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_GET_IP + " : ";
            try
            {
                // A new SetIPCommandParameter is stored before any call, so GetIPConfigResult is
                // not null after this reader even on failure; CreateSetIPobjectBasedonGetIPResult
                // fills its parts.
                responseResult.GetIPConfigResult = new SetIPCommandParameter();
                // The settings type follows GetEthernetChannel here: ip for ethernet, wifi_cfg
                // otherwise, with channel and version chosen as on the write side.
                Terminal_configuration_type tmlConfig = new Terminal_configuration_type
                {
                    Ip_channel = (root.ConfigParameter.GetIPCommandParameters.GetEthernetChannel) ? IP_channel.ethernet : IP_channel.wifi,
                    Settings_type = (root.ConfigParameter.GetIPCommandParameters.GetEthernetChannel) ? Terminal_settings_type.ip : Terminal_settings_type.wifi_cfg,
                    Ip_version = (root.ConfigParameter.GetIPCommandParameters.GetIPv4) ? Ip_version_type.ip_v4 : Ip_version_type.ip_v6
                };
                Terminal_configuration config = null;
                try
                {
                    // config stays null when the call throws; the finally below then decides
                    // whether the Wi-Fi reply must still be taken from the stream.
                    config = mGenClient.terminal_get_configuration(tmlConfig);
                }
                finally
                {
                    // The Wi-Fi query was written after this one, and CreateSetIPobjectBasedonGetIPResult
                    // reads its reply only after a reply with IP settings. Otherwise it is read here, so
                    // that later commands still read their own replies; this command fails anyway.
                    if (root.ConfigParameter.GetIPCommandParameters.GetWiFi && config?.Ip_settings == null)
                    {
                        // Any error from this extra read is swallowed, so it never replaces the
                        // exception from the first call that may be leaving the try at this
                        // moment.
                        try
                        {
                            _ = mGenClient.terminal_get_configuration(tmlConfig);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Maps the replies into GetIPConfigResult; it throws when the IP reply lacks IP
                // settings, and the handlers below turn that into a failed entry.
                CreateSetIPobjectBasedonGetIPResult(responseResult, root, config, tmlConfig);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }

            responseResult.CommandParameterResults.Add(param);
        }

        /// <summary>
        /// This is the method used for creating IPConfiguration object based on the getip command response
        /// </summary>
        /// <param name="responseResult">Response result</param>
        /// <param name="root">Root element</param>
        /// <param name="ipConfig">Ip Config</param>
        /// <param name="type">Terminal config type</param>
        private void CreateSetIPobjectBasedonGetIPResult(CommandResponseResult responseResult, RootUsb root, Terminal_configuration ipConfig, Terminal_configuration_type type)
        {
            // A missing configuration or a missing IP part is reported as
            // InvalidOperationException, whose message ReadResponseGetIP stores in the result
            // entry.
            if (ipConfig == null || ipConfig.Ip_settings == null)
            {
                throw new InvalidOperationException(ThriftConfigurationResources.ERRMSG_GET_IP_PARAM_FAILED);
            }

            // Each pair of flags comes from one value: SetEthernetChannel and SetWiFi are
            // opposite, as are SetIPv4 and SetIPv6, and SetDHCP and SetStatic. Any channel other
            // than ethernet counts as Wi-Fi, and any version other than ip_v4 as IPv6.
            responseResult.GetIPConfigResult.IPConfig = new IPConfiguration
            {
                SetEthernetChannel = ipConfig.Ip_settings.Channel == IP_channel.ethernet,
                SetWiFi = (ipConfig.Ip_settings.Channel != IP_channel.ethernet),
                SetIPv4 = ipConfig.Ip_settings.Ip_version == Ip_version_type.ip_v4,
                SetIPv6 = (ipConfig.Ip_settings.Ip_version != Ip_version_type.ip_v4),
                SetDHCP = ipConfig.Ip_settings.Is_dhcp_mode,
                SetStatic = ipConfig.Ip_settings.Is_dhcp_mode == false,
                IpAddress = ipConfig.Ip_settings.Ip_address,
                NetMask = ipConfig.Ip_settings.Net_mask_or_prefix_len,
                GatewayAddress = ipConfig.Ip_settings.Gateway_address,
                HostName = ipConfig.Ip_settings.Host_name,
                PreferredDNS = ipConfig.Ip_settings.Preferred_DNS_address,
                AlternetDNS = ipConfig.Ip_settings.Alternate_DNS_address
            };

            // The second reply exists only when GetWiFi is set, the same condition under which
            // WriteRequestGetIP wrote the second query.
            if (root.ConfigParameter.GetIPCommandParameters.GetWiFi)
            {
                Terminal_configuration wifiConfig = new Terminal_configuration();
                // Changes the caller's query object in place before the Wi-Fi query, keeping the
                // channel and version of the IP query.
                type.Settings_type = Terminal_settings_type.wifi_cfg;
                // Reads the second reply, the one for the Wi-Fi query that WriteRequestGetIP wrote
                // after the IP query.
                wifiConfig.Wifi_settings = mGenClient.terminal_get_configuration(type).Wifi_settings;

                // Null Wi-Fi settings fail the whole command, although IPConfig has already been
                // filled above and stays in GetIPConfigResult.
                if (wifiConfig.Wifi_settings == null)
                {
                    throw new InvalidOperationException(ThriftConfigurationResources.ERRMSG_GET_IP_PARAM_FAILED);
                }

                // BSSID, frequency and signal level are taken from the reply in addition to the
                // SSID and encryption type.
                responseResult.GetIPConfigResult.WiFiConfig = new WiFiConfiguration
                {
                    SSID = wifiConfig.Wifi_settings.Wifi_info.SSID,
                    BSSID = wifiConfig.Wifi_settings.Wifi_info.BSSID,
                    Frequency = wifiConfig.Wifi_settings.Wifi_info.Frequency,
                    SignalLevel = wifiConfig.Wifi_settings.Wifi_info.Signal_level,
                    EncType = wifiConfig.Wifi_settings.Wifi_info.Enc_type
                };
            }
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestSetIP
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseSetIP(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.SetIPCommandParameters.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_SET_IP + " : ";
            try
            {
                // Starts with no parts assigned; the ethernet and Wi-Fi parts are added only when
                // present in SetIPCommandParameters, as on the write side.
                Terminal_configuration ipConfigs = new Terminal_configuration();
                // Set ethernet parameter
                if (root.ConfigParameter.SetIPCommandParameters.IPConfig != null)
                {
                    // Flags map to the same enum values as in WriteRequestSetIP: SetIPv4 chooses
                    // ip_v4 or ip_v6, SetEthernetChannel chooses ethernet or wifi.
                    ipConfigs.Ip_settings = new IP_settings
                    {
                        Ip_version = (root.ConfigParameter.SetIPCommandParameters.IPConfig.SetIPv4) ? Ip_version_type.ip_v4 : Ip_version_type.ip_v6,
                        Channel = (root.ConfigParameter.SetIPCommandParameters.IPConfig.SetEthernetChannel) ? IP_channel.ethernet : IP_channel.wifi,
                        Is_dhcp_mode = root.ConfigParameter.SetIPCommandParameters.IPConfig.SetDHCP,
                        Ip_address = root.ConfigParameter.SetIPCommandParameters.IPConfig.IpAddress,
                        Net_mask_or_prefix_len = root.ConfigParameter.SetIPCommandParameters.IPConfig.NetMask,
                        Host_name = root.ConfigParameter.SetIPCommandParameters.IPConfig.HostName,
                        Gateway_address = root.ConfigParameter.SetIPCommandParameters.IPConfig.GatewayAddress,
                        Preferred_DNS_address = root.ConfigParameter.SetIPCommandParameters.IPConfig.PreferredDNS,
                        Alternate_DNS_address = root.ConfigParameter.SetIPCommandParameters.IPConfig.AlternetDNS
                    };
                }

                // Set WIFI parameter
                if (root.ConfigParameter.SetIPCommandParameters.WiFiConfig != null)
                {
                    ipConfigs.Wifi_settings = new WIFI_settings
                    {
                        Wifi_info = new WIFI_network_info
                        {
                            SSID = root.ConfigParameter.SetIPCommandParameters.WiFiConfig.SSID,
                            Enc_type = root.ConfigParameter.SetIPCommandParameters.WiFiConfig.EncType
                        },

                        Password = root.ConfigParameter.SetIPCommandParameters.WiFiConfig.Password
                    };
                }
                // One call, with its single reply, covers both parts.
                mGenClient.terminal_set_configuration(ipConfigs);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command SetErrorLog
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseSetErrorLog(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.SetErrorLogCommandParameters.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_SET_ERROR_LOG + " : ";
            try
            {
                // Built from the same flags and keys as in WriteRequestSetErrorLog, so the
                // replayed call matches the written one.
                Dictionary<string, Variant> errorLogEnable = new Dictionary<string, Variant>();
                if (root.ConfigParameter.SetErrorLogCommandParameters.SetErrorLogMode)
                {
                    Variant errorLogEnableKey = new Variant
                    {
                        Int32_value = (root.ConfigParameter.SetErrorLogCommandParameters.IsErrorLogEnable) ? 1 : 0,
                    };
                    errorLogEnable.Add(COMMAND_ERROR_LOG_ENABLED, errorLogEnableKey);
                }

                if (root.ConfigParameter.SetErrorLogCommandParameters.SetErrorLogLevel)
                {
                    Variant errorLogLevel = new Variant
                    {
                        Int32_value = Convert.ToInt16(root.ConfigParameter.SetErrorLogCommandParameters.SetErrorLogLevel),
                    };
                    errorLogEnable.Add(COMMAND_ERROR_LOG_LEVEL, errorLogLevel);
                }

                // An empty dictionary is sent as well when neither flag is set, as on the write
                // side.
                mGenClient.config_set_params(errorLogEnable);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestGetDiagnosticsFile
        /// </summary>
        /// <param name="commandResponseResult">command response result</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseGetDiagnosticsFile(CommandResponseResult commandResponseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.DiagnosticsFileCommandParameters.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_GET_DIAGNOSTICS_FILE + " : ";
            try
            {
                // Holds the latest chunk read; the loop condition reads its Is_last flag.
                File_chunk file_Chunk = null;
                File_details file = new File_details
                {
                    Type = File_type.diagnostic_info
                };
                // Split into send and receive: one request goes out, then chunks are received
                // until one is marked last.
                mGenClient.send_file_get(file);
                List<byte> diagnosticsFileResult = new List<byte>();

                do
                {
                    // Chunk bytes are appended in arrival order, so the list ends up holding the
                    // chunks in sequence; the loop body runs at least once.
                    file_Chunk = mGenClient.recv_file_get();
                    diagnosticsFileResult.AddRange(file_Chunk.Data);
                }
                while (file_Chunk.Is_last == false);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                // The success text is a fixed resource message rather than an empty string.
                param.CommandExecutionResult = ThriftConfigurationResources.SUCCESSMSG_DIAGNOSTICS_FILE;
                // The collected bytes are stored only after the last chunk has arrived; on failure
                // GetDiagnosticsFileResult is not set here.
                commandResponseResult.GetDiagnosticsFileResult = diagnosticsFileResult;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            commandResponseResult.CommandParameterResults.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestGetProtocol
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        private void ReadResponseGetProtocol(List<CommandParameter> responseResult)
        {
            // The command name is a fixed resource text, not taken from the configuration.
            CommandParameter param = new CommandParameter
            {
                CommandName = ThriftConfigurationResources.COMMAND_GET_PROTOCOL
            };

            string errMsg = ThriftConfigurationResources.READ_GET_PROTOCOL + " : ";
            try
            {
                // The reply is returned as a Terminal_protocol value, which is turned into display
                // text below.
                Terminal_protocol currentProtocol = mGenClient.terminal_switch_protocol(Terminal_protocol.get_current);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                // The enum name is used as a resource key; ResourceManager.GetString returns null
                // for a missing key, and null concatenates as an empty string, so only the
                // LOG_MSG_CURRENT_PROTOCOL prefix would remain.
                param.CommandExecutionResult = ThriftConfigurationResources.LOG_MSG_CURRENT_PROTOCOL + ThriftConfigurationResources.ResourceManager.GetString(currentProtocol.ToString());
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteRequestCryptographicKeyReset
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadResponseResetCryptographicKeys(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.ResetCryptographicKeys.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_RESET_CRYPTOGRAPHICKEY_COMMAND + " : ";
            try
            {
                // Rebuilds the selection from the same items WriteRequestCryptographicKeyReset
                // used, in the same order.
                List<Cls_card_type> cryptographickeyList = new List<Cls_card_type>();
                foreach (var item in root.ConfigParameter.ResetCryptographicKeys.ResetCryptographickeyType)
                {
                    if (item.IsSelected)
                    {
                        cryptographickeyList.Add(item.CryptographicKeys);
                    }
                }

                // With nothing selected no key_reset call was written, so none is replayed; the
                // exception records the failure in param.
                if (cryptographickeyList.Count == 0)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                mGenClient.key_reset(cryptographickeyList);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionResult = string.Empty;
                param.CommandExecutionSuccess = true;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionResult = e.Message;
                param.CommandExecutionSuccess = false;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteDeviceKeyConfigurationParameter
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadDeviceKeyConfigurationParameter(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.DeviceKeyConfigCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_DEVICE_KEY_SETTINGS + " : ";
            try
            {
                if (root.ConfigParameter.DeviceKeyConfigCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Sends the device key dictionary that WriteKeyConfigurationParameter wrote for
                // the WriteDeviceKeyConfig flag.
                mGenClient.config_set_params(root.ConfigParameter.DeviceKeyConfigCommand.KeyConfigParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WritePasswordConfigurationParameter
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadPassowrdResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.PasswordCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_SET_PASSWORSD + " : ";
            try
            {
                if (root.ConfigParameter.PasswordCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same id and passwords as WritePassword sent, so the call matches the written
                // one.
                mGenClient.password_set(root.ConfigParameter.PasswordCommand.Id, root.ConfigParameter.PasswordCommand.OldPasswordParameter, root.ConfigParameter.PasswordCommand.NewPasswordParameter);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command ReadWIFISettingsConfigurationResponse
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadWIFISettingsConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.WifiAccessPointCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_WIFI_SETTINGS_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.WifiAccessPointCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Wifi_settings is assigned, as in WriteWIFIAccessPoint.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Wifi_settings = root.ConfigParameter.WifiAccessPointCommand.WIFISettings
                };
                // Success is recorded only after the reply to this call has been read without an
                // exception.
                mGenClient.terminal_set_configuration(tmlConfig);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteSerialSettings
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadSerialSettingsConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.SerialSettingCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_SERIAL_SETTINGS_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.SerialSettingCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Serial_params is assigned, as in WriteSerialSetting.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Serial_params = root.ConfigParameter.SerialSettingCommand.SerialSetting
                };
                mGenClient.terminal_set_configuration(tmlConfig);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command IP Setting Configuration
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadIPSettingsConfigResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.IpSettingCommand.CommandName
            };

            // This label has no separator: the per-setting success line adds "(version) :" and the
            // failure lines put FAILED right after it.
            string errMsg = ThriftConfigurationResources.READ_IP_SETTINGS_CONFIG_RESPONSE;
            try
            {
                if (root.ConfigParameter.IpSettingCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // One terminal_set_configuration call is made per IP setting, in list order, to
                // match the calls made by WriteRequest. All of them are reported together as a
                // single result: each reply is read even after one fails, and then the first
                // failure is reported.
                Exception settingError = null;
                // An empty IpSettings list makes no call at all and still ends as a success entry.
                for (var i = 0; i < root.ConfigParameter.IpSettingCommand.IpSettings.Count; i++)
                {
                    Terminal_configuration tmlConfig = new Terminal_configuration
                    {
                        Ip_settings = root.ConfigParameter.IpSettingCommand.IpSettings[i]
                    };
                    try
                    {
                        mGenClient.terminal_set_configuration(tmlConfig);
                        // Each setting that succeeds gets its own log line with its IP version,
                        // while the result list gets a single entry.
                        Result(EnumLogLevel.INFO, errMsg + "(" + tmlConfig.Ip_settings.Ip_version.ToString() + ") :" + ThriftConfigurationResources.SUCCESS);
                    }
                    catch (Exception e)
                    {
                        // ??= keeps only the first error; later ones are dropped while the
                        // remaining replies are still read.
                        settingError ??= e;
                    }
                }
                if (settingError != null)
                {
                    // The stored exception reaches the handler matching its type, so a stored
                    // EndOfFile error is still left unlogged and param unchanged.
                    throw settingError;
                }

                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteMobileSettingsCommands
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadMobileSettingsConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.MobileSettingCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_MOBILE_SETTINGS_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.MobileSettingCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Only Mobile_nw_settings is assigned, as in WriteMobileSetting.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Mobile_nw_settings = root.ConfigParameter.MobileSettingCommand.MobileNetworkSetting
                };
                mGenClient.terminal_set_configuration(tmlConfig);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteHolidaySchedule
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadHolidayScheduleConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.HolidayScheduleCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_HOLIDAY_SCHEDULE_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.HolidayScheduleCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The holiday list is sent in one holiday_schedule_store call, matching the write
                // pass.
                mGenClient.holiday_schedule_store(root.ConfigParameter.HolidayScheduleCommand.HolidayScheduleParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    // The failure text is prefixed with the schedule's resource name and the error
                    // label, unlike the plain e.Message most readers store.
                    param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_HOLIDAY_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_HOLIDAY_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteAccessSchedule
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadAccessScheduleConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.AccessScheduleCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_ACCESS_SCHEDULE_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.AccessScheduleCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The access schedule list is sent in one call, as in WriteAccessSchedule.
                mGenClient.access_schedule_store(root.ConfigParameter.AccessScheduleCommand.AccessScheduleParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    // Failure text uses the access schedule resource name as its prefix.
                    param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_ACCESS_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_ACCESS_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteDoorOpenScheduleCommand
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadDoorOpenScheduleConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.DoorOpenScheduleCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_DOOR_OPEN_SCHEDULE_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.DoorOpenScheduleCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // The door open schedule list is sent in one call, as in WriteDoorOpenSchedule.
                mGenClient.door_open_schedule_store(root.ConfigParameter.DoorOpenScheduleCommand.DoorOpenScheduleParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    // Failure text uses the door open schedule resource name as its prefix.
                    param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_DOOR_OPEN_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = ThriftConfigurationResources.CONSTANT_DOOR_OPEN_SCHEDULE + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteEvent Setting Configuration
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadEventConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.EventConfigurationCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_EVENT_SETTINGS_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.EventConfigurationCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // Sends the same event dictionary that the events overload of
                // WriteEventConfigurationParameter wrote.
                mGenClient.events_set_config(root.ConfigParameter.EventConfigurationCommand.EventConfigParam);

                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteJobcode Setting Configuration
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadJobcodeConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.JobCodeConfigurationCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_JOBCODE_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.JobCodeConfigurationCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // Sends the same job code lists that the job code overload of
                // WriteEventConfigurationParameter wrote.
                mGenClient.job_code_load_lists(root.ConfigParameter.JobCodeConfigurationCommand.JobCodeCommandParameter);

                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteVideoConfigCommands
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadVideoConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.VideoCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_VIDEO_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.VideoCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same video phone parameter list as in WriteVideoConfigParameter.
                mGenClient.config_set_video_phone_params(root.ConfigParameter.VideoCommand.VideoCommandParameter);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteWiegandCommands
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadWiegandConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.WiegandConfigCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_WIEGAND_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.WiegandConfigCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same dictionary that WriteKeyConfigurationParameter wrote for the Wiegand flag.
                mGenClient.config_set_params(root.ConfigParameter.WiegandConfigCommand.KeyConfigParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteControllerFeedbackConfig
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadControllerFeedbackConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.ControllerFeedbackCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_CONTROLLER_FEEDBACK_CONFIG_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.ControllerFeedbackCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same dictionary that WriteKeyConfigurationParameter wrote for the controller
                // feedback flag.
                mGenClient.config_set_params(root.ConfigParameter.ControllerFeedbackCommand.KeyConfigParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteUserControllerConfigurationResponse
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadUserControllerConfigurationResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.UserControllerCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_USER_CONTROLLER_CONFIGURATION_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.UserControllerCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same dictionary that WriteKeyConfigurationParameter wrote for the user
                // controller flag.
                mGenClient.config_set_params(root.ConfigParameter.UserControllerCommand.KeyConfigParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteDateTime
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadDateTimeResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.DateTimeCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_DATE_TIME_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.DateTimeCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }

                // Display formats and an empty time zone are set exactly as in WriteDateTime.
                Terminal_configuration tmlConfig = new Terminal_configuration
                {
                    Date_time_settings = new Time_local_date_time_settings
                    {
                        Time_zone = new Time_time_zone(),
                        Date_display_type = root.ConfigParameter.DateTimeCommand.DateDispFormatType,
                        Time_display_type = root.ConfigParameter.DateTimeCommand.TimeDispFormatType,
                        Hour_display_type = root.ConfigParameter.DateTimeCommand.TimeHourDispType

                    }
                };

                // Same custom zone construction and casts as in WriteDateTime, so out-of-range
                // values wrap the same way.
                tmlConfig.Date_time_settings.Time_zone.Customed_time_zone = new Time_customed_time_zone(root.ConfigParameter.DateTimeCommand.UTCOffsetQuarter)
                {
                    Daylight_start_month = root.ConfigParameter.DateTimeCommand.DaylightStartMonth,
                    Daylight_end_month = root.ConfigParameter.DateTimeCommand.DaylightEndMonth,
                    Daylight_start_day_in_week = root.ConfigParameter.DateTimeCommand.DaylightStartDayInWeek,
                    Daylight_end_day_in_week = root.ConfigParameter.DateTimeCommand.DaylightEndDayInWeek,
                    Daylight_start_week_in_month = (sbyte)root.ConfigParameter.DateTimeCommand.DaylightStartWeekInMonth,
                    Daylight_end_week_in_month = (sbyte)root.ConfigParameter.DateTimeCommand.DaylightEndWeekInMonth,
                    Daylight_start_hour_of_day = (Int16)root.ConfigParameter.DateTimeCommand.DaylightStartHourOfDay,
                    Daylight_end_hour_of_day = (Int16)root.ConfigParameter.DateTimeCommand.DaylightEndHourOfDay
                };

                tmlConfig.Date_time_settings.Time_zone.Observe_daylight_saving_time = root.ConfigParameter.DateTimeCommand.DaylightSavingTime;
                // A predefined zone name is set only when it is not string.Empty, as on the write
                // side.
                if (root.ConfigParameter.DateTimeCommand.PredefinedTimeZone != string.Empty)
                {
                    tmlConfig.Date_time_settings.Time_zone.Predefined_time_zone_UTF8 = root.ConfigParameter.DateTimeCommand.PredefinedTimeZone;
                }
                mGenClient.terminal_set_configuration(tmlConfig);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteFileConfigCommands
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadFileConfigResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            // One result entry per file, each with its own try, so a failed file does not stop the
            // next file's replies from being read.
            foreach (var file in root.ConfigParameter.FileCommand)
            {
                CommandParameter param = new CommandParameter
                {
                    CommandName = file.CommandName
                };
                string errMsg = ThriftConfigurationResources.READ_FILE_CONFIGURATION_RESPONSE + " : ";

                // The same File_details object goes with every chunk of this file.
                File_details fileDetails = new File_details
                {
                    Name_UTF8 = file.Name,
                    Type = file.Type,
                    Subtype = file.SubType
                };

                try
                {
                    byte[] data = file.Data;
                    // Every chunk was written, so the reply to each is read even after one fails,
                    // and then the first failure is reported.
                    Exception chunkError = null;
                    // Same slicing as WriteFile, in 10240-byte steps, so a 25000-byte file again
                    // gives three calls and three replies.
                    for (int i = 0; i < data.Length; i += 10240)
                    {
                        File_chunk filechunk = new File_chunk
                        {
                            Data = data.Skip(i).Take(10240).ToArray()
                        };
                        // Is_last is set on the same slice as on the write side; the number of
                        // chunks depends only on the data length.
                        if (i + 10240 >= data.Length)
                        {
                            filechunk.Is_last = true;
                        }
                        try
                        {
                            // Any error is stored instead of stopping the loop, unlike WriteFile,
                            // where a non-transport error ends the chunk loop.
                            mGenClient.file_load(fileDetails, filechunk);
                        }
                        catch (Exception e)
                        {
                            chunkError ??= e;
                        }
                    }
                    if (chunkError != null)
                    {
                        throw chunkError;
                    }

                    Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                    param.CommandExecutionSuccess = true;
                    // On success the entry shows the file name and the subtype enum name instead
                    // of an empty text.
                    param.CommandExecutionResult = ThriftConfigurationResources.CONST_FILE_NAME + " : " + fileDetails.Name_UTF8 + "  " + ThriftConfigurationResources.CONST_FILE_SUBTYPE + " : " + fileDetails.Subtype.ToString();
                }
                catch (TTransportException e)
                {
                    if (e.Type != TTransportException.ExceptionType.EndOfFile)
                    {
                        Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                        param.CommandExecutionSuccess = false;
                        // Failure text repeats the file name and subtype and then adds the error
                        // message, so several files in one result list can be told apart.
                        param.CommandExecutionResult = ThriftConfigurationResources.CONST_FILE_NAME + " : " + fileDetails.Name_UTF8 + "  " + ThriftConfigurationResources.CONST_FILE_SUBTYPE + " : " + fileDetails.Subtype.ToString() + "  " + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
                    }
                }
                catch (Exception e)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = ThriftConfigurationResources.CONST_FILE_NAME + " : " + fileDetails.Name_UTF8 + "  " + ThriftConfigurationResources.CONST_FILE_SUBTYPE + " : " + fileDetails.Subtype.ToString() + "  " + ThriftConfigurationResources.CONST_ERROR + " : " + e.Message;
                }
                responseResult.Add(param);
            }
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WritePassphraseConfig
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadSetPassphraseResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.PassphraseCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_SET_PASSPHRASE_RESPONSE + " : ";
            try
            {
                if (root.ConfigParameter.PassphraseCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Both passphrases were written, so the second reply is read even when the first
                // fails, and then the first failure is reported.
                Exception profile0Error = null;
                // Skipping an empty passphrase mirrors WriteRequest, so both passes make the same
                // number of passphrase_set calls.
                if (root.ConfigParameter.PassphraseCommand.pwdPassphraseSSLProfile0 != string.Empty)
                {
                    try
                    {
                        mGenClient.passphrase_set(Passphrase_id.SSL_profile_0, root.ConfigParameter.PassphraseCommand.pwdPassphraseSSLProfile0);
                    }
                    catch (Exception e)
                    {
                        profile0Error = e;
                    }
                }
                if (root.ConfigParameter.PassphraseCommand.pwdPassphraseSSLProfile1 != string.Empty)
                {
                    // A failure of the profile 1 call is not caught locally and goes straight to
                    // the handlers below; a stored profile 0 error is then not the one reported.
                    mGenClient.passphrase_set(Passphrase_id.SSL_profile_1, root.ConfigParameter.PassphraseCommand.pwdPassphraseSSLProfile1);
                }
                if (profile0Error != null)
                {
                    throw profile0Error;
                }
                // Success is logged only when neither profile call failed.
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteContactlessCardConfigCommands
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadContactlessCardConfigResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.ContactlessCardCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_CONTACTLESS_CARD_CONFIG_RESPONSE + " : ";
            try
            {
                if(root.ConfigParameter.ContactlessCardCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Same dictionary that WriteKeyConfigurationParameter wrote for the contactless
                // card flag.
                mGenClient.config_set_params(root.ConfigParameter.ContactlessCardCommand.KeyConfigParamater);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteAuthorizeIp
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadAuthorizedIpResponse(List<CommandParameter> responseResult, RootUsb root, string ip, string startip, string endip, bool isIPV6)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.AuthorizeIPCommand.CommandName
            };

            string errMsg = "";
            try
            {
                // The label is chosen in each branch, so errMsg stays empty if neither an address
                // nor a full range is given.
                if (ip != null)
                {
                    if (isIPV6)
                    {
                        errMsg = ThriftConfigurationResources.READ_AUTHORIZED_IP_RESPONSE + "(IPV6) : ";
                    }
                    else
                    {
                        errMsg = ThriftConfigurationResources.READ_AUTHORIZED_IP_RESPONSE + "(IPV4) : ";
                    }
                    mGenClient.authorized_IP_add(ip);
                    // For a single address the entry's result text is the address itself.
                    param.CommandExecutionResult = ip;
                }

                if (startip != null && endip != null)
                {
                    if (isIPV6)
                    {
                        errMsg = ThriftConfigurationResources.READ_AUTHORIZED_IP_RESPONSE + "(IPV6) : ";
                    }
                    else
                    {
                        errMsg = ThriftConfigurationResources.READ_AUTHORIZED_IP_RESPONSE + "(IPV4) : ";
                    }
                    mGenClient.authorized_IP_add_range(startip, endip);
                    // For a range the result text names both ends with the CONST_START_IP and
                    // CONST_END_IP labels.
                    param.CommandExecutionResult = ThriftConfigurationResources.CONST_START_IP + " :  " + startip + "  " + ThriftConfigurationResources.CONST_END_IP + " : " + endip;
                }
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    // The error text keeps the shape of the success text and appends the exception
                    // message.
                    if (ip != null)
                    {
                        param.CommandExecutionResult = ip + " Error : " + e.Message;
                    }
                    if (startip != null && endip != null)
                    {
                        param.CommandExecutionResult = ThriftConfigurationResources.CONST_START_IP + " :  " + startip + "  " + ThriftConfigurationResources.CONST_END_IP + " : " + endip + " Error : " + e.Message;
                    }
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                if (ip != null)
                {
                    param.CommandExecutionResult = ip + "Error : " + e.Message;
                }
                if (startip != null && endip != null)
                {
                    param.CommandExecutionResult = "Start Ip : " + startip + "   End Ip : " + endip + "Error : " + e.Message;
                }
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// This is the method used for Reading the response back from thrift for command WriteContactlessKeyConfigCommand
        /// </summary>
        /// <param name="responseResult">The command response results.</param>
        /// <param name="root">root parameters</param>
        private void ReadContactlessKeyConfigResponse(List<CommandParameter> responseResult, RootUsb root)
        {
            CommandParameter param = new CommandParameter
            {
                CommandName = root.ConfigParameter.ContactlessKeyConfigCommand.CommandName
            };

            string errMsg = ThriftConfigurationResources.READ_CONTACTLESS_KEY_CONFIG_RESPONSE + " : ";
            try
            {
                if(root.ConfigParameter.ContactlessKeyConfigCommand == null)
                {
                    throw new ArgumentNullException(ThriftConfigurationResources.ERR_PARAMETER_NOT_SET);
                }
                // Assembles Crypto_keys the same way WriteRequest does, copying only non-null key
                // groups.
                Crypto_keys crypto_Keys = new Crypto_keys();
                if (root.ConfigParameter.ContactlessKeyConfigCommand.DESFire_keys != null)
                {
                    crypto_Keys.Desfire_keys = root.ConfigParameter.ContactlessKeyConfigCommand.DESFire_keys;
                }
                if (root.ConfigParameter.ContactlessKeyConfigCommand.MiFare_keys != null)
                {
                    crypto_Keys.Mifare_keys = root.ConfigParameter.ContactlessKeyConfigCommand.MiFare_keys;
                }
                if (root.ConfigParameter.ContactlessKeyConfigCommand.DESFire_AES_keys != null)
                {
                    crypto_Keys.Aes128_keys = root.ConfigParameter.ContactlessKeyConfigCommand.DESFire_AES_keys;
                }
                if (root.ConfigParameter.ContactlessKeyConfigCommand.IClass_keys != null)
                {
                    crypto_Keys.Iclass_keys = root.ConfigParameter.ContactlessKeyConfigCommand.IClass_keys;
                }
                if (root.ConfigParameter.ContactlessKeyConfigCommand.L1_keys != null)
                {
                    crypto_Keys.L1_keys = root.ConfigParameter.ContactlessKeyConfigCommand.L1_keys;
                }
                if (root.ConfigParameter.ContactlessKeyConfigCommand.USB_keys != null)
                {
                    crypto_Keys.Usb_script_keys = root.ConfigParameter.ContactlessKeyConfigCommand.USB_keys;
                }
                // One key_load call, matching the single call of the write pass.
                mGenClient.key_load(crypto_Keys);
                Result(EnumLogLevel.INFO, errMsg + ThriftConfigurationResources.SUCCESS);
                param.CommandExecutionSuccess = true;
                param.CommandExecutionResult = string.Empty;
            }
            catch (TTransportException e)
            {
                if (e.Type != TTransportException.ExceptionType.EndOfFile)
                {
                    Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                    param.CommandExecutionSuccess = false;
                    param.CommandExecutionResult = e.Message;
                }
            }
            catch (Exception e)
            {
                Result(EnumLogLevel.ERROR, errMsg + ThriftConfigurationResources.FAILED, e);
                param.CommandExecutionSuccess = false;
                param.CommandExecutionResult = e.Message;
            }
            responseResult.Add(param);
        }

        /// <summary>
        /// Calling Mlogger
        /// </summary>
        /// <param name="level">level of log</param>
        /// <param name="data">actual data to be loggined</param>
        /// <param name="ex">Execption details</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {

            // Only ERROR entries can carry exception detail; other levels log data alone.
            if (level == EnumLogLevel.ERROR)
            {

                if (ex != null)
                {
                    // The PrintStackTrace setting picks the form: message and stack trace joined
                    // by a newline as text, or an empty text with the exception object handed to
                    // the host.
                    if (isStackTraceLogged)
                    {

                        mPluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                    }
                    else
                    {
                        mPluginHost.Log(EnumLogLevel.ERROR, String.Empty, ex);
                    }
                }
            }
            // data is always logged as its own entry, so an ERROR with an exception makes two log
            // calls, the exception detail first and then the message, while an ERROR without an
            // exception makes one.
            mPluginHost.Log(level, data, null);
        }
        #endregion
    }
}
