using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to the management of user transactions log.
/// </summary>
[Guid("44996EB5-300B-4FB9-8B8E-FCD68137F531")]
[ComVisible(true)]
public interface IUserLogProxy : IDisposable {

	/// <summary>
	/// This function creates and opens an user log file with the size requested. 
	/// </summary>
	/// <param name="log_file_size_in_bytes">Log file size</param>
	[DispId(MaciApplication.dispid_base + 0)] void CreateLogFile(uint log_file_size_in_bytes);

	/// <summary>
	/// This function deletes and closes the current user log file. The file name will stay in memory to be able to create a new file latter.
	/// </summary>
	[DispId(MaciApplication.dispid_base + 1)] void DeleteLogFile();

	/// <summary>
	/// This function stores log entries into the user transactions log.
	/// </summary>
	/// <param name="log_entries">An array of log entries to store in user transactions log</param>
	/// <returns>Status value and set of log retrieval operation</returns>
	[DispId(MaciApplication.dispid_base + 2)] StatusSet AddLogEntries(object[] log_entries);

	/// <summary>
	/// This function retrieves the total number of transactions log entries.
	/// </summary>
	/// <param name="pattern">Research pattern, if null pattern, everything is retrieved</param>
	/// <returns>Number of transactions log entries</returns>
	[DispId(MaciApplication.dispid_base + 3)] uint RetrieveNumberOfLogEntries(byte[] pattern);

	/// <summary>
	/// This function returns an iterator of the database user's itinerary records. 
	/// </summary>
	/// <param name="offset">Index of the first log entry to read. No field means 0.</param>
	/// <param name="max_logs">Maximum number of log entries to read. No field means all the logs in the database.</param>
	/// <param name="pattern">Research pattern</param>
	/// <returns>Iterator for entries</returns>
	[DispId(MaciApplication.dispid_base + 4)] UserLogIterator RetrieveLogEntries(uint offset, uint max_logs, byte[] pattern);
}
}
