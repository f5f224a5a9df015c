// Stand-in for the terminal SDK's native library (maci_dotnet_native): the terminal behind it.
// Plain stand-in in managed code. A TCP connection really connects to the given host and port; serial and USB
// find no device. The connected terminal answers from memory, kept per host:port: what is written (date and
// time, configuration keys, job code categories, schedules, authorized IPs, files, keys ...) is read back, lists
// start empty, ping echoes. Each terminal has its own serial number and presents as one product of the program's
// own tables (descriptors and peripherals below). It holds no feature licence and accepts none. Creating a
// Terminal needs the SDK licence this machine lacks (MaciStandIn).
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

/// <summary>
/// The link of one Terminal object: its timeout and, once connected, its socket and the memory of the terminal.
/// </summary>
internal sealed class TerminalLink : IDisposable {
  public uint TimeoutInMs = 10000;
  public TcpClient Client;
  public NativeObject Memory;

  public void Dispose() {
    if (Client != null) Client.Dispose();
    Client = null;
    Memory = null;
  }
}

internal static partial class MaciNative {
  /// <summary>
  /// Each terminal's memory lives only in this static dictionary of the running process, keyed by
  /// host:port, so what is written is lost when the process ends and is shared by every Terminal
  /// object connected to that same endpoint; a real terminal keeps its data on the device itself.
  /// </summary>
  private static readonly Dictionary<string, NativeObject> terminals = new Dictionary<string, NativeObject>();
  // The serial number of each terminal (host:port): the order in which the stand-in first reached it, from 1.
  private static readonly Dictionary<NativeObject, string> serialNumbers = new Dictionary<NativeObject, string>();

  // Descriptors the stand-in terminal answers; any other one is unknown (MaciArgumentException). TX_SN is the
  // terminal's own serial number. The terminal presents as the product of the program's own tables that opens the
  // most screens: TX_PN is ProductType.Sigma_Wide_iCLASS (an iCLASS product for the contactless card screen; Sigma
  // Wide for mobile network and time override), FW_VERSION is VersionInformation.Version_MA4_8_7, the highest
  // version the program knows, at or above every version it checks.
  private static readonly Dictionary<string, string> descriptors = new Dictionary<string, string> {
    { "TERMINAL_PACKAGED_COMM_NAME", "Stand-in terminal" }, { "FW_VERSION", "4.8.7" }, { "TX_SN", null }, { "TX_PN", "293645525" },
    { "SPECIFIC_PART_NUMBER", "" }, { "LICENSE_IDENTIFIER", "" }, { "LICENSE_NAME", "" }, { "MAC_ADDRESS_ETHERNET", "00:00:00:00:00:00" },
  };

  // The peripherals the program asks a terminal for (MA5GDevice) that this product has: screen, keyboard, camera,
  // speaker, Wi-Fi, mobile network, finger sensor and a reader of MIFARE, DESFire and iCLASS cards. No wave sensor
  // (with it a Sigma Wide is the tower OEM) and no face sensor (VisionPass).
  private static readonly TerminalPeripheral[] peripherals = {
    TerminalPeripheral.PERIPH_SCREEN, TerminalPeripheral.PERIPH_KEYBOARD, TerminalPeripheral.PERIPH_CAMERA, TerminalPeripheral.PERIPH_SPEAKER,
    TerminalPeripheral.PERIPH_WIFI, TerminalPeripheral.PERIPH_GPRS, TerminalPeripheral.PERIPH_SENSOR_MSO,
    TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS,
  };

