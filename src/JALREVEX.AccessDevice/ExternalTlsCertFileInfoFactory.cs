/*
 * Keeps the three caller-supplied certificate settings and passes them unchanged to a new
 * ExternalTlsCertFileInfo on each CreateInstance call. The displayable values therefore always
 * match what the created instance reports.
 */
namespace JALREVEX.AccessDevice
{
    internal sealed class ExternalTlsCertFileInfoFactory : ITlsCertFileInfoFactory
    {
        public string DisplayableCaCertPath { get; }

        public string DisplayableClientCertPath { get; }

        public string DisplayableClientCertPassword { get; }

        public ExternalTlsCertFileInfoFactory(
            string caCertPath,
            string clientCertPath,
            string clientCertPassword)
        {
            DisplayableCaCertPath = caCertPath;
            DisplayableClientCertPath = clientCertPath;
            DisplayableClientCertPassword = clientCertPassword;
        }

        public ITlsCertFileInfo CreateInstance()
        {
            // Each call returns a separate instance, and since its Dispose does nothing, callers
            // may dispose it freely.
            return new ExternalTlsCertFileInfo(
                DisplayableCaCertPath,
                DisplayableClientCertPath,
                DisplayableClientCertPassword);
        }
    }
}
