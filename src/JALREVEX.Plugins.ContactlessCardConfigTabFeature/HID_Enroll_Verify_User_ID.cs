/*
 * Options whose numeric values the view reads from and writes to sc.verify_user_id and
 * sc.enroll_user_id.
 */
namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature
{
    public enum HID_Enroll_Verify_User_ID
    {
        No_CSN = 0x00,
        Standard_CSN = 0x01,
        Reverse_CSN = 0x02,
        Binary_ID = 0x03,
        Legacy_CSN = 0x04,
        HID_Card_Number = 0x05,
        HID_Reverse_CSN = 0x06
    }
}
