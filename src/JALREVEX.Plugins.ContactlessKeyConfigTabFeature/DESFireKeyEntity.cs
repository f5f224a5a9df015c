using System;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    #region DESFireKeyEntity
    /// <summary>
    /// Holds the host key response for the DESFire card.
    /// </summary>
    public class DESFireKeyEntity
    {
        #region Properties
        /// <summary>
        /// Master Key for PICC for DesFire
        /// </summary>
        public byte[] PICC_MasterKey { get; set; }

        /// <summary>
        /// Master Key for APP for DesFire
        /// </summary>
        public byte[] APP_MasterKey { get; set; }

        /// <summary>
        /// Read Key for DesFire Card
        /// </summary>
        public byte[] APP_ReadKey { get; set; }

        /// <summary>
        /// Gets or sets the selected start date.
        /// </summary>
        public DateTime SelectedStartDate { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public uint Version { get; set; }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        public uint Duration { get; set; }
        #endregion
    }
    #endregion
}
