using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

	/// <summary>
	/// <c>AccessParameters</c> holds all parameters used in access control.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C0908D37-92C5-402D-83DD-D6295132C8F4")]
	[ProgId("MACI.AccessParameters")]
	[ComDefaultInterface(typeof(IAccessParameters))]
	[ComVisible(true)]
	public class AccessParameters : IAccessParameters, IDisposable {
		/// <summary>
		/// Native object address. HandleRef keeps this wrapper reachable for the length of each
		/// P/Invoke call, so the finalizer cannot delete the native object while a call is still
		/// using it.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True only when this wrapper must delete the native object. A wrapper built with false
		/// never frees it.
		/// </summary>
		private bool swigCMemOwnBase;

		internal AccessParameters(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwnBase = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper becomes a zero handle, which reaches the native side as a null pointer.
		/// </summary>
		internal static HandleRef getCPtr(AccessParameters obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Frees owned native memory when the caller never calls Dispose.
		/// </summary>
		~AccessParameters() {
			Dispose(false);
		}

	    /// <summary>
	    /// Releases all resources used by this <c>AccessParameters</c> instance.
	    /// </summary>
	    public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	    /// <summary>
	    /// Releases the resources used by this <c>AccessParameters</c> instance.
	    /// </summary>
		protected virtual void Dispose(bool disposing) {
			// Serialises concurrent Dispose calls on the same instance, so the native delete runs
			// at most once.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnBase) {
						// Cleared before the delete so that a repeated call cannot free the same
						// object twice.
						swigCMemOwnBase = false;
						maci_dotnet_nativePINVOKE.delete_AccessParameters(swigCPtr);
					}
					// Zeroed even when not owned. Later Dispose calls then do nothing, and later
					// native calls receive a null pointer.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}

	    /// <summary>
	    /// Gets/Sets the sound configuration in access parameters.
	    /// </summary>
	    public SoundConfigOptional SoundConfig {
			// Each read builds a new wrapper that owns its native object. Dispose it when done.
			get {
				return GetSoundConfig();
			}
			set{
				SetSoundConfig(value);
			}
		}

	    /// <summary>
	    /// Gets/Sets the relay configuration in access parameters.
	    /// </summary>
		public RelayConfigOptional RelayConfig {
			get {
				return GetRelayConfig();
			}
			set{
				SetRelayConfig(value);
			}
		}

	    /// <summary>
	    /// Gets/Sets the display configuration in access parameters.
	    /// </summary>
		public DisplayConfigOptional DisplayConfig {
			get {
				return GetDisplayConfig();
			}
			set{
				SetDisplayConfig(value);
			}
		}

	    /// <summary>
	    /// Gets/Sets the screen configuration in access parameters.
	    /// </summary>
		public ScreenConfigOptional ScreenConfig {
			get {
				return GetScreenConfig();
			}
			set{
				SetScreenConfig(value);
			}
		}

	    /// <summary>
	    /// Gets/Sets the led configuration in access parameters.
	    /// </summary>
		public LedConfigOptional LedConfig {
			get {
				return GetLedConfig();
			}
			set{
				SetLedConfig(value);
			}
		}

	    /// <summary>
	    /// Constructs a new <c>AccessParameters</c> instance.
	    /// </summary>
		public AccessParameters() : this(maci_dotnet_nativePINVOKE.new_AccessParameters(), true) {
			// SWIG parks native errors and rethrows them here. This check must follow every native
			// call that can raise one, or the error stays pending.
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Sets the sound configuration in the access parameters.
	    /// </summary>
		/// <param name="sound_config">Sound configuration</param>
		public void SetSoundConfig(SoundConfigOptional sound_config) {
			// A null argument is passed to the native setter as a null pointer.
			maci_dotnet_nativePINVOKE.AccessParameters_SetSoundConfig(swigCPtr, SoundConfigOptional.getCPtr(sound_config));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the sound configuration.
	    /// </summary>
	    /// <returns>Sound config</returns>
		public SoundConfigOptional GetSoundConfig() {
			// The wrapper is created with ownership, so disposing it deletes the returned native
			// object.
			SoundConfigOptional ret = new SoundConfigOptional(maci_dotnet_nativePINVOKE.AccessParameters_GetSoundConfig(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	    /// <summary>
	    /// Sets the relay configuration in the access parameters.
	    /// </summary>
	    /// <param name="relay_config">Relay configuration</param>
		public void SetRelayConfig(RelayConfigOptional relay_config) {
			maci_dotnet_nativePINVOKE.AccessParameters_SetRelayConfig(swigCPtr, RelayConfigOptional.getCPtr(relay_config));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the relay configuration.
	    /// </summary>
	    /// <returns>Relay config</returns>
		public RelayConfigOptional GetRelayConfig() {
			RelayConfigOptional ret = new RelayConfigOptional(maci_dotnet_nativePINVOKE.AccessParameters_GetRelayConfig(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	    /// <summary>
	    /// Sets the display configuration in the access parameters.
	    /// </summary>
	    /// <param name="display_config">Display configuration</param>
		public void SetDisplayConfig(DisplayConfigOptional display_config) {
			maci_dotnet_nativePINVOKE.AccessParameters_SetDisplayConfig(swigCPtr, DisplayConfigOptional.getCPtr(display_config));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the display configuration.
	    /// </summary>
	    /// <returns>Display config</returns>
		public DisplayConfigOptional GetDisplayConfig() {
			DisplayConfigOptional ret = new DisplayConfigOptional(maci_dotnet_nativePINVOKE.AccessParameters_GetDisplayConfig(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	    /// <summary>
	    /// Sets the screen configuration in the access parameters.
	    /// </summary>
		/// <param name="screen_config">Screen configuration</param>
		public void SetScreenConfig(ScreenConfigOptional screen_config) {
			maci_dotnet_nativePINVOKE.AccessParameters_SetScreenConfig(swigCPtr, ScreenConfigOptional.getCPtr(screen_config));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the screen configuration.
	    /// </summary>
	    /// <returns>Screen config</returns>
		public ScreenConfigOptional GetScreenConfig() {
			ScreenConfigOptional ret = new ScreenConfigOptional(maci_dotnet_nativePINVOKE.AccessParameters_GetScreenConfig(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	    /// <summary>
	    /// Sets the led configuration in the access parameters.
	    /// </summary>
	    /// <param name="led_config">Led configuration</param>
		public void SetLedConfig(LedConfigOptional led_config) {
			maci_dotnet_nativePINVOKE.AccessParameters_SetLedConfig(swigCPtr, LedConfigOptional.getCPtr(led_config));
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
		}

	    /// <summary>
	    /// Returns the led configuration.
	    /// </summary>
	    /// <returns>Led config</returns>
		public LedConfigOptional GetLedConfig() {
			LedConfigOptional ret = new LedConfigOptional(maci_dotnet_nativePINVOKE.AccessParameters_GetLedConfig(swigCPtr), true);
			if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
