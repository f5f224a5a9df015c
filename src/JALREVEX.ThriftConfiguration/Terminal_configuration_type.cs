/*
 * Holds a terminal's settings type, which Read requires, plus an optional IP version and IP
 * channel, and moves them to and from a Thrift protocol. The optional setters raise flags in
 * __isset, and Write and ToString check those flags to decide whether to emit fields 2 and 3.
 * Settings_type has no flag and is always emitted. Read walks the incoming fields by ID until a
 * Stop marker, and throws after the loop if field 1 never arrived.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// Represents Terminal configuration
  /// </summary>
  [Serializable]
  public class Terminal_configuration_type : TBase
  {
    /// <summary>
    /// These backing fields let the setters below record presence in __isset; each starts at its
    /// enum's zero value.
    /// </summary>
    private Ip_version_type _ip_version;
    private IP_channel _ip_channel;

    /// <summary>
    /// Settings Type
    /// </summary>
    /// <returns></returns>
    public Terminal_settings_type Settings_type { get; set; }

    /// <summary>
    /// IP version type i.e V4 or V6
    /// </summary>
    public Ip_version_type Ip_version
    {
      get
      {
        return _ip_version;
      }
      // Any assignment, even of the zero value, marks the field present, so Write emits it from
      // then on.
      set
      {
        __isset.ip_version = true;
        this._ip_version = value;
      }
    }

    /// <summary>
    /// IP Channel Type i.e. DHCP, Broadcast or Static
    /// </summary>
    public IP_channel Ip_channel
    {
      get
      {
        return _ip_channel;
      }
      set
      {
        __isset.ip_channel = true;
        this._ip_channel = value;
      }
    }

    public Terminal_configuration_type()
    {
    }

    /// <summary>
    /// Sets only the required field; both optional flags stay false until their properties are
    /// assigned.
    /// </summary>
    public Terminal_configuration_type(Terminal_settings_type settings_type) : this()
    {
      this.Settings_type = settings_type;
    }

    public void Read (TProtocol iprot)
    {
      // Presence of the required field is tracked only in this local, not in __isset, so it starts
      // false on every call.
      bool isset_settings_type = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field 1 with any type other than I32 is skipped and does not count, so Read then
            // ends with INVALID_DATA.
            if (field.Type == TType.I32) {
              // The cast does not check the integer, so a value with no named enum member is
              // stored as is.
              Settings_type = (Terminal_settings_type)iprot.ReadI32();
              isset_settings_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Ip_version = (Ip_version_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Ip_channel = (IP_channel)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Properties assigned earlier in this call stay assigned when this throws.
      if (!isset_settings_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Terminal_configuration_type");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "settings_type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written unconditionally; if the property was never assigned, the enum's zero value goes
      // out.
      oprot.WriteI32((int)Settings_type);
      oprot.WriteFieldEnd();
      if (__isset.ip_version) {
        field.Name = "ip_version";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Ip_version);
        oprot.WriteFieldEnd();
      }
      if (__isset.ip_channel) {
        field.Name = "ip_channel";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Ip_channel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Terminal_configuration_type(");
      __sb.Append(", Settings_type: ");
      __sb.Append(Settings_type);
      if (__isset.ip_version) {
        __sb.Append(", Ip_version: ");
        __sb.Append(Ip_version);
      }
      if (__isset.ip_channel) {
        __sb.Append(", Ip_channel: ");
        __sb.Append(Ip_channel);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Clearing a flag here drops that field from Write and ToString without touching the stored
    /// value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool ip_version;
      public bool ip_channel;
    }

  }

}
