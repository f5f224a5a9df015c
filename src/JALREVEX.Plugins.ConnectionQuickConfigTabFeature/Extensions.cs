using System;

using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    static class Extensions
    {
        /// <summary>
        /// Fixed order TLS_PROFILE_0 to TLS_PROFILE_3 gives positions 0 to 3; reordering changes
        /// which profile file each identifier selects.
        /// </summary>
        internal static Int32 ToProfileIndex(this JALREVEX.Interfaces.ProfileId profileId)
        {
            switch(profileId)
            {
                case ProfileId.TLS_PROFILE_0:    return 0;
                case ProfileId.TLS_PROFILE_1:      return 1;
                case ProfileId.TLS_PROFILE_2:      return 2;
                case ProfileId.TLS_PROFILE_3:      return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(profileId));
            }
        }

        /// <summary>
        /// Inverse-style step of ToProfileIndex: index n maps to SSL_PROFILE_n, so TLS_PROFILE_0
        /// becomes 0 then SSL_PROFILE_0. Only 0 to 3 are valid; anything else throws.
        /// </summary>
        internal static FileSubType ToFileSubType(this Int32 profileIndex)
        {
            switch(profileIndex)
            {
                case 0: return FileSubType.SSL_PROFILE_0;
                case 1: return FileSubType.SSL_PROFILE_1;
                case 2: return FileSubType.SSL_PROFILE_2;
                case 3: return FileSubType.SSL_PROFILE_3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(profileIndex));
            }
        }
    }
}
