/*
 * Holds key material in plain settable properties: three optional Seos keys, or one custom key
 * with an identifier and version, each with a start date and a duration.
 */
using System;

#nullable enable

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class SeosKeyEntity
    {
        public byte[]? ENC_SEOSKey { get; set; }
        public byte[]? MAC_SEOSKey { get; set; }
        public byte[]? AUTH_SEOSKey { get; set; }

        public DateTime SelectedStartDate { get; set; }
        public uint Duration { get; set; }
    }

public class CustomKey
    {

       public byte[]? Key { get; set; }
       public uint Identifier { get; set; }

       public DateTime SelectedStartDate{ get; set; }

       public uint Duration { get; set; }

       public uint Version { get; set; }
    }

    public enum AesKeyId:int
    {
        /// <summary>
        /// UNDEFINED is zero, so an unset AesKeyId field or default(AesKeyId) reads as UNDEFINED.
        /// </summary>
        UNDEFINED = 0,
        OSDP_SECURE_CHANNEL_BASE_KEY = 1,
        CARD_DATA_KEY = 2,
        SSCP_KEY = 3
    }
}
