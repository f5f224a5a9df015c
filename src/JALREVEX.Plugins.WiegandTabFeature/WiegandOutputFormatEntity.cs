/*
 * Pairs one WiegandOutputFormat value with its display text for selection lists. Each setter
 * compares with the stored value and passes the property name to NotifyPropertyChange only on a
 * change. ToString returns the text.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class WiegandOutputFormatEntity : BaseEntity
    {
        #region Private

        private WiegandOutputFormat mOutputFormatType;
        private string mDescription;

        #endregion

        #region Public

        /// <summary>
        /// Get Set OutputFormatType.
        /// </summary>
        public WiegandOutputFormat OutputFormatType
        {
            get { return mOutputFormatType; }
            set
            {
                // String and enum comparisons here are by value, so setting equal text or the same
                // format leaves the entity silent.
                if (value != mOutputFormatType)
                {
                    mOutputFormatType = value;
                    NotifyPropertyChange("OutputFormatType");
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
		/// <param name="OutputFormatType"></param>
		public WiegandOutputFormatEntity(WiegandOutputFormat OutputFormatType, string Description)
        {
            // Sets the fields directly, bypassing the setters, so no change call is made while the
            // entity is built. This matches WiegandInputFormatEntity and differs from the port and
            // duress entities.
            this.mOutputFormatType = OutputFormatType;
            this.mDescription = Description;
        }

        public override string ToString()
        {
            // A null description passed at construction comes back as null here.
            return Description;
        }
    }
}
