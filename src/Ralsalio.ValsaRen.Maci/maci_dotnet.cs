/*
 * Wraps two native objects for .NET and COM callers: predefined time zone settings and proximity
 * card information. Each class keeps its own handle to the native object and a flag saying whether
 * it owns it, while its base class is built from an upcast of the same pointer. Every public call
 * passes that handle to a native entry point, then checks for an exception left pending by the
 * native side and rethrows it before returning. Disposal releases the derived native object first
 * and then hands off to the base class.
 */
namespace Ralsalio.ValsaRen.Maci {
    
using System;
using System.Runtime.InteropServices;

/// <summary>日本語
///    完全な時間帯の設定
///  English
///    Complete time zone settings
/// </summary>
[Guid("A3B2FB8F-BCB2-44C4-B3F3-1831E2C19EBF")]
[ComDefaultInterface(typeof(IPredefinedTimeZoneSettings))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisibleAttribute(true)]
[ProgId("MACI.PredefinedTimeZoneSettings")]
public class PredefinedTimeZoneSettings : TimeZoneSettings, IPredefinedTimeZoneSettings, IDisposable {
  /// <summary>
  /// Handle passed to every native call on this object; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before the delete so that
  /// deletion happens at most once.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer with ownership true, while the caller's ownership flag
  /// for the derived pointer is kept here separately.
  /// </summary>
  internal PredefinedTimeZoneSettings(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.PredefinedTimeZoneSettings_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper instead of throwing, so null reaches native code as a
  /// null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PredefinedTimeZoneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent disposal; a second call finds a zero handle, skips deletion and
  /// goes straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // Reached only for an owned object; a wrapper built with cMemoryOwn false just drops its
          // handle.
          maci_dotnet_nativePINVOKE.delete_PredefinedTimeZoneSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after the derived handle is cleared, whether or not anything was deleted here.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  ///   <div class="dotnetonly">日本語
  ///      コンストラクタ
  ///    English
  ///      Constructor
  ///</div>
  /// </summary>
  public PredefinedTimeZoneSettings() : this(maci_dotnet_nativePINVOKE.new_PredefinedTimeZoneSettings(), true) {
    // A failure inside native construction surfaces here as the retrieved .NET exception.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>日本語
  ///    ディスク上に保存されている夏時間の設定を参照します
  ///  English
  ///    Get stored daylight saving time
  ///    </summary>
  public bool GetObserveDaylightSavingTime() {
    // If the native call left an error pending, the exception is thrown and the returned value is
    // discarded.
    bool ret = maci_dotnet_nativePINVOKE.PredefinedTimeZoneSettings_GetObserveDaylightSavingTime(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>日本語
  ///    設定されている あらかじめ定義されたタイムゾーンを ディスク上で参照します
  ///  English
  ///    Get stored predefined time zone setting
  ///    </summary>
  public string GetPredefinedTimeZone() {
    string ret = maci_dotnet_nativePINVOKE.PredefinedTimeZoneSettings_GetPredefinedTimeZone(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>日本語
  ///    設定されている夏時間をセットし、ディスク上に保存します
  ///  English
  ///    Set and store daylight saving time
  ///    </summary>
  public void SetObserveDaylightSavingTime(bool value) {
    // The setter returns nothing, so errors are only seen through the pending-exception check
    // after the call.
    maci_dotnet_nativePINVOKE.PredefinedTimeZoneSettings_SetObserveDaylightSavingTime(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>日本語
  ///    あらかじめ定義されたタイムゾーンを設定し、設定値をディスク上に保存します
  ///  English
  ///    Set and store predefined time zone setting
  ///    </summary>
  public void SetPredefinedTimeZone(string value) {
    // The string is handed to the native entry point, which does the marshalling; errors surface
    // through the check that follows.
    maci_dotnet_nativePINVOKE.PredefinedTimeZoneSettings_SetPredefinedTimeZone(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>日本語
///   ATR(EDC/CSN)カード画像オブジェクト
///
///  English
///   Proximity card image object
/// 	</summary>
[Guid("D0B74C94-4D21-48C9-A95D-D90CEECFEE57")]
[ComDefaultInterface(typeof(IProxCardInformation))]
[ClassInterface(ClassInterfaceType.None)]
[ComVisibleAttribute(true)]
[ProgId("MACI.ProxCardInformation")]
public class ProxCardInformation : CardInformation, IProxCardInformation, ICardInformation, IDisposable {
  /// <summary>
  /// Separate from the base class handle, which holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * シリアル番号を返します。
  /// 	 *
  /// 	 * @return シリアル番号
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  byte[] IProxCardInformation.GetSerialNumber()
  {
    // COM callers get a plain byte array copied from the ByteVector by VectorTools.ToArray instead
    // of the wrapper type.
    return VectorTools.ToArray(GetSerialNumber());
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * 認証された場合に出力される、ウィガンド列を返します。
  /// 	 *
  /// 	 * @return ウィガンド列
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  byte[] IProxCardInformation.GetWiegandString()
  {
    // Same conversion as the serial number: the public ByteVector result is turned into a byte
    // array for the interface.
    return VectorTools.ToArray(GetWiegandString());
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * 認証された場合に出力される、ウィガンド列のプロトコル種類を返します。
  /// 	 *
  /// 	 * @return ウィガンド列のプロトコル種類
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  WiegandInterfaceProtocolType IProxCardInformation.GetWiegandProtocolYype()
  {
    // Implements the interface member under its declared name and forwards to
    // GetWiegandProtocolType.
    return GetWiegandProtocolType();
  }

  /// <summary>
  /// Same pattern as the time zone wrapper: the base gets the upcast pointer, and this class
  /// records ownership of the derived one.
  /// </summary>
  internal ProxCardInformation(IntPtr cPtr, bool cMemoryOwn) : base(maci_dotnet_nativePINVOKE.ProxCardInformation_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProxCardInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // The native delete runs under the lock, and only once, because the ownership flag was
          // cleared first.
          maci_dotnet_nativePINVOKE.delete_ProxCardInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  ///   <div class="dotnetonly">
  ///   	*/
  ///   	/**
  ///   	 * コンストラクタ
  ///   	 */
  ///   	/*
  /// </div>
  /// </summary>
  public ProxCardInformation() : this(maci_dotnet_nativePINVOKE.new_ProxCardInformation(), true) {
    // A pending native error from construction is thrown here.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * シリアル番号を返します。
  /// 	 *
  /// 	 * @return シリアル番号
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  public ByteVector GetSerialNumber() {
    // The ByteVector is built as owner of the native vector it receives, so disposing it frees
    // that memory.
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ProxCardInformation_GetSerialNumber(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * 認証された場合に出力される、ウィガンド列を返します。
  /// 	 *
  /// 	 * @return ウィガンド列
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  public ByteVector GetWiegandString() {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ProxCardInformation_GetWiegandString(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * ユーザIDを返します。
  /// 	 *
  /// 	 * @return ユーザId
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  public string GetUserId() {
    // The native string is returned as a .NET string; a pending error replaces it with a thrown
    // exception.
    string ret = maci_dotnet_nativePINVOKE.ProxCardInformation_GetUserId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * ポートIDを返します。
  /// 	 *
  /// 	 * @return ポートId
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  public uint GetPortId() {
    // The unsigned native value is passed through unchanged.
    uint ret = maci_dotnet_nativePINVOKE.ProxCardInformation_GetPortId(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///   <div class="omitrest">
  /// 	*/
  /// 	/**
  /// 	 * 認証された場合に出力される、ウィガンド列のプロトコル種類を返します。
  /// 	 *
  /// 	 * @return ウィガンド列のプロトコル種類
  /// 	 */
  /// 	/*
  ///   </div>
  /// </summary>
  public WiegandInterfaceProtocolType GetWiegandProtocolType() {
    // The native integer is cast straight to the enum; a C# cast does not check the value, so a
    // value with no matching member is kept as it is.
    WiegandInterfaceProtocolType ret = (WiegandInterfaceProtocolType)maci_dotnet_nativePINVOKE.ProxCardInformation_GetWiegandProtocolType(swigCPtr);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