  static MaciNative() {
    Register("Terminal_Connect", Connect);
    Register("Terminal_FastConnect", Connect);
    Register("Terminal_GetTimeoutInMs", c => Link(c).TimeoutInMs);
    Register("Terminal_SetTimeoutInMs", c => { Link(c).TimeoutInMs = c.Arg<uint>(1); return null; });
    foreach (string listener in new[] { "Commit", "Progress", "TlsKeylog" })
      Register("Terminal_Set" + listener + "Listener", c => { c.Self.Values[Key(c.Operation)] = c.Args[1]; return null; });
    Register("Terminal_Ping", c => { Memory(c); return c.Obj(1).Clone(); });
    Register("Terminal_Reboot", c => { Memory(c); return null; });
    Register("Terminal_RetrieveVersion", c => { Memory(c); return null; });
    Register("Terminal_GetDescriptorValue", c => {
      NativeObject memory = Memory(c);
      string value;
      if (!descriptors.TryGetValue(c.Arg<string>(1), out value)) throw new MaciArgumentException("Unknown descriptor " + c.Arg<string>(1));
      lock (terminals) return c.Arg<string>(1) == "TX_SN" ? serialNumbers[memory] : value;
    });
    Register("Terminal_GetDescriptors", c => { Memory(c); return Vector("StringVector", descriptors.Keys); });
    Register("Terminal_GetPeripherals", c => { Memory(c); return Vector("TerminalPeripheralVector", peripherals.Select(p => (object)(int)p)); });
    Register("Terminal_GetLicenses", c => { Memory(c); return Vector("StringVector", new object[0]); });
    Register("Terminal_AddLicenses", c => {
      Memory(c);
      throw new TerminalException("The terminal accepts no licence", StatusValue.TERMINAL_LICENCE_NOT_FOUND_ERROR);
    });
    Register("Terminal_GetTerminalSecurityState", c => Stored(Memory(c), "SecurityState", "TerminalSecurityState"));
    Register("Terminal_SetTerminalSecurityState", c => { Memory(c).Set("SecurityState", c.Obj(1)); return null; });
    Register("Terminal_HardReset", c => {
      NativeObject memory = Memory(c);
      List<string> kept = c.Arg<bool>(1) ? memory.Values.Keys.Where(k => k.StartsWith("ipsettings")).ToList() : new List<string>();
      foreach (string key in memory.Values.Keys.Except(kept).ToList()) memory.Values.Remove(key);
      return null;
    });
    Register("Terminal_FactoryReset", c => {
      NativeObject memory = Memory(c);
      foreach (object setting in c.Obj(1).Items)
        foreach (string part in ResetParts((FactoryResetSettings)System.Convert.ToInt32(setting)))
          foreach (string key in memory.Values.Keys.Where(k => k.StartsWith(part)).ToList()) memory.Values.Remove(key);
      return null;
    });
    foreach (string created in new[] { "ConfigProxy", "ScheduleManager", "KeyManagementSystem", "LogProxy", "UserInterface", "CardEncoder", "DatabaseProxy", "BioManager", "ExternalLinks", "UserLogProxy" })
      Register("Terminal_Create" + created, c => { Memory(c); return new NativeObject(c.ResultType).Set("terminal", c.Self); });

    // Job code categories, kept by identifier: an added category takes the place of a held one with the same identifier.
    Register("Terminal_RetrieveJobcodeCategoriesIndexes", c => Vector("JobcodeCategoryVector",
      List(Memory(c), "JobcodeCategories").Items.Cast<NativeObject>().Select(j => new NativeObject("JobcodeCategory").Set("Id", j.Get<uint>("Id")).Set("Title", j.Get<string>("Title")))));
    Register("Terminal_RetrieveJobcodeCategories", c => {
      NativeObject categories = List(Memory(c), "JobcodeCategories");
      NativeObject result = new NativeObject("JobcodeCategoryVector");
      foreach (object id in c.Obj(1).Items) {
        NativeObject category = Find(categories, "Id", id);
        if (category == null) throw new TerminalException("Unknown job code category " + id, StatusValue.TERMINAL_JC_INVALID_LIST_DATA_ERROR);
        result.Items.Add(category.Clone());
      }
      return result;
    });
    Register("Terminal_AddJobcodeCategories", c => {
      NativeObject categories = List(Memory(c), "JobcodeCategories");
      foreach (NativeObject category in c.Obj(1).Items) {
        categories.Items.Remove(Find(categories, "Id", category.Get<uint>("Id")));
        categories.Items.Add(category.Clone());
      }
      return null;
    });
    Register("Terminal_RemoveJobcodeCategories", c => {
      NativeObject categories = List(Memory(c), "JobcodeCategories");
      bool all = true;
      foreach (object id in c.Obj(1).Items) all &= categories.Items.Remove(Find(categories, "Id", id));
      return Status(all ? StatusValue.OPERATION_OK : StatusValue.TERMINAL_JC_INVALID_LIST_DATA_ERROR);
    });
    Register("Terminal_EraseJobcodeCategories", c => { List(Memory(c), "JobcodeCategories").Items.Clear(); return null; });

    // Files, kept by type, subtype and name.
    Register("Terminal_UploadFile", c => {
      NativeObject files = List(Memory(c), "Files");
      NativeObject file = c.Obj(1);
      files.Items.Remove(FindFile(files, file));
      files.Items.Add(file.Clone());
      return null;
    });
    Register("Terminal_CommitFile", c => { FileOf(c); return new NativeObject("CommitMessage").Set("ProgressPercentage", (short)100); });
    Register("Terminal_CancelFile", c => { List(Memory(c), "Files").Items.Remove(FileOf(c)); return null; });
    Register("Terminal_DeleteFile", c => { List(Memory(c), "Files").Items.Remove(FileOf(c)); return null; });
    Register("Terminal_DownloadFile", c => FileOf(c).Clone());
    Register("Terminal_RetrieveAvailableFiles", c => Vector("FileDetailsPtrVector",
      List(Memory(c), "Files").Items.Cast<NativeObject>().Where(f => f.Get<int>("FileType") == c.Arg<int>(1)).Select(f => f.Clone())));
    Register("Terminal_UpdateSoftware", c => {
      Memory(c);
      int size = c.Obj(1).Items.Count;
      Notify(c, "SetProgressListener", new NativeObject("ProgressMessage").Set("Progress", (uint)size).Set("Total", (uint)size));
      Notify(c, "SetCommitListener", new NativeObject("CommitMessage").Set("ProgressPercentage", (short)100));
      return Status(StatusValue.OPERATION_OK);
    });

    // Configuration, through the ConfigProxy.
    Register("ConfigProxy_SendParameterSet", c => {
      NativeObject parameters = List(Memory(c), "Parameters");
      foreach (NativeObject parameter in c.Obj(1).Items) {
        parameters.Items.Remove(Find(parameters, "Key", parameter.Get<string>("Key")));
        parameters.Items.Add(parameter.Clone());
      }
      return Status(StatusValue.OPERATION_OK);
    });
    Register("ConfigProxy_RetrieveParameterSet", c => {
      NativeObject parameters = List(Memory(c), "Parameters");
      bool all = true;
      foreach (NativeObject parameter in c.Obj(1).Items) {
        NativeObject stored = Find(parameters, "Key", parameter.Get<string>("Key"));
        if (stored == null) all = false; else parameter.Set("Value", stored.Get<string>("Value"));
      }
      return Status(all ? StatusValue.OPERATION_OK : StatusValue.TERMINAL_FIELD_NOT_FOUND_ERROR);
    });
    Register("ConfigProxy_RetrieveAllRegistryKeys", c => {
      NativeObject set = c.Obj(1);
      set.Items.Clear();
      set.Items.AddRange(List(Memory(c), "Parameters").Clone().Items);
      return Status(StatusValue.OPERATION_OK);
    });
    Register("ConfigProxy_RetrieveIpSettings", c => Stored(Memory(c), "IpSettings" + c.Arg<int>(1) + "_" + c.Arg<int>(2), "IpSettings", s => s.Set("IpChannel", c.Arg<int>(1)).Set("IpVersion", c.Arg<int>(2))));
    Register("ConfigProxy_UpdateIpSettings", c => { Memory(c).Set("IpSettings" + c.Obj(1).Get<int>("IpChannel") + "_" + c.Obj(1).Get<int>("IpVersion"), c.Obj(1)); return null; });
    // Until a date and time have been stored, the answer is the host's own clock at the moment of
    // the call, not the clock of a terminal.
    Register("ConfigProxy_RetrieveLocalDateTimeSettings", c => Stored(Memory(c), "ConfigProxy.LocalDateTimeSettings", "DateTimeSettings", s => s.Set("DateTime", DateTime.Now.ToString(@"yyyyMMdd\THHmmss"))));
    Register("ConfigProxy_UpdateLocalDateTimeSettings", c => { Merge(Memory(c), "ConfigProxy.LocalDateTimeSettings", c.Obj(1)); return null; });
    Register("DateTimeSettings_GetTimeZone", c => c.Self.Get<NativeObject>("TimeZone")?.Clone() ??
      Construct(new NativeObject("PredefinedTimeZoneSettings").Set("PredefinedTimeZone", "UTC")));
    Register("ConfigProxy_RetrieveAuthorizedIps", c => List(Memory(c), "AuthorizedIps" + c.Arg<int>(1)).Clone());
    Register("ConfigProxy_AddAuthorizedIp", c => { AddOnce(List(Memory(c), "AuthorizedIps" + IpVersionOf(c.Arg<string>(1))), c.Arg<string>(1)); return null; });
    Register("ConfigProxy_DeleteAuthorizedIp", c => { Remove(List(Memory(c), "AuthorizedIps" + IpVersionOf(c.Arg<string>(1))), c.Arg<string>(1)); return null; });
    Register("ConfigProxy_RetrieveAuthorizedIpRanges", c => List(Memory(c), "AuthorizedIpRanges" + c.Arg<int>(1)).Clone());
    Register("ConfigProxy_AddAuthorizedIpRange", c => { AddRange(c, c.Obj(1)); return null; });
    Register("ConfigProxy_AddAuthorizedIpRanges", c => { foreach (NativeObject range in c.Obj(1).Items) AddRange(c, range); return null; });
    Register("ConfigProxy_DeleteAuthorizedIpRange", c => { DeleteRange(c, c.Obj(1)); return null; });
    Register("ConfigProxy_DeleteAuthorizedIpRanges", c => { foreach (NativeObject range in c.Obj(1).Items) DeleteRange(c, range); return null; });
    Register("ConfigProxy_RetrieveConfigurationEvents", c => {
      NativeObject events = List(Memory(c), "ConfigurationEvents");
      return Vector("ConfigurationEventVector", c.Obj(1).Items.Select(action => (object)(Find(events, "EventId", action) ??
        new NativeObject("ConfigurationEvent").Set("EventId", action))));
    });
    Register("ConfigProxy_UpdateConfigurationEvents", c => {
      NativeObject events = List(Memory(c), "ConfigurationEvents");
      foreach (NativeObject e in c.Obj(1).Items) {
        events.Items.Remove(Find(events, "EventId", e.Get<int>("EventId")));
        events.Items.Add(e.Clone());
      }
      return null;
    });
    Register("ConfigProxy_RetrievePredefinedTimeZoneList", c => { Memory(c); return Vector("StringVector", TimeZoneInfo.GetSystemTimeZones().Select(z => z.Id)); });
    Register("ConfigProxy_LoadVideoPhoneConfiguration", c => { Memory(c).Set("ConfigProxy.VideoPhoneConfiguration", c.Obj(1)); return null; });
    Register("ConfigProxy_ScanWifiNetworks", c => { Memory(c); return Vector("WifiSettingsVector", new object[0]); });

    // Schedules, through the ScheduleManager.
    Register("ScheduleManager_StoreAccessSchedule", c => { Store(c, "AccessSchedules"); return null; });
    Register("ScheduleManager_StoreHolidaySchedule", c => { Store(c, "HolidaySchedules"); return null; });
    Register("ScheduleManager_RetrieveAccessScheduleByIndex", c => ByIndex(c, "AccessSchedules"));
    Register("ScheduleManager_RetrieveHolidayScheduleByIndex", c => ByIndex(c, "HolidaySchedules"));
    Register("ScheduleManager_DeleteAccessSchedule", c => { DeleteByIndex(c, "AccessSchedules"); return null; });
    Register("ScheduleManager_DeleteHolidaySchedule", c => { DeleteByIndex(c, "HolidaySchedules"); return null; });
    Register("ScheduleManager_StoreDoorOpenSchedule", c => { Memory(c).Set("DoorOpenSchedule", c.Obj(1)); return null; });
    Register("ScheduleManager_RetrieveDoorOpenSchedule", c => Stored(Memory(c), "DoorOpenSchedule", "WeekSchedule"));
    Register("ScheduleManager_DeleteDoorOpenSchedule", c => { Memory(c).Values.Remove(Key("DoorOpenSchedule")); return null; });
    Register("WeekSchedule_GetDaySchedule", c => c.Self.Get<NativeObject>("Day" + c.Arg<int>(1))?.Clone() ?? new NativeObject("TimeRangeVector"));
    Register("WeekSchedule_SetDaySchedule", c => { c.Self.Set("Day" + c.Arg<int>(1), c.Obj(2)); return null; });

    // Keys, passwords and passphrases, through the KeyManagementSystem.
    foreach (string keys in new[] { "Aes", "Desfire", "Mifare", "Iclass", "L1", "Rsa", "UsbScript", "Seos" })
      Register("KeyManagementSystem_Load" + keys + "Keys", c => { Memory(c).Set("Keys" + c.Operation, c.Obj(1)); return null; });
    // Contactless keys are reset by kind: the Mifare keys A or B of every sector, the DESFire keys of the kind's
    // cipher. No call loads Mifare value keys or mobile PICC keys, so the terminal holds none to reset.
    Register("KeyManagementSystem_ResetContactlessKeys", c => {
      NativeObject memory = Memory(c);
      foreach (object kind in c.Obj(1).Items) {
        switch ((ContactlessKeysType)System.Convert.ToInt32(kind)) {
          case ContactlessKeysType.MifareAuthKeyA: foreach (NativeObject key in Loaded(memory, "Mifare")) key.Values.Remove(Key("KeyA")); break;
          case ContactlessKeysType.MifareAuthKeyB: foreach (NativeObject key in Loaded(memory, "Mifare")) key.Values.Remove(Key("KeyB")); break;
          case ContactlessKeysType.DesfireDESKey:
          case ContactlessKeysType.Desfire3KTDESKey: Loaded(memory, "Desfire").RemoveAll(k => ((NativeObject)k).Get<ContactlessCipherAlgo>("CipherAlgo") == ContactlessCipherAlgo.LEGACY3DES); break;
          case ContactlessKeysType.DesfireAESKey: Loaded(memory, "Desfire").RemoveAll(k => ((NativeObject)k).Get<ContactlessCipherAlgo>("CipherAlgo") == ContactlessCipherAlgo.AES128); break;
        }
      }
      return null;
    });
    Register("KeyManagementSystem_ChangePassword", c => {
      NativeObject memory = Memory(c);
      if (memory.Get<string>("Password" + c.Arg<uint>(1)) != c.Arg<string>(2))
        throw new TerminalException("Wrong password", StatusValue.TERMINAL_PASSWORD_OPERATION_ERROR);
      memory.Set("Password" + c.Arg<uint>(1), c.Arg<string>(3));
      return null;
    });
    Register("KeyManagementSystem_CheckPassword", c => Memory(c).Get<string>("Password" + c.Arg<uint>(1)) == c.Arg<string>(2));
    Register("KeyManagementSystem_ResetPassword", c => { Memory(c).Values.Remove(Key("Password" + c.Arg<uint>(1))); return null; });
    Register("KeyManagementSystem_ChangePassphrase", c => { Memory(c).Set("Passphrase" + c.Arg<int>(1), c.Arg<string>(2)); return null; });
    Register("KeyManagementSystem_ResetPassphrase", c => { Memory(c).Values.Remove(Key("Passphrase" + c.Arg<int>(1))); return null; });

    // Logs, through the LogProxy: the stand-in terminal has recorded none.
    Register("LogProxy_GetAvailableLogFields", c => { Memory(c); return Vector("StringVector", new object[0]); });
    Register("LogProxy_RetrieveLogInformation", c => { Memory(c); return new NativeObject("Ma5gLogInformation"); });
    Register("LogProxy_RetrieveLogs", c => { Memory(c); return new NativeObject("LogInterpreter"); });
    Register("LogProxy_EraseLog", c => { Memory(c); return null; });
    Register("LogInterpreter_Iterator", c => new NativeObject("LogIterator"));
    Register("LogIterator_HasNext", c => false);

    // Parameter sets are lists of parameters.
    Register("ParameterSet_Add", c => { c.Self.Items.Add(c.Obj(1).Clone()); return null; });
    Register("ParameterSet_Clear", c => { c.Self.Items.Clear(); return null; });
    Register("ParameterSet_Count", c => (uint)c.Self.Items.Count);
    Register("ParameterSet_Contains", c => Find(c.Self, "Key", c.Arg<string>(1)) != null);
    Register("ParameterSet_Remove", c => c.Self.Items.Remove(Find(c.Self, "Key", c.Arg<string>(1))));
    Register("ParameterSet_GetParameter", c => {
      NativeObject parameter = Find(c.Self, "Key", c.Arg<string>(1));
      if (parameter == null) throw new MaciArgumentException("Unknown parameter " + c.Arg<string>(1));
      return parameter.Get<string>("Value");
    });
    Register("ParameterSet_Iterator", c => new NativeObject("ParameterSetIterator").Set("Items", c.Self));
    Register("ParameterSetIterator_HasNext", c => c.Self.Get<int>("Position") < c.Self.Get<NativeObject>("Items").Items.Count);
    Register("ParameterSetIterator_Next", c => {
      List<object> items = c.Self.Get<NativeObject>("Items").Items;
      int position = c.Self.Get<int>("Position");
      if (position >= items.Count) throw new MaciArgumentException("No more parameters");
      c.Self.Set("Position", position + 1);
      return ((NativeObject)items[position]).Clone();
    });
    Register("Parameter_SetParameter", c => { c.Self.Set("Key", c.Arg<string>(1)).Set("Value", c.Arg<string>(2)); return null; });
    Register("SslConnectionParameters_EnableHostNameVerification", c => { c.Self.Set("HostNameVerification", c.Arg<bool>(1)); return null; });
    Register("UsbConnectionParameters_Enumerate", c => Vector("StringVector", new object[0]));
  }

