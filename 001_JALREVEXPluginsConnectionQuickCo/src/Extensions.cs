using System;

using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.ConnectionQuickConfigTabFeature
{
    static class Extensions
    {
        /// <summary>
        /// Fixed order PLAY, VQ, VA, HQ gives positions 0 to 3; reordering changes which profile
        /// file each identifier selects.
        /// </summary>
        internal static Int32 ToProfileIndex(this JALREVEX.Interfaces.ProfileId profileId)
        {
            switch(profileId)
            {
                case ProfileId.PLAY:    return 0;
                case ProfileId.VQ:      return 1;
                case ProfileId.VA:      return 2;
                case ProfileId.HQ:      return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(profileId));
            }
        }

        /// <summary>
        /// Inverse-style step of ToProfileIndex: index n maps to PROFILE_(n+1), so PLAY becomes 0
        /// then PROFILE_1. Only 0 to 3 are valid; anything else throws.
        /// </summary>
        internal static FileSubType ToFileSubType(this Int32 profileIndex)
        {
            switch(profileIndex)
            {
                case 0: return FileSubType.PROFILE_1;
                case 1: return FileSubType.PROFILE_2;
                case 2: return FileSubType.PROFILE_3;
                case 3: return FileSubType.PROFILE_4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(profileIndex));
            }
        }
    }
}
