/*
 * Wraps a native biometric manager object in a managed, COM-visible class: each public method
 * forwards its arguments through maci_dotnet_nativePINVOKE with the stored native handle, converts
 * enums to int on the way in and back on the way out, then rethrows any exception the native call
 * left pending. The wrapper deletes the native object only when it was constructed with cMemoryOwn
 * true, and Dispose or the finalizer does that at most once. Event callbacks reach native code as
 * handler objects. The Set...Callback and Set...EventHandler methods keep a reference to the
 * handler in a field before passing its native pointer on. IBioManager callers get array-based
 * versions of the format methods.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With ClassInterfaceType.None and IBioManager as the default interface, COM clients reach this
/// object only through IBioManager. The GUID and ProgId are its fixed COM identity, so changing
/// either makes it a different class to registered clients.
/// </summary>
[Guid("3F72910E-ED81-409E-9724-3DEDDE1A123D")]
[ComDefaultInterface(typeof(IBioManager))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.BioManager")]
[ComVisible(true)]
public class BioManager : IBioManager, IDisposable {
  /// <summary>
  /// The five listener fields hold the handler objects whose native pointers were given to the
  /// native manager. A handler built by its public constructor owns its native object and deletes
  /// it in its finalizer. Keeping the handler reachable here stops that finalizer from freeing an
  /// object the native side still calls into. Replacing a handler drops the reference to the old
  /// one.
  /// </summary>
  private IFingerEventHandler finger_listener;
  private IQualityEventHandler quality_listener;
  private IEnrollmentEventHandler enrollment_listener;
  private IImageEventHandler image_listener;
  private IBiometryEventHandler biometry_listener;
  /// <summary>
  /// Native object address. HandleRef also keeps this wrapper reachable for the length of each
  /// P/Invoke call that receives it, so the finalizer cannot delete the object mid-call. Dispose
  /// sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. swigRelease and Dispose clear it, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a bare delegate in a FingerEventHandler, stores it in finger_listener and registers it.
  /// The quality, enrollment, image and biometry callbacks below repeat this pattern. Calling it
  /// again replaces the previous handler both in the field and on the native side.
  /// </summary>
  public void SetFingerCallback(FingerEvent action) {
    finger_listener = new FingerEventHandler(action);
    SetFingerListener(finger_listener);
  }

  public void SetQualityCallback(QualityEvent action) {
    quality_listener = new QualityEventHandler(action);
    SetQualityListener(quality_listener);
  }

  public void SetEnrollmentCallback(EnrollmentEvent action) {
    enrollment_listener = new EnrollmentEventHandler(action);
    SetEnrollmentListener(enrollment_listener);
  }

  public void SetImageCallback(ImageEvent action) {
    image_listener = new ImageEventHandler(action);
    SetImageListener(image_listener);
  }

  public void SetBiometryCallback(BiometryEvent action) {
    biometry_listener = new BiometryEventHandler(action);
    SetBiometryListener(biometry_listener);
  }

  /// <summary>
  /// Registers a caller-built handler. Passing null stores null and registers a zero pointer,
  /// because getCPtr maps null to IntPtr.Zero. The field is assigned before the native call, so if
  /// that call throws, the field already refers to the new handler.
  /// </summary>
  public void SetFingerEventHandler(IFingerEventHandler callback) {
    finger_listener = callback;
    SetFingerListener(finger_listener);
  }

  public void SetQualityEventHandler(IQualityEventHandler callback) {
    quality_listener = callback;
    SetQualityListener(quality_listener);
  }

  public void SetEnrollmentEventHandler(IEnrollmentEventHandler callback) {
    enrollment_listener = callback;
    SetEnrollmentListener(enrollment_listener);
  }

  public void SetImageEventHandler(IImageEventHandler callback) {
    image_listener = callback;
    SetImageListener(image_listener);
  }

  public void SetBiometryEventHandler(IBiometryEventHandler callback) {
    biometry_listener = callback;
    SetBiometryListener(biometry_listener);
  }

  /// <summary>
  /// IBioManager takes a plain array. The cast to IEnumerable selects the vector constructor that
  /// builds from a sequence, and the resulting vector goes to the public overload.
  /// </summary>
  void IBioManager.SetAdditionalBiometricFormat(BioDataFormat[] template_list) {
    BioDataFormatVector vector = new BioDataFormatVector((System.Collections.Generic.IEnumerable<BioDataFormat>)template_list);
    SetAdditionalBiometricFormat(vector);
  }

  /// <summary>
  /// Gets the native list as a BioDataFormatVector and converts it with ToArray for IBioManager
  /// callers.
  /// </summary>
  BioDataFormat[] IBioManager.GetAdditionalBiometricFormat() {
    return GetAdditionalBiometricFormat().ToArray();
  }

  /// <summary>
  /// Used only inside the assembly to wrap an existing native pointer. When cMemoryOwn is true,
  /// this wrapper is responsible for deleting that pointer.
  /// </summary>
  internal BioManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BioManager obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. It throws if this wrapper does not own the
  /// object. It clears swigCMemOwn before Dispose, so Dispose only zeroes the handle without
  /// deleting, and it returns the handle captured beforehand. After this the wrapper holds no
  /// pointer. Null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(BioManager obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Finalizer path, which runs only if Dispose was never called, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~BioManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object once. The lock serializes concurrent calls, the zero-handle check
  /// turns repeat calls into no-ops, and clearing swigCMemOwn before the delete keeps a second pass
  /// from deleting again. The handle is zeroed even when not owned, so later method calls pass a
  /// null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Native code reports errors by leaving an exception pending rather than throwing across the
  /// boundary. Every wrapper below checks SWIGPendingException right after the call and rethrows
  /// it. Here the returned AcquisitionResult is created with its ownership flag set to true.
  /// </summary>
  public AcquisitionResult Acquire(BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, EnrollmentType enrollment_type, uint timeout_in_seconds) {
    AcquisitionResult ret = new AcquisitionResult(maci_dotnet_nativePINVOKE.BioManager_Acquire(swigCPtr, (int)biometric_format, export_minutiae_size, biometric_data_count, (int)enrollment_type, timeout_in_seconds), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a status code rather than a result object. The int from native code is cast to
  /// BiometricStatus. A value with no named member still casts, giving an unnamed enum value; for
  /// example, 999 stays 999.
  /// </summary>
  public BiometricStatus AcquireRecord(Record record, BioDataFormat biometric_format, uint export_minutiae_size, EnrollmentType enrollment_type, uint timeout_in_seconds) {
    int ret = maci_dotnet_nativePINVOKE.BioManager_AcquireRecord(swigCPtr, Record.getCPtr(record), (int)biometric_format, export_minutiae_size, (int)enrollment_type, timeout_in_seconds);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BiometricStatus)ret;
  }

  /// <summary>
  /// Enroll, Identify and Verify follow the pattern of Acquire. Enums go over as int, wrapper
  /// objects go over as their native pointers via getCPtr, and the result comes back as a new
  /// wrapper with ownership set.
  /// </summary>
  public EnrollmentResult Enroll(Record record, DatabaseFormat db_format, BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, uint database_id, uint timeout_in_seconds) {
    EnrollmentResult ret = new EnrollmentResult(maci_dotnet_nativePINVOKE.BioManager_Enroll(swigCPtr, Record.getCPtr(record), DatabaseFormat.getCPtr(db_format), (int)biometric_format, export_minutiae_size, biometric_data_count, database_id, timeout_in_seconds), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IdentificationResult Identify(uint database_id, DatabaseFormat db_format, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout) {
    IdentificationResult ret = new IdentificationResult(maci_dotnet_nativePINVOKE.BioManager_Identify(swigCPtr, database_id, DatabaseFormat.getCPtr(db_format), matching_threshold, (int)return_matching_score, timeout), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VerificationResult Verify(Record record, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout) {
    VerificationResult ret = new VerificationResult(maci_dotnet_nativePINVOKE.BioManager_Verify(swigCPtr, Record.getCPtr(record), matching_threshold, (int)return_matching_score, timeout), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter and setter from here to Reset forwards one setting to the native manager. Enum
  /// settings cross as int in both directions, and the uint and bool settings pass through
  /// unchanged.
  /// </summary>
  public BiometricCoder GetBiometricCoder() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetBiometricCoder(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BiometricCoder)ret;
  }

  public void SetBiometricCoder(BiometricCoder biometric_coder) {
    maci_dotnet_nativePINVOKE.BioManager_SetBiometricCoder(swigCPtr, (int)biometric_coder);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FFDSecurityLevel GetFFDSecurityLevel() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetFFDSecurityLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (FFDSecurityLevel)ret;
  }

  public void SetFFDSecurityLevel(FFDSecurityLevel security_level) {
    maci_dotnet_nativePINVOKE.BioManager_SetFFDSecurityLevel(swigCPtr, (int)security_level);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FVPSecurityLevel GetFVPSecurityLevel() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetFVPSecurityLevel(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (FVPSecurityLevel)ret;
  }

  public void SetFVPSecurityLevel(FVPSecurityLevel security_level) {
    maci_dotnet_nativePINVOKE.BioManager_SetFVPSecurityLevel(swigCPtr, (int)security_level);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public AdvancedSecurityLevelsCompatibility GetSecurityLevelCompatibility() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetSecurityLevelCompatibility(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AdvancedSecurityLevelsCompatibility)ret;
  }

  public void SetSecurityLevelCompatibility(AdvancedSecurityLevelsCompatibility advanced_security_level_compatibility) {
    maci_dotnet_nativePINVOKE.BioManager_SetSecurityLevelCompatibility(swigCPtr, (int)advanced_security_level_compatibility);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The mode is a raw uint, not an enum, so managed code neither checks nor converts it.
  /// </summary>
  public uint GetBioPresenceDetectionMode() {
    uint ret = maci_dotnet_nativePINVOKE.BioManager_GetBioPresenceDetectionMode(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBioPresenceDetectionMode(uint bio_presence_detection_mode) {
    maci_dotnet_nativePINVOKE.BioManager_SetBioPresenceDetectionMode(swigCPtr, bio_presence_detection_mode);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FingerprintLatentDetection GetFingerprintLatentDetection() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetFingerprintLatentDetection(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (FingerprintLatentDetection)ret;
  }

  public void SetFingerprintLatentDetection(FingerprintLatentDetection fingerprint_latent_detection) {
    maci_dotnet_nativePINVOKE.BioManager_SetFingerprintLatentDetection(swigCPtr, (int)fingerprint_latent_detection);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetAcquisitionQualityThreshold() {
    uint ret = maci_dotnet_nativePINVOKE.BioManager_GetAcquisitionQualityThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAcquisitionQualityThreshold(uint acquisition_quality_threshold) {
    maci_dotnet_nativePINVOKE.BioManager_SetAcquisitionQualityThreshold(swigCPtr, acquisition_quality_threshold);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public AcquisitionSecurityThreshold GetAcquisitionSecurityThreshold() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetAcquisitionSecurityThreshold(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (AcquisitionSecurityThreshold)ret;
  }

  public void SetAcquisitionSecurityThreshold(AcquisitionSecurityThreshold acquisition_security_threshold) {
    maci_dotnet_nativePINVOKE.BioManager_SetAcquisitionSecurityThreshold(swigCPtr, (int)acquisition_security_threshold);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ExportFingerprintQuality GetExportFingerprintQuality() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetExportFingerprintQuality(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ExportFingerprintQuality)ret;
  }

  public void SetExportFingerprintQuality(ExportFingerprintQuality export_fingerprint_quality) {
    maci_dotnet_nativePINVOKE.BioManager_SetExportFingerprintQuality(swigCPtr, (int)export_fingerprint_quality);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetAcquireDuressFinger() {
    bool ret = maci_dotnet_nativePINVOKE.BioManager_GetAcquireDuressFinger(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAcquireDuressFinger(bool acquire_duress_finger) {
    maci_dotnet_nativePINVOKE.BioManager_SetAcquireDuressFinger(swigCPtr, acquire_duress_finger);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioMatchingOrder GetMatchingOrder() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetMatchingOrder(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BioMatchingOrder)ret;
  }

  public void SetMatchingOrder(BioMatchingOrder matching_order) {
    maci_dotnet_nativePINVOKE.BioManager_SetMatchingOrder(swigCPtr, (int)matching_order);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioImageCategory GetImageCategory() {
    int ret = maci_dotnet_nativePINVOKE.BioManager_GetImageCategory(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BioImageCategory)ret;
  }

  public void SetImageCategory(BioImageCategory category) {
    maci_dotnet_nativePINVOKE.BioManager_SetImageCategory(swigCPtr, (int)category);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls the native reset. Nothing in this wrapper, including the listener fields, is cleared.
  /// </summary>
  public void Reset() {
    maci_dotnet_nativePINVOKE.BioManager_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Registers a handler by pointer only. Unlike SetFingerEventHandler, it does not store cb_ptr in
  /// finger_listener, so the caller decides how long the handler stays referenced. The four
  /// listener setters below work the same way.
  /// </summary>
  public void SetFingerListener(IFingerEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetFingerListener(swigCPtr, IFingerEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetQualityListener(IQualityEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetQualityListener(swigCPtr, IQualityEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEnrollmentListener(IEnrollmentEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetEnrollmentListener(swigCPtr, IEnrollmentEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetImageListener(IImageEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetImageListener(swigCPtr, IImageEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBiometryListener(IBiometryEventHandler cb_ptr) {
    maci_dotnet_nativePINVOKE.BioManager_SetBiometryListener(swigCPtr, IBiometryEventHandler.getCPtr(cb_ptr));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAdditionalBiometricFormat(BioDataFormatVector additional_biometric_format) {
    maci_dotnet_nativePINVOKE.BioManager_SetAdditionalBiometricFormat(swigCPtr, BioDataFormatVector.getCPtr(additional_biometric_format));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioDataFormatVector GetAdditionalBiometricFormat() {
    BioDataFormatVector ret = new BioDataFormatVector(maci_dotnet_nativePINVOKE.BioManager_GetAdditionalBiometricFormat(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
