/*
 * Converts nullable file sub-types and numeric strings into identifiers for the four TLS profiles,
 * 0 to 3. Any other input throws NotSupportedException with a message formatted from the input.
 */
using System;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice.Resources;

namespace JALREVEX.AccessDevice
{
    internal static class Extensions
    {
        internal static PassphraseId ToPassphraseId(this FileSubType? subType)
        {
            // A null sub-type skips the switch and reaches the throw, where string.Format writes
            // the null argument as empty text.
            if (subType.HasValue)
            {
                switch (subType.Value)
                {
                    case FileSubType.SSL_PROFILE_0:
                        return PassphraseId.PASSPHRASE_ID_SSL_PROFILE_0;
                    case FileSubType.SSL_PROFILE_1:
                        return PassphraseId.PASSPHRASE_ID_SSL_PROFILE_1;
                    case FileSubType.SSL_PROFILE_2:
                        return PassphraseId.PASSPHRASE_ID_SSL_PROFILE_2;
                    case FileSubType.SSL_PROFILE_3:
                        return PassphraseId.PASSPHRASE_ID_SSL_PROFILE_3;
                }
            }
            // Reached for null and for any sub-type that is not one of the four SSL profiles.
            throw new NotSupportedException(string.Format(AccessDeviceResources.ERROR_TLS_PROFILE_NOT_SUPPORTED, subType));
        }

        internal static JALREVEX.Interfaces.ProfileId ToProfileId(this string value)
        {
            int id;
            // TryParse fails on null or on non-numeric text and allows surrounding whitespace and
            // a sign, so " +2" gives TLS_PROFILE_2.
            if(int.TryParse(value, out id))
            {
                switch(id)
                {
                    case 0:
                        return ProfileId.TLS_PROFILE_0;
                    case 1:
                        return ProfileId.TLS_PROFILE_1;
                    case 2:
                        return ProfileId.TLS_PROFILE_2;
                    case 3:
                        return ProfileId.TLS_PROFILE_3;
                    default:
                        // A number that parses but is out of range, such as "7", reports the
                        // parsed value 7.
                        throw new NotSupportedException(string.Format(AccessDeviceResources.ERROR_TLS_PROFILE_NOT_SUPPORTED, id));
                }
            }
            // Text that does not parse, such as "abc", reports the raw string as given.
            throw new NotSupportedException(string.Format(AccessDeviceResources.ERROR_TLS_PROFILE_NOT_SUPPORTED, value));
        }
    }
}
