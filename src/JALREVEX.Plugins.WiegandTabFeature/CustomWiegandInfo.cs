using System;
using System.Collections.Generic;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Custom wiegand layout; the validator requires Length in 1..512 and ID, the slot, at most 7
    /// unless slot checking is skipped.
    /// </summary>
    [Serializable]
    public class CustomWiegandInfo : BaseWiegandInfo
    {
        public const uint MaximumSlotNo = 7;
        public const uint MaximumCustomWiegandLength = 512;
        public CustomWiegandInfo()
        {
            // UserFields and ParityFields stay null here; the validator treats null as "none".
            WiegandID = new CustomWiegandID();
        }
               
        /// <summary>
        /// Returns or sets a length of custom wiegand.
        /// </summary>
        public uint Length
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets custom wiegand ID.
        /// </summary>
        public CustomWiegandID WiegandID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets custom wiegand user fields.
        /// </summary>
        public List<UserField> UserFields
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets parity fields.
        /// </summary>
        public List<ParityField> ParityFields
        {
            get;
            set;
        }
    }
}
