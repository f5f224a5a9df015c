/*
 * Wraps a native detailed user status for .NET and COM. It adds no members of its own beyond
 * construction and disposal, so everything it exposes comes from UsersDetailedStatus. It keeps its
 * own native pointer next to the base's upcast handle and deletes it on Dispose when it owns it.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

[Guid("BBD1EB8A-4154-49A3-BD71-99BC3C03F90B")]
[ComDefaultInterface(typeof(IUsersDetailedStatus))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.Ma2gUsersDetailedStatus")]
[ComVisible(true)]
public class Ma2gUsersDetailedStatus : UsersDetailedStatus, IUsersDetailedStatus {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal Ma2gUsersDetailedStatus(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Ma2gUsersDetailedStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_Ma2gUsersDetailedStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Managed construction creates a fresh native object and always takes ownership of it; a native
  /// failure surfaces as an exception after the internal constructor has run.
  /// </summary>
  public Ma2gUsersDetailedStatus() : this(maci_dotnet_nativePINVOKE.new_Ma2gUsersDetailedStatus(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
