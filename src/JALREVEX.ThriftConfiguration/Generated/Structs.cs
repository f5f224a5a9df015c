// Generated-style structs the service calls carry. A struct whose fields no code here sets or reads has none:
// Read skips what arrives and Write sends an empty struct.
using System;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// A date and time carried as six 16-bit fields with IDs 1 to 6, in the order year, month, day,
  /// hour, minute, second. Nothing here checks ranges, so a month of 13 or a negative hour is
  /// stored and sent unchanged. Each value only has to fit a short, from -32768 to 32767.
  /// </summary>
  [Serializable]
  public class Date_time : Thrift.Protocol.TBase
  {
    private short _year;
    private short _month;
    private short _day;
    private short _hour;
    private short _minute;
    private short _second;
    /// <summary>
    /// One flag per field records whether it has a value. Setters turn a flag on and nothing in the
    /// class turns it off, while Write consults only the flags. Clearing a flag by hand therefore
    /// drops that field from the next Write, although its value stays readable.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool year;
      public bool month;
      public bool day;
      public bool hour;
      public bool minute;
      public bool second;
    }

    /// <summary>
    /// Every setter marks its field as present even when the value is the default. Assigning Year =
    /// 0 makes Write send a zero rather than leave the field out.
    /// </summary>
    public short Year
    {
      get
      {
        return _year;
      }
      set
      {
        __isset.year = true;
        this._year = value;
      }
    }

    public short Month
    {
      get
      {
        return _month;
      }
      set
      {
        __isset.month = true;
        this._month = value;
      }
    }

    public short Day
    {
      get
      {
        return _day;
      }
      set
      {
        __isset.day = true;
        this._day = value;
      }
    }

    public short Hour
    {
      get
      {
        return _hour;
      }
      set
      {
        __isset.hour = true;
        this._hour = value;
      }
    }

    public short Minute
    {
      get
      {
        return _minute;
      }
      set
      {
        __isset.minute = true;
        this._minute = value;
      }
    }

    public short Second
    {
      get
      {
        return _second;
      }
      set
      {
        __isset.second = true;
        this._second = value;
      }
    }

    /// <summary>
    /// A new instance has every flag false, so writing it without setting anything sends only the
    /// field stop.
    /// </summary>
    public Date_time() {
    }

    /// <summary>
    /// Reads field headers until the Stop marker. A known ID with the expected wire type goes
    /// through the property setter, which also sets the field's flag. A known ID with another wire
    /// type, or any unknown ID, is skipped, so such data is lost without an error.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read never clears earlier values. A field absent from the stream keeps what the object
      // held before, so reusing one instance for several reads merges their contents.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Only I16 is accepted for field 1. If a sender encodes the year as I32, the field is
            // skipped and Year and its flag are left untouched.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Year = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Month = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Day = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Hour = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Minute = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I16) {
              Second = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a sender with more fields can still
          // be read. Skip consumes the whole value, however deeply nested.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, whether read or skipped, which keeps the protocol
        // in step for the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes only the flagged fields, in ascending ID order, then the field stop. For example,
    /// with Year, Month and Day set, the struct carries fields 1, 2 and 3 and a stop; hour, minute
    /// and second are left out rather than sent as zero.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Date_time");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Each block sets Name, Type and ID again before
      // WriteFieldBegin, so a new block must set all three.
      var field = new Thrift.Protocol.TField();
      if (__isset.year) {
        field.Name = "year";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Year);
        oprot.WriteFieldEnd();
      }
      if (__isset.month) {
        field.Name = "month";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Month);
        oprot.WriteFieldEnd();
      }
      if (__isset.day) {
        field.Name = "day";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Day);
        oprot.WriteFieldEnd();
      }
      if (__isset.hour) {
        field.Name = "hour";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Hour);
        oprot.WriteFieldEnd();
      }
      if (__isset.minute) {
        field.Name = "minute";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Minute);
        oprot.WriteFieldEnd();
      }
      if (__isset.second) {
        field.Name = "second";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Second);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field loop in the reader's Read. Without it, the reader would
      // take the following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Names a file by a UTF-8 string and two enumerations sent as 32-bit integers. It is the
  /// argument that file_get sends in the client.
  /// </summary>
  [Serializable]
  public class File_details : Thrift.Protocol.TBase
  {
    private string _name_UTF8;
    private File_type _type;
    private File_subtype _subtype;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool name_UTF8;
      public bool type;
      public bool subtype;
    }

    public string Name_UTF8
    {
      get
      {
        return _name_UTF8;
      }
      set
      {
        __isset.name_UTF8 = true;
        this._name_UTF8 = value;
      }
    }

    public File_type Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public File_subtype Subtype
    {
      get
      {
        return _subtype;
      }
      set
      {
        __isset.subtype = true;
        this._subtype = value;
      }
    }

    public File_details() {
    }

    /// <summary>
    /// Same dispatch as the other Read methods here. A string is accepted only under the String
    /// wire type and each enum only under I32; anything else is skipped.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name_UTF8 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The integer is cast to File_type without a range check. A value the enum does not
              // define is kept as a plain number and passes through unchanged.
              Type = (File_type)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Subtype = (File_subtype)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("File_details");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // A string field needs both a value and a flag. Assigning Name_UTF8 = null sets the flag,
      // yet Write still leaves the field out. An empty string is not null and is sent.
      if (Name_UTF8 != null && __isset.name_UTF8) {
        field.Name = "name_UTF8";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its underlying int, so the cast in Read on the other side restores
        // the same number.
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.subtype) {
        field.Name = "subtype";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Subtype);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// One piece of file content: the bytes in field 1 and an end marker in field 2. It is the value
  /// file_get returns.
  /// </summary>
  [Serializable]
  public class File_chunk : Thrift.Protocol.TBase
  {
    private byte[] _data;
    private bool _is_last;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool data;
      public bool is_last;
    }

    public byte[] Data
    {
      get
      {
        return _data;
      }
      set
      {
        __isset.data = true;
        this._data = value;
      }
    }

    public bool Is_last
    {
      get
      {
        return _is_last;
      }
      set
      {
        __isset.is_last = true;
        this._is_last = value;
      }
    }

    public File_chunk() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Binary data travels under the String wire type. Field 1 is therefore accepted as
            // String but read with ReadBinary rather than ReadString.
            if (field.Type == Thrift.Protocol.TType.String) {
              Data = iprot.ReadBinary();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_last = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("File_chunk");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // A null Data is left out. A zero-length array is not null and is sent as empty binary, so a
      // reader can tell an empty chunk from one with no data field.
      if (Data != null && __isset.data) {
        field.Name = "data";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Data);
        oprot.WriteFieldEnd();
      }
      // Is_last is written whenever its flag is set, so false is sent explicitly. A chunk read
      // from a reply that omits field 2 has Is_last false and its flag false: the same value as an
      // explicit false, but a different flag.
      if (__isset.is_last) {
        field.Name = "is_last";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_last);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Network settings in nine fields: two enums sent as I32, a DHCP bool, and six strings with IDs
  /// 4 to 9. The strings are kept as text and nothing here parses or checks them, so any string,
  /// including an empty one, is sent as given.
  /// </summary>
  [Serializable]
  public class IP_settings : Thrift.Protocol.TBase
  {
    private Ip_version_type _ip_version;
    private IP_channel _channel;
    private bool _is_dhcp_mode;
    private string _ip_address;
    private string _net_mask_or_prefix_len;
    private string _host_name;
    private string _gateway_address;
    private string _preferred_DNS_address;
    private string _alternate_DNS_address;
    public Isset __isset;
    /// <summary>
    /// One flag per field, in the same order as the field IDs 1 to 9. Write tests these flags
    /// together with a non-null check for the strings.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool ip_version;
      public bool channel;
      public bool is_dhcp_mode;
      public bool ip_address;
      public bool net_mask_or_prefix_len;
      public bool host_name;
      public bool gateway_address;
      public bool preferred_DNS_address;
      public bool alternate_DNS_address;
    }

    public Ip_version_type Ip_version
    {
      get
      {
        return _ip_version;
      }
      set
      {
        __isset.ip_version = true;
        this._ip_version = value;
      }
    }

    public IP_channel Channel
    {
      get
      {
        return _channel;
      }
      set
      {
        __isset.channel = true;
        this._channel = value;
      }
    }

    public bool Is_dhcp_mode
    {
      get
      {
        return _is_dhcp_mode;
      }
      set
      {
        __isset.is_dhcp_mode = true;
        this._is_dhcp_mode = value;
      }
    }

    public string Ip_address
    {
      get
      {
        return _ip_address;
      }
      set
      {
        __isset.ip_address = true;
        this._ip_address = value;
      }
    }

    public string Net_mask_or_prefix_len
    {
      get
      {
        return _net_mask_or_prefix_len;
      }
      set
      {
        __isset.net_mask_or_prefix_len = true;
        this._net_mask_or_prefix_len = value;
      }
    }

    public string Host_name
    {
      get
      {
        return _host_name;
      }
      set
      {
        __isset.host_name = true;
        this._host_name = value;
      }
    }

    public string Gateway_address
    {
      get
      {
        return _gateway_address;
      }
      set
      {
        __isset.gateway_address = true;
        this._gateway_address = value;
      }
    }

    public string Preferred_DNS_address
    {
      get
      {
        return _preferred_DNS_address;
      }
      set
      {
        __isset.preferred_DNS_address = true;
        this._preferred_DNS_address = value;
      }
    }

    public string Alternate_DNS_address
    {
      get
      {
        return _alternate_DNS_address;
      }
      set
      {
        __isset.alternate_DNS_address = true;
        this._alternate_DNS_address = value;
      }
    }

    public IP_settings() {
    }

    /// <summary>
    /// Reading follows the usual pattern. Each of the nine IDs has one accepted wire type, any
    /// other type for that ID is skipped, and the property setter records the flag.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Cast without a range check, as with the other enum fields in this file.
              Ip_version = (Ip_version_type)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Channel = (IP_channel)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Is_dhcp_mode = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Ip_address = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Net_mask_or_prefix_len = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Host_name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Gateway_address = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Preferred_DNS_address = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              Alternate_DNS_address = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("IP_settings");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // The value fields, the two enums and the bool, depend on their flag alone. The string
      // fields further down also need a non-null value.
      if (__isset.ip_version) {
        field.Name = "ip_version";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Ip_version);
        oprot.WriteFieldEnd();
      }
      if (__isset.channel) {
        field.Name = "channel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Channel);
        oprot.WriteFieldEnd();
      }
      // False is sent whenever the flag is set, so the server can tell an explicit false from an
      // unset field.
      if (__isset.is_dhcp_mode) {
        field.Name = "is_dhcp_mode";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_dhcp_mode);
        oprot.WriteFieldEnd();
      }
      // A null string is left out even when its flag is set. Setting Ip_address = null after a
      // Read therefore removes the field from the next Write.
      if (Ip_address != null && __isset.ip_address) {
        field.Name = "ip_address";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ip_address);
        oprot.WriteFieldEnd();
      }
      if (Net_mask_or_prefix_len != null && __isset.net_mask_or_prefix_len) {
        field.Name = "net_mask_or_prefix_len";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Net_mask_or_prefix_len);
        oprot.WriteFieldEnd();
      }
      if (Host_name != null && __isset.host_name) {
        field.Name = "host_name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Host_name);
        oprot.WriteFieldEnd();
      }
      if (Gateway_address != null && __isset.gateway_address) {
        field.Name = "gateway_address";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gateway_address);
        oprot.WriteFieldEnd();
      }
      if (Preferred_DNS_address != null && __isset.preferred_DNS_address) {
        field.Name = "preferred_DNS_address";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Preferred_DNS_address);
        oprot.WriteFieldEnd();
      }
      if (Alternate_DNS_address != null && __isset.alternate_DNS_address) {
        field.Name = "alternate_DNS_address";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Alternate_DNS_address);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// A network description taken from WIFI_network_info, plus a password string. The password is
  /// written as a plain Thrift string; this class adds no encoding of its own.
  /// </summary>
  [Serializable]
  public class WIFI_settings : Thrift.Protocol.TBase
  {
    private WIFI_network_info _wifi_info;
    private string _password;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool wifi_info;
      public bool password;
    }

    /// <summary>
    /// Assigning null still sets the flag. Write checks both the flag and the value, so a null
    /// network is not sent.
    /// </summary>
    public WIFI_network_info Wifi_info
    {
      get
      {
        return _wifi_info;
      }
      set
      {
        __isset.wifi_info = true;
        this._wifi_info = value;
      }
    }

    public string Password
    {
      get
      {
        return _password;
      }
      set
      {
        __isset.password = true;
        this._password = value;
      }
    }

    public WIFI_settings() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // The property is given a new WIFI_network_info before its Read runs. The flag is set
            // first, and if the nested read throws, Wifi_info is left partly filled.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Wifi_info = new WIFI_network_info();
              // The nested Read consumes fields up to and including the nested stop marker, so the
              // outer loop resumes at the next outer field.
              Wifi_info.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Password = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("WIFI_settings");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // The nested struct writes its own begin, fields and stop inside this field's begin and end.
      if (Wifi_info != null && __isset.wifi_info) {
        field.Name = "wifi_info";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Wifi_info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // A null password is left out even when its flag is set.
      if (Password != null && __isset.password) {
        field.Name = "password";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Describes one network in five fields: two strings, two ints and an encryption enum, with IDs 1
  /// to 5. Frequency and signal level are sent as plain 32-bit ints, with no unit conversion or
  /// range check.
  /// </summary>
  [Serializable]
  public class WIFI_network_info : Thrift.Protocol.TBase
  {
    private string _SSID;
    private string _BSSID;
    private int _frequency;
    private int _signal_level;
    private WIFI_encryption_type _enc_type;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool SSID;
      public bool BSSID;
      public bool frequency;
      public bool signal_level;
      public bool enc_type;
    }

    public string SSID
    {
      get
      {
        return _SSID;
      }
      set
      {
        __isset.SSID = true;
        this._SSID = value;
      }
    }

    public string BSSID
    {
      get
      {
        return _BSSID;
      }
      set
      {
        __isset.BSSID = true;
        this._BSSID = value;
      }
    }

    public int Frequency
    {
      get
      {
        return _frequency;
      }
      set
      {
        __isset.frequency = true;
        this._frequency = value;
      }
    }

    public int Signal_level
    {
      get
      {
        return _signal_level;
      }
      set
      {
        __isset.signal_level = true;
        this._signal_level = value;
      }
    }

    /// <summary>
    /// Like the other enum setters, this one accepts any int cast to WIFI_encryption_type and flags
    /// it for sending.
    /// </summary>
    public WIFI_encryption_type Enc_type
    {
      get
      {
        return _enc_type;
      }
      set
      {
        __isset.enc_type = true;
        this._enc_type = value;
      }
    }

    public WIFI_network_info() {
    }

    /// <summary>
    /// Field 5 arrives as I32 and is cast to the enum. Fields 3 and 4 are stored as read, and a
    /// negative value is kept as is.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              SSID = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              BSSID = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Frequency = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Signal_level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Enc_type = (WIFI_encryption_type)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("WIFI_network_info");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // SSID and BSSID need both a value and a flag. The int and enum fields need only the flag,
      // so a zero frequency is still sent once it has been set.
      if (SSID != null && __isset.SSID) {
        field.Name = "SSID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SSID);
        oprot.WriteFieldEnd();
      }
      if (BSSID != null && __isset.BSSID) {
        field.Name = "BSSID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BSSID);
        oprot.WriteFieldEnd();
      }
      if (__isset.frequency) {
        field.Name = "frequency";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Frequency);
        oprot.WriteFieldEnd();
      }
      if (__isset.signal_level) {
        field.Name = "signal_level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Signal_level);
        oprot.WriteFieldEnd();
      }
      if (__isset.enc_type) {
        field.Name = "enc_type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Enc_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Time zone settings: a nested Time_customed_time_zone in field 1, a daylight-saving bool in
  /// field 2 and a UTF-8 string in field 3. Nothing here chooses between the nested zone and the
  /// string; Write sends every field that is flagged and, for the two reference fields, non-null.
  /// </summary>
  [Serializable]
  public class Time_time_zone : Thrift.Protocol.TBase
  {
    private Time_customed_time_zone _customed_time_zone;
    private bool _observe_daylight_saving_time;
    private string _predefined_time_zone_UTF8;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool customed_time_zone;
      public bool observe_daylight_saving_time;
      public bool predefined_time_zone_UTF8;
    }

    public Time_customed_time_zone Customed_time_zone
    {
      get
      {
        return _customed_time_zone;
      }
      set
      {
        __isset.customed_time_zone = true;
        this._customed_time_zone = value;
      }
    }

    public bool Observe_daylight_saving_time
    {
      get
      {
        return _observe_daylight_saving_time;
      }
      set
      {
        __isset.observe_daylight_saving_time = true;
        this._observe_daylight_saving_time = value;
      }
    }

    public string Predefined_time_zone_UTF8
    {
      get
      {
        return _predefined_time_zone_UTF8;
      }
      set
      {
        __isset.predefined_time_zone_UTF8 = true;
        this._predefined_time_zone_UTF8 = value;
      }
    }

    public Time_time_zone() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh Time_customed_time_zone replaces any earlier one before its Read takes
              // over the stream. The ReadFieldEnd below runs only after that nested Read returns.
              Customed_time_zone = new Time_customed_time_zone();
              Customed_time_zone.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Observe_daylight_saving_time = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Predefined_time_zone_UTF8 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Time_time_zone");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      // The nested Write is called between this field's begin and end, so it must emit a complete
      // struct, including its stop, for the reader's loop to stay aligned.
      if (Customed_time_zone != null && __isset.customed_time_zone) {
        field.Name = "customed_time_zone";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Customed_time_zone.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The bool is sent whenever it is flagged, including when it is false.
      if (__isset.observe_daylight_saving_time) {
        field.Name = "observe_daylight_saving_time";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Observe_daylight_saving_time);
        oprot.WriteFieldEnd();
      }
      if (Predefined_time_zone_UTF8 != null && __isset.predefined_time_zone_UTF8) {
        field.Name = "predefined_time_zone_UTF8";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Predefined_time_zone_UTF8);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Six lists of key structs with IDs 1 to 6, each sent only when it is non-null and flagged. It
  /// is the argument of key_load in the client, so one load can carry any subset of the lists.
  /// </summary>
  [Serializable]
  public class Crypto_keys : Thrift.Protocol.TBase
  {
    private System.Collections.Generic.List<Cls_key_desfire> _desfire_keys;
    private System.Collections.Generic.List<Cls_key_mifare> _mifare_keys;
    private System.Collections.Generic.List<AES128_key> _aes128_keys;
    private System.Collections.Generic.List<Cls_key_iclass> _iclass_keys;
    private System.Collections.Generic.List<Cls_key_l1> _l1_keys;
    private System.Collections.Generic.List<USB_script_key> _usb_script_keys;
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool desfire_keys;
      public bool mifare_keys;
      public bool aes128_keys;
      public bool iclass_keys;
      public bool l1_keys;
      public bool usb_script_keys;
    }

    public System.Collections.Generic.List<Cls_key_desfire> Desfire_keys
    {
      get
      {
        return _desfire_keys;
      }
      set
      {
        __isset.desfire_keys = true;
        this._desfire_keys = value;
      }
    }

    public System.Collections.Generic.List<Cls_key_mifare> Mifare_keys
    {
      get
      {
        return _mifare_keys;
      }
      set
      {
        __isset.mifare_keys = true;
        this._mifare_keys = value;
      }
    }

    public System.Collections.Generic.List<AES128_key> Aes128_keys
    {
      get
      {
        return _aes128_keys;
      }
      set
      {
        __isset.aes128_keys = true;
        this._aes128_keys = value;
      }
    }

    public System.Collections.Generic.List<Cls_key_iclass> Iclass_keys
    {
      get
      {
        return _iclass_keys;
      }
      set
      {
        __isset.iclass_keys = true;
        this._iclass_keys = value;
      }
    }

    public System.Collections.Generic.List<Cls_key_l1> L1_keys
    {
      get
      {
        return _l1_keys;
      }
      set
      {
        __isset.l1_keys = true;
        this._l1_keys = value;
      }
    }

    public System.Collections.Generic.List<USB_script_key> Usb_script_keys
    {
      get
      {
        return _usb_script_keys;
      }
      set
      {
        __isset.usb_script_keys = true;
        this._usb_script_keys = value;
      }
    }

    public Crypto_keys() {
    }

    /// <summary>
    /// Every list field is decoded the same way. A wire type other than List for a known ID is
    /// skipped, and that property keeps its earlier value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Each list is read as a header with a count, followed by that many structs. The
            // element type in the header is not compared with Struct, so the count alone drives
            // the loop.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one before its elements are read. A count of
                // zero leaves an empty, flagged list rather than null.
                Desfire_keys = new System.Collections.Generic.List<Cls_key_desfire>();
                Thrift.Protocol.TList _list96 = iprot.ReadListBegin();
                for(int _i97 = 0; _i97 < _list96.Count; ++_i97)
                {
                  Cls_key_desfire _elem98;
                  // Each element is a new instance filled by its own Read. Because Cls_key_desfire
                  // has no fields, its Read discards whatever the element carries.
                  _elem98 = new Cls_key_desfire();
                  _elem98.Read(iprot);
                  Desfire_keys.Add(_elem98);
                }
                // ReadListEnd closes the list even when the count was zero.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Mifare_keys = new System.Collections.Generic.List<Cls_key_mifare>();
                Thrift.Protocol.TList _list99 = iprot.ReadListBegin();
                for(int _i100 = 0; _i100 < _list99.Count; ++_i100)
                {
                  Cls_key_mifare _elem101;
                  _elem101 = new Cls_key_mifare();
                  _elem101.Read(iprot);
                  Mifare_keys.Add(_elem101);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Aes128_keys = new System.Collections.Generic.List<AES128_key>();
                Thrift.Protocol.TList _list102 = iprot.ReadListBegin();
                for(int _i103 = 0; _i103 < _list102.Count; ++_i103)
                {
                  AES128_key _elem104;
                  _elem104 = new AES128_key();
                  _elem104.Read(iprot);
                  Aes128_keys.Add(_elem104);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Iclass_keys = new System.Collections.Generic.List<Cls_key_iclass>();
                Thrift.Protocol.TList _list105 = iprot.ReadListBegin();
                for(int _i106 = 0; _i106 < _list105.Count; ++_i106)
                {
                  Cls_key_iclass _elem107;
                  _elem107 = new Cls_key_iclass();
                  _elem107.Read(iprot);
                  Iclass_keys.Add(_elem107);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                L1_keys = new System.Collections.Generic.List<Cls_key_l1>();
                Thrift.Protocol.TList _list108 = iprot.ReadListBegin();
                for(int _i109 = 0; _i109 < _list108.Count; ++_i109)
                {
                  Cls_key_l1 _elem110;
                  _elem110 = new Cls_key_l1();
                  _elem110.Read(iprot);
                  L1_keys.Add(_elem110);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The last list, with ID 6, follows the same steps. Its elements are
                // USB_script_key structs read by that type's own Read.
                Usb_script_keys = new System.Collections.Generic.List<USB_script_key>();
                Thrift.Protocol.TList _list111 = iprot.ReadListBegin();
                for(int _i112 = 0; _i112 < _list111.Count; ++_i112)
                {
                  USB_script_key _elem113;
                  _elem113 = new USB_script_key();
                  _elem113.Read(iprot);
                  Usb_script_keys.Add(_elem113);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Crypto_keys");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();
      if (Desfire_keys != null && __isset.desfire_keys) {
        field.Name = "desfire_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header names Struct as the element type and gives the list's Count; for three keys
          // it is (Struct, 3) followed by three struct bodies. Every element must be non-null,
          // because each one's Write is called.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Desfire_keys.Count));
          foreach (Cls_key_desfire _iter114 in Desfire_keys)
          {
            _iter114.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Mifare_keys != null && __isset.mifare_keys) {
        field.Name = "mifare_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Cls_key_mifare writes only a stop marker, so in this list the elements add nothing
          // beyond their number.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Mifare_keys.Count));
          foreach (Cls_key_mifare _iter115 in Mifare_keys)
          {
            _iter115.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Aes128_keys != null && __isset.aes128_keys) {
        field.Name = "aes128_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // AES128_key also has no fields, so two lists of it encode differently only when their
          // counts differ.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Aes128_keys.Count));
          foreach (AES128_key _iter116 in Aes128_keys)
          {
            _iter116.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Iclass_keys != null && __isset.iclass_keys) {
        field.Name = "iclass_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Iclass_keys.Count));
          foreach (Cls_key_iclass _iter117 in Iclass_keys)
          {
            _iter117.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (L1_keys != null && __isset.l1_keys) {
        field.Name = "l1_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, L1_keys.Count));
          foreach (Cls_key_l1 _iter118 in L1_keys)
          {
            _iter118.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Usb_script_keys != null && __isset.usb_script_keys) {
        field.Name = "usb_script_keys";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // An empty but non-null list is still written, as a header with a count of zero. Read on
          // the other side turns it into an empty, flagged list.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Usb_script_keys.Count));
          foreach (USB_script_key _iter119 in Usb_script_keys)
          {
            _iter119.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker follows the last list written, whichever lists were left out.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Mobile_network_settings declares no fields. Read drops every incoming field and Write sends a
  /// bare struct, so nothing sent on the wire survives a round trip through this class.
  /// </summary>
  [Serializable]
  public class Mobile_network_settings : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The flag struct is empty, matching the __isset member that every struct in this file has.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Mobile_network_settings() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        // Every field is skipped, whatever its ID or type. ReadFieldEnd still follows each one, so
        // the protocol stays aligned until the stop.
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Mobile_network_settings");
      oprot.WriteStructBegin(struc);
      // Only the stop marker sits between begin and end, so the encoding is the same for every
      // instance.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Field-less key struct used as the element of Crypto_keys.Aes128_keys. Each element sent adds
  /// only a stop marker to the list.
  /// </summary>
  [Serializable]
  public class AES128_key : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public AES128_key() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        // Skipped fields are discarded, so a key received in this struct cannot be read back from
        // it.
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("AES128_key");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Element type of Crypto_keys.Desfire_keys. Like the other key structs here, it carries no data
  /// of its own.
  /// </summary>
  [Serializable]
  public class Cls_key_desfire : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_key_desfire() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_key_desfire");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Element of Crypto_keys.Iclass_keys, with no fields: reading discards content and writing sends
  /// an empty struct.
  /// </summary>
  [Serializable]
  public class Cls_key_iclass : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_key_iclass() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_key_iclass");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Element of Crypto_keys.L1_keys. It holds no fields, so two lists of it differ only in length.
  /// </summary>
  [Serializable]
  public class Cls_key_l1 : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_key_l1() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_key_l1");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Element of Crypto_keys.Mifare_keys; its Read and Write behave as in the other field-less
  /// structs.
  /// </summary>
  [Serializable]
  public class Cls_key_mifare : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_key_mifare() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_key_mifare");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Has no fields. An instance always encodes as a bare struct, and Read drops any content it
  /// receives.
  /// </summary>
  [Serializable]
  public class Access_schedule_slots : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Access_schedule_slots() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Access_schedule_slots");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// A separate type from Access_schedule_slots with the same empty layout; only the name given to
  /// TStruct differs.
  /// </summary>
  [Serializable]
  public class Access_schedule_slots_v2 : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Access_schedule_slots_v2() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      // The TStruct name is handed to the protocol, and whether it reaches the wire depends on the
      // protocol in use. Either way, the body is just a stop marker.
      var struc = new Thrift.Protocol.TStruct("Access_schedule_slots_v2");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Holiday_schedule has no fields: Read discards all input and Write sends only a stop.
  /// </summary>
  [Serializable]
  public class Holiday_schedule : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Holiday_schedule() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Holiday_schedule");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Door_open_schedule declares no fields, so a value read from the wire comes back empty, and
  /// writing one sends an empty struct.
  /// </summary>
  [Serializable]
  public class Door_open_schedule : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Door_open_schedule() {
    }

    /// <summary>
    /// The loop ends only on Stop. Every other field header is consumed along with its value by
    /// Skip.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Door_open_schedule");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Event_config has the same empty layout: no flags, no properties, and a Write that emits begin,
  /// stop and end.
  /// </summary>
  [Serializable]
  public class Event_config : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Event_config() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Event_config");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Video_phone_params holds nothing. Anything received in it is skipped, and anything written
  /// from it is empty.
  /// </summary>
  [Serializable]
  public class Video_phone_params : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Video_phone_params() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Video_phone_params");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Element type of the list passed to job_code_load_lists. With no fields, each element writes
  /// only a stop marker.
  /// </summary>
  [Serializable]
  public class Jobcode_list : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Jobcode_list() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Jobcode_list");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Cls_cards_definition carries no fields. Reading it consumes and drops the incoming struct
  /// body.
  /// </summary>
  [Serializable]
  public class Cls_cards_definition : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_cards_definition() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_cards_definition");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// XY_coordinates declares no fields, so no coordinate values are stored, read or written by this
  /// class.
  /// </summary>
  [Serializable]
  public class XY_coordinates : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public XY_coordinates() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("XY_coordinates");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Cls_card_info is field-less: Read skips until the stop, and Write sends a bare struct.
  /// </summary>
  [Serializable]
  public class Cls_card_info : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_card_info() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_card_info");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Cls_desfire_application has the same empty layout as the key structs above.
  /// </summary>
  [Serializable]
  public class Cls_desfire_application : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Cls_desfire_application() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Cls_desfire_application");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Host_configuration has no fields. An instance read from a reply is always empty, whatever the
  /// reply carried.
  /// </summary>
  [Serializable]
  public class Host_configuration : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Host_configuration() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Host_configuration");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Keypad_input declares no fields, so Write produces the same bytes for every instance.
  /// </summary>
  [Serializable]
  public class Keypad_input : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Keypad_input() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Keypad_input");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// MMI_config is empty: Read discards every field, and Write sends begin, stop and end.
  /// </summary>
  [Serializable]
  public class MMI_config : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public MMI_config() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("MMI_config");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// MMI_play_params holds no fields. Passing one sends an empty struct, and reading one drops what
  /// arrives.
  /// </summary>
  [Serializable]
  public class MMI_play_params : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public MMI_play_params() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("MMI_play_params");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Transaction_log_sort_by_field has no fields; Read and Write follow the same empty pattern as
  /// the other structs here.
  /// </summary>
  [Serializable]
  public class Transaction_log_sort_by_field : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public Transaction_log_sort_by_field() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("Transaction_log_sort_by_field");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// The last field-less struct in the file. Read stops at the first Stop marker after skipping
  /// everything else, and Write emits an empty struct.
  /// </summary>
  [Serializable]
  public class User_access_rule : Thrift.Protocol.TBase
  {
    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public User_access_rule() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) {
          break;
        }
        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      var struc = new Thrift.Protocol.TStruct("User_access_rule");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

}
