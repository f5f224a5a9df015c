/*
 * Exposes a native configuration object to .NET and COM callers through a wrapper that keeps the
 * native pointer in swigCPtr and, while swigCMemOwn is set, deletes that object on disposal or
 * finalization. Each public method passes the handle to the matching maci_dotnet_nativePINVOKE
 * entry point, then rethrows any error the native side left pending. Native objects that come back
 * are wrapped as owned by their new wrapper. The explicit IConfigProxy members sit on top of these
 * methods and convert between plain arrays and the vector or set wrappers that the native calls
 * take and return.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterfaceType.None gives COM clients no class interface of their own, so they reach the
/// object only through its interfaces, with IConfigProxy as the default; ProgId and Guid identify
/// the class when it is registered for COM.
/// </summary>
[ComVisible(true), ProgId("MACI.ConfigProxy"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IConfigProxy))]
[Guid("8513E3F7-8583-4155-8BE3-63BCBA3204C2")]
public class ConfigProxy : IConfigProxy , IDisposable {
  /// <summary>
  /// A HandleRef keeps this wrapper reachable for the length of a platform call, so the finalizer
  /// cannot delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; it is cleared once the
  /// object is deleted or when swigRelease hands ownership away.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn as true when the caller is handing over an object that this wrapper must free,
  /// and false for an object whose lifetime someone else manages.
  /// </summary>
  internal ConfigProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls; a null wrapper maps to a zero handle instead of
  /// throwing, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ConfigProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller and returns its handle, or a zero handle
  /// for null input; it throws if this wrapper does not own the object.
  /// </summary>
  internal static HandleRef swigRelease(ConfigProxy obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is copied first because Dispose replaces swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose, so Dispose only detaches the handle and does not
      // delete the object being handed over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only for wrappers that were never disposed, and deletes the native object if the wrapper
  /// still owns it.
  /// </summary>
  ~ConfigProxy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Native cleanup has already happened, so the finalizer does not need to run.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes an explicit Dispose and the finalizer, or two threads, take turns, so the
  /// delete runs at most once; once the handle is zero, further calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          maci_dotnet_nativePINVOKE.delete_ConfigProxy(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a non-owning wrapper also
        // stops pointing at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void AddAuthorizedIp(string value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_AddAuthorizedIp(swigCPtr, value);
    // The native layer records an error instead of throwing across the boundary; this check turns
    // that record into a .NET exception straight after the call, and the other forwarding methods
    // repeat it.
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteAuthorizedIp(string value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_DeleteAuthorizedIp(swigCPtr, value);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void LoadVideoPhoneConfiguration(VideoPhoneParametersVector video_phone_conf) {
    // A null vector is passed to the native call as a zero handle.
    maci_dotnet_nativePINVOKE.ConfigProxy_LoadVideoPhoneConfiguration(swigCPtr, VideoPhoneParametersVector.getCPtr(video_phone_conf));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public StatusSet RetrieveAllRegistryKeys(ParameterSet parameter_set) {
    // Passing true makes the new StatusSet wrapper the owner of the returned native object, so
    // disposing or finalizing it frees that memory; the other Retrieve and Scan methods wrap their
    // results the same way.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAllRegistryKeys(swigCPtr, ParameterSet.getCPtr(parameter_set)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IpRangeVector RetrieveAuthorizedIpRanges(IpVersion value) {
    // The IpVersion value crosses the boundary as its underlying int.
    IpRangeVector ret = new IpRangeVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAuthorizedIpRanges(swigCPtr, (int)value), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector RetrieveAuthorizedIps(IpVersion value) {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveAuthorizedIps(swigCPtr, (int)value), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConfigurationEventVector RetrieveConfigurationEvents(LogActionVector value) {
    ConfigurationEventVector ret = new ConfigurationEventVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveConfigurationEvents(swigCPtr, LogActionVector.getCPtr(value)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IpSettings RetrieveIpSettings(IpChannel channel, IpVersion version) {
    // Both enum arguments are cast to int in the order channel, then version.
    IpSettings ret = new IpSettings(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveIpSettings(swigCPtr, (int)channel, (int)version), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTimeSettings RetrieveLocalDateTimeSettings() {
    DateTimeSettings ret = new DateTimeSettings(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveLocalDateTimeSettings(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet RetrieveParameterSet(ParameterSet set) {
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveParameterSet(swigCPtr, ParameterSet.getCPtr(set)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector RetrievePredefinedTimeZoneList() {
    StringVector ret = new StringVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrievePredefinedTimeZoneList(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector RetrieveRegistryFile(string filename) {
    // The file contents come back as a native byte vector; the explicit interface member below
    // turns it into a byte[].
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveRegistryFile(swigCPtr, filename), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ByteVector RetrieveRegistryFileDescription(string filename) {
    ByteVector ret = new ByteVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveRegistryFileDescription(swigCPtr, filename), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SerialCommunicationSettings RetrieveSerialCommunicationSettings() {
    SerialCommunicationSettings ret = new SerialCommunicationSettings(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveSerialCommunicationSettings(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VideoPhoneParametersVector RetrieveVideoPhoneConfiguration() {
    VideoPhoneParametersVector ret = new VideoPhoneParametersVector(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveVideoPhoneConfiguration(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WifiSettings RetrieveWifiSettings() {
    WifiSettings ret = new WifiSettings(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveWifiSettings(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public WifiSettingsVector ScanWifiNetworks() {
    WifiSettingsVector ret = new WifiSettingsVector(maci_dotnet_nativePINVOKE.ConfigProxy_ScanWifiNetworks(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StatusSet SendParameterSet(ParameterSet set) {
    // The set goes to the native call by handle; a null set becomes a zero handle through getCPtr.
    StatusSet ret = new StatusSet(maci_dotnet_nativePINVOKE.ConfigProxy_SendParameterSet(swigCPtr, ParameterSet.getCPtr(set)), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateConfigurationEvents(ConfigurationEventVector value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateConfigurationEvents(swigCPtr, ConfigurationEventVector.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateIpSettings(IpSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateIpSettings(swigCPtr, IpSettings.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateLocalDateTimeSettings(DateTimeSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateLocalDateTimeSettings(swigCPtr, DateTimeSettings.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateSerialCommunicationSettings(SerialCommunicationSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateSerialCommunicationSettings(swigCPtr, SerialCommunicationSettings.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateWifiSettings(WifiSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateWifiSettings(swigCPtr, WifiSettings.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddAuthorizedIpRange(IpRange value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_AddAuthorizedIpRange(swigCPtr, IpRange.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteAuthorizedIpRange(IpRange value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_DeleteAuthorizedIpRange(swigCPtr, IpRange.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }

  public MobileNetworkSettings RetrieveMobileNetworkSettings() {
    MobileNetworkSettings ret = new MobileNetworkSettings(maci_dotnet_nativePINVOKE.ConfigProxy_RetrieveMobileNetworkSettings(swigCPtr), true);
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateMobileNetworkSettings(MobileNetworkSettings value) {
    maci_dotnet_nativePINVOKE.ConfigProxy_UpdateMobileNetworkSettings(swigCPtr, MobileNetworkSettings.getCPtr(value));
    if (maci_dotnet_nativePINVOKE.SWIGPendingException.Pending) throw maci_dotnet_nativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// These explicit members give interface and COM callers array signatures, and each one forwards
  /// to the vector-based public method above.
  /// </summary>
  byte[] IConfigProxy.RetrieveRegistryFile(string filename) {
    return VectorTools.ToArray(RetrieveRegistryFile(filename));
  }

  byte[] IConfigProxy.RetrieveRegistryFileDescription(string filename) {
    return VectorTools.ToArray(RetrieveRegistryFileDescription(filename));
  }

  void IConfigProxy.LoadVideoPhoneConfiguration(VideoPhoneParameters[] video_phone_conf) {
    // The managed array is copied into a new native vector before the forwarding call.
    VideoPhoneParametersVector nativeHandle = new VideoPhoneParametersVector(video_phone_conf);
    LoadVideoPhoneConfiguration(nativeHandle);
  }

  VideoPhoneParameters[] IConfigProxy.RetrieveVideoPhoneConfiguration() {
    return VectorTools.ToArray(RetrieveVideoPhoneConfiguration());
  }

  void IConfigProxy.UpdateConfigurationEvents(ConfigurationEvent[] value) {
    ConfigurationEventVector nativeHandle = new ConfigurationEventVector(value);
    UpdateConfigurationEvents(nativeHandle);
  }

  /// <summary>
  /// Converts both ways: the LogAction array becomes a native vector for the request, and the
  /// returned event vector becomes an array.
  /// </summary>
  ConfigurationEvent[] IConfigProxy.RetrieveConfigurationEvents(LogAction[] value) {
    LogActionVector nativeHandle = new LogActionVector(value);
    return VectorTools.ToArray(RetrieveConfigurationEvents(nativeHandle));
  }

  string[] IConfigProxy.RetrievePredefinedTimeZoneList() {
    return VectorTools.ToArray(RetrievePredefinedTimeZoneList());
  }

  IpRange[] IConfigProxy.RetrieveAuthorizedIpRanges(IpVersion value) {
    return VectorTools.ToArray(RetrieveAuthorizedIpRanges(value));
  }

  string[] IConfigProxy.RetrieveAuthorizedIps(IpVersion value) {
    return VectorTools.ToArray(RetrieveAuthorizedIps(value));
  }

  WifiSettings[] IConfigProxy.ScanWifiNetworks() {
    return VectorTools.ToArray(ScanWifiNetworks());
  }

  /// <summary>
  /// The plural, obsolete interface names simply forward to the single-range methods.
  /// </summary>
  [Obsolete("IConfigProxy.AddAuthorizedIpRanges has been deprecated. Please use IConfigProxy.AddAuthorizedIpRange instead.")]
  void IConfigProxy.AddAuthorizedIpRanges(IpRange value) {
    AddAuthorizedIpRange(value);
  }

  [Obsolete("IConfigProxy.DeleteAuthorizedIpRanges has been deprecated. Please use IConfigProxy.DeleteAuthorizedIpRange instead.")]
  void IConfigProxy.DeleteAuthorizedIpRanges(IpRange value) {
    DeleteAuthorizedIpRange(value);
  }

  /// <summary>
  /// The native call fills an empty ParameterSet, and its entries are then copied through the
  /// iterator into a list sized from Count(). A set with no entries gives an empty array, and if
  /// the native call throws, parameters is never assigned.
  /// </summary>
  StatusSet IConfigProxy.RetrieveAllRegistryKeys(out Parameter[] parameters) {
    ParameterSet parameters_tmp = new ParameterSet();
    StatusSet result_tmp = RetrieveAllRegistryKeys(parameters_tmp);
    ParameterSetIterator parameters_tmp_it = parameters_tmp.Iterator();
    System.Collections.Generic.List<Parameter> parameters_tmp_collec = new System.Collections.Generic.List<Parameter>((int)parameters_tmp.Count());
    while (parameters_tmp_it.HasNext())
    {
      parameters_tmp_collec.Add(parameters_tmp_it.Next());
    }
    parameters = parameters_tmp_collec.ToArray();
    return result_tmp;
  }

  /// <summary>
  /// The array is copied into a new set before sending; a null array throws NullReferenceException
  /// at parameters.Length before any native call is made.
  /// </summary>
  StatusSet IConfigProxy.SendParameterSet(Parameter[] parameters) {
    ParameterSet parameters_set = new ParameterSet();
    for (int i = 0; i < parameters.Length; ++ i) {
      parameters_set.Add(parameters[i]);
    }
    return SendParameterSet(parameters_set);
  }

  /// <summary>
  /// The caller's keys are sent, and the values that come back are written into the existing
  /// elements through SetValue; the array reference itself is never replaced.
  /// </summary>
  StatusSet IConfigProxy.RetrieveParameterSet(ref Parameter[] parameters) {
    ParameterSet parameters_set = new ParameterSet();
    for (int i = 0; i < parameters.Length; ++ i) {
      parameters_set.Add(parameters[i]);
    }
    StatusSet result_tmp = RetrieveParameterSet(parameters_set);
    // For example, if the array holds keys A and B and the returned set contains only A, then
    // parameters[0] gets the new value and parameters[1] keeps the value it had.
    for (int i = 0; i < parameters.Length; ++ i) {
      string name = parameters[i].GetKey();
      if (parameters_set.Contains(name)) {
        parameters[i].SetValue(parameters_set.GetParameter(name));
      }
    }
    return result_tmp;
  }

}

}
