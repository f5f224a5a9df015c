/*
 * Pairs one ExternalPortIOType value with its display text so the port's input type can be chosen
 * from a bound list. Changes go through setters that compare first and then pass the property name
 * to NotifyPropertyChange. ToString supplies the text a list shows.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// External Port Input type Entity Class.
    /// </summary>
    public class ExternalPortIOTypeEntity : BaseEntity
    {
        #region Private

        private ExternalPortIOType mIOType;
        private string mDescription;

        #endregion

        #region Public

        /// <summary>
        /// Get Set IOType.
        /// </summary>
        public ExternalPortIOType IOType
        {
            get { return mIOType; }
            set
            {
                // Enum values compare by their underlying number, so two names sharing a number
                // count as no change.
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
		/// <param name="inputType"></param>
		public ExternalPortIOTypeEntity(ExternalPortIOType inputType, string Description)
        {
            // Going through the setters makes construction raise change calls for non-default
            // values, the same as DuressEntity.
            this.IOType = inputType;
            this.Description = Description;
        }

        public override string ToString()
        {
            // The text is returned as given, so a null description gives null.
            return Description;
        }
    }
}
