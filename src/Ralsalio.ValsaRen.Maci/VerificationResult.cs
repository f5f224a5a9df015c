/*
 * Wraps a native verification result that holds a biometric status and a matching score, and
 * exposes it to COM through IVerificationResult. The public constructor creates and owns a fresh
 * native object, while code inside the assembly can wrap an existing pointer with or without
 * ownership. swigRelease hands ownership of the native object to another holder, after which this
 * wrapper no longer deletes it. Getters pass the handle to native code and rethrow any pending
 * native error.
 */
namespace Ralsalio.ValsaRen.Maci {
    [System.Runtime.InteropServices.Guid("9C7A27FC-97BB-4181-A4CC-35AAF9A30765")]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IVerificationResult))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("MACI.VerificationResult")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class VerificationResult : IVerificationResult, System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal VerificationResult(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(VerificationResult obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Transfers ownership out and throws if this wrapper never owned the object. It clears the
        /// flag first so the following Dispose only zeroes the handle without deleting, then
        /// returns the handle it captured. A null wrapper yields a zero handle.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef swigRelease(VerificationResult obj) {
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

        ~VerificationResult() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When swigRelease has already cleared the ownership flag, this only zeroes the handle and
        /// leaves the native object alive.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock (this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        maci_dotnet_nativePINVOKE.delete_VerificationResult(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
            }
        }

        public VerificationResult() : this(maci_dotnet_nativePINVOKE.new_VerificationResult(), true) {
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
        }

        public BiometricStatus GetStatus() {
            // The native integer is cast to BiometricStatus with no range check.
            BiometricStatus ret = (BiometricStatus)maci_dotnet_nativePINVOKE.VerificationResult_GetStatus(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetMatchingScore() {
            uint ret = maci_dotnet_nativePINVOKE.VerificationResult_GetMatchingScore(swigCPtr);
            if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }

}
