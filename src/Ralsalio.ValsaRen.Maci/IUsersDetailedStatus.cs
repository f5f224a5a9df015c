using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to users DB detailed status information
/// </summary>
[Guid("BAD4662C-5B42-4388-8138-1CF3DC7CB6FF")]
[ComVisible(true)]
public interface IUsersDetailedStatus : IDisposable {
	
	/// <summary>
	/// This function returns the capacity of all DBs.
	/// </summary>
	/// <returns>Capacity of all DBs</returns>
	[DispId(MaciApplication.dispid_base + 0)] uint GetAllUsersDbCapacity();
	
	/// <summary>
	/// This function returns the size of all DBs.
	/// </summary>
	/// <returns>Size of all DBs</returns>
	[DispId(MaciApplication.dispid_base + 1)] uint GetAllUsersDbSize();
	
	/// <summary>
	/// This function returns free blocks in all tables of the DB
	/// </summary>
	/// <returns>Free blocks in all tables of the DB</returns>
	[DispId(MaciApplication.dispid_base + 3)] uint GetAllUsersDbFree();

	/// <summary>
	/// This function returns the terminal class
	/// </summary>
	/// <returns>Terminal class</returns>
	[DispId(MaciApplication.dispid_base + 2)] TerminalClass GetUsersDetailedStatusType();
}
}
