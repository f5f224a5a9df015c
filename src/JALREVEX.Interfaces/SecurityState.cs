/*
 * Two-state flag with SECURED at zero, so default(SecurityState) is SECURED.
 */
namespace JALREVEX.Interfaces
{
    public enum SecurityState
    {
        SECURED = 0,
        UNSECURED = 1
    }
}
