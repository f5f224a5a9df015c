namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    /// <summary>
    /// Defines the items which can be filtered on
    /// </summary>
    public enum FieldItem
    {
        /// <summary>
        /// name of the filter field item
        /// </summary>
        name,
        /// <summary>
        /// channel of the filter field item
        /// </summary>
        channel,
        /// <summary>
        /// action_data of the filter field item
        /// </summary>
        action_data,
        /// <summary>
        /// jobcode of the filter field item
        /// </summary>
        jobcode,
        /// <summary>
        /// duration of the filter field item
        /// </summary>
        duration,
        /// <summary>
        /// matched_finger of the filter field item
        /// </summary>
        matched_finger,
        /// <summary>
        /// tna_key of the filter field item
        /// </summary>
        tna_key,
        /// <summary>
        /// photo of the filter field item
        /// </summary>
        photo,
        /// <summary>
        /// error_code of the filter field item
        /// </summary>
        error_code,
        /// <summary>
        /// matching_score of the filter field item
        /// </summary>
        matching_score,
        /// <summary>
        /// user_role of the filter field item
        /// </summary>
        user_role,
        /// <summary>
        /// usr_ctrl_ref of the filter field item
        /// </summary>
        usr_ctrl_ref,
        /// <summary>
        /// usr_ctrl_checks_to_do of the filter field item
        /// </summary>
        usr_ctrl_checks_to_do,
        /// <summary>
        /// usr_ctrl_checks_done of the filter field item
        /// </summary>
        usr_ctrl_checks_done,
        /// <summary>
        /// action_status of the filter field item
        /// </summary>
        action_status,
        /// <summary>
        /// date_time of the filter field item
        /// </summary>
        date_time,
        /// <summary>
        /// first_name of the filter field item
        /// </summary>
        first_name,
        /// <summary>
        /// userid_csn of the filter field item
        /// </summary>
        userid_csn,
        /// <summary>
        /// action of the filter field item
        /// </summary>
        action,
    }
}
