/*
 * Manages the lifetime of a native connection-parameters object, exposed to COM with
 * IConnectionParameters as its default interface and no generated class interface. The wrapper
 * holds a HandleRef in swigCPtr and, while swigCMemOwn is set, deletes the native object once in
 * Dispose or the finalizer, then zeroes the handle. swigRelease passes ownership out by clearing
 * the flag before disposing, so the native object survives and the caller receives its handle.
 */
using System;
using System.Runtime.InteropServices;

#nullable disable
namespace Ralsalio.ValsaRen.Maci;

[ComDefaultInterface(typeof (IConnectionParameters))]
[ClassInterface(ClassInterfaceType.None)]
[Guid("6464DD11-2C98-49AC-90E8-F743EF4DA31C")]
[ProgId("MACI.ConnectionParameters")]
[ComVisible(true)]
public class ConnectionParameters : IConnectionParameters, IDisposable
{
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionParameters(IntPtr cPtr, bool cMemoryOwn)
  {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionParameters obj)
  {
    return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef swigRelease(ConnectionParameters obj)
  {
    if (obj == null)
      return new HandleRef(null, IntPtr.Zero);
    if (!obj.swigCMemOwn)
      throw new ApplicationException("Cannot release ownership as memory is not owned");
    HandleRef swigCptr = obj.swigCPtr;
    obj.swigCMemOwn = false;
    obj.Dispose();
    return swigCptr;
  }

  ~ConnectionParameters() => this.Dispose(false);

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing)
  {
    lock (this)
    {
      if (!(this.swigCPtr.Handle != IntPtr.Zero))
        return;
      if (this.swigCMemOwn)
      {
        this.swigCMemOwn = false;
        maci_dotnet_nativePINVOKE.delete_ConnectionParameters(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
}
