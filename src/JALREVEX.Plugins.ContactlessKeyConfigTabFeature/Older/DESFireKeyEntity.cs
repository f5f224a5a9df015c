/*
 * Holds three DESFire key byte arrays together with a validity start date, version and duration;
 * it has no logic of its own.
 */
namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    using System;

    public class DESFireKeyEntity
    {
        public byte[] PICC_MasterKey { get; set; }
        public byte[] APP_MasterKey { get; set; }
        public byte[] APP_ReadKey { get; set; }
        public DateTime SelectedStartDate { get; set; }
        public uint Version { get; set; }
        public uint Duration { get; set; }
    }
}
