/*
 * Wraps a native biometric-data object behind a handle so that .NET and COM callers can set and
 * read its bytes and metadata. Each constructor and accessor passes the handle to a P/Invoke entry
 * point, converting enums to int and back. It then rethrows any exception the native side left
 * pending. The explicit IBioData members take and return plain byte arrays and convert them to and
 * from ByteVector, so COM clients never handle the vector type. Ownership is tracked by
 * swigCMemOwn: only an owning wrapper deletes the native object, and only once, in Dispose or the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/*! \class BioData
	\brief Class to store biometric data.
	This class holds a byte array and metadata such as BioDataFormat and BioDataType.
*/
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(IBioData))]
[Guid("3AB85750-2CB6-438A-8AFC-2C05CF2D008A")]
[ProgId("MACI.BioData")]
[ComVisible(true)]
public class BioData : IBioData, IDisposable {
  /// <summary>
  /// Handle passed to every native call; it becomes a zero handle after Dispose. HandleRef keeps
  /// this wrapper reachable for the length of each call, so the finalizer cannot delete the object
  /// in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is false for borrowed elements, such
  /// as those BioDataVector.getitem returns, and after swigRelease hands ownership away.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps the managed bytes in a new ByteVector and forwards to the public overload with the same
  /// metadata; the other explicit overloads below do the same with more fields.
  /// </summary>
  void IBioData.SetBioData(byte[] data, BioDataType type, BioDataFormat format) {
    ByteVector nativeData = new ByteVector(data);
    SetBioData(nativeData, type, format);
  }
  void IBioData.SetBioData(byte[] data,
                           BioDataType type,
                           BioDataFormat format,
                           BioDataIdentifier identifier) {
    ByteVector nativeData = new ByteVector(data);
    SetBioData(nativeData, type, format, identifier);
  }
  void IBioData.SetBioData(byte[] data,
                           BioDataType type,
                           BioDataFormat format,
                           BioDataIdentifier identifier,
                           uint quality) {
    ByteVector nativeData = new ByteVector(data);
    SetBioData(nativeData, type, format, identifier, quality);
  }
  void IBioData.SetBioData(byte[] data,
                           BioDataType type,
                           BioDataFormat format,
                           BioDataIdentifier identifier,
                           uint quality,
                           AdvancedSecurityLevelsCompatibility securityLevelsCompatibility) {
    ByteVector nativeData = new ByteVector(data);
    SetBioData(nativeData,
               type,
               format,
               identifier,
               quality,
               securityLevelsCompatibility);
  }
  /// <summary>
  /// Converts the ByteVector returned by the public GetData into a byte array through VectorTools,
  /// so COM callers get a plain array.
  /// </summary>
  byte[] IBioData.GetData() {
    return VectorTools.ToArray(GetData());
  }

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it. The
  /// public constructors pass true, BioDataVector.getitem passes false and getitemcopy passes true.
  /// </summary>
  internal BioData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(BioData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the owner flag before calling Dispose, so Dispose only zeroes the handle and does not
  /// delete; the caller receives the original handle and now owns the object. It throws if this
  /// wrapper never owned the object, and a null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(BioData obj) {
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
  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~BioData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes this against the finalizer and other threads. Clearing the flag before the
  /// native delete, then zeroing the handle, makes any later call a no-op, so the object is deleted
  /// at most once. The disposing argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_BioData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native object and takes ownership of it. A native failure is recorded as a pending
  /// exception rather than thrown through the P/Invoke call, so every call here checks that flag
  /// afterwards.
  /// </summary>
  public BioData() : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_0(), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ByteVector is passed by handle, so a null vector becomes a null pointer via getCPtr; enum
  /// values cross the boundary as their int values.
  /// </summary>
  public BioData(ByteVector data, BioDataType type, BioDataFormat format) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_1(ByteVector.getCPtr(data), (int)type, (int)format), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_2(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_3(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility) : this(maci_dotnet_nativePINVOKE.new_BioData__SWIG_4(ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality, (int)securityLevelsCompatibility), true) {
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the data and metadata of the existing native object in place. The overloads differ
  /// only in whether they also pass identifier, quality and security compatibility.
  /// </summary>
  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_0(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_1(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_2(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility) {
    maci_dotnet_nativePINVOKE.BioData_SetBioData__SWIG_3(swigCPtr, ByteVector.getCPtr(data), (int)type, (int)format, (int)identifier, quality, (int)securityLevelsCompatibility);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetData() {
    // Wrapped as owned, so this result frees the native vector returned by the call when it is
    // disposed or finalized.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.BioData_GetData(swigCPtr), true);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BioDataType GetBioDataType() {
    // The cast keeps any int the native side returns, even one that matches no named BioDataType
    // member.
    BioDataType ret = (BioDataType)maci_dotnet_nativePINVOKE.BioData_GetBioDataType(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BioDataFormat GetFormat() {
    BioDataFormat ret = (BioDataFormat)maci_dotnet_nativePINVOKE.BioData_GetFormat(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BioDataIdentifier GetIdentifier() {
    BioDataIdentifier ret = (BioDataIdentifier)maci_dotnet_nativePINVOKE.BioData_GetIdentifier(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetQuality() {
    uint ret = maci_dotnet_nativePINVOKE.BioData_GetQuality(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AdvancedSecurityLevelsCompatibility GetSecurityLevelsCompatibility() {
    AdvancedSecurityLevelsCompatibility ret = (AdvancedSecurityLevelsCompatibility)maci_dotnet_nativePINVOKE.BioData_GetSecurityLevelsCompatibility(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BioDataDuress GetDuress() {
    BioDataDuress ret = (BioDataDuress)maci_dotnet_nativePINVOKE.BioData_GetDuress(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Duress and status are the only metadata with individual setters; the other fields change only
  /// through SetBioData.
  /// </summary>
  public void SetDuress(BioDataDuress value) {
    maci_dotnet_nativePINVOKE.BioData_SetDuress(swigCPtr, (int)value);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BioDataStatus GetStatus() {
    BioDataStatus ret = (BioDataStatus)maci_dotnet_nativePINVOKE.BioData_GetStatus(swigCPtr);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStatus(BioDataStatus value) {
    maci_dotnet_nativePINVOKE.BioData_SetStatus(swigCPtr, (int)value);
if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

} // namespace Ralsalio.ValsaRen.Maci
