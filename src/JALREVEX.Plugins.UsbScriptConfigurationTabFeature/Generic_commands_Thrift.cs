/*
 * Holds the request and reply shapes for fingerprint identify and for database or reference
 * authentication, read from and written to a Thrift TProtocol. Each args class carries call
 * parameters; each result class carries either a Success reply or one of several error structs.
 * Every property setter raises a flag in the class's Isset struct, and those flags, not the
 * values, decide what Write sends and what ToString prints. Read walks incoming fields until a
 * Stop header, matches each by numeric ID and expected wire type, and assigns through the setters
 * so the flags mirror what arrived. Result classes write at most one field, chosen in a fixed
 * order that starts with Success.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

public partial class Generic_commands {
  public partial class biofinger_identify_args : TBase
  {
    /// <summary>
    /// One flag per argument. ToString checks these flags rather than the values, so an argument
    /// whose flag is set prints even when it holds 0 or false, and one whose flag is clear is left
    /// out even if it holds a value.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool threshold;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    /// <summary>
    /// Builds text such as biofinger_identify_args(Database_id: 3, Threshold: 60) from only the
    /// flagged arguments, in field order. __first starts true and is cleared by the first printed
    /// argument, so the separator goes only between entries; with nothing flagged the result is
    /// biofinger_identify_args().
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("biofinger_identify_args(");
      bool __first = true;
      if (__isset.database_id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Database_id: ");
        __sb.Append(Database_id);
      }
      if (__isset.timeout_in_sec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_in_sec: ");
        __sb.Append(Timeout_in_sec);
      }
      if (__isset.threshold) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Threshold: ");
        __sb.Append(Threshold);
      }
      if (__isset.enable_intermediate_replies) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Enable_intermediate_replies: ");
        __sb.Append(Enable_intermediate_replies);
      }
      // Optional_param is the only reference-typed argument here, so it needs both its flag and a
      // non-null value; the four value-typed arguments above need only their flag.
      if (Optional_param != null && __isset.optional_param) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Optional_param: ");
        __sb.Append(Optional_param== null ? "<null>" : Optional_param.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Outcome of an identify call: Success under field ID 0, or one of six error structs under IDs 1
  /// to 6. Several members can be assigned locally, but Write sends only one of them.
  /// </summary>
  [Serializable]
  public class biofinger_identify_result : TBase
  {
    /// <summary>
    /// Backing fields. Assign through the properties rather than directly, because only the setters
    /// raise the Isset flags that Write and ToString depend on; a value stored straight into a
    /// field is never sent.
    /// </summary>
    private Biofinger_control_operation_reply _success;
    private DB_empty_error _DB_empty_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    /// <summary>
    /// Assigning any value, null included, marks Success as set. Nothing in this class clears a
    /// flag again, so once a member is assigned it keeps taking part in Write's selection.
    /// </summary>
    public Biofinger_control_operation_reply Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public DB_empty_error DB_empty_xcept
    {
      get
      {
        return _DB_empty_xcept;
      }
      set
      {
        __isset.DB_empty_xcept = true;
        this._DB_empty_xcept = value;
      }
    }

    public Timeout_error Timeout_xcept
    {
      get
      {
        return _timeout_xcept;
      }
      set
      {
        __isset.timeout_xcept = true;
        this._timeout_xcept = value;
      }
    }

    public Invalid_argument_error Invalid_argument_xcept
    {
      get
      {
        return _invalid_argument_xcept;
      }
      set
      {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Cancelled_error Cancelled_xcept
    {
      get
      {
        return _cancelled_xcept;
      }
      set
      {
        __isset.cancelled_xcept = true;
        this._cancelled_xcept = value;
      }
    }

    public Misplaced_finger_error Misplaced_finger_xcept
    {
      get
      {
        return _misplaced_finger_xcept;
      }
      set
      {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
      }
    }

    public Generic_error Generic_xcept
    {
      get
      {
        return _generic_xcept;
      }
      set
      {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }


    /// <summary>
    /// Public, so callers can read or reset flags directly. Write consults a flag before the value
    /// it guards.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool DB_empty_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
      public bool generic_xcept;
    }

    /// <summary>
    /// Leaves every member null and every flag false, so writing a fresh instance emits only the
    /// Stop marker.
    /// </summary>
    public biofinger_identify_result() {
    }

    /// <summary>
    /// Consumes one struct from iprot: ReadStructBegin, then field headers until a Stop, then
    /// ReadStructEnd. The protocol must be positioned at the start of this struct; on return it
    /// sits just past the struct's end.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop header ends the field list and carries no meaningful ID, so it is tested before
        // the switch.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by ID, and the type test inside each case guards against a peer that sends a
        // known ID with another wire type. For example, ID 2 arriving as I32 is skipped rather
        // than parsed as a Timeout_error, and Timeout_xcept stays unset.
        switch (field.ID)
        {
          case 0:
            if (field.Type == TType.Struct) {
              // A new object is created before its Read, so each decode starts from defaults. If
              // the same ID appears twice, the later value replaces the earlier one.
              Success = new Biofinger_control_operation_reply();
              Success.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == TType.Struct) {
              DB_empty_xcept = new DB_empty_error();
              DB_empty_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Timeout_xcept = new Timeout_error();
              Timeout_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Invalid_argument_xcept = new Invalid_argument_error();
              Invalid_argument_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Cancelled_xcept = new Cancelled_error();
              Cancelled_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Misplaced_finger_xcept = new Misplaced_finger_error();
              Misplaced_finger_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped according to their wire type, so input carrying extra fields
          // still parses up to the Stop.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd follows every ReadFieldBegin, including fields that were skipped, to keep
        // the protocol's framing in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Sends at most one field. The else-if chain takes the first set flag in the order Success,
    /// DB_empty, Timeout, Invalid_argument, Cancelled, Misplaced_finger, Generic. For example, with
    /// both Success and Timeout_xcept assigned, only Success goes out under ID 0.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_identify_result");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused; its Name, Type and ID are all set again before each
      // WriteFieldBegin.
      TField field = new TField();
      if (this.__isset.success) {
        // When a flag is set but its value is null, nothing is written. Because the chain has
        // already matched at that point, no later member is tried either, and the output holds
        // only the Stop marker.
        if (Success != null) {
          field.Name = "Success";
          field.Type = TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.DB_empty_xcept) {
        if (DB_empty_xcept != null) {
          field.Name = "DB_empty_xcept";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          DB_empty_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.timeout_xcept) {
        if (Timeout_xcept != null) {
          field.Name = "Timeout_xcept";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Timeout_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.invalid_argument_xcept) {
        if (Invalid_argument_xcept != null) {
          field.Name = "Invalid_argument_xcept";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Invalid_argument_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.cancelled_xcept) {
        if (Cancelled_xcept != null) {
          field.Name = "Cancelled_xcept";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Cancelled_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.misplaced_finger_xcept) {
        if (Misplaced_finger_xcept != null) {
          field.Name = "Misplaced_finger_xcept";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Misplaced_finger_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.generic_xcept) {
        if (Generic_xcept != null) {
          field.Name = "Generic_xcept";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Generic_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      // The Stop marker is written on every path. A result with no set member therefore still
      // yields a complete empty struct, and Read turns that back into an all-unset object.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, lists every member that is both flagged and non-null. A result with Success
    /// and an error both assigned shows both here, even though only Success would be sent.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("biofinger_identify_result(");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (DB_empty_xcept != null && __isset.DB_empty_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DB_empty_xcept: ");
        __sb.Append(DB_empty_xcept== null ? "<null>" : DB_empty_xcept.ToString());
      }
      if (Timeout_xcept != null && __isset.timeout_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_xcept: ");
        __sb.Append(Timeout_xcept== null ? "<null>" : Timeout_xcept.ToString());
      }
      if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Invalid_argument_xcept: ");
        __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
      }
      if (Cancelled_xcept != null && __isset.cancelled_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cancelled_xcept: ");
        __sb.Append(Cancelled_xcept== null ? "<null>" : Cancelled_xcept.ToString());
      }
      if (Misplaced_finger_xcept != null && __isset.misplaced_finger_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Misplaced_finger_xcept: ");
        __sb.Append(Misplaced_finger_xcept== null ? "<null>" : Misplaced_finger_xcept.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Request for authenticating one user against a stored database. It carries database ID (1),
  /// timeout (2), threshold (3), user ID string (4), intermediate-reply switch (5) and an optional
  /// parameter struct (6).
  /// </summary>
  [Serializable]
  public class biofinger_authenticate_db_args : TBase
  {
    /// <summary>
    /// Database_id and Threshold are sbyte because Thrift's Byte type is signed, so each ranges
    /// from -128 to 127.
    /// </summary>
    private sbyte _database_id;
    private int _timeout_in_sec;
    private sbyte _threshold;
    private string _user_id_UTF8;
    private bool _enable_intermediate_replies;
    private Biofinger_control_optional_param _optional_param;

    /// <summary>
    /// Each setter here raises its Isset flag, and Write sends only flagged fields, so a parameter
    /// left unassigned is absent from the request rather than sent as 0.
    /// </summary>
    public sbyte Database_id
    {
      get
      {
        return _database_id;
      }
      set
      {
        __isset.database_id = true;
        this._database_id = value;
      }
    }

    public int Timeout_in_sec
    {
      get
      {
        return _timeout_in_sec;
      }
      set
      {
        __isset.timeout_in_sec = true;
        this._timeout_in_sec = value;
      }
    }

    public sbyte Threshold
    {
      get
      {
        return _threshold;
      }
      set
      {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    public string User_id_UTF8
    {
      get
      {
        return _user_id_UTF8;
      }
      set
      {
        __isset.user_id_UTF8 = true;
        this._user_id_UTF8 = value;
      }
    }

    public bool Enable_intermediate_replies
    {
      get
      {
        return _enable_intermediate_replies;
      }
      set
      {
        __isset.enable_intermediate_replies = true;
        this._enable_intermediate_replies = value;
      }
    }

    public Biofinger_control_optional_param Optional_param
    {
      get
      {
        return _optional_param;
      }
      set
      {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }


    /// <summary>
    /// Flags for the six parameters. Value-typed parameters need only their flag to be written; the
    /// string and the struct also need a non-null value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool threshold;
      public bool user_id_UTF8;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    /// <summary>
    /// All flags start false, so a new instance writes only the Stop marker until its parameters
    /// are assigned.
    /// </summary>
    public biofinger_authenticate_db_args() {
    }

    /// <summary>
    /// Uses the same loop as the result readers, but field IDs here run from 1 to 6. Byte, I32,
    /// String and Bool values are read directly into the properties, which also raises their flags.
    /// </summary>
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
            if (field.Type == TType.Byte) {
              Database_id = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Timeout_in_sec = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Byte) {
              Threshold = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // If the field arrives with a non-string wire type, it is skipped and User_id_UTF8
            // keeps its previous value and flag.
            if (field.Type == TType.String) {
              User_id_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              Enable_intermediate_replies = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Optional_param = new Biofinger_control_optional_param();
              Optional_param.Read(iprot);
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
    /// Unlike the result writers, this writes every flagged field, in ascending ID order. For
    /// example, with Database_id = 2 and Timeout_in_sec = 10 assigned, the output is ID 1 as Byte,
    /// then ID 2 as I32, then Stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_authenticate_db_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.database_id) {
        field.Name = "database_id";
        field.Type = TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Database_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.timeout_in_sec) {
        field.Name = "timeout_in_sec";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Timeout_in_sec);
        oprot.WriteFieldEnd();
      }
      if (__isset.threshold) {
        field.Name = "threshold";
        field.Type = TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Threshold);
        oprot.WriteFieldEnd();
      }
      // Reference-typed fields also need a non-null value, so a flagged null user ID or optional
      // parameter struct is left out.
      if (User_id_UTF8 != null && __isset.user_id_UTF8) {
        field.Name = "user_id_UTF8";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_id_UTF8);
        oprot.WriteFieldEnd();
      }
      if (__isset.enable_intermediate_replies) {
        field.Name = "enable_intermediate_replies";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Enable_intermediate_replies);
        oprot.WriteFieldEnd();
      }
      if (Optional_param != null && __isset.optional_param) {
        field.Name = "optional_param";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Optional_param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Follows Write's selection rules: value fields print when flagged, and the string and struct
    /// print when flagged and non-null, in ID order.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("biofinger_authenticate_db_args(");
      bool __first = true;
      if (__isset.database_id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Database_id: ");
        __sb.Append(Database_id);
      }
      if (__isset.timeout_in_sec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_in_sec: ");
        __sb.Append(Timeout_in_sec);
      }
      if (__isset.threshold) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Threshold: ");
        __sb.Append(Threshold);
      }
      if (User_id_UTF8 != null && __isset.user_id_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User_id_UTF8: ");
        __sb.Append(User_id_UTF8);
      }
      if (__isset.enable_intermediate_replies) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Enable_intermediate_replies: ");
        __sb.Append(Enable_intermediate_replies);
      }
      if (Optional_param != null && __isset.optional_param) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Optional_param: ");
        __sb.Append(Optional_param== null ? "<null>" : Optional_param.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same one-of layout as biofinger_identify_result, but with Inexistant_user_xcept at ID 1. Every
  /// later error moves up by one: DB_empty is 2 here versus 1 there, and Generic is 7 versus 6.
  /// Code that maps IDs between the two results must not assume they match.
  /// </summary>
  [Serializable]
  public class biofinger_authenticate_db_result : TBase
  {
    private Biofinger_control_operation_reply _success;
    private Inexistent_user_id_error _inexistant_user_xcept;
    private DB_empty_error _DB_empty_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;

    /// <summary>
    /// As in the other result, the setter raises the flag even for null, and that flag alone
    /// decides whether Write stops at this member.
    /// </summary>
    public Biofinger_control_operation_reply Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public Inexistent_user_id_error Inexistant_user_xcept
    {
      get
      {
        return _inexistant_user_xcept;
      }
      set
      {
        __isset.inexistant_user_xcept = true;
        this._inexistant_user_xcept = value;
      }
    }

    public DB_empty_error DB_empty_xcept
    {
      get
      {
        return _DB_empty_xcept;
      }
      set
      {
        __isset.DB_empty_xcept = true;
        this._DB_empty_xcept = value;
      }
    }

    public Timeout_error Timeout_xcept
    {
      get
      {
        return _timeout_xcept;
      }
      set
      {
        __isset.timeout_xcept = true;
        this._timeout_xcept = value;
      }
    }

    public Invalid_argument_error Invalid_argument_xcept
    {
      get
      {
        return _invalid_argument_xcept;
      }
      set
      {
        __isset.invalid_argument_xcept = true;
        this._invalid_argument_xcept = value;
      }
    }

    public Cancelled_error Cancelled_xcept
    {
      get
      {
        return _cancelled_xcept;
      }
      set
      {
        __isset.cancelled_xcept = true;
        this._cancelled_xcept = value;
      }
    }

    public Misplaced_finger_error Misplaced_finger_xcept
    {
      get
      {
        return _misplaced_finger_xcept;
      }
      set
      {
        __isset.misplaced_finger_xcept = true;
        this._misplaced_finger_xcept = value;
      }
    }

    public Generic_error Generic_xcept
    {
      get
      {
        return _generic_xcept;
      }
      set
      {
        __isset.generic_xcept = true;
        this._generic_xcept = value;
      }
    }


    /// <summary>
    /// Eight flags, one per member. Write uses them as a priority list rather than as a set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool inexistant_user_xcept;
      public bool DB_empty_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
      public bool generic_xcept;
    }

    /// <summary>
    /// Leaves all eight members unset, so writing a fresh instance emits only the Stop marker.
    /// </summary>
    public biofinger_authenticate_db_result() {
    }

    /// <summary>
    /// Accepts IDs 0 to 7, each only as a Struct. Any other ID, or a known ID with a different wire
    /// type, is skipped and leaves that member unset.
    /// </summary>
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
          case 0:
            if (field.Type == TType.Struct) {
              Success = new Biofinger_control_operation_reply();
              Success.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == TType.Struct) {
              Inexistant_user_xcept = new Inexistent_user_id_error();
              Inexistant_user_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              DB_empty_xcept = new DB_empty_error();
              DB_empty_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Timeout_xcept = new Timeout_error();
              Timeout_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Invalid_argument_xcept = new Invalid_argument_error();
              Invalid_argument_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Cancelled_xcept = new Cancelled_error();
              Cancelled_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Misplaced_finger_xcept = new Misplaced_finger_error();
              Misplaced_finger_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              Generic_xcept = new Generic_error();
              Generic_xcept.Read(iprot);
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
    /// The first set flag wins, here in the order Success, Inexistant_user, DB_empty, Timeout,
    /// Invalid_argument, Cancelled, Misplaced_finger, Generic. As before, a set flag with a null
    /// value ends the chain with only the Stop marker written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_authenticate_db_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (this.__isset.success) {
        if (Success != null) {
          field.Name = "Success";
          field.Type = TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.inexistant_user_xcept) {
        if (Inexistant_user_xcept != null) {
          field.Name = "Inexistant_user_xcept";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Inexistant_user_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.DB_empty_xcept) {
        if (DB_empty_xcept != null) {
          field.Name = "DB_empty_xcept";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          DB_empty_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.timeout_xcept) {
        if (Timeout_xcept != null) {
          field.Name = "Timeout_xcept";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Timeout_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.invalid_argument_xcept) {
        if (Invalid_argument_xcept != null) {
          field.Name = "Invalid_argument_xcept";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Invalid_argument_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.cancelled_xcept) {
        if (Cancelled_xcept != null) {
          field.Name = "Cancelled_xcept";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Cancelled_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.misplaced_finger_xcept) {
        if (Misplaced_finger_xcept != null) {
          field.Name = "Misplaced_finger_xcept";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          Misplaced_finger_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.generic_xcept) {
        if (Generic_xcept != null) {
          field.Name = "Generic_xcept";
          field.Type = TType.Struct;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          Generic_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every member that is flagged and non-null, so it can show more members than Write
    /// would send.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder("biofinger_authenticate_db_result(");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (Inexistant_user_xcept != null && __isset.inexistant_user_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Inexistant_user_xcept: ");
        __sb.Append(Inexistant_user_xcept== null ? "<null>" : Inexistant_user_xcept.ToString());
      }
      if (DB_empty_xcept != null && __isset.DB_empty_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DB_empty_xcept: ");
        __sb.Append(DB_empty_xcept== null ? "<null>" : DB_empty_xcept.ToString());
      }
      if (Timeout_xcept != null && __isset.timeout_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Timeout_xcept: ");
        __sb.Append(Timeout_xcept== null ? "<null>" : Timeout_xcept.ToString());
      }
      if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Invalid_argument_xcept: ");
        __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
      }
      if (Cancelled_xcept != null && __isset.cancelled_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cancelled_xcept: ");
        __sb.Append(Cancelled_xcept== null ? "<null>" : Cancelled_xcept.ToString());
      }
      if (Misplaced_finger_xcept != null && __isset.misplaced_finger_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Misplaced_finger_xcept: ");
        __sb.Append(Misplaced_finger_xcept== null ? "<null>" : Misplaced_finger_xcept.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [Serializable]
  public partial class biofinger_authenticate_ref_args : TBase
  {
    /// <summary>
    /// Unlike biofinger_authenticate_db_args, this request has no Database_id or User_id_UTF8; it
    /// carries a list of User_templates alongside the same timeout, threshold, intermediate-reply
    /// and optional parameter values.
    /// </summary>
    private int _timeout_in_sec;
    private sbyte _threshold;
    /// <summary>
    /// The setter stores the caller's list reference, so later changes to that list are seen
    /// through this object.
    /// </summary>
    private List<User_templates> _ref_template_list;
    private bool _enable_intermediate_replies;
    private Biofinger_control_optional_param _optional_param;

    public int Timeout_in_sec
    {
      get
      {
        return _timeout_in_sec;
      }
      set
      {
        __isset.timeout_in_sec = true;
        this._timeout_in_sec = value;
      }
    }

    public sbyte Threshold
    {
      get
      {
        return _threshold;
      }
      set
      {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    /// <summary>
    /// Assigning null still raises the flag, so a flag alone does not guarantee the list is
    /// present.
    /// </summary>
    public List<User_templates> Ref_template_list
    {
      get
      {
        return _ref_template_list;
      }
      set
      {
        __isset.ref_template_list = true;
        this._ref_template_list = value;
      }
    }

    public bool Enable_intermediate_replies
    {
      get
      {
        return _enable_intermediate_replies;
      }
      set
      {
        __isset.enable_intermediate_replies = true;
        this._enable_intermediate_replies = value;
      }
    }

    public Biofinger_control_optional_param Optional_param
    {
      get
      {
        return _optional_param;
      }
      set
      {
        __isset.optional_param = true;
        this._optional_param = value;
      }
    }


    /// <summary>
    /// Five flags, one per parameter, raised by the setters above.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool timeout_in_sec;
      public bool threshold;
      public bool ref_template_list;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    /// <summary>
    /// Leaves every parameter at its default and every flag false.
    /// </summary>
    public biofinger_authenticate_ref_args() {
    }
  }

}
