/*
 * Holds one parity bit's settings in plain values: a bit position, a parity type as a raw uint,
 * and the mask both as text and as a uint array.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class AddEditCustomWiegandParityField : BaseEntity
    {
        public uint BitPosition
        {
            get;
            set;
        }
        public uint ParityType
        {
            get;
            set;
        }
        public string ParityMaskString
        {
            get;
            set;
        }

        public uint[] ParityMask
        {
            get;
            set;
        }

    }
}
