using System;
using System.Runtime.Serialization;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// KnownType lets a data contract serializer accept CustomWiegandInfo where the base type is
    /// declared.
    /// </summary>
    [Serializable, KnownType(typeof(CustomWiegandInfo))]
    public class BaseWiegandInfo
    {
        /// <summary>
        /// Returns or set wiegand format id
        /// </summary>
        public uint ID
        {
            get;
            set;
        }

        /// <summary>
        /// Returns or sets name of wiegand format
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }
}
