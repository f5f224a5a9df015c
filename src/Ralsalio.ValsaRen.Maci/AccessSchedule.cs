/*
 * Exposes a native access-schedule object to .NET and COM callers by holding its pointer and
 * forwarding each call through P/Invoke. The public constructor creates the native object and
 * takes ownership of it. getCPtr and swigRelease let other wrappers pass on or take over that
 * pointer. Dispose frees the native object only while this wrapper owns it, then hands on to the
 * base class.
 */
namespace Ralsalio.ValsaRen.Maci {
    using global::System;
    using global::System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IAccessSchedule))]
    [Guid("353735EB-7773-452E-8A45-8911C57ECF99")]
    [ProgId("MACI.AccessSchedule")]
    [ComVisible(true)]
    public class AccessSchedule : WeekSchedule, IAccessSchedule {
        /// <summary>
        /// Pointer to the native object as this type; the base class gets the upcast pointer to the
        /// same object.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// When cMemoryOwn is true, Dispose deletes the native object.
        /// </summary>
        internal AccessSchedule(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.AccessSchedule_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(AccessSchedule obj) {
            // A null wrapper yields a zero handle, so native code receives a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Hands ownership to the caller. The owned flag is cleared before Dispose, so Dispose only
        /// zeroes the handle, and the returned pointer stays valid. Throws if this wrapper does not
        /// own the memory.
        /// </summary>
        internal static HandleRef swigRelease(AccessSchedule obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        protected override void Dispose(bool disposing) {
            // The lock and the zero-handle check together ensure that a second Dispose call does
            // not delete the object again.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_AccessSchedule(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    public AccessSchedule() : this(maci_dotnet_nativePINVOKE.new_AccessSchedule(), true) {
      // Native failures are recorded rather than thrown across the boundary. This check rethrows
      // them as .NET exceptions, and every forwarding call below does the same.
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint GetScheduleIndex() {
      uint ret = maci_dotnet_nativePINVOKE.AccessSchedule_GetScheduleIndex(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetScheduleName() {
      string ret = maci_dotnet_nativePINVOKE.AccessSchedule_GetScheduleName(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetScheduleIndex(uint schedule_index) {
      maci_dotnet_nativePINVOKE.AccessSchedule_SetScheduleIndex(swigCPtr, schedule_index);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetScheduleName(string schedule_name) {
      maci_dotnet_nativePINVOKE.AccessSchedule_SetScheduleName(swigCPtr, schedule_name);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
