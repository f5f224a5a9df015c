/*
 * Static helpers for SSL and TCP setup of the device currently selected in the plugin host. Two
 * file pickers hand a chosen certificate path back through a ref parameter. Four operation methods
 * each fetch the selected device, check their preconditions, delegate the device work to the
 * plugin and log the result under a message key. Precondition failures throw before the try block
 * and reach the caller. Exceptions raised by the plugin call are caught and logged instead.
 */
using System;
using Microsoft.Win32;
using JALREVEX.Device;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    internal static class SslConfiguration
    {
        public static bool BrowseP12File(ref String filename)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".p12";
            openFileDialog.Filter = "PKCS12 certificates (*.p12)|*.p12";
            // With CheckFileExists off, the dialog can return a file name that does not exist yet,
            // as long as its folder exists.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.DereferenceLinks = true;

            Nullable<Boolean> result = openFileDialog.ShowDialog();
            // A cancelled or closed dialog gives false or null, and `result != true` already
            // covers both, so the method returns false.
            if ((result != true) || (result == null))
                return false;

            if (String.IsNullOrWhiteSpace(openFileDialog.FileName))
                return false;

            // On every false return the ref argument is left untouched, so the caller keeps its
            // previous path.
            filename = openFileDialog.FileName;
            return true;
        }

        /// <summary>
        /// Works the same way as BrowseP12File, but filters for .pem files.
        /// </summary>
        public static bool BrowsePemFile(ref String filename)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".pem";
            openFileDialog.Filter = "Public certificates (*.pem)|*.pem";
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.DereferenceLinks = true;

            Nullable<Boolean> result = openFileDialog.ShowDialog();
            if ((result != true) || (result == null))
                return false;

            if (String.IsNullOrWhiteSpace(openFileDialog.FileName))
                return false;

            filename = openFileDialog.FileName;
            return true;
        }

        public static void UploadSslProfileFile(ConnectionQuickConfigPlugin plugin, DataContext data, String passphrase)
        {
            var device = plugin.PluginHost.GiveSelectedDevice();
            // The device is fetched first, then three preconditions are checked: valid profile
            // data, a non-empty passphrase and the profile file type. Any failure throws
            // InvalidOperationException before anything is uploaded, and nothing is logged.
            if (data.IsSslProfileDataValid == false)
                throw new InvalidOperationException();
            if (String.IsNullOrEmpty(passphrase))
                throw new InvalidOperationException();
            if (data.SslFileType != SslFileType.SslProfileFile)
                throw new InvalidOperationException();
            try
            {
                var profile = data.SelectedSslProfile;
                var path = data.SslProfilePath;

                var result = plugin.UploadSslFile(device, profile, path, passphrase);
                plugin.LogFormattedResult(device, "INFOMSG_SSL_FILE_UPLOAD", result);
            }
            catch (Exception ex)
            {
                plugin.LogFormattedResult(device, "INFOMSG_SSL_FILE_UPLOAD", ex);
            }
        }

        public static void UploadLegacySslFiles(ConnectionQuickConfigPlugin plugin, DataContext data)
        {
            var device = plugin.PluginHost.GiveSelectedDevice();
            // Legacy uploads need the selected device to implement ILegacyDevice. Any other device
            // throws NotSupportedException.
            ILegacyDevice legacyDevice = device as ILegacyDevice;
            if (legacyDevice == null)
                throw new NotSupportedException();
            if (data.SslFileType != SslFileType.LegacySslFiles)
                throw new InvalidOperationException();
            try
            {
                var cert = data.TerminalCertificatePath;
                var ca = data.PeerCertificateAuthorityPath;

                var result = plugin.UploadLegacySslFiles(legacyDevice, cert, ca);
                plugin.LogFormattedResult(device, "INFOMSG_SSL_FILE_UPLOAD", result);
            }
            catch (Exception ex)
            {
                plugin.LogFormattedResult(device, "INFOMSG_SSL_FILE_UPLOAD", ex);
            }
        }

        public static void EnableSsl(
            ConnectionQuickConfigPlugin plugin,
            DataContext data,
            out String tcpPortCfg,
            out String sslPortCfg
            )
        {
            var device = plugin.PluginHost.GiveSelectedDevice();
            var configDevice = device as IConfigDevice;
            if (configDevice == null)
                throw new NotSupportedException();

            // On success the caller gets back the raw requested text, not the parsed number.
            sslPortCfg = data.RequestedSslPort;

            int sslPortInt;
            // For example, "8443" parses and passes the range check. "443" parses but is rejected
            // for being below 1024, and "70000" is rejected for being above 65535. Text that is
            // not a number, like "abc", fails the parse and throws.
            var parseOk = int.TryParse(data.RequestedSslPort, out sslPortInt);
            if (parseOk == false)
                throw new InvalidOperationException();

            // OS port limits
            if ((sslPortInt < 1024) || (sslPortInt > 65535))
                throw new InvalidOperationException();

            try
            {
                // The TCP port value returned to the caller comes from the plugin's EnableSsl
                // call.
                var result = plugin.EnableSsl(configDevice, sslPortInt, out tcpPortCfg);
                plugin.LogFormattedResult(device, "INFOMSG_ENABLE_SSL", result);
            }
            catch (Exception ex)
            {
                // When the plugin call fails, both out values are set to null, so the caller can
                // tell that no configuration was applied.
                tcpPortCfg = null;
                sslPortCfg = null;
                plugin.LogFormattedResult(device, "INFOMSG_ENABLE_SSL", ex);
            }
        }

        public static void EnableTcp(
            ConnectionQuickConfigPlugin plugin,
            DataContext data,
            Boolean enable,
            out String tcpPortCfg
            )
        {
            var device = plugin.PluginHost.GiveSelectedDevice();
            var configDevice = device as IConfigDevice;
            if (configDevice == null)
                throw new NotSupportedException();

            // The key is chosen once from the enable flag and used for both the success log and
            // the failure log.
            var key = enable ? "INFOMSG_ENABLE_TCP" : "INFOMSG_DISABLE_TCP";
            try 
            {
                var result = plugin.ConfigureTcp(configDevice, enable, out tcpPortCfg);
                plugin.LogFormattedResult(device, key, result);
            }
            catch (Exception ex)
            {
                // When TCP configuration fails, the out value is null instead of a port string.
                tcpPortCfg = null;
                plugin.LogFormattedResult(device, key, ex);
            }
        }
    }
}
