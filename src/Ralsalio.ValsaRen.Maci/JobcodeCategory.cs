/*
 * Wraps a native job code category holding an id, a title and a list of unsigned codes, for both
 * .NET and COM callers. .NET code works with UnsignedIntVector for the codes, while the explicit
 * IJobcodeCategory members convert to and from uint arrays. The class interface is disabled and
 * IJobcodeCategory is the default interface, so COM clients reach only the array forms.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A job code category: identifier, title and the job codes it holds.
/// </summary>
[Guid("B42FFC47-B97E-564D-9E02-0FB78B260C4D")]
[ComDefaultInterface(typeof(IJobcodeCategory))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.JobcodeCategory")]
[ComVisible(true)]
public class JobcodeCategory : IJobcodeCategory, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal JobcodeCategory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(JobcodeCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~JobcodeCategory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native category only when this wrapper owns it; the lock and the zeroed handle
  /// make a second call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_JobcodeCategory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native category with default values and owns it.
  /// </summary>
  public JobcodeCategory() : this(maci_dotnet_nativePINVOKE.new_JobcodeCategory__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Id, title and codes go to the native constructor in one call; getCPtr passes a null codes
  /// vector as a zero handle.
  /// </summary>
  public JobcodeCategory(uint id, string title, UnsignedIntVector codes) : this(maci_dotnet_nativePINVOKE.new_JobcodeCategory__SWIG_1(id, title, UnsignedIntVector.getCPtr(codes)), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UnsignedIntVector GetCodes() {
    // The returned vector is created with the ownership flag set.
    UnsignedIntVector ret = new UnsignedIntVector(maci_dotnet_nativePINVOKE.JobcodeCategory_GetCodes(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetId() {
    uint ret = maci_dotnet_nativePINVOKE.JobcodeCategory_GetId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetTitle() {
    string ret = maci_dotnet_nativePINVOKE.JobcodeCategory_GetTitle(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCodes(UnsignedIntVector value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetCodes(swigCPtr, UnsignedIntVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetId(uint value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTitle(string value) {
    maci_dotnet_nativePINVOKE.JobcodeCategory_SetTitle(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the codes into a managed array for COM callers by way of a temporary vector.
  /// </summary>
  uint[] IJobcodeCategory.GetCodes() { return this.GetCodes().ToArray(); }
  /// <summary>
  /// Builds a new UnsignedIntVector from the incoming array before handing it to the native setter.
  /// </summary>
  void IJobcodeCategory.SetCodes(uint[] value) { this.SetCodes(new UnsignedIntVector(value)); }
}

}
