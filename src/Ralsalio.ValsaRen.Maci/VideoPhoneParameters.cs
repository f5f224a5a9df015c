/*
 * Wraps a native record holding a video-phone profile name, an IP address and a port number, and
 * exposes it to COM through IVideoPhoneParameters. A wrapper either owns its native object, when a
 * public constructor made it, or only views one owned elsewhere, such as an element that a
 * vector's indexer hands out. Each getter and setter passes the handle and values to one native
 * entry point and then rethrows any error the native side left pending. swigRelease lets another
 * holder take over the native object, leaving this wrapper with a zero handle.
 */
namespace Ralsalio.ValsaRen.Maci {
    [System.Runtime.InteropServices.Guid("585294D4-7ED9-4090-B5C6-CDCCDE3BCB79")]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IVideoPhoneParameters))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("MACI.VideoPhoneParameters")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class VideoPhoneParameters : IVideoPhoneParameters, System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose or the finalizer must delete the native object. Wrappers made over
        /// vector elements by getitem have it false, so disposing them leaves the element in place.
        /// </summary>
        protected bool swigCMemOwn;

        internal VideoPhoneParameters(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(VideoPhoneParameters obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Refuses to pass on ownership it does not hold. Otherwise it clears the flag so Dispose
        /// zeroes the handle without deleting, and returns the earlier handle to the new owner.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(VideoPhoneParameters obj) {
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

        ~VideoPhoneParameters() {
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
                        maci_dotnet_nativePINVOKE.delete_VideoPhoneParameters(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Default native construction; the wrapper owns the object it receives.
        /// </summary>
        public VideoPhoneParameters() : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParameters__SWIG_0(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Profile name, address and port go to the native constructor in that order. The parameter
        /// named ip_adress supplies the address. Being uint, the port cannot be negative, but
        /// nothing here caps its upper value.
        /// </summary>
        public VideoPhoneParameters(string profile_name, string ip_adress, uint port_number) : this(maci_dotnet_nativePINVOKE.new_VideoPhoneParameters__SWIG_1(profile_name, ip_adress, port_number), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetIpAddress() {
            string ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetIpAddress(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetPortNumber() {
            uint ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetPortNumber(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string GetProfileName() {
            string ret = maci_dotnet_nativePINVOKE.VideoPhoneParameters_GetProfileName(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetIpAddress(string ip_address) {
            // A value the native side rejects surfaces as the rethrown pending exception, not as a
            // return code.
            maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetIpAddress(swigCPtr, ip_address);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetPortNumber(uint port_number) {
            maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetPortNumber(swigCPtr, port_number);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetProfileName(string profile_name) {
            maci_dotnet_nativePINVOKE.VideoPhoneParameters_SetProfileName(swigCPtr, profile_name);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }
    }

}
