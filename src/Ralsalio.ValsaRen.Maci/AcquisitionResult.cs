using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

	/// <summary>
	/// Acquisition result used in biometric access control.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("ADEBD11C-6184-4027-9960-42C9B5497870")]
	[ProgId("MACI.AcquisitionResult")]
	[ComDefaultInterface(typeof(IAcquisitionResult))]
	[ComVisible(true)]
	public class AcquisitionResult : IAcquisitionResult, IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		internal AcquisitionResult(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(AcquisitionResult obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Transfers ownership of the native result. The flag is cleared before Dispose, so nothing
		/// is deleted and the returned handle stays valid. Throws when this wrapper does not own
		/// the object. Null yields a zero handle.
		/// </summary>
		internal static HandleRef swigRelease(AcquisitionResult obj) {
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

		~AcquisitionResult() {
			Dispose(false);
		}

	    /// <summary>
	    /// Releases all resources used by this <c>AcquisitionResult</c> instance.
	    /// </summary>
	    public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	    /// <summary>
	    /// Releases the resources used by this <c>AcquisitionResult</c> instance.
	    /// </summary>
		protected virtual void Dispose(bool disposing) {
			// Serialises concurrent Dispose calls so the native delete runs at most once.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						maci_dotnet_nativePINVOKE.delete_AcquisitionResult(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

	    /// <summary>
	    /// Constructs a new AcquisitionResult instance.
	    /// </summary>
	    public AcquisitionResult() : this(maci_dotnet_nativePINVOKE.new_AcquisitionResult(), true) {
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the status describing whether at least one finger was detected at the sensor.
	    /// </summary>
	    /// <returns>Status</returns>
	    public BiometricStatus GetStatus() {
			// The native int is cast unchecked, so a value with no matching BiometricStatus member
			// passes through as is.
			int ret = maci_dotnet_nativePINVOKE.AcquisitionResult_GetStatus(swigCPtr);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return (BiometricStatus)ret;
		}

	    /// <summary>
	    /// Returns the record.
	    /// </summary>
	    /// <returns>Record</returns>
		public Record GetRecord() {
			// Each call returns a new Record wrapper that owns its native object. Dispose it when
			// done.
			Record ret = new Record(maci_dotnet_nativePINVOKE.AcquisitionResult_GetRecord(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
