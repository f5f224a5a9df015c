/*
 * Disposable acquisition result visible to COM: GetStatus returns a BiometricStatus and GetRecord
 * returns a Record. Their dispatch ids start at 1610743808.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [GuidAttribute("21090A38-BD16-4C78-BBFF-5B571AE0C826"), ComVisibleAttribute(true)]
    public interface IAcquisitionResult: IDisposable
    {
        [DispId(1610743808+0)]
        BiometricStatus GetStatus ();

        [DispId(1610743808+1)]
        Record GetRecord ();
    }
}
