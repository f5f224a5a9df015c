/*
 * A Thrift status struct with one required integer mode and three optional integer fields: relay
 * state, door status and request-to-exit state. The optional fields follow the flag-in-setter
 * pattern, while mode has no flag and is enforced in Read and always emitted by Write. Read fills
 * fields through the setters and throws after the struct if mode never arrived as I32.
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
  public class Sdac_status : TBase
  {
    private int _relay_state;
    private int _door_status;
    private int _req_to_exit_state;

    public Isset __isset;

    /// <summary>
    /// Required, so it gets no Isset flag. Presence is checked only during Read through a local
    /// variable.
    /// </summary>
    public int Mode { get; set; }

    /// <summary>
    /// Here relay state is a plain int, unlike the enum used by Relay_config.
    /// </summary>
    public int Relay_state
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

    public int Door_status
    {
      get
      {
        return _door_status;
      }
      set
      {
        __isset.door_status = true;
        this._door_status = value;
      }
    }

    public int Req_to_exit_state
    {
      get
      {
        return _req_to_exit_state;
      }
      set
      {
        __isset.req_to_exit_state = true;
        this._req_to_exit_state = value;
      }
    }

    public Sdac_status() {
    }

    /// <summary>
    /// Convenience constructor for the required field. The optional fields stay unflagged until
    /// their setters run.
    /// </summary>
    public Sdac_status(int mode) : this() {
      this.Mode = mode;
    }

    public void Read (TProtocol iprot)
    {
      // Set only by a correctly typed field 1. A mode sent as another type is skipped, so the
      // check below throws.
      bool isset_mode = false;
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
              Mode = iprot.ReadI32();
              isset_mode = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Relay_state = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Door_status = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Req_to_exit_state = iprot.ReadI32();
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
      // Runs after ReadStructEnd, so optional fields read before the failure have already been
      // assigned to this instance.
      if (!isset_mode) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Mode is written first and unconditionally, even if it was never assigned, in which case it
    /// is 0. Fields 2 to 4 follow only when flagged, so a value explicitly set to 0 is still sent.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Sdac_status");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "mode";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mode);
      oprot.WriteFieldEnd();
      if (__isset.relay_state) {
        field.Name = "relay_state";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Relay_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.door_status) {
        field.Name = "door_status";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Door_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.req_to_exit_state) {
        field.Name = "req_to_exit_state";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Req_to_exit_state);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mode is always printed, and each optional field is printed only when its flag is set. Each
    /// segment carries its own ", " prefix instead of using a first-entry flag.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Sdac_status(");
      __sb.Append(", Mode: ");
      __sb.Append(Mode);
      if (__isset.relay_state) {
        __sb.Append(", Relay_state: ");
        __sb.Append(Relay_state);
      }
      if (__isset.door_status) {
        __sb.Append(", Door_status: ");
        __sb.Append(Door_status);
      }
      if (__isset.req_to_exit_state) {
        __sb.Append(", Req_to_exit_state: ");
        __sb.Append(Req_to_exit_state);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Holds no flag for mode, because mode is required and is tracked only during Read.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool relay_state;
      public bool door_status;
      public bool req_to_exit_state;
    }
  }

}
