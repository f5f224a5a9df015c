/*
 * Declares the COM-visible USB form of the connection parameters, adding a serial-number setting,
 * a call returning a string array, and event hooks as handler interfaces or delegate callbacks.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to USB connection parameters.
/// </summary>
[Guid("07A03778-61FD-45DE-BCBD-F1DBFEBFB019")]
[ComVisible(true)]
public interface IUsbConnectionParameters : IConnectionParameters, IDisposable {
    [DispId(MaciApplication.dispid_base + 0)] void SetSerialNumber(string serial_number);
    [DispId(MaciApplication.dispid_base + 1)] string GetSerialNumber();
    [DispId(MaciApplication.dispid_base + 2)] string[] Enumerate();
	/// <summary>
	/// These DispIds are out of declaration order; COM late binding goes by the DispId, so the ids
	/// must stay fixed, not the line order.
	/// </summary>
	[DispId(MaciApplication.dispid_base + 6)] void SetUsbEventHandler(IUsbEventHandler callback);
    [DispId(MaciApplication.dispid_base + 5)] void SetSystemEventHandler(ISystemEventHandler callback);
    [DispId(MaciApplication.dispid_base + 3)] void SetSystemEventCallback(SystemEvent action);
    [DispId(MaciApplication.dispid_base + 4)] void SetUsbEventCallback(UsbEvent action);
}
}
