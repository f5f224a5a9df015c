/*
 * Wraps a native serial communication settings object in a COM-visible managed class. Each getter
 * and setter forwards to one entry point in maci_dotnet_nativePINVOKE and passes swigCPtr. After
 * that call it rethrows any exception the native side left pending, so a native error shows up as
 * a managed exception at the call that caused it. Enum values cross the boundary as int in both
 * directions and are not range-checked here. The native object lives as long as swigCMemOwn
 * allows: Dispose or the finalizer deletes it only when this wrapper owns it, and swigRelease
 * hands ownership to the caller.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;




/// <summary>
/// ClassInterfaceType.None exposes no automatic class interface, so COM clients reach the members
/// through ISerialCommunicationSettings, and the ProgId lets them create the class by name.
/// </summary>
[Guid("13F863AC-ADBA-451D-9E04-EE84793750A1")] [ComDefaultInterface(typeof(ISerialCommunicationSettings))] [ClassInterface(ClassInterfaceType.None)] [ProgId("MACI.SerialCommunicationSettings")] [ComVisible(true)]
public class SerialCommunicationSettings : ISerialCommunicationSettings, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef tied to this instance, so the wrapper stays reachable while
  /// a native call that receives it runs; it is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; false for an adopted pointer it does not
  /// own, or after ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether disposal will delete it.
  /// </summary>
  internal SerialCommunicationSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a native entry point receives a null pointer instead of
  /// this call throwing.
  /// </summary>
  internal static HandleRef getCPtr(SerialCommunicationSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared before Dispose, so Dispose only zeroes
  /// swigCPtr and the saved pointer it returns still refers to a live native object. A wrapper that
  /// does not own its object throws ApplicationException, and null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(SerialCommunicationSettings obj) {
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

  ~SerialCommunicationSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from both deleting the object; a second call finds
  /// the handle zero and does nothing. The disposing argument is not consulted, so the finalizer
  /// path also deletes an owned object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SerialCommunicationSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it.
  /// </summary>
  public SerialCommunicationSettings() : this(maci_dotnet_nativePINVOKE.new_SerialCommunicationSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public CommunicationSystem GetCommunicationSystem() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetCommunicationSystem(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    // An int the native side returns outside the enum's named values still casts without error.
    return (CommunicationSystem)ret;
  }

  public void SetCommunicationSystem(CommunicationSystem value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetCommunicationSystem(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BaudRate GetBaudRate() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetBaudRate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (BaudRate)ret;
  }

  public void SetBaudRate(BaudRate value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetBaudRate(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DataBits GetDataBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetDataBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (DataBits)ret;
  }

  public void SetDataBits(DataBits value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetDataBits(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ParityBit GetParityBit() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetParityBit(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (ParityBit)ret;
  }

  public void SetParityBit(ParityBit value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetParityBit(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public StopBits GetStopBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetStopBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (StopBits)ret;
  }

  public void SetStopBits(StopBits value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetStopBits(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The net id passes through as an unsigned int with no conversion or range check.
  /// </summary>
  public uint GetNetId() {
    uint ret = maci_dotnet_nativePINVOKE.SerialCommunicationSettings_GetNetId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNetId(uint value) {
    maci_dotnet_nativePINVOKE.SerialCommunicationSettings_SetNetId(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
