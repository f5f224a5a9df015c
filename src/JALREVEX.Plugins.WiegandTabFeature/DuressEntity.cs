/*
 * Wraps one Duress value with its display text for binding and lists. ToString returns the text,
 * and both setters skip NotifyPropertyChange when the new value equals the stored one.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Duress entity class.
    /// </summary>
    public class DuressEntity : BaseEntity
    {
        #region Private

        private Duress mDuressType;
        private string mDescription;

        #endregion

        #region Public

        /// <summary>
        /// Get Set DuressType.
        /// </summary>
        public Duress DuressType
        {
            get { return mDuressType; }
            set
            {
                if (value != mDuressType)
                {
                    mDuressType = value;
                    NotifyPropertyChange("DuressType");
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
		/// Assigns through the properties, so NotifyPropertyChange fires during construction for a
		/// non-default duress value and for any non-null description.
		/// </summary>
		public DuressEntity(Duress duress, string description)
        {
            this.DuressType = duress;
            this.Description = description;
        }

        public override string ToString()
        {
            // Returns null for an entity built with a null description.
            return Description;
        }
    }
}
