using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {

/**
 * This class contains all the fields and functions that are related to the led
 * GPIO configuration of the device.
 */
[Guid("8228347f-8e4f-4836-b49d-c1cbcc553d62"),
  ClassInterface(ClassInterfaceType.None),
  ComDefaultInterface(typeof(ILedConfigOptional)),
  ComVisible(true),
  ProgId("MACI.LedConfigOptional")]
public class LedConfigOptional : ILedConfigOptional, IDisposable {
  /// <summary>
  /// Native object pointer, kept reachable through HandleRef for the length of each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete so
  /// that repeated Dispose calls are harmless.
  /// </summary>
  protected bool swigCMemOwn;

  /**
   * This function sets the time in milliseconds, while the LED is ON, which
   * defines how long the LED stays ON during a blink cycle.
   */
  public uint LedOnDurationMilliseconds {
    // Each property forwards to the matching Set/Get method, so both paths run the same native
    // call and the same error check.
    set {
      SetLedOnDurationMilliseconds(value);
    } 
    get {
      return GetLedOnDurationMilliseconds();
    }
  }

  /**
   * This function sets the time in milliseconds, while LED is OFF, which defines
   * how long the LED will stay off during a blink cycle.
   */
  public uint LedOffDurationMilliseconds {
    // A blink cycle is the ON phase followed by the OFF phase. For example, 200 ms on and 300 ms
    // off give a 500 ms cycle, which is two blinks per second.
    set {
      SetLedOffDurationMilliseconds(value);
    } 
    get {
      return GetLedOffDurationMilliseconds();
    }
  }

  /**
   * This function sets the color of the LED during the ON phase of the blink
   * cycle.
   */
  public MmiLedColor LedOnColor {
    // Colors cross the native boundary as int, so the MmiLedColor values must match the native
    // enumeration.
    set {
      SetLedOnColor(value);
    } 
    get {
      return GetLedOnColor();
    }
  }

  /**
   * This function sets the color of the LED during the OFF phase of the blink
   * cycle.
   */
  public MmiLedColor LedOffColor {
    set {
      SetLedOffColor(value);
    } 
    get {
      return GetLedOffColor();
    }
  }

  /**
   * This function sets the time (in seconds) that the LED blink sequence will be
   * used after the execution of a function using LED.
   */
  public uint LedTimerSeconds {
    set {
      SetLedTimerSeconds(value);
    } 
    get {
      return GetLedTimerSeconds();
    }
  }

  internal LedConfigOptional(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LedConfigOptional obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to native code. Throws if this wrapper does not own the object, and
  /// returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(LedConfigOptional obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Ownership was cleared just above, so this only detaches the handle without deleting the
      // native object.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LedConfigOptional() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and another caller from both reaching the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_LedConfigOptional(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /**
   * This method resets all settings to their default values. This means if a
   * parameter was set with a previous call to its accessor method, then this
   * method would reset the configuration to remove the value set with it, and
   * reset that property to it's uninitialized value (just as if we just
   * created the object).
   */
  public void Reset() {
    // After this, each IsLed...Set method reports the field as unset again.
    maci_dotnet_nativePINVOKE.LedConfigOptional_Reset(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This function sets the time in milliseconds, while the LED is ON, which
   * defines how long the LED stays ON during a blink cycle.
   */
  public void SetLedOnDurationMilliseconds(uint time) {
    maci_dotnet_nativePINVOKE.LedConfigOptional_SetLedOnDurationMilliseconds(swigCPtr, time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the time in milliseconds, while the LED is ON, which
   * defines how long it stays ON during a blink cycle.
   */
  public uint GetLedOnDurationMilliseconds() {
    // The returned number alone does not tell whether the field was ever set. Use
    // IsLedOnDurationMillisecondsSet for that.
    uint ret = maci_dotnet_nativePINVOKE.LedConfigOptional_GetLedOnDurationMilliseconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method returns true if the field "on duration milliseconds" is set
   * in this configuration instance, or false if not.
   */
  public bool IsLedOnDurationMillisecondsSet() {
    bool ret = maci_dotnet_nativePINVOKE.LedConfigOptional_IsLedOnDurationMillisecondsSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This function sets the time in milliseconds, while LED is OFF, which defines
   * how long the LED will stay off during a blink cycle.
   */
  public void SetLedOffDurationMilliseconds(uint time) {
    maci_dotnet_nativePINVOKE.LedConfigOptional_SetLedOffDurationMilliseconds(swigCPtr, time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the time in milliseconds, while the LED is OFF,
   * which defines how long it stays OFF during a blink cycle.
   */
  public uint GetLedOffDurationMilliseconds() {
    uint ret = maci_dotnet_nativePINVOKE.LedConfigOptional_GetLedOffDurationMilliseconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method returns true if the field "off duration milliseconds" is set
   * in this configuration instance, or false if not.
   */
  public bool IsLedOffDurationMillisecondsSet() {
    bool ret = maci_dotnet_nativePINVOKE.LedConfigOptional_IsLedOffDurationMillisecondsSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This function sets the color of the LED during the ON phase of the blink
   * cycle.
   */
  public void SetLedOnColor(MmiLedColor color) {
    // The enum is passed as its underlying int.
    maci_dotnet_nativePINVOKE.LedConfigOptional_SetLedOnColor(swigCPtr, (int)color);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the color of the LED, during it's ON phase during a
   * blink cycle.
   */
  public MmiLedColor GetLedOnColor() {
    // The cast back is unchecked: an int that MmiLedColor does not define still becomes an enum
    // value without an error.
    int ret = maci_dotnet_nativePINVOKE.LedConfigOptional_GetLedOnColor(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (MmiLedColor)ret;
  }

  /**
   * This method returns true if the field "on color" is set in this
   * configuration instance, or false if not.
   */
  public bool IsLedOnColorSet() {
    bool ret = maci_dotnet_nativePINVOKE.LedConfigOptional_IsLedOnColorSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This function sets the color of the LED during the OFF phase of the blink
   * cycle.
   */
  public void SetLedOffColor(MmiLedColor color) {
    maci_dotnet_nativePINVOKE.LedConfigOptional_SetLedOffColor(swigCPtr, (int)color);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the color of the LED, during it's OFF phase during a
   * blink cycle.
   */
  public MmiLedColor GetLedOffColor() {
    int ret = maci_dotnet_nativePINVOKE.LedConfigOptional_GetLedOffColor(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return (MmiLedColor)ret;
  }

  /**
   * This method returns true if the field "off color" is set in this
   * configuration instance, or false if not.
   */
  public bool IsLedOffColorSet() {
    bool ret = maci_dotnet_nativePINVOKE.LedConfigOptional_IsLedOffColorSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This function sets the time (in seconds) that the LED blink sequence will be
   * used after the execution of a function using LED.
   */
  public void SetLedTimerSeconds(uint time) {
    // Seconds, not milliseconds, unlike the two duration fields.
    maci_dotnet_nativePINVOKE.LedConfigOptional_SetLedTimerSeconds(swigCPtr, time);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * This method returns the time (in seconds) during while LED will be used
   * after the execution of a function using LED.
   */
  public uint GetLedTimerSeconds() {
    uint ret = maci_dotnet_nativePINVOKE.LedConfigOptional_GetLedTimerSeconds(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * This method returns true if the field "timer seconds" is set in this
   * configuration instance, or false if not.
   */
  public bool IsLedTimerSecondsSet() {
    bool ret = maci_dotnet_nativePINVOKE.LedConfigOptional_IsLedTimerSecondsSet(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * LedConfigOptional Constructor.
   */
  public LedConfigOptional() : this(maci_dotnet_nativePINVOKE.new_LedConfigOptional(), true) {
    // Construction can fail natively, so the pending-error check runs before the object is used.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
