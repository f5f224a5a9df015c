/*
 * Forwards key loading, cryptographic operations, password handling and passphrase handling to one
 * native key management object. Every method passes the stored handle, converts enums to int, and
 * rethrows any exception the native call left pending. Native results are wrapped with ownership
 * set, so the caller's wrapper owns each returned status set, crypto object or byte vector. The
 * explicit IKeyManagementSystem members turn managed arrays into the matching native vector types,
 * and ByteVector results back into arrays; because the class interface is disabled and that
 * interface is the default one, these array forms are what COM clients call.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Loads keys into the terminal and manages its passwords and passphrases.
/// </summary>
[Guid("0FCB3B70-16D9-5F85-B36E-30BF6DF1BD84")]
[ComDefaultInterface(typeof(IKeyManagementSystem))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.KeyManagementSystem")]
[ComVisible(true)]
public class KeyManagementSystem : IKeyManagementSystem, IDisposable {
  /// <summary>
  /// Native object handle shared by all methods.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native object or only detaches from it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The only constructor, so instances are made solely from an existing native pointer inside this
  /// assembly.
  /// </summary>
  internal KeyManagementSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyManagementSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~KeyManagementSystem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so the finalizer and Dispose cannot both delete; the cleared flag and zeroed handle
  /// make later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_KeyManagementSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StatusSet SendCryptoObjects(CryptoObjectSet set) {
    // Sends the whole set in one native call and wraps the returned status set with ownership set.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.KeyManagementSystem_SendCryptoObjects(swigCPtr, CryptoObjectSet.getCPtr(set)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CryptoObject RetrieveCryptoObject(uint identifier) {
    // The identifier goes to native code unchanged; the result is an owned CryptoObject wrapper.
    CryptoObject ret = new CryptoObject(maci_dotnet_nativePINVOKE.KeyManagementSystem_RetrieveCryptoObject(swigCPtr, identifier), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector PerformCryptoOperation(CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, ByteVector data) {
    // The operation type and algorithm cross as int, the key is chosen by terminal_key_id, and the
    // output comes back as a new owned ByteVector.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.KeyManagementSystem_PerformCryptoOperation(swigCPtr, (int)op_type, (int)algo, terminal_key_id, ByteVector.getCPtr(data)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTerminalKey(ByteVector key) {
    // getCPtr turns a null key vector into a zero handle before the call.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_SetTerminalKey(swigCPtr, ByteVector.getCPtr(key));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadDesfireKeys(ContactlessDesfireKeyVector keys) {
    // Each Load method passes one typed key vector by handle and returns nothing, so failures are
    // reported only as a rethrown pending exception.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadDesfireKeys(swigCPtr, ContactlessDesfireKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadMifareKeys(ContactlessMifareKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadMifareKeys(swigCPtr, ContactlessMifareKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadIclassKeys(ContactlessIclassKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadIclassKeys(swigCPtr, ContactlessIclassKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadL1Keys(ContactlessL1KeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadL1Keys(swigCPtr, ContactlessL1KeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadRsaKeys(RsaKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadRsaKeys(swigCPtr, RsaKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadUsbScriptKeys(UsbScriptKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadUsbScriptKeys(swigCPtr, UsbScriptKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadAesKeys(AesKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadAesKeys(swigCPtr, AesKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadSeosKeys(ContactlessSeosKeyVector keys) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_LoadSeosKeys(swigCPtr, ContactlessSeosKeyVector.getCPtr(keys));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetContactlessKeys(ContactlessKeysTypeVector keys_types) {
    // Receives the list of contactless key types as a vector of enum values.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetContactlessKeys(swigCPtr, ContactlessKeysTypeVector.getCPtr(keys_types));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ChangePassword(uint id, string old_value, string new_value) {
    // The id, old value and new value are passed together in one native call; a rejected change
    // shows up as an exception, not as a return value.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ChangePassword(swigCPtr, id, old_value, new_value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool CheckPassword(uint id, string value) {
    // Unlike ChangePassword, this returns the native result as a bool.
    bool ret = maci_dotnet_nativePINVOKE.KeyManagementSystem_CheckPassword(swigCPtr, id, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetPassword(uint id) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetPassword(swigCPtr, id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ChangePassphrase(PassphraseId id, string value) {
    // PassphraseId crosses as its underlying int.
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ChangePassphrase(swigCPtr, (int)id, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetPassphrase(PassphraseId id) {
    maci_dotnet_nativePINVOKE.KeyManagementSystem_ResetPassphrase(swigCPtr, (int)id);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps data in a new ByteVector, runs the operation, and converts the owned result back with
  /// ToArray.
  /// </summary>
  byte[] IKeyManagementSystem.PerformCryptoOperation(CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, byte[] data) { return this.PerformCryptoOperation(op_type, algo, terminal_key_id, new ByteVector(data)).ToArray(); }
  void IKeyManagementSystem.SetTerminalKey(byte[] key) { this.SetTerminalKey(new ByteVector(key)); }
  /// <summary>
  /// Each of these array overloads builds a new vector of the matching type from the array and
  /// forwards it to the vector overload above.
  /// </summary>
  void IKeyManagementSystem.LoadDesfireKeys(ContactlessDesfireKey[] keys) { this.LoadDesfireKeys(new ContactlessDesfireKeyVector(keys)); }
  void IKeyManagementSystem.LoadMifareKeys(ContactlessMifareKey[] keys) { this.LoadMifareKeys(new ContactlessMifareKeyVector(keys)); }
  void IKeyManagementSystem.LoadIclassKeys(ContactlessIclassKey[] keys) { this.LoadIclassKeys(new ContactlessIclassKeyVector(keys)); }
  void IKeyManagementSystem.LoadL1Keys(ContactlessL1Key[] keys) { this.LoadL1Keys(new ContactlessL1KeyVector(keys)); }
  void IKeyManagementSystem.LoadRsaKeys(RsaKey[] keys) { this.LoadRsaKeys(new RsaKeyVector(keys)); }
  void IKeyManagementSystem.LoadUsbScriptKeys(UsbScriptKey[] keys) { this.LoadUsbScriptKeys(new UsbScriptKeyVector(keys)); }
  void IKeyManagementSystem.LoadAesKeys(AesKey[] keys) { this.LoadAesKeys(new AesKeyVector(keys)); }
  void IKeyManagementSystem.LoadSeosKeys(ContactlessSeosKey[] keys) { this.LoadSeosKeys(new ContactlessSeosKeyVector(keys)); }
  void IKeyManagementSystem.ResetContactlessKeys(ContactlessKeysType[] keys_types) { this.ResetContactlessKeys(new ContactlessKeysTypeVector(keys_types)); }
}

}
