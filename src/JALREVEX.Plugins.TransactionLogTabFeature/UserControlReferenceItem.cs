/*
 * Carries nine on/off flags, built the same way as the flags in UserControlCheckItem. Each has a
 * bool field, a getter that returns it, and a setter that drops writes of the current value;
 * otherwise the setter stores the value and calls BaseEntity's NotifyPropertyChange with the
 * property's name. All flags start false, and none depends on another.
 */
using JALREVEX.Common;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// The class has no constructor and no members beyond these properties, so after construction
    /// the flags change only through their setters.
    /// </summary>
    public class UserControlReferenceItem : JALREVEX.Common.Infrastructure.BaseEntity
    {
        /// <summary>
        /// This is the backing field for the first property. Writing it directly would skip the
        /// guard and the notification.
        /// </summary>
        bool mAccessScheduleRefInDB;
        public bool AccessScheduleRefInDB
        {
            get
            {
                return mAccessScheduleRefInDB;
            }
            set
            {
                // Assigning the value already held returns without storing or notifying. A
                // true-to-true write, for example, is silent.
                if (value == mAccessScheduleRefInDB)
                    return;

                mAccessScheduleRefInDB = value;

                // The literal must match the property name exactly, so a rename has to update
                // both.
                NotifyPropertyChange("AccessScheduleRefInDB");
            }
        }

        bool mControlModeRefInDB;
        public bool ControlModeRefInDB
        {
            get
            {
                return mControlModeRefInDB;
            }
            set
            {
                if (value == mControlModeRefInDB)
                    return;

                mControlModeRefInDB = value;

                NotifyPropertyChange("ControlModeRefInDB");
            }
        }

        bool mExpiryDateRefInDB;
        public bool ExpiryDateRefInDB
        {
            get
            {
                return mExpiryDateRefInDB;
            }
            set
            {
                if (value == mExpiryDateRefInDB)
                    return;

                mExpiryDateRefInDB = value;

                NotifyPropertyChange("ExpiryDateRefInDB");
            }
        }

        bool mFingerRefInDB;
        public bool FingerRefInDB
        {
            get
            {
                return mFingerRefInDB;
            }
            set
            {
                // Only a change in this one flag gets past the guard. The other reference flags
                // are never consulted.
                if (value == mFingerRefInDB)
                    return;

                mFingerRefInDB = value;

                NotifyPropertyChange("FingerRefInDB");
            }
        }

        bool mHolidayScheduleRefInDB;
        public bool HolidayScheduleRefInDB
        {
            get
            {
                return mHolidayScheduleRefInDB;
            }
            set
            {
                if (value == mHolidayScheduleRefInDB)
                    return;

                mHolidayScheduleRefInDB = value;

                NotifyPropertyChange("HolidayScheduleRefInDB");
            }
        }

        /// <summary>
        /// IdCheckRefInDB and IdCheckRefOnSC are independent fields. Setting one leaves the other
        /// untouched, and both may be true together.
        /// </summary>
        bool mIdCheckRefInDB;
        public bool IdCheckRefInDB
        {
            get
            {
                return mIdCheckRefInDB;
            }
            set
            {
                if (value == mIdCheckRefInDB)
                    return;

                mIdCheckRefInDB = value;

                NotifyPropertyChange("IdCheckRefInDB");
            }
        }

        bool mIdCheckRefOnSC;
        public bool IdCheckRefOnSC
        {
            get
            {
                return mIdCheckRefOnSC;
            }
            set
            {
                if (value == mIdCheckRefOnSC)
                    return;

                // The value is stored before the notification, so code reached from the call reads
                // the updated flag.
                mIdCheckRefOnSC = value;

                NotifyPropertyChange("IdCheckRefOnSC");
            }
        }

        bool mPinRefInDB;
        public bool PinRefInDB
        {
            get
            {
                return mPinRefInDB;
            }
            set
            {
                if (value == mPinRefInDB)
                    return;

                mPinRefInDB = value;

                NotifyPropertyChange("PinRefInDB");
            }
        }

        bool mUserRecordRefInDB;
        public bool UserRecordRefInDB
        {
            get
            {
                return mUserRecordRefInDB;
            }
            set
            {
                // On a new instance, setting false returns here without a notification, because
                // the field already defaults to false.
                if (value == mUserRecordRefInDB)
                    return;

                mUserRecordRefInDB = value;

                // The notification names only this property. Changing several flags in sequence
                // produces one notification per changed flag.
                NotifyPropertyChange("UserRecordRefInDB");
            }
        }
    }
}
