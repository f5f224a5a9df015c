/*
 * Outcome of a logged action; unknown is -1, so fail stays 0 and the implicit pass is 1.
 */
namespace JALREVEX.Interfaces
{
    public enum TransactionLogActionStatus
    {
        ACTION_UNKNOWN = -1,
        ACTION_FAIL = 0,
        ACTION_PASS
    }
}
