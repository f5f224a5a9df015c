/*
 * Declares a schedule entry made of an index, a name and a TimeRange, each with its own getter and
 * setter. No member here ties the index to a position in any collection.
 */
using System;
using System.Runtime.InteropServices;
namespace Ralsalio.ValsaRen.Maci {
    [Guid("E04746EB-0A0C-4B46-A29B-4E253D38BBBD")]
    [ComVisible(true)]
    public interface IHolidaySchedule: IDisposable {
        [DispId(1610743808)]
        uint GetScheduleIndex();
        [DispId(1610743809)]
        string GetScheduleName();
        [DispId(1610743810)]
        TimeRange GetTimeRange();
        [DispId(1610743811)]
        void SetScheduleIndex(uint schedule_index);
        [DispId(1610743812)]
        void SetScheduleName(string schedule_name);
        [DispId(1610743813)]
        void SetTimeRange(TimeRange time_range);
    }
}
