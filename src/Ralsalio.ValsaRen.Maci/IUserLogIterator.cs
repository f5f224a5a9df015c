using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to transactions log retrieval.
/// </summary>
[Guid("E1C6D6E0-1DCC-4EB6-93D1-14C372640FB4")]
[ComVisible(true)]
public interface IUserLogIterator : IDisposable {

	/// <summary>
	/// This function tells whether log entries remain to retrieve from the user log.
	/// </summary>
	/// <returns>False if there are no more log entries</returns>
	[DispId(MaciApplication.dispid_base + 0)] bool HasNext();

	/// <summary>
	/// This function returns the next log entry in the user log.
	/// </summary>
	/// <returns>Log entry</returns>
	[DispId(MaciApplication.dispid_base + 1)] byte[] Next();
}
}
