/*
 * One named field of a custom Wiegand frame, given by start bit and length; its success and
 * failure values are packed 32 bits per uint and must fit in Length bits.
 */
using System;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    [Serializable]
    public class UserField: BaseEntity
    {
        public string Name
        {
            get;
            set;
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
        public uint[] SuccessValue
        {
            get;
            set;
        }

        public uint[] FailedValue
        {
            get;
            set;
        }
    }
}
