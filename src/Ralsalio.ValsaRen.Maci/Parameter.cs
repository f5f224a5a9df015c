/*
 * Wraps a native key/value parameter in a COM-visible .NET class, using the same
 * handle-plus-ownership lifecycle as the other wrappers. Constructors create the native object
 * with an empty, key-only or key-and-value state and take ownership of it. Getters and setters
 * forward each string through the handle and rethrow any exception the native side left pending.
 * DateTimeId is read from the native side without needing an instance.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("5E01747A-8196-4F86-A371-C05F6D78980C")]
[ComDefaultInterface(typeof(IParameter))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Parameter")]
[ComVisible(true)]
public class Parameter : IParameter, IDisposable {
  /// <summary>
  /// Zero after disposal or release, and calls made through a zeroed handle reach native code with
  /// a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only borrows the pointer and never deletes it.
  /// </summary>
  internal Parameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Parameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose so the native object survives, and returns its pointer for the
  /// caller to own.
  /// </summary>
  internal static HandleRef swigRelease(Parameter obj) {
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
  /// Frees an owned native object if Dispose was never called.
  /// </summary>
  ~Parameter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and zero check make repeated or concurrent disposal safe to call twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_Parameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Parameter() : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the key is supplied here.
  /// </summary>
  public Parameter(string key) : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_1(key), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Parameter(string key, string value) : this(maci_dotnet_nativePINVOKE.new_Parameter__SWIG_2(key, value), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets key and value in one native call rather than two separate setter calls.
  /// </summary>
  public void SetParameter(string key, string value) {
    maci_dotnet_nativePINVOKE.Parameter_SetParameter(swigCPtr, key, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetKey() {
    string ret = maci_dotnet_nativePINVOKE.Parameter_GetKey(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetKey(string key) {
    maci_dotnet_nativePINVOKE.Parameter_SetKey(swigCPtr, key);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValue() {
    string ret = maci_dotnet_nativePINVOKE.Parameter_GetValue(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValue(string value) {
    maci_dotnet_nativePINVOKE.Parameter_SetValue(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so each read goes to the native side without any instance handle.
  /// </summary>
  public static string DateTimeId {
    get {
      string ret = maci_dotnet_nativePINVOKE.Parameter_DateTimeId_get();
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
