/*
 * Holds a set of independent on/off flags as bindable properties. Each property keeps its value in
 * a private field and, only when a new value differs, stores it and calls the base class's
 * NotifyPropertyChange with the property's own name. Getters return the field with no side effect.
 * All flags start false, and nothing ties one flag to another.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;

using JALREVEX.PluginLoader;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.Common.Validations;
using System.Windows.Interactivity;
using JALREVEX.Plugins.Common;
using System.Windows.Controls.Primitives;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    public class UserControlCheckItem : BaseEntity
    {
        /// <summary>
        /// Backing field, written only by the setter below, so every change goes through the
        /// notification.
        /// </summary>
        private bool mAccessScheduleCheck;

        public bool AccessScheduleCheck
        {
            set
            {
                // The comparison keeps repeated assignments quiet: setting true twice raises one
                // notification, not two.
                if (value != mAccessScheduleCheck)
                {
                    mAccessScheduleCheck = value;
                    // The text passed must match the property name exactly; renaming the property
                    // without changing this string would notify under the old name.
                    NotifyPropertyChange("AccessScheduleCheck");
                }
            }

            get
            {
                return mAccessScheduleCheck;
            }
        }

        private bool mBioCheck;

        public bool BioCheck
        {
            set
            {
                if (value != mBioCheck)
                {
                    mBioCheck = value;
                    // Called after the field is updated, so a listener reading BioCheck during the
                    // notification sees the new value.
                    NotifyPropertyChange("BioCheck");
                }
            }

            get
            {
                return mBioCheck;
            }
        }


        private bool mBiopinCheck;

        /// <summary>
        /// Nothing links this flag to PinCheck or BioCheck; each can be set on its own.
        /// </summary>
        public bool BiopinCheck
        {
            set
            {
                if (value != mBiopinCheck)
                {
                    mBiopinCheck = value;
                    NotifyPropertyChange("BiopinCheck");
                }
            }

            get
            {
                return mBiopinCheck;
            }
        }

        private bool mDuressCheck;

        public bool DuressCheck
        {
            set
            {
                // Assigning false when the flag is already false, as it is on a new instance,
                // raises nothing.
                if (value != mDuressCheck)
                {
                    mDuressCheck = value;
                    NotifyPropertyChange("DuressCheck");
                }
            }

            get
            {
                return mDuressCheck;
            }
        }

        private bool mExpiryDateCheck;

        /// <summary>
        /// Holds only a bool; no date is stored anywhere in this class.
        /// </summary>
        public bool ExpiryDateCheck
        {
            set
            {
                if (value != mExpiryDateCheck)
                {
                    mExpiryDateCheck = value;
                    NotifyPropertyChange("ExpiryDateCheck");
                }
            }

            get
            {
                return mExpiryDateCheck;
            }
        }

        private bool mFaceDetectionCheck;

        public bool FaceDetectionCheck
        {
            set
            {
                if (value != mFaceDetectionCheck)
                {
                    mFaceDetectionCheck = value;
                    NotifyPropertyChange("FaceDetectionCheck");
                }
            }

            get
            {
                return mFaceDetectionCheck;
            }
        }

        private bool mFaceDetectionMandatory;

        /// <summary>
        /// Can be true while FaceDetectionCheck is false; no setter here enforces any dependency
        /// between the face detection flags.
        /// </summary>
        public bool FaceDetectionMandatory
        {
            set
            {
                if (value != mFaceDetectionMandatory)
                {
                    mFaceDetectionMandatory = value;
                    NotifyPropertyChange("FaceDetectionMandatory");
                }
            }

            get
            {
                return mFaceDetectionMandatory;
            }
        }

        private bool mFaceDetectionPhotoCheck;

        /// <summary>
        /// Like the other two face detection flags, it notifies under its own name only, so a
        /// change here raises no notification for FaceDetectionCheck or FaceDetectionMandatory.
        /// </summary>
        public bool FaceDetectionPhotoCheck
        {
            set
            {
                if (value != mFaceDetectionPhotoCheck)
                {
                    mFaceDetectionPhotoCheck = value;
                    NotifyPropertyChange("FaceDetectionPhotoCheck");
                }
            }

            get
            {
                return mFaceDetectionPhotoCheck;
            }
        }

        private bool mHolidayScheduleCheck;

        /// <summary>
        /// HolidayScheduleCheck and AccessScheduleCheck are separate fields; setting one leaves the
        /// other unchanged.
        /// </summary>
        public bool HolidayScheduleCheck
        {
            set
            {
                if (value != mHolidayScheduleCheck)
                {
                    mHolidayScheduleCheck = value;
                    NotifyPropertyChange("HolidayScheduleCheck");
                }
            }

            get
            {
                return mHolidayScheduleCheck;
            }
        }

        private bool mIdCheckDB;

        /// <summary>
        /// IdCheckDB and IdCheckSC are separate fields, so both may be true at the same time.
        /// </summary>
        public bool IdCheckDB
        {
            set
            {
                if (value != mIdCheckDB)
                {
                    mIdCheckDB = value;
                    NotifyPropertyChange("IdCheckDB");
                }
            }

            get
            {
                return mIdCheckDB;
            }
        }

        private bool mIdCheckSC;

        public bool IdCheckSC
        {
            set
            {
                if (value != mIdCheckSC)
                {
                    mIdCheckSC = value;
                    NotifyPropertyChange("IdCheckSC");
                }
            }

            get
            {
                return mIdCheckSC;
            }
        }

        private bool mJobCodeListCheck;

        public bool JobCodeListCheck
        {
            set
            {
                if (value != mJobCodeListCheck)
                {
                    mJobCodeListCheck = value;
                    NotifyPropertyChange("JobCodeListCheck");
                }
            }

            get
            {
                return mJobCodeListCheck;
            }
        }

        private bool mMultiUsrCheck;

        public bool MultiUsrCheck
        {
            set
            {
                if (value != mMultiUsrCheck)
                {
                    mMultiUsrCheck = value;
                    NotifyPropertyChange("MultiUsrCheck");
                }
            }

            get
            {
                return mMultiUsrCheck;
            }
        }

        private bool mPinCheck;

        public bool PinCheck
        {
            // Setters do not depend on each other, so flags can be assigned in any order and reach
            // the same final state.
            set
            {
                if (value != mPinCheck)
                {
                    mPinCheck = value;
                    NotifyPropertyChange("PinCheck");
                }
            }

            get
            {
                return mPinCheck;
            }
        }

        private bool mStolenSCListCheck;

        public bool StolenSCListCheck
        {
            set
            {
                if (value != mStolenSCListCheck)
                {
                    mStolenSCListCheck = value;
                    NotifyPropertyChange("StolenSCListCheck");
                }
            }

            get
            {
                return mStolenSCListCheck;
            }
        }

        private bool mTnaExtModeCheck;

        public bool TnaExtModeCheck
        {
            set
            {
                if (value != mTnaExtModeCheck)
                {
                    mTnaExtModeCheck = value;
                    // Setting a new value raises exactly one notification, for this name only, and
                    // none for the other flags.
                    NotifyPropertyChange("TnaExtModeCheck");
                }
            }

            get
            {
                return mTnaExtModeCheck;
            }
        }

        private bool mUsrRuleCheck;

        public bool UsrRuleCheck
        {
            set
            {
                if (value != mUsrRuleCheck)
                {
                    // As with the other flags, no check or conversion happens on the way in; any
                    // bool is accepted.
                    mUsrRuleCheck = value;
                    NotifyPropertyChange("UsrRuleCheck");
                }
            }

            get
            {
                return mUsrRuleCheck;
            }
        }

        private bool mVIPListCheck;

        public bool VIPListCheck
        {
            set
            {
                if (value != mVIPListCheck)
                {
                    mVIPListCheck = value;
                    NotifyPropertyChange("VIPListCheck");
                }
            }

            get
            {
                return mVIPListCheck;
            }
        }

        private bool mWhiteListCheck;

        public bool WhiteListCheck
        {
            set
            {
                if (value != mWhiteListCheck)
                {
                    // Last flag of the set. A new flag needs the same pattern of field, compare,
                    // store and notify to be bindable like the rest.
                    mWhiteListCheck = value;
                    NotifyPropertyChange("WhiteListCheck");
                }
            }

            get
            {
                // Returns the stored value. Getters raise no notifications, so reading a flag
                // inside a change handler cannot trigger another notification.
                return mWhiteListCheck;
            }
        }
    }
}
