/*
 * Declares an enumeration of field identifiers, one member per field, with implicit integer values
 * counting up from zero in declaration order.
 */
using System.CodeDom;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    public enum FieldItem
    {
        /// <summary>
        /// With no explicit values, name is 0 and photo_ir is 21, so inserting or reordering
        /// members shifts every later member's value.
        /// </summary>
        name,
        channel,
        action_data,
        jobcode,
        duration,
        matched_finger,
        tna_key,
        photo,
        error_code,
        matching_score,
        user_role,
        usr_ctrl_ref,
        usr_ctrl_checks_to_do,
        usr_ctrl_checks_done,
        action_status,
        date_time,
        first_name,
        userid_csn,
        action,
        unique_id,     
        mask_detected,
        photo_ir
    }

}
