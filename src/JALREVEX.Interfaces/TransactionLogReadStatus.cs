/*
 * Read-state filter for logs, numbered implicitly: all 0, unread 1, read 2.
 */
namespace JALREVEX.Interfaces
{
    public enum TransactionLogReadStatus
    {
        ALL_LOGS = 0,
        UNREAD_LOGS,
        READ_LOGS
    }
}
