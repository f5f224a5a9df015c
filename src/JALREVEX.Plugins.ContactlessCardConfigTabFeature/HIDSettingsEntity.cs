/*
 * Pairs one HID_Enroll_Verify_User_ID value with display text passed to BaseEnumEntity; the view
 * builds one per enum name and matches device values against UserID.
 */
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature
{
    public class HIDSettingsEntity : BaseEnumEntity
    {
        private HID_Enroll_Verify_User_ID mUserID;
        public HID_Enroll_Verify_User_ID UserID
        {
            get { return mUserID; }
            set
            {
                if (value != mUserID)
                {
                    mUserID = value;
                    NotifyPropertyChange("UserID");
                }
            }
        }

        /// <summary>
        /// The constructor sets the field directly, so it raises no change notification.
        /// </summary>
        public HIDSettingsEntity(HID_Enroll_Verify_User_ID userID, string description):base(description)
        {
            mUserID = userID;
        }
    }
}
