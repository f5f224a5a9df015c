/*
 * Defines terminal types that serialize through a Thrift TProtocol: three exceptions that each
 * carry one required error code, a serial host configuration whose five fields are all required,
 * and structs with optional fields for serial parameters, sound and the overall terminal
 * configuration. Each Read loops over field headers until the Stop marker, picks a branch by field
 * ID, checks the wire type, and skips unknown or mistyped fields so the stream stays aligned.
 * Types with required fields track presence in local flags and throw INVALID_DATA when any is
 * missing after the struct ends. Types with optional fields keep a public __isset struct that
 * their setters turn on, and Write and ToString use it to choose which fields to emit.
 * Terminal_configuration nests Serial_params_settings and other struct types, calling their Read
 * and Write between its own field begin and end calls.
 */
#pragma warning disable 1591

using System;

namespace JALREVEX.ThriftConfiguration {
  /// <summary>
  /// Throws in case the user tries to open/read/write on the SD while the SD is not inserted.
  /// </summary>
  [Serializable]
  public class SD_card_not_found : Thrift.TException, Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Travels as field ID 1 with the I32 type. Read requires it and Write always sends it, so an
    /// instance built with the parameterless constructor serializes integer 0.
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    /// <summary>
    /// Leaves Err_code at its default, integer 0, until it is assigned or filled by Read.
    /// </summary>
    public SD_card_not_found() {
    }

