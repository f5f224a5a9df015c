/*
 * Wraps a native status object that reports the all-users database capacity, current size and free
 * space, plus a terminal class, and exposes it to COM through IUsersDetailedStatus. Instances are
 * built only inside the assembly, from a native pointer and an ownership flag. The native object
 * is deleted on Dispose or finalization only when this wrapper owns it. Each getter passes the
 * held handle to a native entry point and then rethrows any error the native side left pending.
 */
namespace Ralsalio.ValsaRen.Maci {
    [System.Runtime.InteropServices.Guid("ABE31BCC-92A9-4399-9164-4FF5F33ED544")]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IUsersDetailedStatus))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("MACI.UsersDetailedStatus")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class UsersDetailedStatus : IUsersDetailedStatus, System.IDisposable {
        /// <summary>
        /// Handle to the native object; HandleRef keeps this wrapper reachable while a native call
        /// that receives it is running.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Cleared before the native delete so that a second Dispose or the later finalizer cannot
        /// free the same object twice.
        /// </summary>
        private bool swigCMemOwnBase;

        internal UsersDetailedStatus(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so callers can pass an absent object to native
        /// code.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(UsersDetailedStatus obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~UsersDetailedStatus() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The lock stops Dispose and the finalizer from freeing the handle at the same time;
            // once the handle is zero, further calls do nothing, and the disposing flag does not
            // change the outcome.
            lock (this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        swigCMemOwnBase = false;
                        maci_dotnet_nativePINVOKE.delete_UsersDetailedStatus(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }
        public uint GetAllUsersDbCapacity() {
            uint ret = maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetAllUsersDbCapacity(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetAllUsersDbSize() {
            uint ret = maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetAllUsersDbSize(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetAllUsersDbFree() {
            uint ret = maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetAllUsersDbFree(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public TerminalClass GetUsersDetailedStatusType() {
            TerminalClass ret = (TerminalClass)maci_dotnet_nativePINVOKE.UsersDetailedStatus_GetUsersDetailedStatusType(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

}
