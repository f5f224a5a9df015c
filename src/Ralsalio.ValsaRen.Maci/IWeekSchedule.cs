using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to a schedule that occurs each week.
/// </summary>
[Guid("097599AC-767C-4CD4-AD6C-3B4F93B69606")]
[ComVisible(true)]
public interface IWeekSchedule : IDisposable {

	/// <summary>
	/// This function returns all the time ranges defined for the given day of the week.
	/// </summary>
	/// <param name="day">Day of the week</param>
	/// <returns>All the time ranges defined for the given day of the week</returns>
	[DispId(MaciApplication.dispid_base + 0)] TimeRange[] GetDaySchedule(ScheduleDay day);
	
	/// <summary>
	/// This function sets all the time ranges defined for the given day of the week.
	/// </summary>
	/// <param name="day">Day of the week</param>
	/// <param name="entries">All the time ranges defined for the given day of the week</param>
	[DispId(MaciApplication.dispid_base + 1)] void SetDaySchedule(ScheduleDay day, TimeRange[] entries);
}
}
