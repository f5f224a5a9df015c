/*
 * Wraps a native record collection behind a COM-visible class. Each instance holds a handle to a
 * native object and a flag saying whether this wrapper must delete it. Every public method passes
 * the handle to a native entry point, then checks for an exception the native side left pending
 * and rethrows it in managed code. Records, status sets and iterators it hands back are new
 * wrappers created as owners of their native objects, so callers should dispose them.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("9E1CEF64-95B8-4483-A6D8-182E9108DF07")]
[ComDefaultInterface(typeof(IRecordSet))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.RecordSet")]
[ComVisible(true)]
public class RecordSet : IRecordSet, IDisposable {
   /// <summary>
   /// Handle to the native object. HandleRef keeps this wrapper reachable until a native call that
   /// uses it returns. It is replaced by a zero handle once disposed.
   /// </summary>
   private HandleRef swigCPtr;
   /// <summary>
   /// True while this wrapper is responsible for deleting the native object. It is cleared on
   /// dispose or when ownership is handed off through swigRelease.
   /// </summary>
   protected bool swigCMemOwn;

   internal RecordSet(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
   }

   internal static HandleRef getCPtr(RecordSet obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Hands the native object to another owner. The flag is cleared before Dispose, so Dispose only
   /// detaches the handle and does not delete the object, and the pointer is returned. Throws if
   /// this wrapper never owned the object. A null wrapper yields a zero handle.
   /// </summary>
   internal static HandleRef swigRelease(RecordSet obj) {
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

   ~RecordSet() {
      Dispose(false);
   }

   public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// Both the finalizer and Dispose arrive here. The lock and the zero-handle check make a second
   /// call do nothing. A non-owning wrapper only forgets its handle and never deletes.
   /// </summary>
   protected virtual void Dispose(bool disposing) {
      lock(this) {
         if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
               swigCMemOwn = false;
               maci_dotnet_nativePINVOKE.delete_RecordSet(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
         }
      }
   }

  public RecordSet()
    : this(maci_dotnet_nativePINVOKE.new_RecordSet__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null argument reaches native code as a zero handle through getCPtr.
  /// </summary>
  public RecordSet(RecordSet other_record_set) : this(maci_dotnet_nativePINVOKE.new_RecordSet__SWIG_1(RecordSet.getCPtr(other_record_set)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Record rec) {
    maci_dotnet_nativePINVOKE.RecordSet_Add(swigCPtr, Record.getCPtr(rec));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string recordId) {
    bool ret = maci_dotnet_nativePINVOKE.RecordSet_Remove(swigCPtr, recordId);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(string recordId) {
    bool ret = maci_dotnet_nativePINVOKE.RecordSet_Contains(swigCPtr, recordId);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint Count() {
    uint ret = maci_dotnet_nativePINVOKE.RecordSet_Count(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    maci_dotnet_nativePINVOKE.RecordSet_Clear(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Record is created as owner of the native object the lookup returns, so disposing it
  /// deletes that object.
  /// </summary>
  public Record GetRecord(string recordId) {
    Record ret = new Record(maci_dotnet_nativePINVOKE.RecordSet_GetRecord(swigCPtr, recordId), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet Check(DatabaseFormat format, uint max_num_records) {
    // DatabaseFormat goes over by handle and the limit as a plain uint. The resulting StatusSet
    // owns its native object.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.RecordSet_Check(swigCPtr, DatabaseFormat.getCPtr(format), max_num_records), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RecordSetIterator Iterator() {
    RecordSetIterator ret = new RecordSetIterator(maci_dotnet_nativePINVOKE.RecordSet_Iterator(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
