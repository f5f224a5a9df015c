/*
 * A Thrift struct with two optional 32-bit integer fields: an enum-typed relay state and a
 * duration. Setters raise flags in __isset, Write and ToString emit only flagged fields, and Read
 * fills the fields through the setters. Both are value types, so the flag alone decides presence.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  [Serializable]
  public class Relay_config : TBase
  {
    /// <summary>
    /// Until set, this holds the enum's zero value and the duration holds 0, but neither is written
    /// because its flag is still false.
    /// </summary>
    private Relay_state _relay_state;
    private int _relay_state_duration;

    public Isset __isset;

    /// <summary>
    /// The property shares its name with the enum type. C# still resolves casts such as
    /// (Relay_state) in this class to the enum.
    /// </summary>
    public Relay_state Relay_state
    {
      get
      {
        return _relay_state;
      }
      set
      {
        __isset.relay_state = true;
        this._relay_state = value;
      }
    }

    public int Relay_state_duration
    {
      get
      {
        return _relay_state_duration;
      }
      set
      {
        __isset.relay_state_duration = true;
        this._relay_state_duration = value;
      }
    }

    public Relay_config()
    {
    }

    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.I32) {
              // Casting an int to an enum does not check it is a defined member, so any received
              // i32 is stored as-is.
              Relay_state = (Relay_state)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Relay_state_duration = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Only the flags are tested, since neither field can be null. A duration explicitly set to 0
    /// is written, while one never set is not.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Relay_config");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.relay_state) {
        field.Name = "relay_state";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Relay_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.relay_state_duration) {
        field.Name = "relay_state_duration";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Relay_state_duration);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints only flagged fields, using __first to place separators. The enum is appended by its
    /// name when defined, or by its number otherwise.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Relay_config(");
      bool __first = true;
      if (__isset.relay_state) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Relay_state: ");
        __sb.Append(Relay_state);
      }
      if (__isset.relay_state_duration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Relay_state_duration: ");
        __sb.Append(Relay_state_duration);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    [Serializable]
    public struct Isset {
      public bool relay_state;
      public bool relay_state_duration;
    }
  }

}
