/*
 * Plain data holder for one AES key, its AesKeyId, a chosen start date, duration and version
 * number.
 */
using System;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class AESKeyEntity
    {
        public byte[] AESKey { get; set; }
        public AesKeyId Identifier { get; set; }
        public DateTime SelectedStartDate { get; set; }
        public uint Duration { get; set; }
        public uint Version { get; set; }
    }
}
