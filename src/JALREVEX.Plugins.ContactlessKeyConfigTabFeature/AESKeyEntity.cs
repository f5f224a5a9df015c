/*
 * Holds one AES key's bytes together with its identifier, selected start date, duration and
 * version as plain settable properties, with no validation.
 */
using JALREVEX.Common.Infrastructure;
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
