/*
 * Holds the containers for a fingerprint authenticate call and a fingerprint enroll call: argument
 * records that travel to the service and result records that carry back either a reply or one of
 * several error structs. The containers keep private values behind properties whose setters also
 * raise a matching flag in a nested Isset struct, and those flags decide which fields Write emits
 * and ToString prints. Read walks incoming fields until a Stop marker, routes each by numeric
 * field ID through the setters, and skips any ID or wire type it does not expect. The field IDs
 * and wire types used in Read and Write must stay paired, or a written value will be skipped on
 * the way back in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Generic_commands {
  public partial class biofinger_authenticate_ref_args : TBase
  {
    /// <summary>
    /// One flag per argument field. Write and ToString consult these flags rather than the values,
    /// so a field left at its default is still sent when its flag is true and omitted when it is
    /// false.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool timeout_in_sec;
      public bool threshold;
      public bool ref_template_list;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    /// <summary>
    /// Fills this instance from iprot until the Stop marker. Each field is dispatched by its ID, so
    /// wire order does not matter, and if the same ID arrives twice the later value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop is the only exit from the loop; Write always ends a struct with one.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped, not converted, so the property
            // keeps whatever value it had before.
            if (field.Type == TType.I32) {
              Timeout_in_sec = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              // Thrift's byte type is signed, so Threshold holds values from -128 to 127.
              Threshold = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so reading twice into the same instance
                // does not append. The element count comes from the list header; a count of zero
                // still leaves an empty, assigned list.
                Ref_template_list = new List<User_templates>();
                // The element type in the header is not checked here; each element is read as a
                // User_templates struct.
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  User_templates _elem2;
                  _elem2 = new User_templates();
                  // Each element consumes its own nested struct from the stream, so elements are
                  // read strictly one after another in header order.
                  _elem2.Read(iprot);
                  Ref_template_list.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Enable_intermediate_replies = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              // A new nested object is created before reading, so nothing from an earlier
              // Optional_param carries over.
              Optional_param = new Biofinger_control_optional_param();
              Optional_param.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, so a peer may send extra fields without breaking this
          // parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, skipped ones included, to keep the protocol's field
        // framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ascending ID order and closes with a Stop marker. One TField is
    /// reused, with its name, type and ID overwritten before each field is started.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_authenticate_ref_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Value-type fields need only their flag, so a flagged timeout of 0 is still written.
      if (__isset.timeout_in_sec) {
        field.Name = "timeout_in_sec";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Timeout_in_sec);
        oprot.WriteFieldEnd();
      }
      if (__isset.threshold) {
        field.Name = "threshold";
        field.Type = TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Threshold);
        oprot.WriteFieldEnd();
      }
      // Reference fields need both the flag and a non-null value; a flagged null list is left out
      // entirely rather than written as empty.
      if (Ref_template_list != null && __isset.ref_template_list) {
        field.Name = "ref_template_list";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current count; an empty list writes a
          // count of zero and no elements.
          oprot.WriteListBegin(new TList(TType.Struct, Ref_template_list.Count));
          foreach (User_templates _iter3 in Ref_template_list)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.enable_intermediate_replies) {
        field.Name = "enable_intermediate_replies";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Enable_intermediate_replies);
        oprot.WriteFieldEnd();
      }
      if (Optional_param != null && __isset.optional_param) {
        field.Name = "optional_param";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        Optional_param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Read loops until it sees this marker, so it must close every struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints flagged fields as "Name: value" pairs joined by commas; with only a timeout of 10 and
    /// a threshold of 5 flagged the result is biofinger_authenticate_ref_args(Timeout_in_sec: 10,
    /// Threshold: 5).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("biofinger_authenticate_ref_args(");
      bool __first = true;
      if (__isset.timeout_in_sec) {
        // __first suppresses the separator before whichever field happens to be printed first.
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
      if (Ref_template_list != null && __isset.ref_template_list) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ref_template_list: ");
        // Append(object) calls List<T>.ToString, which yields the list's type name rather than its
        // elements.
        __sb.Append(Ref_template_list);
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

  [Serializable]
  public partial class biofinger_authenticate_ref_result : TBase
  {
    /// <summary>
    /// _success holds the normal reply; each of the seven fields after it holds one kind of error
    /// that can come back instead.
    /// </summary>
    private Biofinger_control_operation_reply _success;
    private Unsupported_format_error _unsupported_format_xcept;
    private Incompatible_ref_error _incomptible_ref_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private Misplaced_finger_error _misplaced_finger_xcept;
    private Generic_error _generic_xcept;
    /// <summary>
    /// Raised by the property setters below and read by Write and ToString to decide which slots
    /// count as present.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool unsupported_format_xcept;
      public bool incomptible_ref_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool misplaced_finger_xcept;
      public bool generic_xcept;
    }

    public Biofinger_control_operation_reply Success
    {
      get
      {
        return _success;
      }
      set
      {
        // The flag is raised even when value is null, which is why Write and ToString also test
        // for null.
        __isset.success = true;
        this._success = value;
      }
    }

    public Unsupported_format_error Unsupported_format_xcept
    {
      get
      {
        return _unsupported_format_xcept;
      }
      set
      {
        __isset.unsupported_format_xcept = true;
        this._unsupported_format_xcept = value;
      }
    }

    public Incompatible_ref_error Incomptible_ref_xcept
    {
      get
      {
        return _incomptible_ref_xcept;
      }
      set
      {
        __isset.incomptible_ref_xcept = true;
        this._incomptible_ref_xcept = value;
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
    /// Field 0 carries the reply and IDs 1 to 7 the error structs; all are nested structs, so any
    /// other wire type at these IDs is skipped. If a stream carries several of them, each is stored
    /// and flagged.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 0:
            if (field.Type == TType.Struct) {
              // The property is assigned before the nested Read, so the success flag is already
              // raised if that Read throws partway through.
              Success = new Biofinger_control_operation_reply();
              Success.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == TType.Struct) {
              Unsupported_format_xcept = new Unsupported_format_error();
              Unsupported_format_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Incomptible_ref_xcept = new Incompatible_ref_error();
              Incomptible_ref_xcept.Read(iprot);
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
    /// Unlike the argument writers this is an else-if chain, so at most one field is written: the
    /// first flagged one in ID order 0 to 7. If that first flagged field holds null, nothing is
    /// written and later flags are not consulted; with success flagged but null and Timeout_xcept
    /// set, the output is an empty struct.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_authenticate_ref_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // Success is tested first, so a result flagged as both success and an error is written as
      // success only.
      if (this.__isset.success) {
        if (Success != null) {
          field.Name = "Success";
          field.Type = TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.unsupported_format_xcept) {
        if (Unsupported_format_xcept != null) {
          field.Name = "Unsupported_format_xcept";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Unsupported_format_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.incomptible_ref_xcept) {
        if (Incomptible_ref_xcept != null) {
          field.Name = "Incomptible_ref_xcept";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Incomptible_ref_xcept.Write(oprot);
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
      // Written even when no field was, giving an empty struct that Read accepts with every slot
      // left null.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, this prints every flagged non-null field, so it can show several outcomes
    /// where Write would send only one.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("biofinger_authenticate_ref_result(");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (Unsupported_format_xcept != null && __isset.unsupported_format_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Unsupported_format_xcept: ");
        __sb.Append(Unsupported_format_xcept== null ? "<null>" : Unsupported_format_xcept.ToString());
      }
      if (Incomptible_ref_xcept != null && __isset.incomptible_ref_xcept) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Incomptible_ref_xcept: ");
        __sb.Append(Incomptible_ref_xcept== null ? "<null>" : Incomptible_ref_xcept.ToString());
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
  public partial class biofinger_enroll_args : TBase
  {
    /// <summary>
    /// _database_id and _nb_of_finger are signed bytes matching Thrift's byte wire type, so their
    /// range is -128 to 127.
    /// </summary>
    private sbyte _database_id;
    private int _timeout_in_sec;
    private Enrollment_type _enrollment_type;
    private sbyte _nb_of_finger;
    private string _user_id_UTF8;
    private User_DB_record _user_fields;
    private bool _enable_intermediate_replies;
    private Biofinger_enroll_optional_param _optional_param;
    /// <summary>
    /// Raised by each property setter below and consulted by Write and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool database_id;
      public bool timeout_in_sec;
      public bool enrollment_type;
      public bool nb_of_finger;
      public bool user_id_UTF8;
      public bool user_fields;
      public bool enable_intermediate_replies;
      public bool optional_param;
    }

    public sbyte Database_id
    {
      get
      {
        return _database_id;
      }
      set
      {
        // Any assignment, including 0, marks the field as present for Write.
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

    /// 
    /// <summary>
    /// 
    /// @see Enrollment_type
    /// </summary>
    public Enrollment_type Enrollment_type
    {
      get
      {
        return _enrollment_type;
      }
      set
      {
        __isset.enrollment_type = true;
        this._enrollment_type = value;
      }
    }

    public sbyte Nb_of_finger
    {
      get
      {
        return _nb_of_finger;
      }
      set
      {
        __isset.nb_of_finger = true;
        this._nb_of_finger = value;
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
        // The flag is raised even for null, so Write and ToString also test the string for null.
        __isset.user_id_UTF8 = true;
        this._user_id_UTF8 = value;
      }
    }

    public User_DB_record User_fields
    {
      get
      {
        return _user_fields;
      }
      set
      {
        __isset.user_fields = true;
        this._user_fields = value;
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

    public Biofinger_enroll_optional_param Optional_param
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
    /// Reads up to eight fields with IDs 1 to 8 through the property setters, which raises each
    /// field's flag as it arrives; unknown IDs and mismatched wire types are skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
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
            if (field.Type == TType.I32) {
              // The cast does not validate, so an integer outside the enum's declared members is
              // stored as is and written back unchanged.
              Enrollment_type = (Enrollment_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Byte) {
              Nb_of_finger = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              // The string is decoded by the protocol; a field whose wire type is not String is
              // skipped and leaves User_id_UTF8 untouched.
              User_id_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              // A new record is created for each read so no earlier User_fields state survives.
              User_fields = new User_DB_record();
              User_fields.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              Enable_intermediate_replies = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              Optional_param = new Biofinger_enroll_optional_param();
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
    /// Writes flagged fields in ascending ID order from 1 to 8, followed by the Stop marker Read
    /// waits for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("biofinger_enroll_args");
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
      if (__isset.enrollment_type) {
        field.Name = "enrollment_type";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its underlying integer, mirroring the cast in Read.
        oprot.WriteI32((int)Enrollment_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.nb_of_finger) {
        field.Name = "nb_of_finger";
        field.Type = TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Nb_of_finger);
        oprot.WriteFieldEnd();
      }
      // A flagged null string is left out rather than written as empty.
      if (User_id_UTF8 != null && __isset.user_id_UTF8) {
        field.Name = "user_id_UTF8";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_id_UTF8);
        oprot.WriteFieldEnd();
      }
      if (User_fields != null && __isset.user_fields) {
        field.Name = "user_fields";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        User_fields.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.enable_intermediate_replies) {
        field.Name = "enable_intermediate_replies";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Enable_intermediate_replies);
        oprot.WriteFieldEnd();
      }
      if (Optional_param != null && __isset.optional_param) {
        field.Name = "optional_param";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Optional_param.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Always written, even when no field was flagged, so Read on the other end can end its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints flagged fields, with reference fields also required to be non-null, as
    /// comma-separated "Name: value" pairs in ID order.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("biofinger_enroll_args(");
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
      if (__isset.enrollment_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Enrollment_type: ");
        // Appending the enum prints its member name for a declared value and the bare number
        // otherwise.
        __sb.Append(Enrollment_type);
      }
      if (__isset.nb_of_finger) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Nb_of_finger: ");
        __sb.Append(Nb_of_finger);
      }
      if (User_id_UTF8 != null && __isset.user_id_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User_id_UTF8: ");
        __sb.Append(User_id_UTF8);
      }
      if (User_fields != null && __isset.user_fields) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User_fields: ");
        __sb.Append(User_fields== null ? "<null>" : User_fields.ToString());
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

  [Serializable]
  public partial class biofinger_enroll_result : TBase
  {
    /// <summary>
    /// _success holds the enrollment reply; each of the ten fields after it holds one kind of error
    /// that can come back instead.
    /// </summary>
    private Biofinger_enroll_operation_reply _success;
    private Incompatible_ref_error _incompatbile_ref_xcept;
    private Timeout_error _timeout_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Cancelled_error _cancelled_xcept;
    private DB_duplicate_record_error _duplicate_record_xcept;
    private DB_full_error _DB_full_xcept;
    private User_DB_unavailable_field _unavailable_field_xcept;
    private Duplicated_finger_error _duplicated_finger_xcept;
    private Generic_error _generic_xcept;
    private SD_card_not_found _sd_card_not_found_xcept;
    /// <summary>
    /// One flag per slot, raised by the matching property setter whenever that slot is assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool incompatbile_ref_xcept;
      public bool timeout_xcept;
      public bool invalid_argument_xcept;
      public bool cancelled_xcept;
      public bool duplicate_record_xcept;
      public bool DB_full_xcept;
      public bool unavailable_field_xcept;
      public bool duplicated_finger_xcept;
      public bool generic_xcept;
      public bool sd_card_not_found_xcept;
    }

    public Biofinger_enroll_operation_reply Success
    {
      get
      {
        return _success;
      }
      set
      {
        // The flag goes up even when value is null, so a consumer needs to test the value as well
        // as the flag.
        __isset.success = true;
        this._success = value;
      }
    }

    public Incompatible_ref_error Incompatbile_ref_xcept
    {
      get
      {
        return _incompatbile_ref_xcept;
      }
      set
      {
        __isset.incompatbile_ref_xcept = true;
        this._incompatbile_ref_xcept = value;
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

    public DB_duplicate_record_error Duplicate_record_xcept
    {
      get
      {
        return _duplicate_record_xcept;
      }
      set
      {
        __isset.duplicate_record_xcept = true;
        this._duplicate_record_xcept = value;
      }
    }

    public DB_full_error DB_full_xcept
    {
      get
      {
        return _DB_full_xcept;
      }
      set
      {
        __isset.DB_full_xcept = true;
        this._DB_full_xcept = value;
      }
    }

    public User_DB_unavailable_field Unavailable_field_xcept
    {
      get
      {
        return _unavailable_field_xcept;
      }
      set
      {
        __isset.unavailable_field_xcept = true;
        this._unavailable_field_xcept = value;
      }
    }

    public Duplicated_finger_error Duplicated_finger_xcept
    {
      get
      {
        return _duplicated_finger_xcept;
      }
      set
      {
        __isset.duplicated_finger_xcept = true;
        this._duplicated_finger_xcept = value;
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

    public SD_card_not_found Sd_card_not_found_xcept
    {
      get
      {
        return _sd_card_not_found_xcept;
      }
      set
      {
        // Assigning null still marks this slot as present, as with every other setter here.
        __isset.sd_card_not_found_xcept = true;
        this._sd_card_not_found_xcept = value;
      }
    }
  }

}
