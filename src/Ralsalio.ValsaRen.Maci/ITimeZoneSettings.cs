using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides terminal time zone settings.
/// </summary>
[Guid("ECFBF41C-A6E4-418D-B53A-466E09AF236E")]
[ComVisible(true)]
public interface ITimeZoneSettings : IDisposable {
    /// <summary>
    /// This function returns terminal time zone type.
    /// </summary>
    /// <returns>Local or UTC</returns>
    [DispId(MaciApplication.dispid_base + 0)] TimeZoneType GetTimeZoneType();
}
}