  private static void Register(string member, Func<NativeCall, object> operation) {
    operations[member] = operation;
  }

  /// <summary>
  /// A new native object; a Terminal needs the SDK licence.
  /// </summary>
  private static object Construct(NativeObject obj) {
    if (obj.Type == "PredefinedTimeZoneSettings") obj.Set("TimeZoneType", (int)TimeZoneType.PREDEFINED_TIME_ZONE_TYPE);
    if (obj.Type == "CustomTimeZoneSettings") obj.Set("TimeZoneType", (int)TimeZoneType.CUSTOM_TIME_ZONE_TYPE);
    if (obj.Type == "Terminal") {
      if (!MaciStandIn.IsLicensed) throw new LicenceException("No valid licence for the terminal SDK on this host");
      obj.Values["link"] = new TerminalLink();
    }
    return obj;
  }

  private static TerminalLink Link(NativeCall call) {
    NativeObject terminal = call.Self.Type == "Terminal" ? call.Self : (NativeObject)call.Self.Values["terminal"];
    return (TerminalLink)terminal.Values["link"];
  }

  /// <summary>
  /// The memory of the connected terminal; fails as the SDK does when there is no live connection.
  /// </summary>
  private static NativeObject Memory(NativeCall call) {
    TerminalLink link = Link(call);
    if (link.Client == null) throw new CommunicationException("The terminal is not connected");
    Socket socket = link.Client.Client;
    if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0) {
      link.Dispose();
      throw new CommunicationException("The connection to the terminal was closed");
    }
    return link.Memory;
  }

  /// <summary>
  /// Hands a message to the listener the wrapper registered (SWIG director), if any.
  /// </summary>
  private static void Notify(NativeCall call, string listener, NativeObject message) {
    object handler;
    if (!call.Self.Values.TryGetValue(Key(listener), out handler) || !(handler is NativeObject)) return;
    Delegate director = ((NativeObject)handler).Values.ContainsKey("director") ? ((NativeObject)handler).Values["director"] as Delegate : null;
    if (director == null) return;
    IntPtr ptr = Alloc(message);
    try { director.DynamicInvoke(ptr); } finally { Free(ptr); }
  }

  private static object Connect(NativeCall call) {
    TerminalLink link = Link(call);
    NativeObject parameters = call.Obj(1);
    if (parameters == null) throw new MaciArgumentException("No connection parameters");
    if (parameters.Type == "SerialConnectionParameters")
      throw new CommunicationException("No terminal answers on serial port " + parameters.Get<string>("port"));
    if (parameters.Type == "UsbConnectionParameters")
      throw new CommunicationException("No USB terminal found" + (parameters.Get<string>("SerialNumber").Length > 0 ? " with serial number " + parameters.Get<string>("SerialNumber") : ""));
    string host = parameters.Get<string>("ip_address");
    int port = parameters.Get<int>("port");
    link.Dispose();
    TcpClient client = new TcpClient();
    try {
      if (!client.ConnectAsync(host, port).Wait((int)link.TimeoutInMs)) {
        client.Dispose();
        throw new CommunicationTimeoutException("No answer from " + host + ":" + port);
      }
    } catch (AggregateException e) {
      client.Dispose();
      throw new CommunicationException("Cannot connect to " + host + ":" + port + ": " + e.InnerException.Message, e.InnerException);
    }
    link.Client = client;
    lock (terminals) {
      string endpoint = host + ":" + port;
      if (!terminals.TryGetValue(endpoint, out link.Memory)) {
        terminals[endpoint] = link.Memory = new NativeObject("TerminalMemory");
        serialNumbers[link.Memory] = terminals.Count.ToString();
      }
    }
    return null;
  }

  /// <summary>
  /// Calls on a terminal or on an object it created that no operation above covers: plain getters and
  /// setters read and write the terminal's memory; anything else is not supported.
  /// </summary>
  private static object TerminalOperation(NativeCall call) {
    NativeObject memory = Memory(call);
    string op = call.Operation;
    string name = call.Class + "." + (op.StartsWith("Get") || op.StartsWith("Set") ? op.Substring(3) : op);
    if (op.StartsWith("Get") && call.Args.Length == 1) return Stored(memory, name, call.ResultType);
    if (op.StartsWith("Set") && call.Args.Length == 2) { memory.Set(name, call.Args[1]); return null; }
    if (op.StartsWith("Retrieve") && call.Args.Length == 1) return Stored(memory, call.Class + "." + op.Substring(8), call.ResultType);
    if (op.StartsWith("Update") && call.Args.Length == 2) { Merge(memory, call.Class + "." + op.Substring(6), (NativeObject)call.Args[1]); return null; }
    throw NotSupported(call);
  }

  /// <summary>
  /// Settings sent to the terminal change only the values they carry.
  /// </summary>
  private static void Merge(NativeObject memory, string name, NativeObject settings) {
    object stored;
    if (!memory.Values.TryGetValue(Key(name), out stored)) { memory.Set(name, settings); return; }
    foreach (KeyValuePair<string, object> entry in settings.Values) ((NativeObject)stored).Values[entry.Key] = Copy(entry.Value);
  }

  private static object Stored(NativeObject memory, string name, string type, Func<NativeObject, NativeObject> fresh = null) {
    object value;
    if (memory.Values.TryGetValue(Key(name), out value)) return Copy(value);
    if (type == null) return null;
    NativeObject obj = (NativeObject)Construct(new NativeObject(type));
    return fresh != null ? fresh(obj) : obj;
  }

  private static NativeObject List(NativeObject memory, string name) {
    object list;
    if (!memory.Values.TryGetValue(Key(name), out list)) memory.Values[Key(name)] = list = new NativeObject(name + "Vector");
    return (NativeObject)list;
  }

  private static NativeObject Vector(string type, IEnumerable<object> items) {
    NativeObject vector = new NativeObject(type);
    vector.Items.AddRange(items);
    return vector;
  }

  private static NativeObject Status(StatusValue status) {
    return new NativeObject("StatusSet").Set("GlobalStatus", (int)status);
  }

  private static NativeObject Find(NativeObject list, string key, object value) {
    foreach (object item in list.Items) {
      NativeObject obj = item as NativeObject;
      object stored;
      if (obj != null && obj.Values.TryGetValue(Key(key), out stored) && System.Convert.ToString(stored) == System.Convert.ToString(value)) return obj;
    }
    return null;
  }

  /// <summary>
  /// The keys of one kind the terminal holds, as the last Load...Keys call of that kind gave them.
  /// </summary>
  private static List<object> Loaded(NativeObject memory, string kind) {
    object keys;
    return memory.Values.TryGetValue(Key("KeysLoad" + kind + "Keys"), out keys) ? ((NativeObject)keys).Items : new List<object>();
  }

  private static NativeObject FindFile(NativeObject files, NativeObject file) {
    return files.Items.Cast<NativeObject>().FirstOrDefault(f => f.Get<string>("Name") == file.Get<string>("Name")
      && f.Get<int>("FileType") == file.Get<int>("FileType") && f.Get<int>("SubType") == file.Get<int>("SubType"));
  }

  private static NativeObject FileOf(NativeCall call) {
    NativeObject file = FindFile(List(Memory(call), "Files"), call.Obj(1));
    if (file == null) throw new TerminalException("File not found: " + call.Obj(1).Get<string>("Name"), StatusValue.TERMINAL_FILE_NOT_FOUND_ERROR);
    return file;
  }

  private static int IpVersionOf(string address) {
    System.Net.IPAddress ip;
    if (!System.Net.IPAddress.TryParse(address, out ip)) throw new TerminalException("Invalid IP address " + address, StatusValue.TERMINAL_CFG_INVALID_IP_ERROR);
    return (int)(ip.AddressFamily == AddressFamily.InterNetworkV6 ? IpVersion.IP_V6 : IpVersion.IP_V4);
  }

  private static void AddOnce(NativeObject list, object value) {
    if (!list.Items.Contains(value)) list.Items.Add(value);
  }

  private static void Remove(NativeObject list, object value) {
    if (!list.Items.Remove(value)) throw new TerminalException("Not in the list: " + value, StatusValue.TERMINAL_CFG_INVALID_IP_ERROR);
  }

  private static NativeObject Ranges(NativeCall call, NativeObject range) {
    int version = IpVersionOf(range.Get<string>("StartIp"));
    IpVersionOf(range.Get<string>("EndIp"));
    return List(Memory(call), "AuthorizedIpRanges" + version);
  }

  private static void AddRange(NativeCall call, NativeObject range) {
    NativeObject ranges = Ranges(call, range);
    if (FindRange(ranges, range) == null) ranges.Items.Add(range.Clone());
  }

  private static void DeleteRange(NativeCall call, NativeObject range) {
    NativeObject ranges = Ranges(call, range);
    NativeObject stored = FindRange(ranges, range);
    if (stored == null) throw new TerminalException("Range not in the list", StatusValue.TERMINAL_CFG_INVALID_IP_ERROR);
    ranges.Items.Remove(stored);
  }

  private static NativeObject FindRange(NativeObject ranges, NativeObject range) {
    return ranges.Items.Cast<NativeObject>().FirstOrDefault(r => r.Get<string>("StartIp") == range.Get<string>("StartIp") && r.Get<string>("EndIp") == range.Get<string>("EndIp"));
  }

  private static void Store(NativeCall call, string name) {
    NativeObject schedules = List(Memory(call), name);
    foreach (NativeObject schedule in call.Obj(1).Items) {
      schedules.Items.Remove(Find(schedules, "ScheduleIndex", schedule.Get<uint>("ScheduleIndex")));
      schedules.Items.Add(schedule.Clone());
    }
  }

  private static NativeObject ByIndex(NativeCall call, string name) {
    NativeObject schedules = List(Memory(call), name);
    NativeObject result = new NativeObject(call.ResultType);
    foreach (object index in call.Obj(1).Items) {
      NativeObject schedule = Find(schedules, "ScheduleIndex", index);
      if (schedule == null) throw new TerminalException("No schedule with index " + index, StatusValue.TERMINAL_SCHEDULE_INVALID_INDEX_ERROR);
      result.Items.Add(schedule.Clone());
    }
    return result;
  }

  private static void DeleteByIndex(NativeCall call, string name) {
    NativeObject schedules = List(Memory(call), name);
    foreach (object index in call.Obj(1).Items) {
      NativeObject schedule = Find(schedules, "ScheduleIndex", index);
      if (schedule == null) throw new TerminalException("No schedule with index " + index, StatusValue.TERMINAL_SCHEDULE_INVALID_INDEX_ERROR);
      schedules.Items.Remove(schedule);
    }
  }

  /// <summary>
  /// The parts of the terminal's memory each factory-reset group clears.
  /// </summary>
  private static string[] ResetParts(FactoryResetSettings setting) {
    switch (setting) {
      case FactoryResetSettings.FACTORY_CONFIGURATION_PARAMETERS: return new[] { "parameters" };
      case FactoryResetSettings.FACTORY_DATE_TIME: return new[] { "configproxy.localdatetimesettings" };
      case FactoryResetSettings.FACTORY_ETHERNET: return new[] { "ipsettings" };
      case FactoryResetSettings.FACTORY_SERIAL: return new[] { "configproxy.serialcommunicationsettings" };
      case FactoryResetSettings.FACTORY_WIFI: return new[] { "configproxy.wifisettings" };
      case FactoryResetSettings.FACTORY_VIDEO_PHONE: return new[] { "configproxy.videophoneconfiguration" };
      case FactoryResetSettings.FACTORY_MOBILE_NETWORK_SETTINGS: return new[] { "configproxy.mobilenetworksettings" };
      case FactoryResetSettings.FACTORY_CRYPTO_KEYS: return new[] { "keys" };
      case FactoryResetSettings.FACTORY_PASSWORDS: return new[] { "password" };
      case FactoryResetSettings.FACTORY_PASSPHRASES: return new[] { "passphrase" };
      case FactoryResetSettings.FACTORY_JOB_CODE_LISTS: return new[] { "jobcodecategories" };
      case FactoryResetSettings.FACTORY_ACCESS_SCHEDULES: return new[] { "accessschedules" };
      case FactoryResetSettings.FACTORY_HOLIDAY_SCHEDULES: return new[] { "holidayschedules" };
      case FactoryResetSettings.FACTORY_DOOR_SCHEDULE: return new[] { "dooropenschedule" };
      case FactoryResetSettings.FACTORY_AUTHORIZED_IP_LIST: return new[] { "authorizedip" };
      case FactoryResetSettings.FACTORY_EVENTS: return new[] { "configurationevents" };
      case FactoryResetSettings.FACTORY_MULTIMEDIA_FILES: return new[] { "files" };
      default: return new string[0];
    }
  }
}

}
