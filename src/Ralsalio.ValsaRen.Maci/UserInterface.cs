/*
 * Wraps the native user-interface object of the terminal. It can show screens and text, read a key
 * or keypad input, manage language files and capture images. The class has no public constructor,
 * so instances come only through the internal pointer constructor, with ownership chosen by its
 * caller. Enum arguments are cast to int before crossing to native code. Byte data crosses as
 * ByteVector, and the COM forms convert to and from byte[]. Each native call is followed by a
 * pending-exception check.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Screen, keypad and camera of the terminal.
/// </summary>
[Guid("802E3586-9DFA-54F3-BB27-119462E5CCFC")]
[ComDefaultInterface(typeof(IUserInterface))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.UserInterface")]
[ComVisible(true)]
public class UserInterface : IUserInterface, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UserInterface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserInterface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserInterface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees the native object only if it is owned, clearing the flag first so the object is released
  /// at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_UserInterface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The offsets and the duration are passed to native code unchanged. Any limits on their values
  /// are not checked in this wrapper.
  /// </summary>
  public void DisplayScreen(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message) {
    maci_dotnet_nativePINVOKE.UserInterface_DisplayScreen(swigCPtr, horizontal_pixel_offset, vertical_pixel_offset, display_duration, message);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// opt_param goes through DisplayTextOptional.getCPtr, so a null argument reaches native code as
  /// a zero pointer.
  /// </summary>
  public void DisplayText(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message, DisplayTextOptional opt_param) {
    maci_dotnet_nativePINVOKE.UserInterface_DisplayText(swigCPtr, horizontal_pixel_offset, vertical_pixel_offset, display_duration, message, DisplayTextOptional.getCPtr(opt_param));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result string, or throws if a native exception is pending.
  /// </summary>
  public string ReadKey(string prompt_line, uint timeout_in_sec) {
    string ret = maci_dotnet_nativePINVOKE.UserInterface_ReadKey(swigCPtr, prompt_line, timeout_in_sec);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void EraseLanguageFile(string language) {
    maci_dotnet_nativePINVOKE.UserInterface_EraseLanguageFile(swigCPtr, language);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned ByteVector owns the native buffer. The COM form copies it into a byte[].
  /// </summary>
  public ByteVector ReadLanguageFile(string language) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UserInterface_ReadLanguageFile(swigCPtr, language), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ReadLanguageName(uint sorted_file_number) {
    string ret = maci_dotnet_nativePINVOKE.UserInterface_ReadLanguageName(swigCPtr, sorted_file_number);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UploadLanguageFile(ByteVector language_file) {
    maci_dotnet_nativePINVOKE.UserInterface_UploadLanguageFile(swigCPtr, ByteVector.getCPtr(language_file));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// source and format are cast to int. A value outside the enum's defined members is passed
  /// through unchanged.
  /// </summary>
  public ByteVector CaptureImage(ImagingDevice source, MimeImageFormat format) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.UserInterface_CaptureImage(swigCPtr, (int)source, (int)format), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ReadKeypadOptional.getCPtr turns a null opt_param into a zero pointer. The returned
  /// KeypadInput owns its native object.
  /// </summary>
  public KeypadInput ReadKeypad(uint timeout_in_sec, UserKeyboardType keyboard_type, ReadKeypadOptional opt_param) {
    KeypadInput ret = new KeypadInput(maci_dotnet_nativePINVOKE.UserInterface_ReadKeypad(swigCPtr, timeout_in_sec, (int)keyboard_type, ReadKeypadOptional.getCPtr(opt_param)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These COM forms convert through ByteVector: the read forms copy the result with ToArray, and
  /// the upload form builds a new ByteVector from the array.
  /// </summary>
  byte[] IUserInterface.ReadLanguageFile(string language) { return this.ReadLanguageFile(language).ToArray(); }
  void IUserInterface.UploadLanguageFile(byte[] language_file) { this.UploadLanguageFile(new ByteVector(language_file)); }
  byte[] IUserInterface.CaptureImage(ImagingDevice source, MimeImageFormat format) { return this.CaptureImage(source, format).ToArray(); }
}

}
