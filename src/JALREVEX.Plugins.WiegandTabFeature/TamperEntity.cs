/*
 * Pairs one Tamper value with a description. Unlike its sibling entities, it keeps no text of its
 * own and hands the text to the BaseEnumEntity constructor.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// Tamper entity class.
    /// </summary>
    public class TamperEntity : BaseEnumEntity
    {
        #region Private

        private Tamper mTamperType;

        #endregion

        #region Public

        /// <summary>
        /// Get Set TamperType.
        /// </summary>
        public Tamper TamperType
        {
            get { return mTamperType; }
            set
            {
                if (value != mTamperType)
                {
                    mTamperType = value;
                    NotifyPropertyChange("TamperType");
                }
            }
        }
		#endregion

		/// <summary>
		/// The base constructor runs before TamperType is set, so the description is already in
		/// place when the setter calls NotifyPropertyChange.
		/// </summary>
		public TamperEntity(Tamper tamper, string description):base(description)
        {
            this.TamperType = tamper;
        }
    }
}
