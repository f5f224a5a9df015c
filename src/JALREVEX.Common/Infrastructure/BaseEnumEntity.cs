namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// Base of the list items that pair an enum value with its display text, with selection and
    /// enabled flags for lists of check boxes and radio buttons.
    /// </summary>
    public class BaseEnumEntity : BaseEntity {
        private string mDescription;
        private bool mIsSelected;
        private bool mIsEnabled = true;

        public BaseEnumEntity() {
        }

        public BaseEnumEntity(string description) {
            mDescription = description;
        }

        /// <summary>
        /// Display text of the item.
        /// </summary>
        public string Description {
            get { return mDescription; }
            set {
                mDescription = value;
                NotifyPropertyChange("Description");
            }
        }

        /// <summary>
        /// Whether the item is chosen.
        /// </summary>
        public bool IsSelected {
            get { return mIsSelected; }
            set {
                mIsSelected = value;
                NotifyPropertyChange("IsSelected");
            }
        }

        /// <summary>
        /// Whether the item may be chosen; true until set otherwise.
        /// </summary>
        public bool IsEnabled {
            get { return mIsEnabled; }
            set {
                mIsEnabled = value;
                NotifyPropertyChange("IsEnabled");
            }
        }

        /// <summary>
        /// The description, so that an item shown without a template reads as its text.
        /// </summary>
        public override string ToString() {
            return Description;
        }
    }
}
