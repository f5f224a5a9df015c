/*
 * Upgrade result codes: NO_ERROR is 0, the implicit errors run from 1 to 7, and TIMEOUT_ERROR
 * stands apart at 0x00010001, which is 65537.
 */
namespace JALREVEX.Interfaces
{
    public enum UpgradeProcessStatus
    {
        NO_ERROR = 0,
        INTERNAL_ERROR,
        INVALID_BINARY_FILE,
        COMMUNICATION_ERROR,
        UPGRADE_ERROR,
        FIRMWARE_NOT_COMPATIBLE,
        INVALID_ARGUMENT,
        INTERMEDIATE_FIRMWARE_NEEDED,
        TIMEOUT_ERROR = 0x00010001
    }
}
