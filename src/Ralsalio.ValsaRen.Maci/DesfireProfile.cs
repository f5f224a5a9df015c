/*
 * Wraps a native DESFire card profile object for .NET and COM callers. Each getter and setter
 * passes the held native pointer to a P/Invoke entry point, then rethrows any exception the native
 * side left pending. Construction creates the native object and hands an upcast pointer to the
 * CardProfile base, while this class keeps its own pointer and ownership flag. Dispose releases
 * the native object at most once and then lets the base dispose. The COM GetApplications returns
 * an array converted from the vector wrapper.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;

[Guid("614F4A1E-0C22-4544-82CF-47AFA6C96050")]
[ComDefaultInterface(typeof(IDesfireProfile))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DesfireProfile")]
[ComVisible(true)]
public class DesfireProfile : CardProfile, IDesfireProfile {
  /// <summary>
  /// Native pointer for this derived object; it is reset to zero in Dispose so that later disposals
  /// skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is set false before deleting so a
  /// second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// COM callers get a plain array, which VectorTools builds from the vector that the public
  /// GetApplications returns.
  /// </summary>
  DesfireApplication[] IDesfireProfile.GetApplications() {
    return VectorTools.ToArray(GetApplications());
  }
  /// <summary>
  /// The base always receives the upcast pointer with ownership true, while ownership on the
  /// derived side comes from cMemoryOwn.
  /// </summary>
  internal DesfireProfile(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.DesfireProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle, so native calls receive a null pointer instead of failing
  /// on a .NET null reference.
  /// </summary>
  internal static HandleRef getCPtr(DesfireProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls so that the check and the delete run together
    // as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_DesfireProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs even when the pointer was already zero, so the base can release its own
      // handle.
      base.Dispose(disposing);
    }
  }

  public DesfireProfile() : this(maci_dotnet_nativePINVOKE.new_DesfireProfile(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCardMasterKeyId(uint master_key_id) {
    maci_dotnet_nativePINVOKE.DesfireProfile_SetCardMasterKeyId(swigCPtr, master_key_id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCardMasterKeyId() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetCardMasterKeyId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpecialParameters(uint special_parameters) {
    maci_dotnet_nativePINVOKE.DesfireProfile_SetSpecialParameters(swigCPtr, special_parameters);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSpecialParameters() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetSpecialParameters(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The application's native pointer is passed; a null desfire_app becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public void AddApplication(DesfireApplication desfire_app) {
    maci_dotnet_nativePINVOKE.DesfireProfile_AddApplication(swigCPtr, DesfireApplication.getCPtr(desfire_app));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DesfireApplicationVector GetApplications() {
    // The vector is built with ownership true, so disposing it frees the native vector it wraps.
    DesfireApplicationVector ret = new DesfireApplicationVector(maci_dotnet_nativePINVOKE.DesfireProfile_GetApplications(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCardKeySettings(uint settings) {
    maci_dotnet_nativePINVOKE.DesfireProfile_SetCardKeySettings(swigCPtr, settings);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCardKeySettings() {
    uint ret = maci_dotnet_nativePINVOKE.DesfireProfile_GetCardKeySettings(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    // The enum is passed as its integer value; GetCipherAlgo casts the returned integer back, so
    // values the enum does not name still come through as raw numbers.
    maci_dotnet_nativePINVOKE.DesfireProfile_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.DesfireProfile_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    maci_dotnet_nativePINVOKE.DesfireProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    ContactlessDiversifyAlgo ret = (ContactlessDiversifyAlgo)maci_dotnet_nativePINVOKE.DesfireProfile_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
