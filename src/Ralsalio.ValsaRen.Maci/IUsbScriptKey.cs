using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to USB script key. This class is conditionally available depending on License or Terminal (FT/FTC)
/// </summary>
[Guid("D1093B77-02B3-436D-A453-2869154F8ECB")]
[ComVisible(true)]
public interface IUsbScriptKey : IDisposable {

	/// <summary>
	/// Stores a script key inside the SDK.
	/// </summary>
	/// <param name="key">Key File</param>
	[DispId(MaciApplication.dispid_base + 0)] void SetKey(byte[] key);

	/// <summary>
	/// Retrieves the contained script key from its object.
	/// </summary>
	/// <returns>Script key</returns>
	[DispId(MaciApplication.dispid_base + 1)] byte[] GetKey();
}
}
