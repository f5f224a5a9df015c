// Stand-in for the terminal SDK's native library (maci_dotnet_native): its licence check.
// Plain stand-in: this machine holds no SDK licence, so creating a Terminal fails with LicenceException.
// No key, file, setting or date passes the check; only a test's own call to LicensedForTest (internal,
// visible to the test assembly) stands behind it, for the async flow of that test while the scope lives.
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Threading;

internal static class MaciStandIn {
  private static readonly AsyncLocal<bool> licensedForTest = new AsyncLocal<bool>();

  /// <summary>
  /// Lets Terminals be created on the current async flow until the returned scope is disposed.
  /// </summary>
  internal static IDisposable LicensedForTest() {
    licensedForTest.Value = true;
    return new Scope();
  }

  internal static bool IsLicensed {
    get { return licensedForTest.Value; }
  }

  private sealed class Scope : IDisposable {
    public void Dispose() {
      licensedForTest.Value = false;
    }
  }
}

}
