/*
 * Wraps a native sound configuration object with two settings, a sound state and a timeout, each
 * with an Is...Set query beside its getter and setter. SoundState and SoundTimeout are property
 * forms of the same calls, so property access and method calls reach the same native state. Each
 * native call is followed by a check that rethrows any exception the native side left pending.
 * Ownership and disposal follow swigCMemOwn: only an owning wrapper deletes the native object, and
 * at most once.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;




[Guid("9D58852E-A560-454A-9D15-ED42DE7FEFD3")] [ComDefaultInterface(typeof(ISoundConfigOptional))] [ClassInterface(ClassInterfaceType.None)] [ProgId("MACI.SoundConfigOptional")] [ComVisible(true)]
public class SoundConfigOptional : ISoundConfigOptional, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The getter calls the native side each time without checking IsSoundStateSet first, so reading
  /// returns whatever the native getter gives.
  /// </summary>
  public MmiSoundState SoundState { get { return GetSoundState(); } set { SetSoundState(value); } }
  public uint SoundTimeout { get { return GetSoundTimeout(); } set { SetSoundTimeout(value); } }

  /// <summary>
  /// Adopts a native pointer; disposal deletes it only when cMemoryOwn is true.
  /// </summary>
  internal SoundConfigOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SoundConfigOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose so the native object survives and its pointer is returned.
  /// Throws ApplicationException when the wrapper does not own it.
  /// </summary>
  internal static HandleRef swigRelease(SoundConfigOptional obj) {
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

  ~SoundConfigOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under the lock; a second call sees a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SoundConfigOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SoundConfigOptional() : this(maci_dotnet_nativePINVOKE.new_SoundConfigOptional(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Delegates entirely to the native Reset; no managed state is cleared here.
  /// </summary>
  public void Reset() {
    maci_dotnet_nativePINVOKE.SoundConfigOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSoundState(MmiSoundState sound_state) {
    maci_dotnet_nativePINVOKE.SoundConfigOptional_SetSoundState(swigCPtr, (int)sound_state);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public MmiSoundState GetSoundState() {
    int ret = maci_dotnet_nativePINVOKE.SoundConfigOptional_GetSoundState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (MmiSoundState)ret;
  }

  public bool IsSoundStateSet() {
    bool ret = maci_dotnet_nativePINVOKE.SoundConfigOptional_IsSoundStateSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoundTimeout(uint sound_timeout) {
    maci_dotnet_nativePINVOKE.SoundConfigOptional_SetSoundTimeout(swigCPtr, sound_timeout);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSoundTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.SoundConfigOptional_GetSoundTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer comes from the native side; GetSoundTimeout returns a plain uint whether this is
  /// true or not.
  /// </summary>
  public bool IsSoundTimeoutSet() {
    bool ret = maci_dotnet_nativePINVOKE.SoundConfigOptional_IsSoundTimeoutSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
