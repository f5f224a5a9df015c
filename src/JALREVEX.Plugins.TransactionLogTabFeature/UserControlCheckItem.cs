/*
 * Holds nineteen on/off flags. Each flag is a private bool field behind a public property. The
 * setter ignores a write of the value already held; otherwise it stores the new value and passes
 * the property's own name to NotifyPropertyChange, inherited from BaseEntity. Every flag starts
 * false, as any bool field does. No flag reads or changes another, so callers may set them in any
 * order, and each real change produces exactly one notification for that flag alone.
 */
using JALREVEX.Common;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// BaseEntity supplies NotifyPropertyChange. The class declares no constructor, so a new
    /// instance has every flag false until a setter runs.
    /// </summary>
    public class UserControlCheckItem : JALREVEX.Common.Infrastructure.BaseEntity
    {
        /// <summary>
        /// The getter reads this backing field directly. Assigning the field from inside the class
        /// skips both the equality guard and the notification.
        /// </summary>
        bool mAccessScheduleCheck;
        public bool AccessScheduleCheck
        {
            get
            {
                return mAccessScheduleCheck;
            }
            set
            {
                // A write of the value already held returns here. For example, setting true twice
                // in a row gives one notification, not two.
                if (value == mAccessScheduleCheck)
                    return;

                // The field is stored before notifying, so anything reached from
                // NotifyPropertyChange reads the new value through the getter.
                mAccessScheduleCheck = value;
                
                // This string literal must equal the property's name. Renaming the property
                // without changing it would report a name that no longer matches any property.
                NotifyPropertyChange("AccessScheduleCheck");
            }
        }

        bool mBioCheck;
        public bool BioCheck
        {
            get
            {
                return mBioCheck;
            }
            set
            {
                // This is the same guard as in every setter here: only a change from false to
                // true, or from true to false, gets past this line.
                if (value == mBioCheck)
                    return;

                mBioCheck = value;

                NotifyPropertyChange("BioCheck");
            }
        }

        bool mBiopinCheck;
        public bool BiopinCheck
        {
            get
            {
                return mBiopinCheck;
            }
            set
            {
                // On a new instance, setting false returns here with no notification, because the
                // field already defaults to false.
                if (value == mBiopinCheck)
                    return;

                mBiopinCheck = value;

                NotifyPropertyChange("BiopinCheck");
            }
        }

        bool mDuressCheck;
        public bool DuressCheck
        {
            get
            {
                return mDuressCheck;
            }
            set
            {
                if (value == mDuressCheck)
                    return;

                mDuressCheck = value;

                NotifyPropertyChange("DuressCheck");
            }
        }

        bool mExpiryDateCheck;
        public bool ExpiryDateCheck
        {
            get
            {
                return mExpiryDateCheck;
            }
            set
            {
                // Only a real change gets past this guard, so assigning the current value is a
                // no-op.
                if (value == mExpiryDateCheck)
                    return;

                mExpiryDateCheck = value;

                NotifyPropertyChange("ExpiryDateCheck");
            }
        }

        bool mFaceDetectionCheck;
        public bool FaceDetectionCheck
        {
            get
            {
                return mFaceDetectionCheck;
            }
            set
            {
                if (value == mFaceDetectionCheck)
                    return;

                mFaceDetectionCheck = value;

                NotifyPropertyChange("FaceDetectionCheck");
            }
        }

        /// <summary>
        /// This flag is stored and notified on its own. Setting it does not change
        /// FaceDetectionCheck or FaceDetectionPhotoCheck, and they do not change it.
        /// </summary>
        bool mFaceDetectionMandatory;
        public bool FaceDetectionMandatory
        {
            get
            {
                return mFaceDetectionMandatory;
            }
            set
            {
                if (value == mFaceDetectionMandatory)
                    return;

                mFaceDetectionMandatory = value;

                NotifyPropertyChange("FaceDetectionMandatory");
            }
        }

        bool mFaceDetectionPhotoCheck;
        public bool FaceDetectionPhotoCheck
        {
            get
            {
                return mFaceDetectionPhotoCheck;
            }
            set
            {
                // An unchanged value returns early here, just as it does for the two related face
                // detection flags above.
                if (value == mFaceDetectionPhotoCheck)
                    return;

                mFaceDetectionPhotoCheck = value;

                NotifyPropertyChange("FaceDetectionPhotoCheck");
            }
        }
        
        bool mHolidayScheduleCheck;
        public bool HolidayScheduleCheck
        {
            get
            {
                return mHolidayScheduleCheck;
            }
            set
            {
                if (value == mHolidayScheduleCheck)
                    return;

                mHolidayScheduleCheck = value;

                NotifyPropertyChange("HolidayScheduleCheck");
            }
        }

        /// <summary>
        /// IdCheckDB and IdCheckSC are separate fields, so both can be true at once. Nothing in
        /// this class keeps them exclusive.
        /// </summary>
        bool mIdCheckDB;
        public bool IdCheckDB
        {
            get
            {
                return mIdCheckDB;
            }
            set
            {
                if (value == mIdCheckDB)
                    return;

                mIdCheckDB = value;

                NotifyPropertyChange("IdCheckDB");
            }
        }

        bool mIdCheckSC;
        public bool IdCheckSC
        {
            get
            {
                return mIdCheckSC;
            }
            set
            {
                // An unchanged value returns before the store, leaving the field and listeners
                // untouched.
                if (value == mIdCheckSC)
                    return;

                mIdCheckSC = value;

                NotifyPropertyChange("IdCheckSC");
            }
        }

        bool mJobCodeListCheck;
        public bool JobCodeListCheck
        {
            get
            {
                return mJobCodeListCheck;
            }
            set
            {
                // A change gets past this guard whatever IdCheckDB or IdCheckSC hold, since the
                // setter reads no other field.
                if (value == mJobCodeListCheck)
                    return;

                mJobCodeListCheck = value;

                NotifyPropertyChange("JobCodeListCheck");
            }
        }

        bool mMultiUsrCheck;
        public bool MultiUsrCheck
        {
            get
            {
                return mMultiUsrCheck;
            }
            set
            {
                // Repeated assignments of the same value stop here without any side effect.
                if (value == mMultiUsrCheck)
                    return;

                mMultiUsrCheck = value;

                NotifyPropertyChange("MultiUsrCheck");
            }
        }

        bool mPinCheck;
        public bool PinCheck
        {
            get
            {
                return mPinCheck;
            }
            set
            {
                // This setter guards only this flag. The value of BiopinCheck has no bearing on
                // whether the change is accepted.
                if (value == mPinCheck)
                    return;

                mPinCheck = value;

                NotifyPropertyChange("PinCheck");
            }
        }

        bool mStolenSCListCheck;
        public bool StolenSCListCheck
        {
            get
            {
                return mStolenSCListCheck;
            }
            set
            {
                // If the value is unchanged, nothing is stored and nothing is notified.
                if (value == mStolenSCListCheck)
                    return;

                mStolenSCListCheck = value;

                NotifyPropertyChange("StolenSCListCheck");
            }
        }

        bool mTnaExtModeCheck;
        public bool TnaExtModeCheck
        {
            get
            {
                return mTnaExtModeCheck;
            }
            set
            {
                // A no-op write returns early, as in every other flag's setter.
                if (value == mTnaExtModeCheck)
                    return;

                mTnaExtModeCheck = value;

                NotifyPropertyChange("TnaExtModeCheck");
            }
        }

        bool mUsrRuleCheck;
        public bool UsrRuleCheck
        {
            get
            {
                return mUsrRuleCheck;
            }
            set
            {
                // The guard compares against the current field value only; there is no validation,
                // since any bool is accepted.
                if (value == mUsrRuleCheck)
                    return;

                mUsrRuleCheck = value;

                NotifyPropertyChange("UsrRuleCheck");
            }
        }

        bool mVIPListCheck;
        public bool VIPListCheck
        {
            get
            {
                return mVIPListCheck;
            }
            set
            {
                // Setting the current value does not call NotifyPropertyChange.
                if (value == mVIPListCheck)
                    return;

                mVIPListCheck = value;

                NotifyPropertyChange("VIPListCheck");
            }
        }

        bool mWhiteListCheck;
        public bool WhiteListCheck
        {
            get
            {
                return mWhiteListCheck;
            }
            set
            {
                // An unchanged value returns here and never reaches the store or the notification.
                if (value == mWhiteListCheck)
                    return;

                mWhiteListCheck = value;

                // Each setter notifies only its own name, so a caller changing three flags
                // produces three separate notifications.
                NotifyPropertyChange("WhiteListCheck");
            }
        }
    }
}
