/*
 * Plain data holder for three key byte arrays (PICC master, application master, application read)
 * with their start date, version and duration.
 */
using System;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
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
