using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class contains all the methods needed to erase or retrieve logs, and
 * provide information about the logs state to the caller.
 */
[Guid("0442AA1C-32B0-3F3C-9F9B-6AAB58B09DA1"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILogProxy)),
  ComVisible(true),
  ProgId("MACI.LogProxy")]
public class LogProxy : ILogProxy, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// COM clients receive a string[] in place of the SWIG StringVector.
  /// </summary>
  string[] ILogProxy.GetAvailableLogFields() { return VectorTools.ToArray(GetAvailableLogFields()); }

  LogInterpreter ILogProxy.RetrieveLogs(Criteria value, string[] fields_to_return) {
    // A non-null array is copied into a StringVector. A null array becomes a zero handle through
    // StringVector.getCPtr.
    if (fields_to_return != null) {
      return RetrieveLogs(value, new StringVector(fields_to_return));
    } else {
      return RetrieveLogs(value, null);
    }
  }

  internal LogProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when the wrapper does not own its native object. Null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(LogProxy obj) {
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

  ~LogProxy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LogProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /**
   * This method erases all the logs currently contained, maintaining the
   * uniqueness flag.
   */
  public void EraseLog() {
    // The two overloads map to separate native entry points, __SWIG_0 and __SWIG_1.
    maci_dotnet_nativePINVOKE.LogProxy_EraseLog__SWIG_0(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method erases all the logs that match the given criteria.
   */
  public void EraseLog(Criteria value) {
    // A null criteria is passed as a zero handle by Criteria.getCPtr.
    maci_dotnet_nativePINVOKE.LogProxy_EraseLog__SWIG_1(swigCPtr, Criteria.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method will erase all logs retrieved using the old protocol. This
   * includes is the one flag.
   */
  public void EraseLogLegacy() {
    maci_dotnet_nativePINVOKE.LogProxy_EraseLogLegacy(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method is used to retrieve a list of the names of all the fields
   * available in a log, whatever its type may be.
   */
  public StringVector GetAvailableLogFields() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.LogProxy_GetAvailableLogFields(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method is used to retrieve log information and state, for example if
   * the log (after the filtering stated in the criteria is applied is the one)
   * is enabled.
   */
  public LogInformation RetrieveLogInformation(Criteria value) {
    // The result is wrapped as its concrete LogInformation type and owned by the caller.
    LogInformation ret = maci_dotnet_nativePINVOKE.InstantiateConcreteLogInformationObject(maci_dotnet_nativePINVOKE.LogProxy_RetrieveLogInformation(swigCPtr, Criteria.getCPtr(value)), true);if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method is used to retrieve logs from the device's engine (be it the
   * Biometric or RalsalioSmart). A criteria must be passed, and can control many,
   * if not all aspects of the log record. Once the indicated log records are
   * retrieved from the engine, they all stored in a single container - an
   * LogInterpreter instance. This instanced can then be used to obtain the logs
   * of the type requested: to be an LogIdentification or LogAuthentication
   * instance.
   */
  public LogInterpreter RetrieveLogs(Criteria value, StringVector fields_to_return) {
    // The returned interpreter owns the native log container, so dispose it when done. The
    // iterators it creates are separate objects with their own ownership.
    LogInterpreter ret = new LogInterpreter(maci_dotnet_nativePINVOKE.LogProxy_RetrieveLogs(swigCPtr, Criteria.getCPtr(value), StringVector.getCPtr(fields_to_return)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method is used to mark log records as read, and the inverse.
   */
  public void MarkAsRead(Criteria value) {
    // Which records are marked, and in which direction, is decided entirely by the criteria.
    maci_dotnet_nativePINVOKE.LogProxy_MarkAsRead(swigCPtr, Criteria.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
