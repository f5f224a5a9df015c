/*
 * Wraps a native biometric image message as a read-only .NET and COM object derived from
 * `BiometryMessage`. Its properties read image dimensions, resolutions, bit depth, compression,
 * colour space, category, biometry identifier and consolidation status straight from the native
 * object through the stored handle. Values with enum types are cast from the native integers.
 * Ownership of the native memory uses the base class's `swigCMemOwn` flag. `swigRelease` lets
 * native code take that ownership over, and `Dispose` frees the object only while the wrapper
 * still owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.Guid("7BB19A38-C0DA-11EA-BC17-E399C6DEB732")]
[System.Runtime.InteropServices.ComDefaultInterface(typeof(Ralsalio.ValsaRen.Maci.IImageMessage))]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ProgId("MACI.ImageMessage")]
public class ImageMessage : BiometryMessage, Ralsalio.ValsaRen.Maci.IImageMessage {
  /// <summary>
  /// Native handle for this object. It is zeroed on disposal so that later calls see a null
  /// pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Unlike a constructor that fixes the base ownership to true, this one passes `cMemoryOwn`
  /// straight to `BiometryMessage`, so one shared flag governs deletion.
  /// </summary>
  internal ImageMessage(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.ImageMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ImageMessage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native object to a native-side owner. It returns the handle and
  /// disposes the wrapper without deleting the object; a null argument yields a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(ImageMessage obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // The flag must be cleared before `Dispose`; otherwise `Dispose` would delete the object
      // whose pointer is being returned.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    // Locking serializes concurrent disposal. Clearing `swigCMemOwn` before `delete_ImageMessage`
    // prevents a second delete.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ImageMessage(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base is disposed after this handle is zeroed, within the same lock.
      base.Dispose(disposing);
    }
  }

  public bool IsReferenceImage() {
    bool ret = maci_dotnet_nativePINVOKE.ImageMessage_IsReferenceImage(swigCPtr);
    // A pending native error is rethrown before the result is returned.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read straight from the native field on every access; nothing is cached in .NET.
  /// </summary>
  public int Width {
    get {
      return maci_dotnet_nativePINVOKE.ImageMessage_Width_get(swigCPtr);
    } 
  }

  public int HorizontalResolution {
    get {
      return maci_dotnet_nativePINVOKE.ImageMessage_HorizontalResolution_get(swigCPtr);
    } 
  }

  public int Height {
    get {
      return maci_dotnet_nativePINVOKE.ImageMessage_Height_get(swigCPtr);
    } 
  }

  public int VerticalResolution {
    get {
      return maci_dotnet_nativePINVOKE.ImageMessage_VerticalResolution_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The native integer is cast to `ImageCompressionAlgorithm`; an unnamed value passes through
  /// unchanged.
  /// </summary>
  public ImageCompressionAlgorithm CompressionAlgorithm { 
    get {
      return (ImageCompressionAlgorithm)maci_dotnet_nativePINVOKE.ImageMessage_CompressionAlgorithm_get(swigCPtr);
    } 
  }

  public int BitDepth {
    get {
      return maci_dotnet_nativePINVOKE.ImageMessage_BitDepth_get(swigCPtr);
    } 
  }

  public BioDataIdentifier BiometryId { 
    get {
      return (BioDataIdentifier)maci_dotnet_nativePINVOKE.ImageMessage_BiometryId_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Cast from the native integer like the other enum properties. The property name matches its
  /// type name, which C# allows.
  /// </summary>
  public ConsolidationStatus ConsolidationStatus { 
    get {
      return (ConsolidationStatus)maci_dotnet_nativePINVOKE.ImageMessage_ConsolidationStatus_get(swigCPtr);
    } 
  }

  public ColorSpace ColorSpace { 
    get {
      return (ColorSpace)maci_dotnet_nativePINVOKE.ImageMessage_ColorSpace_get(swigCPtr);
    } 
  }

  public BioImageCategory ImageCategory { 
    get {
      return (BioImageCategory)maci_dotnet_nativePINVOKE.ImageMessage_ImageCategory_get(swigCPtr);
    } 
  }

}

}
