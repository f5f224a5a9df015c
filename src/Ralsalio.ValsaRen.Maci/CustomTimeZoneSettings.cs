/*
 * Exposes a native custom time zone, a UTC offset plus daylight saving start and end rules, as a
 * COM-visible subclass of TimeZoneSettings. Each getter and setter forwards one field to the
 * native object through this wrapper's own handle. It then rethrows any exception the native side
 * left pending, so a failure surfaces at the call site. The wrapper holds two handles, its own
 * typed pointer and the upcast pointer given to the base class. Dispose releases its own handle
 * before handing over to the base.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A time zone given by its UTC offset and daylight saving rules.
/// </summary>
[Guid("08EE7F2D-E005-5380-9D64-87FAB45F0E52")]
[ComDefaultInterface(typeof(ICustomTimeZoneSettings))]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("MACI.CustomTimeZoneSettings")]
[ComVisible(true)]
public class CustomTimeZoneSettings : TimeZoneSettings, ICustomTimeZoneSettings {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tracks ownership of the derived pointer only; the base class keeps its own flag for the upcast
  /// pointer.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base is built from the pointer the upcast call returns and is always told it owns it. This
  /// wrapper owns cPtr only when cMemoryOwn is true.
  /// </summary>
  internal CustomTimeZoneSettings(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CustomTimeZoneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived pointer is deleted at most once, because the flag is cleared before the delete and
  /// the handle is zeroed after it. base.Dispose then runs inside the same lock, so a second call
  /// finds this handle zero and goes straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          maci_dotnet_nativePINVOKE.delete_CustomTimeZoneSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The pending-exception check runs after the chained constructor has set both handles, so a
  /// native failure during creation is thrown from here.
  /// </summary>
  public CustomTimeZoneSettings() : this(maci_dotnet_nativePINVOKE.new_CustomTimeZoneSettings(), true) {
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Signed int, unlike the uint daylight fields, so negative offsets pass through unchanged.
  /// </summary>
  public int GetUtcOffsetInQuarter() {
    int ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetUtcOffsetInQuarter(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUtcOffsetInQuarter(int value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetUtcOffsetInQuarter(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enums cross the boundary as int: the setter casts with (int) and the getter casts back. C#
  /// enum casts do not validate, so a native value with no matching MonthInYear member comes back
  /// as an unnamed value rather than an error.
  /// </summary>
  public MonthInYear GetDaylightStartMonth() {
    MonthInYear ret = (MonthInYear)maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightStartMonth(MonthInYear value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartMonth(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No range check happens here. Whatever the native setter does with an out-of-range week or
  /// hour, the only way it reaches the caller is the pending exception checked after the call.
  /// </summary>
  public uint GetDaylightStartWeekInMonth() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartWeekInMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightStartWeekInMonth(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartWeekInMonth(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The start rule is four separate native fields: month, week in month, day in week and hour.
  /// Each setter is its own call, so between calls the native object holds a partly updated rule.
  /// </summary>
  public DayInWeek GetDaylightStartDayInWeek() {
    DayInWeek ret = (DayInWeek)maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartDayInWeek(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightStartDayInWeek(DayInWeek value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartDayInWeek(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetDaylightStartHourOfDay() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightStartHourOfDay(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightStartHourOfDay(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightStartHourOfDay(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The end fields mirror the start fields one for one and go through the same int and uint
  /// conversions.
  /// </summary>
  public MonthInYear GetDaylightEndMonth() {
    MonthInYear ret = (MonthInYear)maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightEndMonth(MonthInYear value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndMonth(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetDaylightEndWeekInMonth() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndWeekInMonth(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightEndWeekInMonth(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndWeekInMonth(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DayInWeek GetDaylightEndDayInWeek() {
    DayInWeek ret = (DayInWeek)maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndDayInWeek(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightEndDayInWeek(DayInWeek value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndDayInWeek(swigCPtr, (int)value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetDaylightEndHourOfDay() {
    uint ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetDaylightEndHourOfDay(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDaylightEndHourOfDay(uint value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetDaylightEndHourOfDay(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read and written independently of the start and end fields; setting it changes none of them in
  /// this wrapper.
  /// </summary>
  public bool GetObserveDaylightSavingTime() {
    bool ret = maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_GetObserveDaylightSavingTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetObserveDaylightSavingTime(bool value) {
    maci_dotnet_nativePINVOKE.CustomTimeZoneSettings_SetObserveDaylightSavingTime(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
