/*
 * Wraps a native weekly schedule that keeps a list of time ranges for each day, and exposes it to
 * COM through IWeekSchedule. COM callers see plain TimeRange arrays through the explicit interface
 * members. These convert to and from TimeRangeVector and then call the public methods that reach
 * native code. The public constructor creates and owns a fresh native schedule. Release and
 * disposal follow the same flag-and-handle rules as the other wrappers in this namespace.
 */
namespace Ralsalio.ValsaRen.Maci {
    [System.Runtime.InteropServices.Guid("53CF7108-24D0-461B-93C2-82CFAC793FC7")]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IWeekSchedule))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("MACI.WeekSchedule")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class WeekSchedule : IWeekSchedule, System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// Gets the day's vector through the public method, then converts it to an array with
        /// VectorTools.ToArray.
        /// </summary>
        TimeRange[] IWeekSchedule.GetDaySchedule(ScheduleDay day) {
            return VectorTools.ToArray<TimeRange>(GetDaySchedule(day));
        }

        void IWeekSchedule.SetDaySchedule(ScheduleDay day, TimeRange[] entries) {
            // The cast selects the constructor that takes a typed sequence. The array's elements
            // are appended into a new native vector, which is then passed to SetDaySchedule.
            TimeRangeVector vect = new TimeRangeVector((System.Collections.Generic.IEnumerable<TimeRange>)entries);
            SetDaySchedule(day, vect);
        }

        internal WeekSchedule(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(WeekSchedule obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Throws when this wrapper does not own the schedule. Otherwise it gives up ownership so
        /// Dispose only zeroes the handle, and returns the old handle.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(WeekSchedule obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                  throw new System.ApplicationException("Cannot release ownership as memory is not owned");
                System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~WeekSchedule() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_WeekSchedule(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        public WeekSchedule() : this(maci_dotnet_nativePINVOKE.new_WeekSchedule(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public TimeRangeVector GetDaySchedule(ScheduleDay day) {
            // The day goes to native code as its integer value. The returned vector is wrapped
            // with ownership, so it frees its native memory on Dispose or finalization.
            TimeRangeVector ret = new TimeRangeVector(maci_dotnet_nativePINVOKE.WeekSchedule_GetDaySchedule(swigCPtr, (int)day), true);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetDaySchedule(ScheduleDay day, TimeRangeVector entries) {
            maci_dotnet_nativePINVOKE.WeekSchedule_SetDaySchedule(swigCPtr, (int)day, TimeRangeVector.getCPtr(entries));
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
    }

}
