/*
 * Wraps a native serial connection parameters object, a subtype of ConnectionParameters, for
 * managed and COM callers. The wrapper holds two views of the same native object: swigCPtr here
 * points at the derived object, and the base constructor receives the upcast pointer for its own
 * members. The port, baud rate, parity, stop bit and character size accessors each forward one
 * call and then rethrow any pending native exception. Disposal deletes the object through the
 * derived entry point first, then lets the base clean up its handle with the ownership flag
 * already cleared.
 */
namespace Ralsalio.ValsaRen.Maci {
using System;
using System.Runtime.InteropServices;




[Guid("7AAFC7B7-378F-4E77-AA72-E3E3CF15C924")] [ComDefaultInterface(typeof(ISerialConnectionParameters))] [ClassInterface(ClassInterfaceType.None)] [ProgId("MACI.SerialConnectionParameters")] [ComVisible(true)]
public class SerialConnectionParameters : ConnectionParameters, ISerialConnectionParameters {
  /// <summary>
  /// Kept separate from the base class handle, which holds the upcast address of the same object;
  /// disposal zeroes both.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base so inherited calls see the base part of the object.
  /// Ownership is passed to the base, and this class reads and clears the inherited swigCMemOwn.
  /// </summary>
  internal SerialConnectionParameters(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.SerialConnectionParameters_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Uses new to hide the base getCPtr, so callers get the derived pointer rather than the upcast
  /// one; null gives a zero handle.
  /// </summary>
  internal new static HandleRef getCPtr(SerialConnectionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership like the base version but returns the derived pointer. Throws
  /// ApplicationException when the wrapper does not own its object.
  /// </summary>
  internal new static HandleRef swigRelease(SerialConnectionParameters obj) {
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
  /// Deletes through delete_SerialConnectionParameters while the flag is still set, then clears the
  /// flag. The base.Dispose call inside the same lock therefore sees no ownership and does not
  /// delete the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_SerialConnectionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The three constructors pick different native constructors by argument list, and each takes
  /// ownership of the new object.
  /// </summary>
  public SerialConnectionParameters() : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_0(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialConnectionParameters(string port) : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_1(port), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enums are passed as int and character_size as given; nothing is validated on the managed
  /// side.
  /// </summary>
  public SerialConnectionParameters(string port, SerialPortBaudRate baud_rate, SerialPortParity parity, SerialPortStopBits stop_bits, uint character_size) : this(maci_dotnet_nativePINVOKE.new_SerialConnectionParameters__SWIG_2(port, (int)baud_rate, (int)parity, (int)stop_bits, character_size), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPortIdentifier(string port) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetPortIdentifier(swigCPtr, port);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPort() {
    string ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetPort(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaudRate(SerialPortBaudRate baud_rate) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetBaudRate(swigCPtr, (int)baud_rate);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cast back from int; a native value outside the enum's named members is not rejected.
  /// </summary>
  public SerialPortBaudRate GetBaudRate() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetBaudRate(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SerialPortBaudRate)ret;
  }

  public void SetParity(SerialPortParity parity) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetParity(swigCPtr, (int)parity);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialPortParity GetParity() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetParity(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SerialPortParity)ret;
  }

  public void SetStopBits(SerialPortStopBits stop_bits) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetStopBits(swigCPtr, (int)stop_bits);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SerialPortStopBits GetStopBits() {
    int ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetStopBits(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (SerialPortStopBits)ret;
  }

  /// <summary>
  /// character_size is passed as given with no managed check.
  /// </summary>
  public void SetCharacterSize(uint character_size) {
    maci_dotnet_nativePINVOKE.SerialConnectionParameters_SetCharacterSize(swigCPtr, character_size);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCharacterSize() {
    uint ret = maci_dotnet_nativePINVOKE.SerialConnectionParameters_GetCharacterSize(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
