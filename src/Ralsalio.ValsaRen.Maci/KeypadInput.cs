using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class contains all the fields and functions that are related to the
 * user's interactions with the keypad and with the displayed
 * information/messages.
 */
[Guid("22430C11-7C2F-46AB-BF27-E5706619B2B9"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(IKeypadInput)),
  ComVisible(true),
  ProgId("MACI.KeypadInput")]
public class KeypadInput : IKeypadInput, IDisposable {
  /// <summary>
  /// Native object pointer. HandleRef keeps this wrapper reachable while a P/Invoke call is using
  /// the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete, so
  /// a second Dispose deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  /**
   * This property defines the text that is to be displayed on the device
   * (through the GUI). On some devices it's actually displayed, on some it's
   * not; depending on the type of device being used.
   */
  public string InputText {
    set {
      SetInputText(value);
    } 
    get {
      return GetInputText();
    }
  }

  internal KeypadInput(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeypadInput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to native code: throws if the wrapper does not own it, and a null
  /// wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(KeypadInput obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Ownership is already cleared here, so Dispose only zeroes the handle and leaves the object
      // alive.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~KeypadInput() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls so the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_KeypadInput(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /**
   * KeypadInput Constructor.
   */
  public KeypadInput() : this(maci_dotnet_nativePINVOKE.new_KeypadInput(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method sets the text, as long as it's not NULL or of size 0, to the
   * input_text container so it may be displayed.
   */
  public void SetInputText(string input_text) {
    maci_dotnet_nativePINVOKE.KeypadInput_SetInputText(swigCPtr, input_text);
    // Native errors are queued rather than thrown, so this check must follow every native call.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the container that represents what will be displayed
   * using the device's GUI -- whether it be the PDA screen or the integrated
   * screen.
   */
  public string GetInputText() {
    string ret = maci_dotnet_nativePINVOKE.KeypadInput_GetInputText(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
