/*
 * Level setting visible to COM, with fixed values 0 to 3. DISABLED is 3, the largest number, so
 * comparing these values numerically does not rank strictness.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("457FD205-E7D1-40B6-9825-345BC881427E")]
    public enum FFDSecurityLevel
    {
        FFD_SECURITY_LEVEL_STANDARD = 0,
        FFD_SECURITY_LEVEL_MEDIUM = 1,
        FFD_SECURITY_LEVEL_HIGH = 2,
        FFD_SECURITY_LEVEL_DISABLED = 3,
    }
}
