/*
 * Extends the TCP connection parameters with one host name verification switch, set by
 * EnableHostNameVerification and read back by IsHostNameVerificationEnabled.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("70AF1007-C44A-4C8A-A889-9E226C34FC9A")]
    [ComVisible(true)]
    public interface IFactoryTlsConnectionParameters: ITcpConnectionParameters, IConnectionParameters, IDisposable {
        [DispId(1610743808)]
        bool IsHostNameVerificationEnabled();
        [DispId(1610743809)]
        void EnableHostNameVerification(bool enable);
    }
}
