/*
 * Holds the CA certificate path, client certificate path and password exactly as the caller
 * supplied them, with no files created, so Dispose has nothing to clean up.
 */
namespace JALREVEX.AccessDevice
{
    internal sealed class ExternalTlsCertFileInfo : ITlsCertFileInfo
    {
        public string CaCertPath { get; }

        public string ClientCertPath { get; }

        public string ClientCertPassword { get; }

        public ExternalTlsCertFileInfo(
            string caCertPath,
            string clientCertPath,
            string clientCertPassword)
        {
            // No validation is done: null or empty values pass through unchanged.
            CaCertPath = caCertPath;
            ClientCertPath = clientCertPath;
            ClientCertPassword = clientCertPassword;
        }

        public void Dispose()
        {
            // no op - there are no temp files to clean up
        }
    }
}
