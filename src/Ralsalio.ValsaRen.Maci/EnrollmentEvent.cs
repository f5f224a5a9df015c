/*
 * Callback type with a COM Guid that receives two Int32 values: a finger index and a capture
 * index.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("E36348AD-0E1B-433F-A6BE-3FCA672FA0F0")]
    public delegate void EnrollmentEvent(Int32 finger_index, Int32 capture_index);
}
