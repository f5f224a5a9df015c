using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/// <summary>
/// Defines an time range. The times are in the format 'hour:minute' and 
/// are relative to the time zone selected in the terminal. 
/// </summary>
[Guid("A06630B5-C8D8-4C6E-8E1A-6046F32C9185")]
[ComVisible(true)]
public interface ITimeRange : IDisposable {

	/// <summary>
	/// This function sets the start time of the given time range.
	/// </summary>
	/// <param name="start_time">Start time</param>
	[DispId(MaciApplication.dispid_base + 0)] void SetStartTime(string start_time);
	
	/// <summary>
	/// This function sets the end time of the given time range.
	/// </summary>
	/// <param name="end_time">End time</param>
	[DispId(MaciApplication.dispid_base + 1)] void SetEndTime(string end_time);
	
	/// <summary>
	/// This function retrieves the start time of the given time range.
	/// </summary>
	/// <returns>Start time</returns>
	[DispId(MaciApplication.dispid_base + 2)] string GetStartTime();

	/// <summary>
	/// This function retrieves the end time of the given time range.
	/// </summary>
	/// <returns>End time</returns>
	[DispId(MaciApplication.dispid_base + 3)] string GetEndTime();
	
}
}
