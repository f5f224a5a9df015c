/*
 * Wraps a native RSA key record made up of key material, an index, a version and a validity window
 * given as strings. Managed code using the class type exchanges the exponents and modulus as
 * ByteVector wrappers. COM callers going through IRsaKey get byte[] versions instead. These are
 * implemented explicitly at the end by converting to and from ByteVector. Ownership, disposal and
 * the pending-exception rethrow follow the same scheme as the other wrappers.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("CE8A0E4A-5E06-4A95-B2B9-E9A018351D3B")]
[ComDefaultInterface(typeof(IRsaKey))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.RsaKey")]
[ComVisible(true)]
public class RsaKey : IRsaKey, IDisposable {
   /// <summary>
   /// Zeroed on dispose, after which any accessor call passes a zero handle to native code.
   /// </summary>
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   internal RsaKey(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
   }

   internal static HandleRef getCPtr(RsaKey obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Clears the flag before Dispose so the native key survives, then returns the handle for the
   /// new owner. Throws if this wrapper was not the owner.
   /// </summary>
   internal static HandleRef swigRelease(RsaKey obj) {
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

   ~RsaKey() {
      Dispose(false);
   }

   public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// The lock and the zero-handle check mean the native delete runs at most once, whether reached
   /// from Dispose or from the finalizer.
   /// </summary>
   protected virtual void Dispose(bool disposing) {
      lock(this) {
         if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
               swigCMemOwn = false;
               maci_dotnet_nativePINVOKE.delete_RsaKey(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
   }

  public RsaKey() : this(maci_dotnet_nativePINVOKE.new_RsaKey__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Byte vectors go over by handle via getCPtr, so a null one arrives as a zero handle. The date
  /// strings are passed as given, with no format check in this wrapper.
  /// </summary>
  public RsaKey(uint index, ByteVector private_exponent, ByteVector public_exponent, ByteVector modulo, string validity_start_date, string validity_end_date, uint version) : this(maci_dotnet_nativePINVOKE.new_RsaKey__SWIG_1(index, ByteVector.getCPtr(private_exponent), ByteVector.getCPtr(public_exponent), ByteVector.getCPtr(modulo), validity_start_date, validity_end_date, version), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIndex(uint index) {
    maci_dotnet_nativePINVOKE.RsaKey_SetIndex(swigCPtr, index);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKey_GetIndex(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPrivateExponent(ByteVector private_exponent) {
    maci_dotnet_nativePINVOKE.RsaKey_SetPrivateExponent(swigCPtr, ByteVector.getCPtr(private_exponent));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning ByteVector wrapper on each call. Dispose it when done, since it holds
  /// native memory.
  /// </summary>
  public ByteVector GetPrivateExponent() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetPrivateExponent(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModulo(ByteVector modulo) {
    maci_dotnet_nativePINVOKE.RsaKey_SetModulo(swigCPtr, ByteVector.getCPtr(modulo));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetModulo() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetModulo(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPublicExponent(ByteVector public_exponent) {
    maci_dotnet_nativePINVOKE.RsaKey_SetPublicExponent(swigCPtr, ByteVector.getCPtr(public_exponent));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetPublicExponent() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.RsaKey_GetPublicExponent(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passed through unchanged. No parsing or validation of the date happens in this wrapper.
  /// </summary>
  public void SetValidityStartDate(string validity_start_date) {
    maci_dotnet_nativePINVOKE.RsaKey_SetValidityStartDate(swigCPtr, validity_start_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityStartDate() {
    string ret = maci_dotnet_nativePINVOKE.RsaKey_GetValidityStartDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValidityEndDate(string validity_end_date) {
    maci_dotnet_nativePINVOKE.RsaKey_SetValidityEndDate(swigCPtr, validity_end_date);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValidityEndDate() {
    string ret = maci_dotnet_nativePINVOKE.RsaKey_GetValidityEndDate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The version is a plain uint stored on the native side, with no range check here.
  /// </summary>
  public void SetVersion(uint version) {
    maci_dotnet_nativePINVOKE.RsaKey_SetVersion(swigCPtr, version);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVersion() {
    uint ret = maci_dotnet_nativePINVOKE.RsaKey_GetVersion(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the managed array into a new ByteVector and hands that to the ByteVector overload.
  /// </summary>
  void IRsaKey.SetPrivateExponent(byte[] private_exponent) {
     ByteVector arg0 = new ByteVector(private_exponent);
     SetPrivateExponent(arg0); 
  }

  /// <summary>
  /// VectorTools.ToArray turns the freshly returned ByteVector into a managed byte[] for COM
  /// callers.
  /// </summary>
  byte[] IRsaKey.GetPrivateExponent() {
     return VectorTools.ToArray(GetPrivateExponent());
  }

  /// <summary>
  /// Same conversion as the private exponent setter: the array becomes a ByteVector, which then
  /// goes to the class method.
  /// </summary>
  void IRsaKey.SetModulo(byte[] modulo) {
     ByteVector arg0 = new ByteVector(modulo);
     SetModulo(arg0); 
  }

  /// <summary>
  /// Converts the owning ByteVector from the class getter into a byte[].
  /// </summary>
  byte[] IRsaKey.GetModulo() {
     return VectorTools.ToArray(GetModulo());
  }

  /// <summary>
  /// Same array-to-ByteVector conversion, routed to the public exponent setter.
  /// </summary>
  void IRsaKey.SetPublicExponent(byte[] public_exponent) {
     ByteVector arg0 = new ByteVector(public_exponent);
     SetPublicExponent(arg0); 
  }

  /// <summary>
  /// Same pattern as the other explicit getters. The caller gets a managed array rather than a
  /// native wrapper.
  /// </summary>
  byte[] IRsaKey.GetPublicExponent() {
     return VectorTools.ToArray(GetPublicExponent());
  }

}

}
