/*
 * Sets up TLS and plain TCP remote-management access on terminal devices by uploading TLS profile
 * files and passphrases, writing port settings and rotating a client certificate. Each device is
 * branched on at run time: legacy devices use slash-separated configuration paths and their own
 * loading calls, while other devices use dotted configuration keys and file or crypto interfaces.
 * Port changes are gathered into one Hashtable and written with a single SetFullConfig call. Most
 * failures are logged through Result and turned into a false return, so callers test the bool
 * rather than catch. Certificate rotation uses the retry fields to reconnect before it confirms
 * the new certificate.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Threading;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    public partial class ConnectionQuickConfigPlugin : ISimplifiablePlugin, IPlugin, IExportable
    {
        private const uint   DEFAULT_NB_TRIES = 3;
        private const int DEFAULT_WAIT_MS = 500;

        /// <summary>
        /// Total number of connection attempts RotateTlsCertificate makes when Connect throws; the
        /// last attempt's exception is not retried.
        /// </summary>
        private readonly uint _maxNumberTriesConnectTLS;
        /// <summary>
        /// Pause in milliseconds between those attempts, taken by Thread.Sleep on the calling
        /// thread.
        /// </summary>
        private readonly int _millisecWaitBetweenTries;
        private readonly bool isStackTraceLogged;

        internal bool UploadTlsFile(RalsalioDevice device, int profileNumber, string filePath, string passphrase)
        {
            try
            {
                // The file is read before the device type is checked, so an unreadable path fails
                // here and is logged as false like any other error.
                var fileData = File.ReadAllBytes(filePath);
                var fileName = Path.GetFileName(filePath);

                if (device is ILegacyDevice legacyDev)
                {
                    // A legacy device must report new-terminal-in-legacy-mode; otherwise the
                    // NotSupportedException is caught below and the call returns false.
                    if (!legacyDev.isNewterminalInLegacyModeDevice())
                        throw new NotSupportedException();
                    legacyDev.loadSecuredContent((byte)profileNumber, fileData, passphrase);
                    return true;
                }
                switch (device)
                {
                    // Only a device that implements both interfaces qualifies. Because of &&, the
                    // passphrase is set only after the upload returns true, and both helpers log
                    // their own errors.
                    case IConfigFilesDevice configDevice when device is ICryptoDevice cryptoDev:
                        return UploadTlsProfileData(configDevice, profileNumber, fileName, fileData) && SetTlsProfilePassphrase(cryptoDev, profileNumber, passphrase);
                    default:
                        throw new NotSupportedException();
                }
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        private bool UploadTlsProfileData(IConfigFilesDevice device, int profileNumber, string fileName, byte[] securityData)
        {
            try
            {
                // Profile numbers 0 to 3 map to their own subtype; any other number keeps this
                // initial SSL_PROFILE_0.
                var subType = FileSubType.SSL_PROFILE_0;
                switch (profileNumber)
                {
                    case 0: subType = FileSubType.SSL_PROFILE_0; break;
                    case 1: subType = FileSubType.SSL_PROFILE_1; break;
                    case 2: subType = FileSubType.SSL_PROFILE_2; break;
                    case 3: subType = FileSubType.SSL_PROFILE_3; break;
                }
                var file = new JALREVEXFile
                {
                    Data = securityData,
                    Type = FileType.SSL_COMPONENT,
                    Name = fileName,
                    SubType = subType
                };
                // The file is sent with only Data, Type, Name and SubType set.
                device.LoadFile(file);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        private bool SetTlsProfilePassphrase(ICryptoDevice device, int profileNumber, string passphrase)
        {
            try
            {
                // Same mapping as the upload: 0 to 3 select their own id, and any other number
                // keeps profile 0's id.
                var passphraseId = PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0;
                switch (profileNumber)
                {
                    case 0: passphraseId = PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0; break;
                    case 1: passphraseId = PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1; break;
                    case 2: passphraseId = PassphraseId.PASSPHRASE_ID_SSL_PROFILE_2; break;
                    case 3: passphraseId = PassphraseId.PASSPHRASE_ID_SSL_PROFILE_3; break;
                }
                device.SetPassphrase(passphraseId, passphrase);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        internal bool EnableTls(IConfigDevice device, int sslPort, out string tcpPortCfg)
        {
            // This check sits outside the try, so an out-of-range port such as 443 throws to the
            // caller instead of returning false.
            if (sslPort < 1024 || sslPort > 65535)
                throw new InvalidOperationException();

            try
            {
                var sslPortCfg = sslPort.ToString();
                // The TCP port is moved off the TLS port so the two never collide. For example,
                // sslPort 11010 gives TCP "11011", and sslPort 12000 gives "11010".
                tcpPortCfg = (sslPort == 11010) ? "11011" : "11010";

                var portsAndConfiguration = new Hashtable();
                if (device is ILegacyDevice legacyDevice)
                {
                    portsAndConfiguration["/adm/remote management TCP/port"] = tcpPortCfg;
                    portsAndConfiguration["/adm/remote management TCP/enabled"] = "1";
                    portsAndConfiguration["/adm/remote management SSL/port"] = sslPortCfg;
                    portsAndConfiguration["/adm/remote management SSL/enabled"] = "1";
                    portsAndConfiguration["/adm/remote management SSL/profile id"] = "0";
                    portsAndConfiguration["/sslprofile/profile0/name"] = "SSL_SRV";
                    portsAndConfiguration["/sslprofile/profile1/name"] = "SSL_CLI";
                    // Certificate file names are written only for legacy devices that are not in
                    // new-terminal mode; those names match the files that UploadLegacyTlsFiles
                    // sends.
                    if (!legacyDevice.isNewterminalInLegacyModeDevice())
                    {
                        portsAndConfiguration["/sslprofile/profile0/own certificate"] = "MA.p12";
                        portsAndConfiguration["/sslprofile/profile1/own certificate"] = "MA.p12";
                        portsAndConfiguration["/sslprofile/profile0/ca peer certificates"] = "CA_HOST.crt;";
                        portsAndConfiguration["/sslprofile/profile1/ca peer certificates"] = "CA_HOST.crt;";
                    }
                    // The send-ID channel is tied to profile 1 (named SSL_CLI above), with SSL
                    // turned off.
                    portsAndConfiguration["/app/send ID ethernet/profile id"] = "1";
                    portsAndConfiguration["/app/send ID ethernet/SSL enabled"] = "0";
                }
                else
                {
                    portsAndConfiguration["in_channel.primary_port"] = tcpPortCfg;
                    portsAndConfiguration["in_channel.secondary_port"] = sslPortCfg;
                    // On non-legacy devices the primary port carries TCP and the secondary port
                    // carries TLS. GetCurrentTcpPort and GetCurrentTlsPort read these same keys
                    // back.
                    portsAndConfiguration["in_channel.SSL_conn_mode"] = "1";
                }

                device.SetFullConfig(portsAndConfiguration);
                return true;
            }
            catch (Exception ex)
            {
                // The out parameter must be assigned on every path, so it is set to null when the
                // call fails.
                tcpPortCfg = null;
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        internal bool UploadLegacyTlsFiles(ILegacyDevice device, string terminalCertificatePath, string peerCertificateAuthorityPath)
        {
            try
            {
                // The files go to profile 0, which EnableTls names SSL_SRV and binds to
                // remote-management SSL.
                device.loadLegacySslFiles(0, terminalCertificatePath, peerCertificateAuthorityPath);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        internal bool ConfigureTcp(IConfigDevice device, bool enable, out string tcpPortCfg)
        {
            try
            {
                var newValues = new Hashtable();
                if (device is ILegacyDevice)
                {
                    // On legacy devices the port is only read and reported back; only the enabled
                    // flag is written.
                    tcpPortCfg = device.GetConfig("/adm/remote management TCP/port");
                    newValues["/adm/remote management TCP/enabled"] = enable ? "1" : "0";
                }
                else
                {
                    tcpPortCfg = device.GetConfig("in_channel.primary_port");
                    newValues["comm_channels_state.TCP"] = enable ? "1" : "0";
                    if (enable)
                    {
                        var sslPortCfg = device.GetConfig("in_channel.secondary_port");
                        // Ports are compared as strings. If TLS already holds the TCP port, TCP is
                        // moved using the same rule as EnableTls; for example, both at "11010"
                        // moves TCP to "11011".
                        if (sslPortCfg == tcpPortCfg)
                        {
                            tcpPortCfg = (sslPortCfg == "11010") ? "11011" : "11010";
                            newValues["in_channel.primary_port"] = tcpPortCfg;
                        }
                    }
                }
                device.SetFullConfig(newValues);
                return true;
            }
            catch (Exception ex)
            {
                tcpPortCfg = null;
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        internal string GetCurrentTlsPort(ILegacyDevice legacyDevice, IConfigCommLayersDevice configDevice)
        {
            // The config-layer device is checked first. If neither argument is an IConfigDevice,
            // the default TLS port string is returned.
            if (configDevice is IConfigDevice miconfigDevice)
                return miconfigDevice.GetConfig("in_channel.secondary_port");
            if (legacyDevice is IConfigDevice legacyConfigDevice)
                return legacyConfigDevice.GetConfig("/adm/remote management SSL/port");
            return "11011";
        }

        internal ushort GetCurrentTcpPort(IConfigCommLayersDevice configDevice)
        {
            switch ((object)configDevice)
            {
                // Returns 0 when the device is not an IConfigDevice or the value does not parse as
                // a ushort, for example an empty string or "70000".
                case IConfigDevice miconfigDevice when ushort.TryParse(miconfigDevice.GetConfig("in_channel.primary_port"), out var port):
                    return port;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Always returns false, so callers can write "return RollbackCertificate(...)" as a
        /// failure exit. If the cancellation itself fails, that is logged as a separate error.
        /// </summary>
        private bool RollbackCertificate(ISecuredDevice securedDevice, ref JALREVEXFile file)
        {
            if (!securedDevice.CancelCertificate(file))
                Result(EnumLogLevel.ERROR, Resources.ConnectionQuickConfigResource.ERROR_CANCELLATION_FAILED);

            return false;
        }

        /// <summary>
        /// Pushes a fresh client TLS cert to the device and reconnects through a TLS client so the device
        /// confirms the new cert; the upload is cancelled when the reconnection fails.
        /// </summary>
        internal bool RotateTlsCertificate(RalsalioDevice ralsalioDevice, TlsProfile tlsProfile, ConnectionParameters connectionParameters)
        {
            try
            {
                // The subtype sets both the file's subtype and its name; for example, a profile
                // mapping to SSL_PROFILE_1 uploads "SSL_PROFILE_1.p12".
                var fileSubType = tlsProfile.ProfileIndex.ToFileSubType();
                if (!(ralsalioDevice is ISecuredDevice securedDevice))
                {
                    Result(EnumLogLevel.ERROR, Resources.ConnectionQuickConfigResource.ERROR_TLS_ROTATION_NOT_AVAILABLE);
                    return false;
                }

                var file = new JALREVEXFile
                {
                    Name = $"{fileSubType}.p12",
                    Type = FileType.SSL_COMPONENT,
                    SubType = fileSubType,
                    Action = FileAction.FORCE_LOAD,
                    Data = File.ReadAllBytes(tlsProfile.Pkcs12Path)
                };

                securedDevice.UpdateCertificate(file, tlsProfile.Passphrase);

                // A second device is built toward the same address and timeout, but on the
                // connection port with the client certificate settings, so its connection proves
                // the new certificate works.
                var tcpDevice = PluginHost.CreateNetworkDevice(ralsalioDevice.TerminalType, ralsalioDevice.Address, connectionParameters.ConnectionPort, ralsalioDevice.Timeout,
                    connectionParameters.TerminalCaPath, connectionParameters.ClientCertPath, connectionParameters.CertPassphrase);

                // If Connect returns false, the upload is cancelled at once without retrying. Only
                // exceptions are retried: with 3 tries and 500 ms, attempts 1 and 2 sleep after
                // failing, and a throw on attempt 3 cancels the upload.
                for (uint connTry = 1; ; ++connTry)
                {
                    try
                    {
                        if (!tcpDevice.Connect())
                            return RollbackCertificate(securedDevice, ref file);
                        break;
                    }
                    catch when (connTry < _maxNumberTriesConnectTLS)
                    {
                        Thread.Sleep(_millisecWaitBetweenTries);
                    }
                    catch
                    {
                        return RollbackCertificate(securedDevice, ref file);
                    }
                }

                // Confirmation needs the new connection to support ISecuredDevice; if it does not,
                // the upload is cancelled.
                if (!(tcpDevice is ISecuredDevice tcpSecuredDevice))
                    return RollbackCertificate(securedDevice, ref file);

                try
                {
                    // The commit goes through the new connection, not the original device, while a
                    // cancel always goes through the original device.
                    tcpSecuredDevice.CommitCertificate(file, false);
                }
                catch (Exception ex)
                {
                    Result(EnumLogLevel.ERROR, ex.Message, ex);
                    return RollbackCertificate(securedDevice, ref file);
                }
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, ex.Message, ex);
                return false;
            }
        }
    }
}
