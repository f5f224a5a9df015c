/*
 * Two-value switch visible to COM: 0 selects CHECK_DUPLICATE_TEMPLATE and 1 selects
 * IGNORE_DUPLICATE_TEMPLATE. The values are explicit so COM callers always see the same numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("B4F978F6-A53E-48CF-AD80-9D17B43B1BEE")]
    public enum DuplicateTemplateDetection
    {
        CHECK_DUPLICATE_TEMPLATE = 0,
        IGNORE_DUPLICATE_TEMPLATE = 1,
    };
}
