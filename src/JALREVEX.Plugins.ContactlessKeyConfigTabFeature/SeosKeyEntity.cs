using System;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    #region SeosKeyEntity
    /// <summary>
    /// Holds the host key response for SEOS.
    /// </summary>
    public class SeosKeyEntity
    {
        #region Properties

        /// <summary>
        /// ENC key for SEOS.
        /// </summary>
        public byte[] ENC_SEOSKey { get; set; }

        /// <summary>
        /// MAC key for SEOS.
        /// </summary>
        public byte[] MAC_SEOSKey { get; set; }

        /// <summary>
        /// AUTH Key for SEOS.
        /// </summary>
        public byte[] AUTH_SEOSKey { get; set; }

        /// <summary>
        /// Gets or sets the selected start date.
        /// </summary>
        public DateTime SelectedStartDate { get; set; }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        public uint Duration { get; set; }
        #endregion
    }
    #endregion
}
