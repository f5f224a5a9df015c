/*
 * Pairs one WiegandInputFormat value with its display text for selection lists. The setters notify
 * through NotifyPropertyChange only on a real change, and ToString yields the text.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public class WiegandInputFormatEntity : BaseEntity
    {
        #region Private

        private WiegandInputFormat mInputFormatType;
        private string mDescription;

        #endregion

        #region Public

        /// <summary>
        /// Get Set InputFormatType.
        /// </summary>
        public WiegandInputFormat InputFormatType
        {
            get { return mInputFormatType; }
            set
            {
                if (value != mInputFormatType)
                {
                    mInputFormatType = value;
                    NotifyPropertyChange("InputFormatType");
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
		/// <param name="InputFormatType"></param>
		public WiegandInputFormatEntity(WiegandInputFormat InputFormatType, string Description)
        {
            // Writes the fields directly instead of going through the properties. As a result,
            // unlike DuressEntity or ExternalPortIOTypeEntity, building an instance makes no
            // NotifyPropertyChange calls, and only later assignments notify.
            this.mInputFormatType = InputFormatType;
            this.mDescription = Description;
        }

        public override string ToString()
        {
            // Returns the stored text unchanged, so whatever the constructor received, including
            // null, is what a list displays.
            return Description;
        }
    }
}
