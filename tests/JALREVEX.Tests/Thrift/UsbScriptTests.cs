/*
 * Tests the USB script job. ThriftCommands turns the commands of a ConfigurationParameter into
 * Thrift binary calls, stored in an encrypted request file with JSON files beside it, and it reads
 * a terminal's response file back into result rows. The tests build that traffic themselves with
 * TBinaryProtocol over ManualStream: Reply writes replies and ReadCall reads calls back, and files
 * are encrypted or decrypted with ManualStream under one passphrase. Each test gets its own
 * temporary folder, made by the constructor and deleted with its contents by Dispose, and file
 * names come from the test configuration's appSettings. Tests of the "UsbScriptTempFiles"
 * collection do not run in parallel, since some write fixed names directly under the temp path.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using JALREVEX.PluginLoader;
using JALREVEX.ThriftConfiguration;
using Thrift.Protocol;
using Xunit;

namespace JALREVEX.Tests.Thrift
{
    /// <summary>
    /// The USB script job as the UsbScript plugin drives it: ThriftCommands writes the encrypted request
    /// file and reads the terminal's encrypted response file.
    /// </summary>
    [Collection("UsbScriptTempFiles")]
    public class UsbScriptTests : IDisposable
    {
        /// <summary>
        /// The passphrase under which every exchanged file is encrypted and decrypted, except where
        /// a test uses another key on purpose.
        /// </summary>
        private const string Passphrase = "Usb-Key-0042";
        /// <summary>
        /// The folder name is unique to each test instance and ends with a directory separator, so
        /// paths can be built by appending a file name with plain concatenation.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "usbscript-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public UsbScriptTests()
        {
            // xUnit makes a new instance for each test, so each test starts with a fresh, empty
            // folder.
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// An IPluginHost implementation made by DispatchProxy.Create. It records each Log call as
        /// its first two arguments joined by a space, so the tests can look for lines that start
        /// with the ERROR level, and it ignores every other call.
        /// </summary>
        public class HostLog : DispatchProxy
        {
            public List<string> Lines = new List<string>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == "Log")
                {
                    Lines.Add(args[0] + " " + args[1]);
                }
                // Every call, Log included, returns null.
                return null;
            }
        }

        private static string Setting(string key) => ConfigurationManager.AppSettings[key];

        /// <summary>
        /// Three commands are switched on: date and time settings, two job code entries, and
        /// authorized IPs with one IPv4 address and one IPv4 range. The request holds four calls,
        /// because the address and the range give one call each.
        /// </summary>
        private static ConfigurationParameter Request() => new ConfigurationParameter
        {
            WriteDateTime = true,
            DateTimeCommand = new DateTimeCommandParameter
            {
                CommandName = "DateTime",
                DateDispFormatType = Date_display_format_type.yyyy_slash_mm_slash_dd,
                TimeHourDispType = Time_hour_display_type.time_24_hour,
                UTCOffsetQuarter = 4,
                DaylightSavingTime = true,
                PredefinedTimeZone = "Europe/Paris",
            },
            WriteJobCodeConfig = true,
            JobCodeConfigurationCommand = new JobCodeConfigurationParamater
            {
                CommandName = "JobCodes",
                JobCodeCommandParameter = new List<Jobcode_list> { new Jobcode_list(), new Jobcode_list() },
            },
            WriteAuthorizeIp = true,
            AuthorizeIPCommand = new AuthorizeIPCommandParameter
            {
                CommandName = "AuthorizedIP",
                AuthorizeIP4Addresses = new List<string> { "127.0.0.1" },
                AuthorizeIP4StartIpRange = new List<string> { "127.0.0.2" },
                AuthorizeIP4EndIpRange = new List<string> { "127.0.0.9" },
                AuthorizeIP6Addresses = new List<string>(),
                AuthorizeIP6StartIpRange = new List<string>(),
                AuthorizeIP6EndIpRange = new List<string>(),
            },
        };

        /// <summary>
        /// Reads one message, checks that it is a call of the given name, then reads its argument
        /// struct. Each message starts where the previous one ends, so calls must be read in file
        /// order.
        /// </summary>
        private static T ReadCall<T>(TProtocol prot, string name) where T : TBase, new()
        {
            TMessage msg = prot.ReadMessageBegin();
            Assert.Equal(name, msg.Name);
            Assert.Equal(TMessageType.Call, msg.Type);
            var args = new T();
            args.Read(prot);
            prot.ReadMessageEnd();
            return args;
        }

        private static void Reply(TProtocol prot, string name, TBase result)
        {
            // Every reply is written with sequence number 0.
            prot.WriteMessageBegin(new TMessage(name, TMessageType.Reply, 0));
            result.Write(prot);
            prot.WriteMessageEnd();
        }

        /// <summary>Writes the terminal's encrypted response file for the calls of Request().</summary>
        private string WriteResponseFile(string key)
        {
            // Replies are first written in plain form, then encrypted into the response file, and
            // the plain file is then deleted.
            string plain = Path.Combine(folder, "plain-response");
            using (var prot = new TBinaryProtocol(new ManualStream(plain, false)))
            {
                // The job code reply carries a Job_code_list_array_full error instead of a normal
                // result, so that command must be reported as failed. The three replies after it
                // are empty results and are reported as successes.
                Reply(prot, "job_code_load_lists", new MA5G_generic_commands.job_code_load_lists_result
                {
                    Jc_list_full_ex = new Job_code_list_array_full(Generic_error_code.err_buffer_overflow)
                });
                // The replies follow the order in which the request test reads the calls: job
                // codes, date and time, IP address, IP range.
                Reply(prot, "terminal_set_configuration", new Common_generic_commands.terminal_set_configuration_result());
                Reply(prot, "authorized_IP_add", new MA5G_generic_commands.authorized_IP_add_result());
                Reply(prot, "authorized_IP_add_range", new MA5G_generic_commands.authorized_IP_add_range_result());
            }
            string responseFile = Path.Combine(folder, Setting("ScriptresponseFile"));
            new ManualStream(true).EncryptContent(plain, responseFile, key);
            File.Delete(plain);
            return responseFile;
        }

        [Fact]
        public void WriteRequestEncryptsOneCallPerCommandWithItsArguments()
        {
            // A longer request file left at the temp path by an earlier run is replaced, not overwritten in part.
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), Setting("ScriptRequestFile")), Enumerable.Repeat((byte)0xFF, 4096).ToArray());
            // DispatchProxy.Create returns an IPluginHost whose calls go to a HostLog; casting
            // through object gets that HostLog back so its Lines can be read.
            var host = DispatchProxy.Create<IPluginHost, HostLog>();
            var commands = new ThriftCommands(host, true);
            ConfigurationParameter request = Request();

            // WriteRequest, CreateJSONSettingFile and GenerateDataJsonFile run in this order. The
            // last one is given the request file at the temp path and the passphrase, and the
            // encrypted request ends up in the folder.
            commands.WriteRequest(request);
            Assert.True(commands.CreateJSONSettingFile(folder, request));
            Assert.True(commands.GenerateDataJsonFile(folder, Path.Combine(Path.GetTempPath(), Setting("ScriptRequestFile")), Passphrase));

            // No ERROR was logged across all three steps.
            Assert.DoesNotContain(((HostLog)(object)host).Lines, l => l.StartsWith("ERROR"));
            // The temp path copy is gone afterwards, so neither the 4096-byte leftover nor the new
            // request remains there.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Setting("ScriptRequestFile"))));
            // The JSON file named JSONParamConfigFileName holds the ConfigurationParameter itself,
            // readable with DataContractJsonSerializer, and keeps both the switches and the nested
            // values.
            using (var json = File.OpenRead(folder + Setting("JSONParamConfigFileName")))
            {
                var sidecar = (ConfigurationParameter)new DataContractJsonSerializer(typeof(ConfigurationParameter)).ReadObject(json);
                Assert.True(sidecar.WriteJobCodeConfig);
                Assert.Equal("Europe/Paris", sidecar.DateTimeCommand.PredefinedTimeZone);
            }
            // A second JSON file, named by JSONConfigFileName, is also written; only its presence
            // is checked.
            Assert.True(File.Exists(folder + Setting("JSONConfigFileName")));

            string plain = Path.Combine(folder, "plain-request");
            // DecryptContent takes the output file first and the encrypted file second; decrypting
            // with the same passphrase gives back the Thrift binary stream.
            new ManualStream(true).DecryptContent(plain, Path.Combine(folder, Setting("ScriptRequestFile")), Passphrase);
            using (var prot = new TBinaryProtocol(new ManualStream(plain, true)))
            {
                // The job code call comes first even though Request() sets the date and time
                // command first, so the call order is fixed by ThriftCommands and not by the order
                // of the properties. The call holds both job code entries.
                Assert.Equal(2, ReadCall<MA5G_generic_commands.job_code_load_lists_args>(prot, "job_code_load_lists").List_values.Count);
                var dateTime = ReadCall<Common_generic_commands.terminal_set_configuration_args>(prot, "terminal_set_configuration");
                // The date and time settings sit inside a terminal configuration: the UTC offset
                // goes into the custom time zone, and the named zone goes into
                // Predefined_time_zone_UTF8.
                Time_local_date_time_settings settings = dateTime.Terminal_config.Date_time_settings;
                Assert.Equal(Date_display_format_type.yyyy_slash_mm_slash_dd, settings.Date_display_type);
                Assert.Equal(Time_hour_display_type.time_24_hour, settings.Hour_display_type);
                Assert.Equal(4, settings.Time_zone.Customed_time_zone.UTC_offset_in_quarter);
                Assert.True(settings.Time_zone.Observe_daylight_saving_time);
                Assert.Equal("Europe/Paris", settings.Time_zone.Predefined_time_zone_UTF8);

                // The single IPv4 address and the single range each produced their own call.
                Assert.Equal("127.0.0.1", ReadCall<MA5G_generic_commands.authorized_IP_add_args>(prot, "authorized_IP_add").Str_ip);
                var range = ReadCall<MA5G_generic_commands.authorized_IP_add_range_args>(prot, "authorized_IP_add_range");
                Assert.Equal(("127.0.0.2", "127.0.0.9"), (range.Str_start_ip, range.Str_end_ip));
                // Nothing follows the last call.
                Assert.ThrowsAny<global::Thrift.Transport.TTransportException>(() => prot.ReadMessageBegin());
            }
        }

        [Fact]
        public void ReadResponseGivesOneResultPerCommandIncludingExceptionReplies()
        {
            string responseFile = WriteResponseFile(Passphrase);
            // The decrypted response is placed at the temp path under the response file name, and
            // that path is given to ReadJSONResponse; the test then checks that the file is
            // removed after reading.
            string decryptedFile = Path.Combine(Path.GetTempPath(), Setting("ScriptresponseFile"));
            new ManualStream(true).DecryptContent(decryptedFile, responseFile, Passphrase);
            var host = DispatchProxy.Create<IPluginHost, HostLog>();
            var result = new CommandResponseResult { CommandParameterResults = new List<CommandParameter>() };

            // ReadJSONResponse is given the same parameter that produced the request, and the rows
            // are named after its commands.
            new ThriftCommands(host, false).ReadJSONResponse(result, "read : ", new RootUsb { ConfigParameter = Request() }, decryptedFile);

            List<CommandParameter> rows = result.CommandParameterResults;
            // There are two AuthorizedIP rows, one for the address reply and one for the range
            // reply.
            Assert.Equal(new[] { "JobCodes", "DateTime", "AuthorizedIP", "AuthorizedIP" }, rows.ConvertAll(r => r.CommandName));
            // Only the job code row fails, because of the error in its reply. Its result text
            // names the error's type, and the failure is also logged as an ERROR that names
            // READ_JOBCODE_CONFIG_RESPONSE.
            Assert.Equal(new[] { false, true, true, true }, rows.ConvertAll(r => r.CommandExecutionSuccess));
            Assert.Contains(nameof(Job_code_list_array_full), rows[0].CommandExecutionResult);
            // The address row's result is exactly the address, while the range row's result only
            // contains the end address somewhere in its text.
            Assert.Equal("127.0.0.1", rows[2].CommandExecutionResult);
            Assert.Contains("127.0.0.9", rows[3].CommandExecutionResult);
            Assert.Contains(((HostLog)(object)host).Lines, l => l.StartsWith("ERROR") && l.Contains("READ_JOBCODE_CONFIG_RESPONSE"));
            Assert.False(File.Exists(decryptedFile));
        }

        [Fact]
        public void ReadResponseReadsEveryReplyOfACommandWhoseFirstReplyFails()
        {
            // Get IP on Wi-Fi, two IP settings, a file of three chunks and two passphrases each
            // wrote several calls, and the first reply of each fails. The authorized IP, written
            // last, must still get the last reply.
            var parameter = new ConfigurationParameter
            {
                WriteGetIPCommand = true,
                GetIPCommandParameters = new GetIPCommandParameter { CommandName = "GetIP", GetEthernetChannel = false, GetWiFi = true },
                WriteIpSettingConfig = true,
                IpSettingCommand = new IPSettingParameters { CommandName = "IPSettings", IpSettings = new List<IP_settings> { new IP_settings(), new IP_settings() } },
                WriteFile = true,
                FileCommand = new List<FileCommandParameter> { new FileCommandParameter { CommandName = "File", Name = "logo.bin", Data = new byte[25000] } },
                WritePassphrase = true,
                PassphraseCommand = new PassphraseParameter { CommandName = "Passphrase", pwdPassphraseSSLProfile0 = "first", pwdPassphraseSSLProfile1 = "second" },
                WriteAuthorizeIp = true,
                AuthorizeIPCommand = new AuthorizeIPCommandParameter
                {
                    CommandName = "AuthorizedIP",
                    AuthorizeIP4Addresses = new List<string> { "127.0.0.1" },
                    AuthorizeIP4StartIpRange = new List<string>(),
                    AuthorizeIP4EndIpRange = new List<string>(),
                    AuthorizeIP6Addresses = new List<string>(),
                    AuthorizeIP6StartIpRange = new List<string>(),
                    AuthorizeIP6EndIpRange = new List<string>(),
                },
            };
            // This response file is written in plain form straight to the temp path, with no
            // encryption step, because ReadJSONResponse reads an already decrypted file.
            string responseFile = Path.Combine(Path.GetTempPath(), Setting("ScriptresponseFile"));
            using (var prot = new TBinaryProtocol(new ManualStream(responseFile, false)))
            {
                // Writes a failed call as an exception message: message type Exception, followed
                // by a TApplicationException that carries the text.
                void Fail(string name, string message)
                {
                    prot.WriteMessageBegin(new TMessage(name, TMessageType.Exception, 0));
                    new global::Thrift.TApplicationException(global::Thrift.TApplicationException.ExceptionType.Unknown, message).Write(prot);
                    prot.WriteMessageEnd();
                }
                // The IP reply has no IP settings; the Wi-Fi reply follows.
                Reply(prot, "terminal_get_configuration", new MA5G_generic_commands.terminal_get_configuration_result { Success = new() });
                Reply(prot, "terminal_get_configuration", new MA5G_generic_commands.terminal_get_configuration_result { Success = new() });
                Fail("terminal_set_configuration", "rejected");
                Reply(prot, "terminal_set_configuration", new Common_generic_commands.terminal_set_configuration_result());
                Fail("file_load", "rejected");
                Reply(prot, "file_load", new Common_generic_commands.file_load_result());
                Reply(prot, "file_load", new Common_generic_commands.file_load_result());
                Fail("passphrase_set", "rejected");
                Reply(prot, "passphrase_set", new MA5G_generic_commands.passphrase_set_result { Success = true });
                // The authorized IP reply is the last message in the file, so its text can only
                // reach the last row if every earlier reply was consumed by the command it belongs
                // to.
                Fail("authorized_IP_add", "last reply");
            }
            var result = new CommandResponseResult { CommandParameterResults = new List<CommandParameter>() };

            new ThriftCommands(DispatchProxy.Create<IPluginHost, HostLog>(), false).ReadJSONResponse(result, "read : ", new RootUsb { ConfigParameter = parameter }, responseFile);

            List<CommandParameter> rows = result.CommandParameterResults;
            // There are five rows, one per command, even where a command had several replies.
            Assert.Equal(new[] { "GetIP", "IPSettings", "File", "Passphrase", "AuthorizedIP" }, rows.ConvertAll(r => r.CommandName));
            // Every row fails, the Get IP row included, whose replies held empty results.
            Assert.All(rows, r => Assert.False(r.CommandExecutionSuccess));
            Assert.Contains("last reply", rows[4].CommandExecutionResult);
        }

        [Fact]
        public void ResponseEncryptedWithAnotherPassphraseDoesNotDecrypt()
        {
            // The response is encrypted under Passphrase, and decrypting it with a different key
            // must throw a CryptographicException.
            string responseFile = WriteResponseFile(Passphrase);
            string decryptedFile = Path.Combine(folder, "response");

            Assert.ThrowsAny<CryptographicException>(() => new ManualStream(true).DecryptContent(decryptedFile, responseFile, "Other-Key"));
            // No passphrase means the all-zero default key, which is not this one either.
            Assert.ThrowsAny<CryptographicException>(() => new ManualStream(true).DecryptContent(decryptedFile, responseFile, ""));
        }
    }
}
