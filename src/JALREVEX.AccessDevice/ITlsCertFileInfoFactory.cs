/*
 * Exposes the configured certificate values for display and creates ITlsCertFileInfo instances on
 * demand.
 */
namespace JALREVEX.AccessDevice
{
    internal interface ITlsCertFileInfoFactory
    {
        string DisplayableCaCertPath { get; }

        string DisplayableClientCertPath { get; }

        string DisplayableClientCertPassword { get; }

        ITlsCertFileInfo CreateInstance();
    }
}
