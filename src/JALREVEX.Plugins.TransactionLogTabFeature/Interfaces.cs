/*
 * Defines the bindable items the transaction log tab works with. There are wrappers that pair a
 * filter type, action type or action status with its display text, a holder for every filter
 * input, a per-field selection flag, and a display row for one log entry with nested check and
 * reference groups. Every class implements IDataErrorInfo but reports no errors. The view fills
 * these from device entries and reads the filter item back to build a device filter. It saves
 * TransactionLogField lists as XML and exports entry rows to CSV by reflecting over their public
 * properties.
 */
using System;
using System.ComponentModel;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    #region "Plugin Fields"

    /// <summary>
    /// One selectable log column. The FieldItem name is sent to the device and matched against the
    /// fields the device reports. IsEnabled false marks a field that the master checkbox leaves
    /// selected; the view sets this for fields named in configuration. The implicit public
    /// parameterless constructor and the settable properties let XmlSerializer save and restore a
    /// list of these.
    /// </summary>
    public class TransactionLogField : IDataErrorInfo
    {
        public FieldItem FieldItem { get; set; }
        public string Description { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsSelected { get; set; }


        #region IDataErrorInfo Members
        /// <summary>
        /// Returning null reports no object-level error to WPF validation. The same pattern repeats
        /// in every class in this file.
        /// </summary>
        public virtual string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Null for every column name, so no property is ever flagged as invalid.
        /// </summary>
        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }

    /// <summary>
    /// Holds every possible filter input at once. Only the member that matches Type is read when
    /// the device filter is built, and the other members are not cleared. Type, ActionType and
    /// Status start null and must be set before a filter that reads them is requested.
    /// </summary>
    public class TransactionLogFilterItem : IDataErrorInfo
    {
        public TransactionLogFilterTypeItem Type { get; set; }
        public TransactionLogActionTypeItem ActionType { get; set; }
        public TransactionLogActionStatusItem Status { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// Only the date part of the two bounds is used. The view widens them to whole days.
        /// </summary>
        public DateTime SelectedDateFrom { get; set; }
        public DateTime SelectedDateTo { get; set; }
        public bool? PhotoPresence { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }

    /// <summary>
    /// Pairs a filter type with its display text. It has no parameterless constructor, so it is
    /// always created with both values.
    /// </summary>
    public class TransactionLogFilterTypeItem : IDataErrorInfo
    {
        public TransactionLogFilterTypeItem(TransactionLogFilterType TransactionLogFilterType, string Description)
        {
            this.TransactionLogFilterType = TransactionLogFilterType;
            this.Description = Description;
        }
        public TransactionLogFilterType TransactionLogFilterType { get; set; }
        public string Description { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }

    public class TransactionLogActionTypeItem : IDataErrorInfo
    {
        /// <summary>
        /// Lets the view build items with an object initializer when it maps log entries.
        /// </summary>
        public TransactionLogActionTypeItem()
        {
        }
        public TransactionLogActionTypeItem(TransactionLogActionType TransactionLogActionType, string Description)
        {
            this.TransactionLogActionType = TransactionLogActionType;
            this.Description = Description;
        }
        public TransactionLogActionType TransactionLogActionType { get; set; }
        public string Description { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }

    /// <summary>
    /// Pairs a status value with its display text. The view builds one per enum member for the
    /// status filter and one per mapped log row.
    /// </summary>
    public class TransactionLogActionStatusItem : IDataErrorInfo
    {
        public TransactionLogActionStatusItem(TransactionLogActionStatus TransactionLogActionStatus, string Description)
        {
            this.TransactionLogActionStatus = TransactionLogActionStatus;
            this.Description = Description;
        }
        public TransactionLogActionStatus TransactionLogActionStatus { get; set; }
        public string Description { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion
    }

    /// <summary>
    /// Flat display row for one log entry, copied field by field from the device entry. The CSV
    /// export reflects over these public properties, so adding, renaming or removing one changes
    /// the columns. Only names the view maps to a FieldItem are exported.
    /// </summary>
    public class TransactionLogEntryItem : IDataErrorInfo
    {
        public string UserId { get; set; }
        public string CSN { get; set; }
        /// <summary>
        /// Recomputed from Date on every read. A malformed Date makes this getter throw to its
        /// caller, for example the CSV export.
        /// </summary>
        public string DateTimeString { get
            {
                return GetFormatedDateTimeString(this.Date);
            }
        }
        public string FirstName { get; set; }
        public string Name { get; set; }
        public string Channel { get; set; }
        public byte[] Picture { get; set; }
        public UserControlCheckItem ToDoUserControl { get; set; }
        public UserControlCheckItem DoneUserControl { get; set; }
        public UserControlReferenceItem ReferencedUserControl { get; set; }
        public uint ExpiryDate { get; set; }
        public string UserRole { get; set; }
        /// <summary>
        /// The CSV export always writes five columns for this array and fills missing elements with
        /// empty cells.
        /// </summary>
        public string[] ActionData { get; set; }
        /// <summary>
        /// Raw device timestamp text in the compact layout that GetFormatedDateTimeString parses by
        /// position.
        /// </summary>
        public string Date { get; set; }
        public TransactionLogActionTypeItem ActionType { get; set; }
        public TransactionLogActionStatusItem Status { get; set; }
        public string JobCode { get; set; }
        public ushort DurationInSeconds { get; set; }
        public ushort MatchingScore { get; set; }
        public string PressedKey { get; set; }
        public string ErrorCode { get; set; }
        public string MatchBiometricId { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Parses a compact timestamp by fixed positions. Characters 0–3 are the year, 4–5 the
        /// month and 6–7 the day. Character 8 is skipped as a separator, then 9–10 are the hour,
        /// 11–12 the minute and 13–14 the second, so at least 15 characters are needed. The view's
        /// date filter builds strings of the same shape: yyyyMMdd, then 'T', then six digits. The
        /// output uses the current culture's short date and long time, joined by two spaces.
        /// </summary>
        private static string GetFormatedDateTimeString(String timericreate)
        {
            String strDate;
            DateTime dt = new DateTime();

            try
            {
                int year = int.Parse(timericreate.Substring(0, 4));
                int month = int.Parse(timericreate.Substring(4, 2));
                int day = int.Parse(timericreate.Substring(6, 2));
                int hour = int.Parse(timericreate.Substring(9, 2));
                int min = int.Parse(timericreate.Substring(11, 2));
                int sec = int.Parse(timericreate.Substring(13, 2));

                // Checked explicitly so an impossible day, such as 30 in month 2, fails with a
                // clear message. Hour, minute and second ranges are left to the DateTime
                // constructor, which throws for values such as hour 25.
                if (!IsValidDate(day, month, year))
                    throw new Exception("Invalid date");

                dt = new DateTime(year, month, day, hour, min, sec);
            }
            catch (Exception e)
            {
                // Any failure (null input, a string that is too short, non-digits or a bad range)
                // gets the raw input attached under the "date" key. The bare throw then rethrows
                // the same exception and keeps its original stack trace.
                e.Data["date"] = timericreate;
                throw;
            }
            strDate = dt.ToShortDateString() + "  " + dt.ToLongTimeString();
            return strDate;
        }

        /// <summary>
        /// Accepts years 1900 to 9999 (DateTime.MaxValue.Year). Because &amp;&amp; short-circuits,
        /// DaysInMonth runs only after year and month are known to be in range, so that call never
        /// throws here.
        /// </summary>
        private static bool IsValidDate(int day, int month, int year)
        {
            return
                month >= 1 && month <= 12 &&
                year >= 1900 && year <= DateTime.MaxValue.Year &&
                day >= 1 && day <= DateTime.DaysInMonth(year, month);
        }
    }

    /// <summary>
    /// String copies of an entry's reference data. The export writes each property as its own
    /// column, prefixed Ref_Ctrl_.
    /// </summary>
    public class UserControlReferenceItem : IDataErrorInfo
    {
        public string AccessScheduleRefInDB { get; set; }
        public string ControlModeRefInDB { get; set; }
        public string ExpiryDateRefInDB { get; set; }
        public string FingerRefInDB { get; set; }
        public string HolidayScheduleRefInDB { get; set; }
        public string IdCheckRefInDB { get; set; }
        public string IdCheckRefOnSC { get; set; }
        public string PinRefInDB { get; set; }
        public string UserRecordRefInDB { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }
        #endregion
    }

    /// <summary>
    /// One set of user-control checks. Each entry carries two sets, the checks to do and the checks
    /// done, exported with the TO_DO_Ctrl_ and DONE_Ctrl_ prefixes.
    /// </summary>
    public class UserControlCheckItem : IDataErrorInfo
    {
        public bool AccessScheduleCheck { get; set; }
        public bool BioCheck { get; set; }
        public string BiopinCheck { get; set; }
        public bool DuressCheck { get; set; }
        public bool ExpiryDateCheck { get; set; }
        public bool FaceDetectionCheck { get; set; }
        public bool FaceDetectionMandatory { get; set; }
        public string FaceDetectionPhotoCheck { get; set; }
        public bool HolidayScheduleCheck { get; set; }
        public bool IdCheckDB { get; set; }
        public bool IdCheckSC { get; set; }
        public bool JobCodeListCheck { get; set; }
        public string MultiUsrCheck { get; set; }
        public bool PinCheck { get; set; }
        public bool StolenSCListCheck { get; set; }
        public string TnaExtModeCheck { get; set; }
        public string UsrRuleCheck { get; set; }
        public bool VIPListCheck { get; set; }
        public bool WhiteListCheck { get; set; }

        #region IDataErrorInfo Members
        public virtual string Error
        {
            get { return null; }
        }

        public virtual string this[string columnName]
        {
            get { return null; }
        }
        #endregion
    }

    /// <summary>
    /// Member names are used as text in four places: as field IDs sent to the device, in comparison
    /// with the names the device reports, after "Field_" for resource lookup, and by name in the
    /// saved field list. Renaming a member affects all four. job_code and jobcode are separate
    /// members; only jobcode drives the job code detail control and export column.
    /// </summary>
    public enum FieldItem
    {
        date_time = 0,
        userid_csn = 1,
        first_name = 2,
        name = 3,
        action = 4,
        action_status = 5,
        usr_ctrl_checks_to_do = 6,
        usr_ctrl_checks_done = 7,
        usr_ctrl_ref = 8,
        matched_finger = 9,
        matching_score = 10,
        job_code = 11,
        user_role = 13,
        duration = 14,
        tna_key = 15,
        channel = 16,
        action_data = 17,
        error_code = 18,
        photo = 19,
        jobcode=20
    }

    #endregion
}
