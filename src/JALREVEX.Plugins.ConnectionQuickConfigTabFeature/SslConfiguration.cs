/*
 * Static helpers let a user pick certificate files in an open-file dialog, then push SSL and TCP
 * settings to the device currently selected in the plugin host. Each device method checks its
 * preconditions first and throws before touching the device. It then wraps the plugin call in a
 * try block, so both the success result and any exception are logged under one message id instead
 * of propagating. DataContext supplies the paths, profile id and requested port, and its
 * SslFileType decides which upload method may run.
 */
using System;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
	static class SslConfiguration
	{
		/// <summary>
		/// Returns true and overwrites filename only when the dialog is confirmed with a non-blank
		/// path. On cancel the caller's value is left unchanged. Because CheckFileExists is false,
		/// a file name that does not exist yet can still be accepted.
		/// </summary>
		public static bool BrowseP12File(ref string filename)
		{
			var dlg = new Microsoft.Win32.OpenFileDialog() {
				DefaultExt = ".p12",
				Filter = "PKCS12 certificates (*.p12)|*.p12",
				CheckFileExists = false,
				CheckPathExists = true,
				ValidateNames = true,
				DereferenceLinks = true,
			};
			bool? result = dlg.ShowDialog();
			if (result != true)
			{
				return false;
			}
			if (string.IsNullOrWhiteSpace(dlg.FileName))
			{
				return false;
			}
			filename = dlg.FileName;
			return true;
		}

		/// <summary>
		/// Same contract as BrowseP12File, filtered to .pem files.
		/// </summary>
		public static bool BrowsePemFile(ref string filename)
		{
			var dlg = new Microsoft.Win32.OpenFileDialog() {
				DefaultExt = ".pem",
				Filter = "Public certificates (*.pem)|*.pem",
				CheckFileExists = false,
				CheckPathExists = true,
				ValidateNames = true,
				DereferenceLinks = true,
			};
			bool? result = dlg.ShowDialog();
			if (result != true)
			{
				return false;
			}
			if (string.IsNullOrWhiteSpace(dlg.FileName))
			{
				return false;
			}
			filename = dlg.FileName;
			return true;
		}
		
		public static void UploadSslProfileFile(ConnectionQuickConfigPlugin plugin, DataContext data, string passphrase)
		{
			var dev = plugin.PluginHost.GiveSelectedDevice();
			// These checks sit outside the try, so bad input reaches the caller as an exception
			// rather than a log entry. An empty passphrase is rejected here.
			if (!data.IsSslProfileDataValid) throw new InvalidOperationException();
			if (string.IsNullOrEmpty(passphrase)) throw new InvalidOperationException();
			if (data.SslFileType != SslFileType.SslProfileFile) throw new InvalidOperationException();
			
			try
			{
				var sslProfileId = data.SelectedSslProfile;
				var sslProfileFile = data.SslProfilePath;
				var success = plugin.UploadSslFile(dev, sslProfileId, sslProfileFile, passphrase);
				plugin.LogFormattedResult(dev, "INFOMSG_SSL_FILE_UPLOAD", success);
			}
			catch (Exception ex)
			{
				plugin.LogFormattedResult(dev, "INFOMSG_SSL_FILE_UPLOAD", ex);
			}
		}

		public static void UploadLegacySslFiles(ConnectionQuickConfigPlugin plugin, DataContext data)
		{
			var dev = plugin.PluginHost.GiveSelectedDevice();
			var legDev = dev as Interfaces.ILegacyDevice;
			// Only devices implementing ILegacyDevice are accepted.
			if (legDev == null) throw new NotSupportedException();
			if (data.SslFileType != SslFileType.LegacySslFiles) throw new InvalidOperationException();

			try
			{
				var tcFile = data.TerminalCertificatePath;
				var paFile = data.PeerCertificateAuthorityPath;
				var success = plugin.UploadLegacySslFiles(legDev, tcFile, paFile);
				plugin.LogFormattedResult(dev, "INFOMSG_SSL_FILE_UPLOAD", success);
			}
			catch (Exception ex)
			{
				plugin.LogFormattedResult(dev, "INFOMSG_SSL_FILE_UPLOAD", ex);
			}
		}
		
		public static void EnableSsl(ConnectionQuickConfigPlugin plugin, DataContext data, out string tcpPortCfg, out string sslPortCfg)
		{
			var dev = plugin.PluginHost.GiveSelectedDevice();
			var cfgDev = dev as Interfaces.IConfigDevice;
			if (cfgDev == null) throw new NotSupportedException();

			// The raw requested text is echoed back as the SSL port configuration.
			sslPortCfg = data.RequestedSslPort;
			int sslPort;
			if (!int.TryParse(data.RequestedSslPort, out sslPort)) throw new InvalidOperationException();
			// The accepted range is 1024 to 65535. For example, "443" throws here, while "8443"
			// passes.
			if (sslPort < 1024 || sslPort > 65535) throw new InvalidOperationException();

			try
			{
				var success = plugin.EnableSsl(cfgDev, sslPort, out tcpPortCfg);
				plugin.LogFormattedResult(dev, "INFOMSG_ENABLE_SSL", success);
			}
			catch (Exception ex)
			{
				// On failure both out values are nulled, so the caller never sees the requested
				// port text.
				tcpPortCfg = null;
				sslPortCfg = null;
				plugin.LogFormattedResult(dev, "INFOMSG_ENABLE_SSL", ex);
			}
		}
		
		public static void EnableTcp(ConnectionQuickConfigPlugin plugin, DataContext data, bool enable, out string tcpPortCfg)
		{
			var dev = plugin.PluginHost.GiveSelectedDevice();
			var cfgDev = dev as Interfaces.IConfigDevice;
			if (cfgDev == null) throw new NotSupportedException();
			
			// The id is chosen once, so the success and failure entries share it.
			string msgId = enable ? "INFOMSG_ENABLE_TCP" : "INFOMSG_DISABLE_TCP";
			try
			{
				var success = plugin.ConfigureTcp(cfgDev, enable, out tcpPortCfg);
				plugin.LogFormattedResult(dev, msgId, success);
			}
			catch (Exception ex)
			{
				tcpPortCfg = null;
				plugin.LogFormattedResult(dev, msgId, ex);
			}
		}
		
	}
	
	enum SslFileType
	{
		/// <summary>
		/// None is the enum's zero value, so an unset SslFileType fails the type check in both
		/// upload methods.
		/// </summary>
		None,
		SslProfileFile,
		LegacySslFiles,
	}
}
