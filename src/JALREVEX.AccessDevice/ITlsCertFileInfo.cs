/*
 * Exposes certificate paths and a password; IDisposable lets implementations release resources
 * after use.
 */
using System;

namespace JALREVEX.AccessDevice
{
    internal interface ITlsCertFileInfo : IDisposable
    {
        string CaCertPath { get; }

        string ClientCertPath { get; }

        string ClientCertPassword { get; }
    }
}
