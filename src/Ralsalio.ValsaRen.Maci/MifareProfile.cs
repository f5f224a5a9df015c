/*
 * Wraps a native card profile that describes a block range (starting block and count), a security
 * policy, cipher and diversification algorithms, and a data buffer. Each setter and getter passes
 * the stored handle to a matching native entry point and rethrows any exception the native side
 * left pending. Enum values cross the boundary as ints and data as ByteVector. Two explicit
 * IMifareProfile members convert that data to and from byte[] for interface callers. On disposal
 * the derived handle is freed once, and then the base releases its own.
 */
namespace Ralsalio.ValsaRen.Maci {
 [System.Runtime.InteropServices.Guid("80F652F5-D8A7-4125-9519-76EE2B9060AA")]
 [System.Runtime.InteropServices.ComDefaultInterface(typeof(IMifareProfile))]
 [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
 [System.Runtime.InteropServices.ProgId("MACI.MifareProfile")]
 [System.Runtime.InteropServices.ComVisible(true)]
 public class MifareProfile : CardProfile, IMifareProfile, ICardProfile, System.IDisposable {
  /// <summary>
  /// Handle to the derived native profile; Dispose sets it to zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set only when this wrapper created the native profile or was given ownership of it.
  /// </summary>
  private bool swigCMemOwnDerived;
  
  /// <summary>
  /// Explicit implementation, reachable only through an IMifareProfile reference: it copies the
  /// caller's array into a new ByteVector and forwards that to the public SetData.
  /// </summary>
  void IMifareProfile.SetData(byte[]  data)
  {
	ByteVector arg = new ByteVector(data);
	this.SetData(arg);
  }
	
  /// <summary>
  /// Builds a managed array with VectorTools.ToArray from the ByteVector the native getter
  /// produced, so interface callers never handle ByteVector.
  /// </summary>
  byte[] IMifareProfile.GetData()
  {
	return VectorTools.ToArray(this.GetData());
  }

  /// <summary>
  /// CardProfile receives the upcast pointer and always owns it; cMemoryOwn applies only to the
  /// derived handle stored below.
  /// </summary>
  internal MifareProfile(global::System.IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.MifareProfile_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null profile maps to a zero handle, letting callers pass null where a native pointer is
  /// expected.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(MifareProfile obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, a second or concurrent call finds a zero handle and skips the delete.
  /// base.Dispose still runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_MifareProfile(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public MifareProfile() : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enums are cast to int without validation, so a value outside the declared members reaches
  /// native code unchanged.
  /// </summary>
  public MifareProfile(uint starting_block, uint number_of_blocks, SecurityPolicy security_policy, ContactlessCipherAlgo cipher_algo, ContactlessDiversifyAlgo diversify_algo) : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_1(starting_block, number_of_blocks, (int)security_policy, (int)cipher_algo, (int)diversify_algo), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The data vector is passed by its native pointer; a null vector becomes a zero pointer.
  /// </summary>
  public MifareProfile(uint starting_block, uint number_of_blocks, SecurityPolicy security_policy, ContactlessCipherAlgo cipher_algo, ContactlessDiversifyAlgo diversify_algo, ByteVector data) : this(maci_dotnet_nativePINVOKE.new_MifareProfile__SWIG_2(starting_block, number_of_blocks, (int)security_policy, (int)cipher_algo, (int)diversify_algo, ByteVector.getCPtr(data)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStartingBlock(uint starting_block) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetStartingBlock(swigCPtr, starting_block);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetStartingBlock() {
    uint ret = maci_dotnet_nativePINVOKE.MifareProfile_GetStartingBlock(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNumberOfBlocks(uint number_of_blocks) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetNumberOfBlocks(swigCPtr, number_of_blocks);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfBlocks() {
    uint ret = maci_dotnet_nativePINVOKE.MifareProfile_GetNumberOfBlocks(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSecurityPolicy(SecurityPolicy policy) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetSecurityPolicy(swigCPtr, (int)policy);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SecurityPolicy GetSecurityPolicy() {
    // The int from native code is cast back without a check, so an unknown value yields an
    // undefined SecurityPolicy rather than an exception.
    SecurityPolicy ret = (SecurityPolicy)maci_dotnet_nativePINVOKE.MifareProfile_GetSecurityPolicy(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCipherAlgo(ContactlessCipherAlgo algo) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetCipherAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessCipherAlgo GetCipherAlgo() {
    ContactlessCipherAlgo ret = (ContactlessCipherAlgo)maci_dotnet_nativePINVOKE.MifareProfile_GetCipherAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetDiversifyAlgo(swigCPtr, (int)algo);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ContactlessDiversifyAlgo GetDiversifyAlgo() {
    ContactlessDiversifyAlgo ret = (ContactlessDiversifyAlgo)maci_dotnet_nativePINVOKE.MifareProfile_GetDiversifyAlgo(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetData(ByteVector data) {
    maci_dotnet_nativePINVOKE.MifareProfile_SetData(swigCPtr, ByteVector.getCPtr(data));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteVector GetData() {
    // The true flag makes the returned ByteVector own the native vector it wraps, so that vector
    // is freed when the ByteVector is disposed.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.MifareProfile_GetData(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
