/*
 * Holds an optional relay setting in a native object: a relay state and a relay timeout. Each
 * value has its own Is...Set query, so callers can tell an assigned value from an absent one. The
 * class follows the same handle ownership and disposal scheme as the other wrappers, and every
 * accessor rethrows exceptions left pending by the native call. The two properties at the end pass
 * straight through to the getter and setter pairs.
 */
namespace Ralsalio.ValsaRen.Maci { 

using System;
using System.Runtime.InteropServices;

[Guid("37C58A90-A7C3-45BB-938A-4380D3FC2B8C")]
[ComDefaultInterface(typeof(IRelayConfigOptional))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.RelayConfigOptional")]
[ComVisible(true)]
public class RelayConfigOptional : IRelayConfigOptional, IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   internal RelayConfigOptional(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
   }

   internal static HandleRef getCPtr(RelayConfigOptional obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Gives up ownership without deleting the native object and returns its handle. Throws when
   /// this wrapper is not the owner.
   /// </summary>
   internal static HandleRef swigRelease(RelayConfigOptional obj) {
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

   ~RelayConfigOptional() {
      Dispose(false);
   }

   public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// The lock and the zeroed handle ensure that concurrent or repeated calls delete the native
   /// object at most once.
   /// </summary>
   protected virtual void Dispose(bool disposing) {
      lock(this) {
         if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
               swigCMemOwn = false;
               maci_dotnet_nativePINVOKE.delete_RelayConfigOptional(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
         }
      }
   }

  public RelayConfigOptional() : this(maci_dotnet_nativePINVOKE.new_RelayConfigOptional(), true)
   {
       if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
   }

  public void Reset() {
    maci_dotnet_nativePINVOKE.RelayConfigOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum crosses the native boundary as its int value. GetRelayState casts the int back, so an
  /// int with no named member still becomes an MmiRelayState value.
  /// </summary>
  public void SetRelayState(MmiRelayState relay_state) {
    maci_dotnet_nativePINVOKE.RelayConfigOptional_SetRelayState(swigCPtr, (int)relay_state);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public MmiRelayState GetRelayState() {
    MmiRelayState ret = (MmiRelayState)maci_dotnet_nativePINVOKE.RelayConfigOptional_GetRelayState(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsRelayStateSet() {
    bool ret = maci_dotnet_nativePINVOKE.RelayConfigOptional_IsRelayStateSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRelayTimeout(uint relay_timeout) {
    maci_dotnet_nativePINVOKE.RelayConfigOptional_SetRelayTimeout(swigCPtr, relay_timeout);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetRelayTimeout() {
    uint ret = maci_dotnet_nativePINVOKE.RelayConfigOptional_GetRelayTimeout(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tells an assigned timeout from an absent one. The getter alone cannot do this, because it
  /// returns a plain uint.
  /// </summary>
  public bool IsRelayTimeoutSet() {
    bool ret = maci_dotnet_nativePINVOKE.RelayConfigOptional_IsRelayTimeoutSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Each property access makes a native call and can throw the same rethrown exceptions as the
    /// methods.
    /// </summary>
    public MmiRelayState RelayState { get { return GetRelayState(); } set { SetRelayState(value); } }
    public uint RelayTimeout { get { return GetRelayTimeout(); } set { SetRelayTimeout(value); } }
}

}
