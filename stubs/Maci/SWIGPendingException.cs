// Stand-in for the terminal SDK's native library (maci_dotnet_native): SWIG's pending-exception path.
// Plain stand-in: an error raised while a native entry point runs is kept here for the calling thread,
// and the wrapper rethrows it right after the call (if (SWIGPendingException.Pending) throw ...Retrieve()).
namespace Ralsalio.ValsaRen.Maci {

using System;

internal partial class maci_dotnet_nativePINVOKE {

  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException;

    public static bool Pending {
      get { return pendingException != null; }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}

}
