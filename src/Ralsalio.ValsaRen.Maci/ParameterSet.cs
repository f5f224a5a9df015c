/*
 * Wraps a native collection of Parameter entries keyed by string, with the same
 * handle-plus-ownership lifecycle as the other wrappers. Callers add Parameter wrappers, then
 * query, remove, count or clear entries by key, and each call is forwarded through the handle. Any
 * exception the native side left pending is rethrown after each call. Enumeration goes through a
 * separate iterator object that the caller receives and owns.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("55B9F17B-DA65-4C06-8B0A-275919E5B4F9")]
[ComDefaultInterface(typeof(IParameterSet))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.ParameterSet")]
[ComVisible(true)]
public class ParameterSet : IParameterSet, IDisposable {
  /// <summary>
  /// Zero after disposal or release.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose so the native set survives, and returns its pointer for the
  /// caller to own.
  /// </summary>
  internal static HandleRef swigRelease(ParameterSet obj) {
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
  /// Frees an owned native set if Dispose was never called.
  /// </summary>
  ~ParameterSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and zero check make repeated disposal a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ParameterSet() : this(maci_dotnet_nativePINVOKE.new_ParameterSet__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The other set is passed as its native pointer, and a null argument becomes a zero pointer; the
  /// new native set is owned by this wrapper.
  /// </summary>
  public ParameterSet(ParameterSet other_parameter_set) : this(maci_dotnet_nativePINVOKE.new_ParameterSet__SWIG_1(ParameterSet.getCPtr(other_parameter_set)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Parameter param) {
    // Only the Parameter's pointer is passed and its ownership is not released, so the caller's
    // Parameter wrapper still deletes its own native object when disposed.
    maci_dotnet_nativePINVOKE.ParameterSet_Add(swigCPtr, Parameter.getCPtr(param));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetParameter(string key) {
    string ret = maci_dotnet_nativePINVOKE.ParameterSet_GetParameter(swigCPtr, key);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool comes straight from native code, as does Contains below.
  /// </summary>
  public bool Remove(string key) {
    bool ret = maci_dotnet_nativePINVOKE.ParameterSet_Remove(swigCPtr, key);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(string key) {
    bool ret = maci_dotnet_nativePINVOKE.ParameterSet_Contains(swigCPtr, key);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as uint, so it is never negative.
  /// </summary>
  public uint Count() {
    uint ret = maci_dotnet_nativePINVOKE.ParameterSet_Count(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.ParameterSet_Clear(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ParameterSetIterator Iterator() {
    // The iterator wrapper is created as owner of the native iterator, so the caller should
    // dispose it.
    ParameterSetIterator ret = new ParameterSetIterator(maci_dotnet_nativePINVOKE.ParameterSet_Iterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
