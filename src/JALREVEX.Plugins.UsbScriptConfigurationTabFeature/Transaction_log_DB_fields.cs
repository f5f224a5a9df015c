/*
 * Numbers the fields of a transaction log record upward from 0.
 */
namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature
{
    public enum Transaction_log_DB_fields
    {
        action_status = 0,

        /// <summary>
        /// These values are implicit, from date_time at 1 through usr_ctrl_checks_done at 18, so
        /// inserting a member here renumbers every later field.
        /// </summary>
        date_time,
        name,
        first_name,
        channel,
        action_data,
        action,
        userid_csn,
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
        usr_ctrl_checks_done
    };
}
