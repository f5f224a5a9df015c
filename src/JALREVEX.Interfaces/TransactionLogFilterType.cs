/*
 * Chooses the criterion a log query filters by; ALL is 0 and so is the default.
 */
namespace JALREVEX.Interfaces
{
    public enum TransactionLogFilterType
    {
        ALL = 0,
        ACTION_STATUS = 1,
        DATE_TIME = 2,
        USER_ID = 3,
        LOG_ACTION = 4,
        PHOTO_STATUS = 5,
        UNIQUE_ID = 6
    }
}
