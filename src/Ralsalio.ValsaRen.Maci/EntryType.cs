/*
 * Enum visible to COM that classifies entries. UNKNOWN_ENTRY_TYPE is 0, so an EntryType field that
 * was never set reads as unknown.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("46615C3D-9452-456E-81DA-31CA2A5A6D67")]
    public enum EntryType
    {
        UNKNOWN_ENTRY_TYPE = 0,
        MA2G_AUTHENTIFY_ENTRY = 1,
        MA2G_IDENTIFY_ENTRY = 2,
        MA2G_BIO_EVENTS_ENTRY = 3,
        MA5G_ENTRY = 4,
    };
}
