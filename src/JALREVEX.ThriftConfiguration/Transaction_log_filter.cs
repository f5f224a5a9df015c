/*
 * Holds the criteria of a transaction log query and converts them to and from a Thrift protocol
 * stream. The filter type is required: it is always written and must be present when reading. The
 * eleven other criteria are optional, and each has a flag in __isset that its property setter
 * raises. Write emits only flagged fields, and for reference types only non-null ones, in
 * ascending ID order, ending with a stop marker that ends the loop in Read. Read dispatches on
 * field ID and wire type and skips anything it does not recognise. Nested Date_time,
 * Transaction_log_retrieve_stats and Transaction_log_sort_by_field values read and write
 * themselves on the same protocol.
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
  public class Transaction_log_filter : TBase
  {
    /// <summary>
    /// Backing fields for the optional criteria. In this class they are only read and written
    /// through the properties below, whose setters also raise the matching __isset flag, so
    /// assigning a field directly would leave it out of Write and ToString.
    /// </summary>
    private Transaction_log_action_status _action_status;
    private Date_time _start_time_stamp;
    private Date_time _end_time_stamp;
    private string _user_id;
    private Transaction_log_action_code _log_action;
    private bool _photo_status;
    private Transaction_log_retrieve_stats _tlog_stats;
    private Transaction_log_sort_by_field _sort_field;
    private string _start_unique_id;
    private string _end_unique_id;
    private Transaction_log_read_status _read_status;

    /// <summary>
    /// Required criterion with no isset flag: Write always sends it, even at its default value, and
    /// Read rejects input that lacks it.
    /// </summary>
    public Transaction_log_filter_type Filter_type { get; set; }

    public Transaction_log_action_status Action_status
    {
      get
      {
        return _action_status;
      }
      set
      {
        // Every setter follows this pattern: the flag records that the criterion was supplied,
        // which lets Write tell an explicit default, such as enum value 0, apart from an absent
        // one.
        __isset.action_status = true;
        this._action_status = value;
      }
    }

    public Date_time Start_time_stamp
    {
      get
      {
        return _start_time_stamp;
      }
      set
      {
        __isset.start_time_stamp = true;
        this._start_time_stamp = value;
      }
    }

    public Date_time End_time_stamp
    {
      get
      {
        return _end_time_stamp;
      }
      set
      {
        __isset.end_time_stamp = true;
        this._end_time_stamp = value;
      }
    }

    public string User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        // Assigning null to a reference-typed criterion like this one still raises the flag, but
        // Write and ToString also test for null, so the field is left out as if unset.
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    public Transaction_log_action_code Log_action
    {
      get
      {
        return _log_action;
      }
      set
      {
        __isset.log_action = true;
        this._log_action = value;
      }
    }

    public bool Photo_status
    {
      get
      {
        return _photo_status;
      }
      set
      {
        // False is also the bool default, so without the flag an explicit false could not be told
        // apart from a value never set; Write sends false only when this flag is true.
        __isset.photo_status = true;
        this._photo_status = value;
      }
    }

    public Transaction_log_retrieve_stats Tlog_stats
    {
      get
      {
        return _tlog_stats;
      }
      set
      {
        __isset.tlog_stats = true;
        this._tlog_stats = value;
      }
    }

    public Transaction_log_sort_by_field Sort_field
    {
      get
      {
        return _sort_field;
      }
      set
      {
        __isset.sort_field = true;
        this._sort_field = value;
      }
    }

    public string Start_unique_id
    {
      get
      {
        return _start_unique_id;
      }
      set
      {
        __isset.start_unique_id = true;
        this._start_unique_id = value;
      }
    }

    public string End_unique_id
    {
      get
      {
        return _end_unique_id;
      }
      set
      {
        __isset.end_unique_id = true;
        this._end_unique_id = value;
      }
    }

    public Transaction_log_read_status Read_status
    {
      get
      {
        return _read_status;
      }
      set
      {
        __isset.read_status = true;
        this._read_status = value;
      }
    }


    /// <summary>
    /// One presence flag per optional field. The struct is public, so callers can read the flags or
    /// clear one to drop a field from Write after it was set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool action_status;
      public bool start_time_stamp;
      public bool end_time_stamp;
      public bool user_id;
      public bool log_action;
      public bool photo_status;
      public bool tlog_stats;
      public bool sort_field;
      public bool start_unique_id;
      public bool end_unique_id;
      public bool read_status;
    }

    public Transaction_log_filter() {
    }

    /// <summary>
    /// Sets only the required filter type; every optional field starts unset, so Write would emit
    /// field 1 alone.
    /// </summary>
    public Transaction_log_filter(Transaction_log_filter_type filter_type) : this() {
      this.Filter_type = filter_type;
    }

    /// <summary>
    /// Fills this instance from iprot field by field until the stop marker. Fields absent from the
    /// input keep whatever value and flag they already had, since nothing is reset first.
    /// Assignments go through the properties, so each field read also has its __isset flag raised.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Tracks the required field 1, which is checked only after the whole struct has been
      // consumed.
      bool isset_filter_type = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by numeric ID, not by name, so IDs 1 to 12 must stay in step with Write and
        // with the peer's definition.
        switch (field.ID)
        {
          case 1:
            // A known ID that arrives with an unexpected wire type is skipped rather than misread,
            // and the property is left untouched.
            if (field.Type == TType.I32) {
              // The cast does not check the integer against the enum's defined members, so an
              // unknown code is stored as is.
              Filter_type = (Transaction_log_filter_type)iprot.ReadI32();
              isset_filter_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Action_status = (Transaction_log_action_status)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh Date_time is created and fills itself from the same protocol, consuming
              // the nested struct up to its own stop marker before control returns here.
              Start_time_stamp = new Date_time();
              Start_time_stamp.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              End_time_stamp = new Date_time();
              End_time_stamp.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              User_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Log_action = (Transaction_log_action_code)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              Photo_status = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              Tlog_stats = new Transaction_log_retrieve_stats();
              Tlog_stats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              Sort_field = new Transaction_log_sort_by_field();
              Sort_field.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Start_unique_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              End_unique_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              Read_status = (Transaction_log_read_status)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, nested structs included, so input that carries extra
          // fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This throws after ReadStructEnd, so the stream has been fully consumed even when field 1
      // is missing; fields read before the throw stay assigned on this instance.
      if (!isset_filter_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Field 1 is written unconditionally, then each optional field only when its flag is set and,
    /// for strings and structs, its value is non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Transaction_log_filter");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block overwrites Name, Type and ID before
      // calling WriteFieldBegin.
      TField field = new TField();
      field.Name = "filter_type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Enum values go out as their underlying 32-bit integer, which matches the I32 cast in Read.
      oprot.WriteI32((int)Filter_type);
      oprot.WriteFieldEnd();
      if (__isset.action_status) {
        field.Name = "action_status";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Action_status);
        oprot.WriteFieldEnd();
      }
      // Both conditions are needed, because a set flag with a null value would otherwise call
      // Write on null.
      if (Start_time_stamp != null && __isset.start_time_stamp) {
        field.Name = "start_time_stamp";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Start_time_stamp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (End_time_stamp != null && __isset.end_time_stamp) {
        field.Name = "end_time_stamp";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        End_time_stamp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (User_id != null && __isset.user_id) {
        field.Name = "user_id";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.log_action) {
        field.Name = "log_action";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Log_action);
        oprot.WriteFieldEnd();
      }
      if (__isset.photo_status) {
        field.Name = "photo_status";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Photo_status);
        oprot.WriteFieldEnd();
      }
      if (Tlog_stats != null && __isset.tlog_stats) {
        field.Name = "tlog_stats";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Tlog_stats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Sort_field != null && __isset.sort_field) {
        field.Name = "sort_field";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        Sort_field.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Start_unique_id != null && __isset.start_unique_id) {
        field.Name = "start_unique_id";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Start_unique_id);
        oprot.WriteFieldEnd();
      }
      if (End_unique_id != null && __isset.end_unique_id) {
        field.Name = "end_unique_id";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(End_unique_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.read_status) {
        field.Name = "read_status";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Read_status);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the loop in Read; without it a reader would run on into
      // whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string that lists Filter_type and then only the optional fields Write would
    /// send, under the same flag and null checks.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Transaction_log_filter(");
      __sb.Append(", Filter_type: ");
      __sb.Append(Filter_type);
      if (__isset.action_status) {
        __sb.Append(", Action_status: ");
        __sb.Append(Action_status);
      }
      if (Start_time_stamp != null && __isset.start_time_stamp) {
        __sb.Append(", Start_time_stamp: ");
        __sb.Append(Start_time_stamp == null ? "<null>" : Start_time_stamp.ToString());
      }
      if (End_time_stamp != null && __isset.end_time_stamp) {
        __sb.Append(", End_time_stamp: ");
        __sb.Append(End_time_stamp== null ? "<null>" : End_time_stamp.ToString());
      }
      if (User_id != null && __isset.user_id) {
        __sb.Append(", User_id: ");
        __sb.Append(User_id);
      }
      if (__isset.log_action) {
        __sb.Append(", Log_action: ");
        __sb.Append(Log_action);
      }
      if (__isset.photo_status) {
        __sb.Append(", Photo_status: ");
        // The bool is appended through its own string form, so it prints as True or False.
        __sb.Append(Photo_status);
      }
      if (Tlog_stats != null && __isset.tlog_stats) {
        __sb.Append(", Tlog_stats: ");
        __sb.Append(Tlog_stats== null ? "<null>" : Tlog_stats.ToString());
      }
      if (Sort_field != null && __isset.sort_field) {
        __sb.Append(", Sort_field: ");
        __sb.Append(Sort_field == null ? "<null>" : Sort_field.ToString());
      }
      if (Start_unique_id != null && __isset.start_unique_id) {
        __sb.Append(", Start_unique_id: ");
        __sb.Append(Start_unique_id);
      }
      if (End_unique_id != null && __isset.end_unique_id) {
        __sb.Append(", End_unique_id: ");
        __sb.Append(End_unique_id);
      }
      if (__isset.read_status) {
        __sb.Append(", Read_status: ");
        __sb.Append(Read_status);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
