/*
 * Pairs one ClockNDataIOType value with the text shown for it, so the value can be bound to a
 * selection list. ToString returns that text, so controls that show items through ToString display
 * the description. Both setters call NotifyPropertyChange with the property's name, but only when
 * the value actually changes.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class ClockNDataIOTypeEntity : BaseEntity
    {
        #region Private

        private ClockNDataIOType mIOType;
        private string mDescription;

        #endregion

        #region Public

        /// <summary>
        /// Get Set IOType.
        /// </summary>
        public ClockNDataIOType IOType
        {
            get { return mIOType; }
            set
            {
                // An equal value returns without notifying, so assigning the current type again
                // causes no change call.
                if (value != mIOType)
                {
                    mIOType = value;
                    NotifyPropertyChange("IOType");
                }
            }
        }

        /// <summary>
        /// Get Set Description.
        /// </summary>
        public string Description
        {
            get { return mDescription; }
            set
            {
                if (value != mDescription)
                {
                    mDescription = value;
                    NotifyPropertyChange("Description");
                }
            }
        }
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ioType"></param>
		public ClockNDataIOTypeEntity(ClockNDataIOType ioType, string Description)
        {
            // Assigning through the properties rather than the fields means NotifyPropertyChange
            // runs here for a type other than the enum's default value and for any non-null
            // description.
            this.IOType = ioType;
            this.Description = Description;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
