/*
 * Describes one parity bit: its position in the frame, its ParityType, and a bit mask packed 32
 * bits per uint element.
 */
using System;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    [Serializable]
    public class ParityField
    {
        public uint BitPosition
        {
            get;
            set;
        }

        public ParityType ParityType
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
