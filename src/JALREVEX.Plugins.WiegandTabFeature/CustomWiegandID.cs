/*
 * Locates the ID field within a custom Wiegand frame by start bit and bit length; FailValue is
 * packed 32 bits per uint element and must fit in Length bits.
 */
using System;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    [Serializable]
    public class CustomWiegandID
    {
        public CustomWiegandID()
        {

        }
        
        public uint StartPosition
        {
            get;
            set;
        }

        public uint Length
        {
            get;
            set;
        }

        public uint[] FailValue
        {
            get;
            set;
        }
    }
}
