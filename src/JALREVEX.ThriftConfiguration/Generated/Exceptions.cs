// Generated-style service exceptions: each carries 1: err_code (required), as Cancelled_error does.
using System;
using Thrift;
using Thrift.Protocol;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// Generic_error carries one required field, err_code, with ID 1 and wire type I32, holding a
  /// Generic_error_code. Every class below repeats this Read and Write shape. They differ only in
  /// the struct name that Write emits and, for the last three, in using Factory_error_code as the
  /// enum.
  /// </summary>
  [Serializable]
  public class Generic_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    /// <summary>
    /// The parameterless constructor leaves Err_code at the enum's default value. Write would send
    /// that value as is, since nothing records whether Err_code was ever assigned.
    /// </summary>
    public Generic_error() {
    }

    public Generic_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Fields are consumed until the Stop marker. Only a field whose ID is 1 and whose type is I32
    /// is kept; every other field is skipped, so extra fields from the peer do not break decoding.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        // ID and type must both match: a field 1 sent as a string is skipped like an unknown
        // field, leaving isset_err_code false, so the check after the loop throws. If field 1
        // arrives twice, the later value overwrites the earlier one and the read still succeeds.
        if (field.ID == 1 && field.Type == TType.I32) {
          // The cast accepts any 32-bit value; a value such as 9999 is stored even when no
          // Generic_error_code member has it.
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required check runs only after ReadStructEnd, so on failure the whole struct has
      // already been consumed and the stream sits at whatever follows it, while Err_code keeps the
      // value it had before Read.
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Field 1 is written unconditionally, then the Stop marker. Because Read needs exactly this
    /// field, a Write followed by a Read restores the same Err_code, for example 3 in and 3 out.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Generic_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Read ignores the struct name returned by ReadStructBegin, so identical bytes decode into any
  /// of these single-field classes. Which exception a payload becomes depends entirely on the type
  /// the caller reads it into.
  /// </summary>
  [Serializable]
  public class Invalid_argument_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Invalid_argument_error() {
    }

    public Invalid_argument_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Trace: fields (ID 2, I32 7), then (ID 1, I32 3), then Stop. The ID 2 field is skipped,
    /// Err_code becomes 3, isset_err_code turns true, and Read returns without throwing.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The struct name goes to WriteStructBegin; protocols that do not transmit struct names, such
    /// as the binary protocol, put only the field and the Stop marker on the wire.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Invalid_argument_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Err_code is a plain auto-property with no validation, so any Generic_error_code value, named
  /// or not, can be set and later written.
  /// </summary>
  [Serializable]
  public class File_inexistent_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public File_inexistent_error() {
    }

    public File_inexistent_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// A struct holding only the Stop marker leaves the loop at once. The required check then
    /// throws INVALID_DATA with Err_code untouched.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("File_inexistent_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The (int) cast writes the enum's underlying number, so the receiver sees the numeric
      // member value, never its name.
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class File_too_large_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public File_too_large_error() {
    }

    public File_too_large_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// TProtocolUtil.Skip consumes the entire value of a skipped field, including nested structs,
    /// lists and maps, so the loop resumes at the next field header however large the ignored field
    /// is.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("File_too_large_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class Invalid_file_extension_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Invalid_file_extension_error() {
    }

    public Invalid_file_extension_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// No isset flag outlives Read; whether err_code was present is known only from Read returning
    /// instead of throwing.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Invalid_file_extension_error"));
      TField field = new TField();
      // The field name is set for protocols that carry names. Binary and compact protocols send
      // only the ID and the type, and those two are what Read matches on.
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class Out_of_memory_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Out_of_memory_error() {
    }

    public Out_of_memory_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Err_code is not cleared at the start. Reading into a reused instance therefore replaces it
    /// only when a valid field 1 arrives; if the field is absent, Read throws and the old value
    /// stays.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Out_of_memory_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Same layout as Generic_error. Unlike Config_inexistent_parameter_error, no class in this file
  /// overrides ToString, so no formatted text of Err_code is built here.
  /// </summary>
  [Serializable]
  public class Ethernet_configuration_failed : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Ethernet_configuration_failed() {
    }

    public Ethernet_configuration_failed(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          // isset_err_code is set only at this point, so it records a matching field 1, not merely
          // that some field appeared.
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// WriteStructBegin and WriteStructEnd bracket the field and the Stop marker; Read's loop on
    /// the other side depends on that Stop marker to end.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Ethernet_configuration_failed"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Read and Write here mirror Generic_error line for line. The classes share no helper, so a
  /// change to the field layout has to be made in each class separately.
  /// </summary>
  [Serializable]
  public class Ethernet_config_not_found : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Ethernet_config_not_found() {
    }

    public Ethernet_config_not_found(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          // Negative values pass the cast as well: -1 becomes a Generic_error_code holding -1.
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Ethernet_config_not_found"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class WIFI_module_not_connected : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public WIFI_module_not_connected() {
    }

    public WIFI_module_not_connected(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// A field with ID 1 but type I64 is skipped rather than narrowed, so a peer that sends a
    /// 64-bit code makes Read throw INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("WIFI_module_not_connected"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class DB_full_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public DB_full_error() {
    }

    public DB_full_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop test comes before any ID test, so a Stop marker ends the loop whatever ID
        // accompanies it.
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("DB_full_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Unlike Config_inexistent_parameter_error, this class carries only err_code, with no parameter
  /// name at ID 2. A field 2 arriving here is skipped, not rejected.
  /// </summary>
  [Serializable]
  public class Config_invalid_value_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Config_invalid_value_error() {
    }

    public Config_invalid_value_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Config_invalid_value_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Example: an Err_code holding 5 is sent as I32 5 under ID 1, followed by the Stop marker.
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class Invalid_schedule_index : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Invalid_schedule_index() {
    }

    public Invalid_schedule_index(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Read returns nothing; the decoded code is read back from Err_code after the call. A throw
    /// means no matching field 1 was read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Invalid_schedule_index"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// This class also uses Generic_error_code, so its err_code values share one numbering with the
  /// other Generic_error_code exceptions in this file.
  /// </summary>
  [Serializable]
  public class Job_code_list_data_invalid : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Job_code_list_data_invalid() {
    }

    public Job_code_list_data_invalid(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        // Skipped fields still consume their bytes. A mistyped field 1 followed by a correct field
        // 1 therefore ends with isset_err_code true and the correct value stored.
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Job_code_list_data_invalid"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  [Serializable]
  public class Job_code_list_array_full : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Job_code_list_array_full() {
    }

    public Job_code_list_array_full(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// A successful Read consumes exactly one struct (its begin, the fields, the Stop marker and
    /// its end), leaving the stream at the next value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Job_code_list_array_full"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Despite the name, no length value travels with this struct; it holds only err_code.
  /// </summary>
  [Serializable]
  public class Invalid_job_code_array_length : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public Invalid_job_code_array_length() {
    }

    public Invalid_job_code_array_length(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Generic_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Invalid_job_code_array_length"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Here Err_code is a Factory_error_code instead of a Generic_error_code. The wire form is
  /// unchanged (ID 1, I32), so the same bytes decode into either enum; only the declared property
  /// type decides how the integer is interpreted.
  /// </summary>
  [Serializable]
  public class Fac_firmware_upgrade_incompatible_version_error : TException, TBase
  {
    public Factory_error_code Err_code { get; set; }

    public Fac_firmware_upgrade_incompatible_version_error() {
    }

    public Fac_firmware_upgrade_incompatible_version_error(Factory_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          // The cast into Factory_error_code accepts any 32-bit value, just as the
          // Generic_error_code casts above do.
          Err_code = (Factory_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Fac_firmware_upgrade_incompatible_version_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// Same Factory_error_code layout as the version error; only the struct name passed to
  /// WriteStructBegin differs.
  /// </summary>
  [Serializable]
  public class Fac_firmware_upgrade_incompatible_product_error : TException, TBase
  {
    public Factory_error_code Err_code { get; set; }

    public Fac_firmware_upgrade_incompatible_product_error() {
    }

    public Fac_firmware_upgrade_incompatible_product_error(Factory_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Factory_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Fac_firmware_upgrade_incompatible_product_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

  /// <summary>
  /// This is the last of the three Factory_error_code classes. Its Read and Write match the two
  /// before it except for the struct name.
  /// </summary>
  [Serializable]
  public class Fac_firmware_upgrade_incompatible_hardware_revision_error : TException, TBase
  {
    public Factory_error_code Err_code { get; set; }

    public Fac_firmware_upgrade_incompatible_hardware_revision_error() {
    }

    public Fac_firmware_upgrade_incompatible_hardware_revision_error(Factory_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// Trace: a struct with (ID 1, String) and then Stop skips the string, never sets
    /// isset_err_code, and throws INVALID_DATA after ReadStructEnd.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        if (field.ID == 1 && field.Type == TType.I32) {
          Err_code = (Factory_error_code)iprot.ReadI32();
          isset_err_code = true;
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Write reads only the current Err_code. Calling it twice emits two identical structs, and
    /// calling it on a default instance sends the enum's default value.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.WriteStructBegin(new TStruct("Fac_firmware_upgrade_incompatible_hardware_revision_error"));
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }

}
