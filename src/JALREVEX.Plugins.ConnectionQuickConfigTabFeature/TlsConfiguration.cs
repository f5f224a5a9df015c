/*
 * Helpers behind the TLS and TCP setup actions. File dialogs fill a caller's path variable, and
 * the device operations check the DataContext before calling ConnectionQuickConfigPlugin on the
 * device currently selected in the plugin host. Each device operation fetches the selected device
 * first. Bad input or an unsupported device throws before any plugin call, and these exceptions
 * reach the caller. Failures during the plugin calls are caught and logged under the same message
 * key that reports success, so they never reach the caller.
 */
namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    using System;

    using Device;

    using Interfaces;

    using Microsoft.Win32;

    using static ConnectionQuickConfigPlugin;

    internal static class TlsConfiguration
    {
        /// <summary>
        /// Overwrites filename and returns true only when the user confirms a non-blank path. On
        /// cancel the caller's value is left untouched and false is returned.
        /// </summary>
        public static bool BrowseP12File(ref string filename)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.DefaultExt = ".p12";
            openFileDialog.Filter = "PKCS12 certificates (*.p12)|*.p12";
            // With CheckFileExists off, the user may type a file name that does not exist yet.
            // CheckPathExists still requires its folder to exist.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.DereferenceLinks = true;

            if ((openFileDialog.ShowDialog() == true) && (!string.IsNullOrWhiteSpace(openFileDialog.FileName)))
            {
                filename = openFileDialog.FileName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works the same as BrowseP12File, but lists .pem files.
        /// </summary>
        public static bool BrowsePemFile(ref string filename)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.DefaultExt = ".pem";
            openFileDialog.Filter = "Public certificates (*.pem)|*.pem";
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.DereferenceLinks = true;

            if ((openFileDialog.ShowDialog() == true) && (!string.IsNullOrWhiteSpace(openFileDialog.FileName)))
            {
                filename = openFileDialog.FileName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The title, extension and filter come from the caller. There is no return value, so a
        /// caller can only detect a selection by comparing filename before and after the call.
        /// </summary>
        public static void BrowseCertificateFile(ref string filename, string title, string defaultExt, string filter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = title;
            openFileDialog.DefaultExt = defaultExt;
            openFileDialog.Filter = filter;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.DereferenceLinks = true;

            if ((openFileDialog.ShowDialog() == true) && (!string.IsNullOrWhiteSpace(openFileDialog.FileName)))
            {
                filename = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Shared preconditions for both profile uploads, checked in order: profile data,
        /// passphrase, file type. Every failure throws a bare InvalidOperationException, and both
        /// null and empty passphrases are rejected.
        /// </summary>
        private static void CheckCommonData(DataContext data, string terminalPass)
        {
            if (!data.IsTlsProfileDataValid)
            {
                throw new InvalidOperationException();
            }

            if (string.IsNullOrEmpty(terminalPass))
            {
                throw new InvalidOperationException();
            }

            if (data.TlsFileType != TlsFileType.TlsProfileFile)
            {
                throw new InvalidOperationException();
            }
        }

        public static void UploadTlsProfileFile(ConnectionQuickConfigPlugin plugin, DataContext data, string passphrase)
        {
            // The device is fetched before validation, so a failed check still queries the host
            // but never calls the plugin with the device.
            RalsalioDevice ralsalioDevice = plugin.PluginHost.GiveSelectedDevice();

            CheckCommonData(data, passphrase);

            try
            {
                int selectedProfileIndex = data.SelectedTlsProfile;
                string profilePath = data.TlsProfilePath;

                // The boolean result and any caught exception are both logged under the same key.
                bool success = plugin.UploadTlsFile(ralsalioDevice, selectedProfileIndex, profilePath, passphrase);
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", success);
            }
            catch (Exception ex)
            {
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", ex);
            }
        }

        public static void UploadAndCommitTlsProfile(ConnectionQuickConfigPlugin plugin, DataContext data, string terminalPass, string clientPass)
        {
            RalsalioDevice ralsalioDevice = plugin.PluginHost.GiveSelectedDevice();

            CheckCommonData(data, terminalPass);

            // The client passphrase is checked only after the common checks pass. Null and empty
            // are both rejected.
            if (string.IsNullOrEmpty(clientPass))
            {
                throw new InvalidOperationException();
            }

            try
            {
                TlsProfile profile = new TlsProfile()
                {
                    ProfileIndex = data.SelectedTlsProfile,
                    Pkcs12Path = data.TlsProfilePath,
                    Passphrase = terminalPass,
                };

                ConnectionQuickConfigPlugin.ConnectionParameters connectParams = new ConnectionQuickConfigPlugin.ConnectionParameters()
                {
                    TerminalCaPath = data.TlsConnectTerminalCaPath,
                    ClientCertPath = data.TlsConnectClientCertificatePath,
                    CertPassphrase = clientPass,
                    ConnectionPort = ushort.Parse(plugin.GetCurrentTlsPort(null, ralsalioDevice as IConfigCommLayersDevice)),
                };

                // One call receives both the profile to upload and the parameters for connecting
                // over TLS.
                bool success = plugin.RotateTlsCertificate(ralsalioDevice, profile, connectParams);
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", success);
            }
            catch (Exception ex)
            {
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", ex);
            }
        }

        public static void UploadLegacyTlsFiles(ConnectionQuickConfigPlugin plugin, DataContext data)
        {
            RalsalioDevice ralsalioDevice = plugin.PluginHost.GiveSelectedDevice();
            // The as-cast yields null for devices without ILegacyDevice, which turns into
            // NotSupportedException.
            ILegacyDevice legacyDevice = ralsalioDevice as ILegacyDevice;
            if (legacyDevice == null)
            {
                throw new NotSupportedException();
            }

            // Only the legacy file type is accepted here, the counterpart of the profile-type
            // check in CheckCommonData.
            if (data.TlsFileType != TlsFileType.LegacyTlsFiles)
            {
                throw new InvalidOperationException();
            }

            try
            {
                string deviceCertPath = data.TerminalCertificatePath;
                string serverCaPath = data.PeerCertificateAuthorityPath;

                bool success = plugin.UploadLegacyTlsFiles(legacyDevice, deviceCertPath, serverCaPath);
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", success);
            }
            catch (Exception ex)
            {
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_TLS_FILE_UPLOAD", ex);
            }
        }

        public static void EnableTls(ConnectionQuickConfigPlugin plugin, DataContext data, out string tcpPortCfg, out string tlsPortCfg)
        {
            RalsalioDevice ralsalioDevice = plugin.PluginHost.GiveSelectedDevice();

            IConfigDevice configDevice = ralsalioDevice as IConfigDevice;
            if (configDevice == null)
            {
                throw new NotSupportedException();
            }

            // The out value is assigned before the checks. If a check throws, the caller never
            // sees it; if the plugin call fails, it is reset to null below.
            tlsPortCfg = data.RequestedTlsPort;

            int requestedTlsPort;
            if (!int.TryParse(data.RequestedTlsPort, out requestedTlsPort))
            {
                throw new InvalidOperationException();
            }

            // The port must be in 1024..65535 and differ from the current TCP port. For example,
            // "443" is rejected as below 1024, "70000" as too large, and "8443" is accepted unless
            // CurrentTcpPort is 8443.
            if ((requestedTlsPort < 1024) || (requestedTlsPort > 65535) || (requestedTlsPort == data.CurrentTcpPort))
            {
                throw new InvalidOperationException();
            }

            try
            {
                bool success = plugin.EnableTls(configDevice, requestedTlsPort, out tcpPortCfg);
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_ENABLE_TLS", success);
            }
            catch (Exception ex)
            {
                // Both out values are cleared on failure, so the caller gets null rather than a
                // requested port that was never applied.
                tcpPortCfg = null;
                tlsPortCfg = null;
                plugin.LogFormattedResult(ralsalioDevice, "INFOMSG_ENABLE_TLS", ex);
            }
        }

        internal static void EnableTcp(ConnectionQuickConfigPlugin plugin, DataContext data, bool enable, out string tcpPortCfg)
        {
            RalsalioDevice ralsalioDevice = plugin.PluginHost.GiveSelectedDevice();

            IConfigDevice configDevice = ralsalioDevice as IConfigDevice;
            if (configDevice == null)
            {
                throw new NotSupportedException();
            }

            // The key is chosen from the enable flag and reused for both the success log and the
            // exception log.
            string message = (enable == true) ? "INFOMSG_ENABLE_TCP" : "INFOMSG_DISABLE_TCP";

            try
            {
                bool success = plugin.ConfigureTcp(configDevice, enable, out tcpPortCfg);
                plugin.LogFormattedResult(ralsalioDevice, message, success);
            }
            catch (Exception ex)
            {
                // The out parameter must be assigned on the exception path too, so it is set to
                // null before logging.
                tcpPortCfg = null;
                plugin.LogFormattedResult(ralsalioDevice, message, ex);
            }
        }
    }
}
