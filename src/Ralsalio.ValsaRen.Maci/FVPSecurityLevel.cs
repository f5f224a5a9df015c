/*
 * Level setting visible to COM whose numbers do not follow the level names: STANDARD is 0, HIGH is
 * 0x100 (256) and MEDIUM is 0x200 (512).
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("A6115B95-30B5-44BD-9515-F32A4DF86504")]
    public enum FVPSecurityLevel
    {
        /// <summary>
        /// DEFAULT is 0xFFFF rather than 0, so a value that was never set reads as STANDARD, not
        /// DEFAULT.
        /// </summary>
        FVP_SECURITY_LEVEL_DEFAULT = 0xFFFF,
        FVP_SECURITY_LEVEL_STANDARD = 0,
        FVP_SECURITY_LEVEL_HIGH = 0x100,
        FVP_SECURITY_LEVEL_MEDIUM = 0x200,
    };
}
