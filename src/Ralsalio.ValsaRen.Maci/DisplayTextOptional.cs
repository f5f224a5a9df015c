/*
 * Wraps native optional text styling: background colour, text colour and font size, each a uint
 * with its own set query. Setters and getters go straight to the native object and then rethrow
 * any pending native exception. Reset and the Is...Set methods read or change state that only the
 * native side keeps.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Optional colours and font size of a displayed text.
/// </summary>
[Guid("2EE50026-6458-5476-BCA8-82684E059499")]
[ComDefaultInterface(typeof(IDisplayTextOptional))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.DisplayTextOptional")]
[ComVisible(true)]
public class DisplayTextOptional : IDisplayTextOptional, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object: true for the public constructor, and
  /// whatever the caller passed for the internal one.
  /// </summary>
  protected bool swigCMemOwn;

  internal DisplayTextOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(DisplayTextOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayTextOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_DisplayTextOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DisplayTextOptional() : this(maci_dotnet_nativePINVOKE.new_DisplayTextOptional(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Colour values are raw uint numbers passed unchanged; no channel layout or range is applied
  /// here.
  /// </summary>
  public uint BackgroundColor {
    set {
      maci_dotnet_nativePINVOKE.DisplayTextOptional_SetBackgroundColor(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_GetBackgroundColor(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public uint TextColor {
    set {
      maci_dotnet_nativePINVOKE.DisplayTextOptional_SetTextColor(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_GetTextColor(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Font size is likewise unchecked: zero or a very large value reaches the native setter as is.
  /// Any rejection there surfaces as the pending exception thrown after the call.
  /// </summary>
  public uint FontSize {
    set {
      maci_dotnet_nativePINVOKE.DisplayTextOptional_SetFontSize(swigCPtr, value);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      uint ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_GetFontSize(swigCPtr);
      if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// No local field is touched; the effect on the three Is...Set queries below is whatever the
  /// native Reset does.
  /// </summary>
  public void Reset() {
    maci_dotnet_nativePINVOKE.DisplayTextOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsBackgroundColorSet() {
    bool ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_IsBackgroundColorSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTextColorSet() {
    bool ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_IsTextColorSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFontSizeSet() {
    bool ret = maci_dotnet_nativePINVOKE.DisplayTextOptional_IsFontSizeSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
