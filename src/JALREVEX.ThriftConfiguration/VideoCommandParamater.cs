/*
 * Wraps a list of Video_phone_params in a CommandParameter subtype, so the list can be passed
 * wherever a CommandParameter is accepted.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    /// <summary>
    /// ThriftConfiguration
    /// VideoCommandParamater class
    /// </summary>
    public class VideoCommandParamater : CommandParameter
    {
        #region Variables       

        private  List<Video_phone_params> _videoCommandPerameter;
        /// <summary>
        /// The getter returns the stored list itself with no copy, so changes made through it are
        /// shared, and it is null until set.
        /// </summary>
        public List<Video_phone_params> VideoCommandParameter 
        {
            get
            {
                return _videoCommandPerameter;
            }
            set
            {
                _videoCommandPerameter = value;
            }
        }
        #endregion
    }
}