    /// <summary>
    /// Chains to the parameterless constructor first, then stores the given code.
    /// </summary>
    public SD_card_not_found(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Consumes exactly one struct from the protocol, field header by field header, and fills
    /// Err_code from field 1. Any other field is discarded through Skip.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      // Set only when field 1 arrives with the I32 type. It is checked after the struct end, so a
      // stream without a usable code makes Read throw instead of returning a default.
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the field list. Breaking here means ReadFieldEnd is not called for
        // it, which matches Write emitting WriteFieldStop without a begin/end pair.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields are matched by numeric ID only. The field name in the header is never consulted,
        // so a renamed field with the same ID and type still reads.
        switch (field.ID) {
          case 1:
            // A field 1 that arrives with another type is skipped rather than cast. For example,
            // field 1 sent as a string is consumed and discarded, isset_err_code stays false, and
            // Read ends by throwing INVALID_DATA.
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any 32-bit integer, including values that match no named
              // Generic_error_code member. No range check is made here.
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Skip consumes the whole value of an unknown field, nested contents included. Without
            // it the unread bytes would be parsed as the next field header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every field except the Stop marker, pairing with the ReadFieldBegin above.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The check comes after ReadStructEnd so that the whole struct is consumed even when it
      // fails. A repeated field 1 just overwrites the earlier value and still counts as present.
      if (!isset_err_code)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits the struct header, then field 1 as an I32, then the stop marker. The single TField
    /// instance only describes the header passed to WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SD_card_not_found");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "err_code";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      // Closes the field list. Read loops until it sees this marker, so leaving it out would make
      // a reader run into whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appends the enum through its ToString, so a named value prints its member name and an
    /// unnamed one prints its number. For example, an undefined code 7 gives "SD_card_not_found(,
    /// Err_code: 7)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SD_card_not_found(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Throws when the default password is being used and the user tries to grant password request to a third party.
  /// </summary>
  [Serializable]
  public class Security_default_password : Thrift.TException, Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Same single required field as the SD card exception: ID 1, type I32, holding a
    /// Generic_error_code.
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    public Security_default_password() {
    }

    /// <summary>
    /// Stores the code after running the empty parameterless constructor.
    /// </summary>
    public Security_default_password(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Reads the struct to its Stop marker. It accepts field 1 only as an I32 and throws
    /// INVALID_DATA after the struct end if no such field arrived.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            // A wrongly typed field 1 goes to Skip and leaves the flag false, which leads to the
            // exception below.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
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
      // Presence is the only rule enforced. Any integer value, including 0, passes.
      if (!isset_err_code)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes field 1 on every call, because the field is required and has no presence flag.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Security_default_password");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "err_code";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Output has a comma right after the opening parenthesis, followed by the code's enum name or
    /// number.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Security_default_password(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Exception that also serializes itself: it derives from Thrift.TException and carries one
  /// required I32 error code at field ID 1, read and written exactly as in the two exceptions
  /// above.
  /// </summary>
  [Serializable]
  public class Sec_obj_ID_not_found_error : Thrift.TException, Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// 
    /// <seealso cref="Generic_error_code"/>
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    /// <summary>
    /// Err_code stays at integer 0 until it is assigned or read.
    /// </summary>
    public Sec_obj_ID_not_found_error() {
    }

    public Sec_obj_ID_not_found_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Throws INVALID_DATA when field 1 is absent or arrives with a type other than I32. Unknown
    /// fields are skipped.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Any 32-bit value is cast straight to the enum without validation.
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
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
      // Runs only after the whole struct has been consumed, so a failed read still leaves the
      // protocol positioned after this struct.
      if (!isset_err_code)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct header, field 1 and the stop marker in that order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Sec_obj_ID_not_found_error");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "err_code";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the code by its enum name when one is defined, otherwise by its number.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Sec_obj_ID_not_found_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Serial host configuration.
  /// </summary>
  [Serializable]
  public class Serial_host_config : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Field ID 1. All five properties of this type are required on read and always written,
    /// regardless of whether they were ever assigned.
    /// </summary>
    public Baud_rate Baud { get; set; }

    /// <summary>
    /// 
    /// <seealso cref="Communication_system_type"/>
    /// </summary>
    public Communication_system_type Communication_system { get; set; }

    /// <summary>
    /// 
    /// <seealso cref="Data_bits"/>
    /// </summary>
    public Data_bits Char_size { get; set; }

    /// <summary>
    /// 
    /// <seealso cref="Parity_bits"/>
    /// </summary>
    public Parity_bits Parity { get; set; }

    public Stop_bits Stopbits { get; set; }

    /// <summary>
    /// Leaves every enum at integer 0. Write would still send those zeros, because this type has no
    /// presence tracking.
    /// </summary>
    public Serial_host_config() {
    }

    /// <summary>
    /// Assigns all five settings in field order after running the empty parameterless constructor.
    /// </summary>
    public Serial_host_config(Baud_rate baud, Communication_system_type communication_system, Data_bits char_size, Parity_bits parity, Stop_bits stopbits) : this() {
      this.Baud = baud;
      this.Communication_system = communication_system;
      this.Char_size = char_size;
      this.Parity = parity;
      this.Stopbits = stopbits;
    }

    /// <summary>
    /// Fills the five fields by ID (1 baud, 2 communication system, 3 char size, 4 parity, 5 stop
    /// bits), each expected as an I32, and skips everything else. Fields may arrive in any order.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      // One flag per required field. All five must end up true or Read throws after the struct
      // end.
      bool isset_baud = false;
      bool isset_communication_system = false;
      bool isset_char_size = false;
      bool isset_parity = false;
      bool isset_stopbits = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Any integer is cast to Baud_rate as is. No check ties it to a named rate.
              Baud = (Baud_rate)iprot.ReadI32();
              isset_baud = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The wire order is ID 2 for the communication system, unlike Serial_params_settings,
            // where the same enum sits at ID 5.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Communication_system = (Communication_system_type)iprot.ReadI32();
              isset_communication_system = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Char size is field 3 here but field 2 in Serial_params_settings, so the two types
            // are not interchangeable on the wire.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Char_size = (Data_bits)iprot.ReadI32();
              isset_char_size = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Parity = (Parity_bits)iprot.ReadI32();
              isset_parity = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Stop bits are field 5 here and field 4 in Serial_params_settings.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Stopbits = (Stop_bits)iprot.ReadI32();
              isset_stopbits = true;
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
      // The checks run in field order, and each throws the same INVALID_DATA code, so the
      // exception does not say which field was missing. For example, a stream carrying only fields
      // 1 to 4 fails at the stopbits check.
      if (!isset_baud)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_communication_system)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_char_size)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_parity)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_stopbits)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all five fields unconditionally, in ID order 1 to 5, each as an I32 cast of its enum,
    /// followed by the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Serial_host_config");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for every header, with its name, type and ID overwritten
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "baud";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Baud);
      oprot.WriteFieldEnd();
      field.Name = "communication_system";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Communication_system);
      oprot.WriteFieldEnd();
      field.Name = "char_size";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Char_size);
      oprot.WriteFieldEnd();
      field.Name = "parity";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Parity);
      oprot.WriteFieldEnd();
      field.Name = "stopbits";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Stopbits);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all five fields. The string starts with a comma after the opening parenthesis, for
    /// example "Serial_host_config(, Baud: …, Stopbits: …)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Serial_host_config(");
      __sb.Append(", Baud: ");
      __sb.Append(Baud);
      __sb.Append(", Communication_system: ");
      __sb.Append(Communication_system);
      __sb.Append(", Char_size: ");
      __sb.Append(Char_size);
      __sb.Append(", Parity: ");
      __sb.Append(Parity);
      __sb.Append(", Stopbits: ");
      __sb.Append(Stopbits);
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Serial settings where every field is optional. Presence is tracked in __isset, and only fields
  /// marked present are written or printed, so a receiver can tell an unset value from a zero.
  /// </summary>
  [Serializable]
  public class Serial_params_settings : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Backing field. It is assigned only through the Baud setter, which also marks it present.
    /// </summary>
    private Baud_rate _baud;

    /// <summary>
    /// In Design Studio the minimum value is 5. But when testing through Thrift 5 did not list as a value when I queried. Also 5 it is not used by the majority of the protocols.
    /// </summary>
    private Data_bits _char_size;

    /// <summary>
    /// Backing field for Parity. Reading it directly bypasses the presence flag.
    /// </summary>
    private Parity_bits _parity;

    /// <summary>
    /// Backing field for Stop_bit, field ID 4 on the wire.
    /// </summary>
    private Stop_bits _stop_bit;

    /// <summary>
    /// 
    /// <seealso cref="Communication_system_type"/>
    /// </summary>
    private Communication_system_type _communication_system;

    /// <summary>
    /// It is only visible end editable only when the communication_system is set to RS485.
    /// </summary>
    private short _net_id;

    /// <summary>
    /// Public mutable flags. Callers can clear a flag to drop a field from Write and ToString, or
    /// set one to send the backing field's current value, which may still be integer 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      /// <summary>
      /// Each flag turns true on the first assignment through the matching property and is never
      /// turned false by this class.
      /// </summary>
      public bool baud;
      public bool char_size;
      public bool parity;
      public bool stop_bit;
      public bool communication_system;
      public bool net_id;
    }

    /// <summary>
    /// Assigning any value, including integer 0, marks baud as present so that Write sends it.
    /// </summary>
    public Baud_rate Baud {
      get {
        return _baud;
      }
      set {
        __isset.baud = true;
        this._baud = value;
      }
    }

    /// <summary>
    /// In Design Studio the minimum value is 5. But when testing through Thrift 5 did not list as a value when I queried. Also 5 it is not used by the majority of the protocols.
    /// </summary>
    public Data_bits Char_size {
      get {
        return _char_size;
      }
      set {
        __isset.char_size = true;
        this._char_size = value;
      }
    }

    /// <summary>
    /// The setter records presence before storing the value. Both steps happen on every assignment.
    /// </summary>
    public Parity_bits Parity {
      get {
        return _parity;
      }
      set {
        __isset.parity = true;
        this._parity = value;
      }
    }

    /// <summary>
    /// Stop_bit travels as field ID 4. Setting it marks it present.
    /// </summary>
    public Stop_bits Stop_bit {
      get {
        return _stop_bit;
      }
      set {
        __isset.stop_bit = true;
        this._stop_bit = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="Communication_system_type"/>
    /// </summary>
    public Communication_system_type Communication_system {
      get {
        return _communication_system;
      }
      set {
        __isset.communication_system = true;
        this._communication_system = value;
      }
    }

    /// <summary>
    /// It is only visible end editable only when the communication_system is set to RS485.
    /// </summary>
    public short Net_id {
      get {
        return _net_id;
      }
      set {
        __isset.net_id = true;
        this._net_id = value;
      }
    }


    /// <summary>
    /// Starts with all flags false, so an unmodified instance writes a struct containing only the
    /// stop marker.
    /// </summary>
    public Serial_params_settings() {
    }

    /// <summary>
    /// Reads fields by ID through the property setters, so each field that arrives with the right
    /// type is marked present. No field is required and no exception is thrown for missing ones.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      // Read never clears __isset. On a reused instance, fields set earlier stay marked present
      // even when the stream omits them, so the object ends up holding a merge of old and new
      // values.
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            // A mistyped field is skipped and its flag stays as it was. For example, baud sent as
            // an I16 leaves Baud unset on a fresh instance.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Baud = (Baud_rate)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Char_size = (Data_bits)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Parity = (Parity_bits)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Stop_bit = (Stop_bits)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Communication_system = (Communication_system_type)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Net ID must arrive as I16. An I32 on ID 6 is skipped, not widened.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Net_id = iprot.ReadI16();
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

    /// <summary>
    /// Emits only the present fields, in ID order 1 to 6, then the stop marker. With only Baud and
    /// Net_id set, the output holds fields 1 and 6.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Serial_params_settings");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The flag alone decides inclusion, so a field marked present is written even when its value
      // is the enum's zero.
      if (__isset.baud) {
        field.Name = "baud";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Baud);
        oprot.WriteFieldEnd();
      }
      if (__isset.char_size) {
        field.Name = "char_size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Char_size);
        oprot.WriteFieldEnd();
      }
      if (__isset.parity) {
        field.Name = "parity";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Parity);
        oprot.WriteFieldEnd();
      }
      if (__isset.stop_bit) {
        field.Name = "stop_bit";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Stop_bit);
        oprot.WriteFieldEnd();
      }
      if (__isset.communication_system) {
        field.Name = "communication_system";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Communication_system);
        oprot.WriteFieldEnd();
      }
      // Written with WriteI16 to match the I16 type declared in the header and expected by Read.
      if (__isset.net_id) {
        field.Name = "net_id";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Net_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists only present fields, separated by commas, with no leading comma. For example, only
    /// Parity set gives "Serial_params_settings(Parity: …)", and nothing set gives
    /// "Serial_params_settings()".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Serial_params_settings(");
      // Tracks whether a separator is needed. It stays true until the first present field is
      // appended.
      bool __first = true;
      if (__isset.baud) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Baud: ");
        __sb.Append(Baud);
      }
      if (__isset.char_size) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Char_size: ");
        __sb.Append(Char_size);
      }
      if (__isset.parity) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Parity: ");
        __sb.Append(Parity);
      }
      if (__isset.stop_bit) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Stop_bit: ");
        __sb.Append(Stop_bit);
      }
      if (__isset.communication_system) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Communication_system: ");
        __sb.Append(Communication_system);
      }
      if (__isset.net_id) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Net_id: ");
        __sb.Append(Net_id);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Optional sound settings with two fields, an activation state enum at ID 1 and an integer
  /// duration at ID 2, each tracked in __isset.
  /// </summary>
  [Serializable]
  public class Sound_config : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Backing field for the activation state. It is written only when its flag is set.
    /// </summary>
    private Sound_activation_state _sound_activation_state;

    /// <summary>
    /// This value in seconds
    /// </summary>
    private int _sound_activation_duration;

    /// <summary>
    /// Presence flags for the two fields. Write and ToString read them, and only the setters turn
    /// them on.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool sound_activation_state;
      public bool sound_activation_duration;
    }

    /// <summary>
    /// 
    /// <seealso cref="Sound_activation_state"/>
    /// </summary>
    public Sound_activation_state Sound_activation_state {
      // Returns the stored value even when it was never set, in which case it is integer 0.
      get {
        return _sound_activation_state;
      }
      set {
        __isset.sound_activation_state = true;
        this._sound_activation_state = value;
      }
    }

    /// <summary>
    /// This value in seconds
    /// </summary>
    public int Sound_activation_duration {
      get {
        return _sound_activation_duration;
      }
      // Any int is accepted, including zero or negative values. No range is enforced here.
      set {
        __isset.sound_activation_duration = true;
        this._sound_activation_duration = value;
      }
    }


    /// <summary>
    /// Both flags start false, so a fresh instance serializes as an empty struct.
    /// </summary>
    public Sound_config() {
    }

    /// <summary>
    /// Accepts field 1 and field 2 only as I32, setting them through the properties so their flags
    /// turn on. Absent fields leave the instance unchanged.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sound_activation_state = (Sound_activation_state)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The duration is stored as read, with no conversion or bounds check.
              Sound_activation_duration = iprot.ReadI32();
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

    /// <summary>
    /// Writes the state before the duration when both are present, then the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Sound_config");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.sound_activation_state) {
        field.Name = "sound_activation_state";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Sound_activation_state);
        oprot.WriteFieldEnd();
      }
      if (__isset.sound_activation_duration) {
        field.Name = "sound_activation_duration";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sound_activation_duration);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Comma-separated list of present fields. For example, only a duration of 30 gives
    /// "Sound_config(Sound_activation_duration: 30)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Sound_config(");
      bool __first = true;
      if (__isset.sound_activation_state) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sound_activation_state: ");
        __sb.Append(Sound_activation_state);
      }
      if (__isset.sound_activation_duration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sound_activation_duration: ");
        __sb.Append(Sound_activation_duration);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Top-level terminal configuration made of five optional nested structs, each carried as a
  /// Struct-typed field with IDs 1 to 5 and serialized by delegating to the nested type's own Read
  /// and Write.
  /// </summary>
  [Serializable]
  public class Terminal_configuration : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    /// <summary>
    /// Reference-typed backing field, so it can be null even while its presence flag is true.
    /// </summary>
    private Time_local_date_time_settings _date_time_settings;
    private IP_settings _ip_settings;
    private WIFI_settings _wifi_settings;
    private Serial_params_settings _serial_params;
    private Mobile_network_settings _mobile_nw_settings;

    /// <summary>
    /// Flags recorded by the setters. Write and ToString also require a non-null value, so a flag
    /// alone is not enough to emit a field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool date_time_settings;
      public bool ip_settings;
      public bool wifi_settings;
      public bool serial_params;
      public bool mobile_nw_settings;
    }

    /// <summary>
    /// Assigning null still turns the flag on, but the null check in Write then leaves the field
    /// out.
    /// </summary>
    public Time_local_date_time_settings Date_time_settings {
      get {
        return _date_time_settings;
      }
      set {
        __isset.date_time_settings = true;
        this._date_time_settings = value;
      }
    }

    public IP_settings Ip_settings {
      get {
        return _ip_settings;
      }
      set {
        __isset.ip_settings = true;
        this._ip_settings = value;
      }
    }

    public WIFI_settings Wifi_settings {
      get {
        return _wifi_settings;
      }
      set {
        __isset.wifi_settings = true;
        this._wifi_settings = value;
      }
    }

    /// <summary>
    /// Holds a Serial_params_settings whose own __isset flags decide which serial fields appear
    /// inside this struct's field 4.
    /// </summary>
    public Serial_params_settings Serial_params {
      get {
        return _serial_params;
      }
      set {
        __isset.serial_params = true;
        this._serial_params = value;
      }
    }

    public Mobile_network_settings Mobile_nw_settings {
      get {
        return _mobile_nw_settings;
      }
      set {
        __isset.mobile_nw_settings = true;
        this._mobile_nw_settings = value;
      }
    }


    /// <summary>
    /// All five nested references start null and all flags false.
    /// </summary>
    public Terminal_configuration() {
    }

    /// <summary>
    /// For each Struct-typed field it creates a fresh nested instance, assigns it through the
    /// property (turning its flag on), and lets it read itself from the same protocol. A field with
    /// the wrong type is skipped, so the property keeps whatever it held before.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new instance is assigned before its Read runs. If the nested Read throws, the
              // property already holds a partly filled object marked present.
              Date_time_settings = new Time_local_date_time_settings();
              Date_time_settings.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Ip_settings = new IP_settings();
              Ip_settings.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Wifi_settings = new WIFI_settings();
              Wifi_settings.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A fresh Serial_params_settings is created each time, so serial values from before
              // this Read are replaced, not merged.
              Serial_params = new Serial_params_settings();
              Serial_params.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Mobile_nw_settings = new Mobile_network_settings();
              Mobile_nw_settings.Read(iprot);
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

    /// <summary>
    /// Writes each nested struct that is both non-null and flagged, in ID order 1 to 5, then the
    /// stop marker. An instance with nothing set writes only the struct header and the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Terminal_configuration");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both conditions are needed: the flag alone would allow a null reference to reach Write,
      // and a non-null value without the flag could only come from unflagged state.
      if (Date_time_settings != null && __isset.date_time_settings) {
        field.Name = "date_time_settings";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested struct writes its own header, fields and stop marker between this field's
        // begin and end calls.
        Date_time_settings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Ip_settings != null && __isset.ip_settings) {
        field.Name = "ip_settings";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Ip_settings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Wifi_settings != null && __isset.wifi_settings) {
        field.Name = "wifi_settings";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Wifi_settings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Serial_params != null && __isset.serial_params) {
        field.Name = "serial_params";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Serial_params.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Mobile_nw_settings != null && __isset.mobile_nw_settings) {
        field.Name = "mobile_nw_settings";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        Mobile_nw_settings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints only the nested structs that are non-null and flagged, comma-separated, each through
    /// its own ToString.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Terminal_configuration(");
      bool __first = true;
      if (Date_time_settings != null && __isset.date_time_settings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Date_time_settings: ");
        // The null fallback cannot trigger here, because the enclosing condition already requires
        // a non-null value.
        __sb.Append(Date_time_settings== null ? "<null>" : Date_time_settings.ToString());
      }
      if (Ip_settings != null && __isset.ip_settings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ip_settings: ");
        __sb.Append(Ip_settings== null ? "<null>" : Ip_settings.ToString());
      }
      if (Wifi_settings != null && __isset.wifi_settings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Wifi_settings: ");
        __sb.Append(Wifi_settings== null ? "<null>" : Wifi_settings.ToString());
      }
      if (Serial_params != null && __isset.serial_params) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Serial_params: ");
        __sb.Append(Serial_params== null ? "<null>" : Serial_params.ToString());
      }
      if (Mobile_nw_settings != null && __isset.mobile_nw_settings) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mobile_nw_settings: ");
        __sb.Append(Mobile_nw_settings== null ? "<null>" : Mobile_nw_settings.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 1591
