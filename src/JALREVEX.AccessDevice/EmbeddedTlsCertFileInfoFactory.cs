/*
 * Builds TLS certificate info from two certificates and a password stored as resources inside the
 * executing assembly, not from files on disk. The constructor only records three resource names
 * and creates one ResourceManager, which is reused. Each CreateInstance call looks up all three
 * entries and passes them to TemporaryTlsCertFileInfo. Any failure in lookup or construction
 * reaches callers as a DeviceConnectionException.
 */
using System.Reflection;
using System.Resources;
using JALREVEX.Device;
using JALREVEX.AccessDevice.Resources;

namespace JALREVEX.AccessDevice
{
    internal sealed class EmbeddedTlsCertFileInfoFactory : ITlsCertFileInfoFactory
    {
        /// <summary>
        /// These return empty strings because the certificate material comes from embedded
        /// resources and has no path to show.
        /// </summary>
        public string DisplayableCaCertPath { get { return string.Empty; } }
        public string DisplayableClientCertPath { get { return string.Empty; } }
        public string DisplayableClientCertPassword { get { return string.Empty; } }

        private readonly ResourceManager mEmbeddedManager;
        private readonly string mCaCertName;
        private readonly string mClientCertName;
        private readonly string mClientCertPasswordName;

        public EmbeddedTlsCertFileInfoFactory(string caCertName, string clientCertName, string clientCertPasswordName)
        {
            // The base name must match the embedded resource set in this assembly, or lookups
            // throw MissingManifestResourceException.
            mEmbeddedManager = new ResourceManager("JALREVEX.AccessDevice.Resources.EmbeddedResources", Assembly.GetExecutingAssembly());
            mCaCertName = caCertName;
            mClientCertName = clientCertName;
            mClientCertPasswordName = clientCertPasswordName;
        }

        public ITlsCertFileInfo CreateInstance()
        {
            TemporaryTlsCertFileInfo info;
            try
            {
                // A resource not stored as bytes fails this cast with InvalidCastException, which
                // the catch below converts.
                var caCertContent = (byte[])mEmbeddedManager.GetObject(mCaCertName);
                var clientCertContent = (byte[])mEmbeddedManager.GetObject(mClientCertName);
                var clientCertPassword = mEmbeddedManager.GetString(mClientCertPasswordName);
                info = new TemporaryTlsCertFileInfo(caCertContent, clientCertContent, clientCertPassword);
            }
            catch
            {
                // The original exception is not attached, so callers see only the generic
                // communication error.
                throw new DeviceConnectionException(AccessDeviceResources.DEVICE_COMMUNICATION_ERROR);
            }
            return info;
        }
    }
}
