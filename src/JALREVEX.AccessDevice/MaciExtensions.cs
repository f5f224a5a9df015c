/*
 * Maps this project's passphrase identifiers one to one onto the same-named identifiers of the
 * Ralsalio.ValsaRen.Maci library. The second overload takes a nullable file sub-type to the
 * library identifier in two steps through Extensions.ToPassphraseId. Each step throws
 * NotSupportedException for values outside the four SSL profiles.
 */
using System;
using Ralsalio.ValsaRen.Maci;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice.Resources;

namespace JALREVEX.AccessDevice
{
    internal static class MaciExtensions
    {
        internal static Ralsalio.ValsaRen.Maci.PassphraseId ToMaciPassphraseId(this JALREVEX.Interfaces.PassphraseId passphraseId)
        {
            switch (passphraseId)
            {
                case JALREVEX.Interfaces.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0:
                    return Ralsalio.ValsaRen.Maci.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0;
                case JALREVEX.Interfaces.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1:
                    return Ralsalio.ValsaRen.Maci.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1;
                case JALREVEX.Interfaces.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_2:
                    return Ralsalio.ValsaRen.Maci.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_2;
                case JALREVEX.Interfaces.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_3:
                    return Ralsalio.ValsaRen.Maci.PassphraseId.PASSPHRASE_ID_SSL_PROFILE_3;
                default:
                    // Catches any other value, including integers cast to the enum that match no
                    // defined member.
                    throw new NotSupportedException(string.Format(AccessDeviceResources.ERROR_TLS_PROFILE_NOT_SUPPORTED, passphraseId));
            }
        }
        internal static Ralsalio.ValsaRen.Maci.PassphraseId ToMaciPassphraseId(this JALREVEX.Interfaces.FileSubType? subType)
        {
            // A null or unsupported sub-type throws inside ToPassphraseId before any library
            // mapping happens.
            return subType.ToPassphraseId().ToMaciPassphraseId();
        }
    }
}
