/*
 * Wraps a native cursor over a record set, as created by RecordSet.Iterator. It uses the same
 * handle-and-ownership scheme and pending-exception rethrow as the other wrappers. Its position is
 * kept on the native side, so HasNext and Next both act on that native state.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("018EB6E9-1A64-4455-B73D-89E20888752F")]
[ComDefaultInterface(typeof(IRecordSetIterator))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.RecordSetIterator")]
[ComVisible(true)]
public class RecordSetIterator : IRecordSetIterator, IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   internal RecordSetIterator(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
   }

   internal static HandleRef getCPtr(RecordSetIterator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   internal static HandleRef swigRelease(RecordSetIterator obj) {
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

   ~RecordSetIterator() {
      Dispose(false);
   }

   public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// Deletes the native cursor only if this wrapper owns it. Afterwards the handle is zero, so
   /// repeated calls do nothing.
   /// </summary>
   protected virtual void Dispose(bool disposing) {
      lock(this) {
         if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
               swigCMemOwn = false;
               maci_dotnet_nativePINVOKE.delete_RecordSetIterator(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
         }
      }
   }

  public bool HasNext() {
    bool ret = maci_dotnet_nativePINVOKE.RecordSetIterator_HasNext(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps the returned native record in a new owning Record. Every Record obtained this
  /// way should be disposed by the caller.
  /// </summary>
  public Record Next() {
    Record ret = new Record(maci_dotnet_nativePINVOKE.RecordSetIterator_Next(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
