/*
 * Defines the Thrift wire structures for a factory command service. These are an exception
 * carrying an error code and a parameter name, the service interface, and argument/result pairs
 * that move one call's inputs and its possible errors over a TProtocol. Each struct reads by
 * looping over fields until the Stop marker, dispatching on field ID and skipping unknown IDs or
 * mismatched types. It writes its fields in ID order, followed by a Stop marker. Optional fields
 * depend on Isset flags raised by the property setters, so Write and ToString emit a field only
 * when it was assigned and is non-null, and a result struct writes at most one exception per
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// A Thrift exception that is also a TBase struct, so it can be thrown in process and also
/// serialized into a reply; unlike the optional fields elsewhere here, both of its fields are
/// required when read.
/// </summary>
[Serializable]
public class Config_inexistent_parameter_error : TException, TBase
{
  /// <summary>
  /// Carried on the wire as an I32 and cast back to the enum on read, so a number that matches no
  /// named enum value is still stored here unchanged.
  /// </summary>
  public Generic_error_code Err_code { get; set; }

  /// <summary>
  /// Sent as a Thrift string under field ID 2; it is required, so a reader rejects any message that
  /// lacks it.
  /// </summary>
  public string Parameter_name_UTF8 { get; set; }

  /// <summary>
  /// Leaves both properties at their defaults; an instance made this way is normally filled by Read
  /// or by the setters before use.
  /// </summary>
  public Config_inexistent_parameter_error()
  {
  }

  /// <summary>
  /// Chains to the parameterless constructor first, then assigns both required values so the
  /// instance is ready for Write.
  /// </summary>
  public Config_inexistent_parameter_error(Generic_error_code err_code, string parameter_name_UTF8) : this()
  {
    this.Err_code = err_code;
    this.Parameter_name_UTF8 = parameter_name_UTF8;
  }

  /// <summary>
  /// Local flags record whether each required field arrived; they are checked only after
  /// ReadStructEnd, so the whole struct is consumed from the protocol before a missing field is
  /// reported.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    bool isset_err_code = false;
    bool isset_parameter_name_UTF8 = false;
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
          // A field with ID 1 but a type other than I32 is skipped and leaves the flag false, so
          // Read ends in an exception just as if the field were absent.
          if (field.Type == TType.I32) {
            Err_code = (Generic_error_code)iprot.ReadI32();
            isset_err_code = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Parameter_name_UTF8 = iprot.ReadString();
            isset_parameter_name_UTF8 = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped rather than rejected, so a peer that sends extra fields
        // does not break this reader.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // Example: a message carrying only field 2 sets the name, reaches Stop, then throws
    // INVALID_DATA here because the error code never arrived.
    if (!isset_err_code)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_parameter_name_UTF8)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Writes both fields unconditionally, ID 1 and then ID 2, and ends with the Stop marker that
  /// terminates the Read loop on the receiving side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Config_inexistent_parameter_error");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "err_code";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32((int)Err_code);
    oprot.WriteFieldEnd();
    field.Name = "parameter_name_UTF8";
    field.Type = TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Parameter_name_UTF8);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Formats both properties for diagnostics; the enum prints its name when the value matches a
  /// defined member and its number otherwise.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Config_inexistent_parameter_error(");
    __sb.Append(", Err_code: ");
    __sb.Append(Err_code);
    __sb.Append(", Parameter_name_UTF8: ");
    __sb.Append(Parameter_name_UTF8);
    __sb.Append(")");
    return __sb.ToString();
  }

}

public partial class Factory_commands {
  /// <summary>
  /// The service contract shared by the client and the handler; it inherits every call in
  /// Generic_commands.Iface and adds the factory calls, each of which travels as an args struct and
  /// comes back as a result struct like the pairs below.
  /// </summary>
  public interface Iface : Generic_commands.Iface {
    /// <summary>
    /// The info types are passed as a THashSet, so duplicate entries collapse before the request is
    /// sent.
    /// </summary>
    Factory_info factory_get_info(Factory_board_type board_type, THashSet<Factory_info_type> info_type);
    void factory_set_info(Factory_board_type board_type, Factory_info parameter);
    void factory_erase_info(Factory_board_type board_type, THashSet<Factory_info_type> parameter_list);
    void factory_sensor_write_parameter(Factory_sensor_parameter_type parameter_type, byte[] data);
    byte[] factory_sensor_read_parameter(Factory_sensor_parameter_type parameter_type);
    void MMI_set_leds(MMI_LED_state leds_state);
    bool factory_test_LCD_calibration();
    byte[] factory_read_external_device(Factory_external_device device_type, string filename);
    void factory_write_external_device(Factory_external_device device_type, string filename, byte[] data);
    void factory_write_LCD_calibration(byte[] data);
    byte[] factory_read_LCD_calibration();
    Factory_GPIO_state factory_get_GPIO_state(Factory_GPIO_index GPIO_index);
    void factory_set_GPO_state(Factory_GPIO_index GPO_index, Factory_GPIO_state GPO_state, int duration_in_ms);
    bool factory_check_wiegand(int timeout_in_sec);
    void license_remove(string license_name);
    void license_remove_all();
    /// <summary>
    /// Returns the captured audio as a raw byte array; the duration and frame rate are plain ints
    /// with no range check in this interface.
    /// </summary>
    byte[] factory_read_microphone(int duration_in_sec, int frame_rate_in_Hz);
    bool factory_check_serial(int timeout_in_sec);
    Anti_intrusion_switch_state factory_get_anti_intrusion_switch_state();
    Factory_Wiegand_LED_state factory_wiegand_LED_out_get_state(int timeout_in_sec);
    string factory_COTS_get_version();
    Dictionary<string,string> factory_config_params_get_all();
    /// <summary>
    /// Fuse addresses and values are exchanged as enum keys mapped to int values; the read takes a
    /// set of addresses and the write takes a whole map.
    /// </summary>
    Dictionary<Factory_fuse_imx6,int> factory_read_fuse(THashSet<Factory_fuse_imx6> list_fuse_address);
    void factory_write_fuse(Dictionary<Factory_fuse_imx6,int> secure_fuse);
    Factory_upgrade_policy_status upgrade_load_policy(byte[] file_data);
    void start_upgrade();
    bool factory_calibrate_LCD();
    List<Touchpoint_coordinate> factory_retrieve_touchpoints(int no_touchpoint, int duration_in_sec);
    void factory_certificate_image_store(byte[] picture_data);
    void factory_test_MMI(MMI MMIs);
    void start_upgrade_via_USB(string path_to_upgrade_pkg);
  }

  /// <summary>
  /// Carries the single MMI argument of factory_test_MMI as a struct field with ID 1.
  /// </summary>
  [Serializable]
  public class factory_test_MMI_args : TBase
  {
    private MMI _MMIs;

    /// <summary>
    /// The setter raises the Isset flag even when assigning null; Write and ToString then still
    /// skip the field because they also test for null.
    /// </summary>
    public MMI MMIs
    {
      get
      {
        return _MMIs;
      }
      set
      {
        __isset.MMIs = true;
        this._MMIs = value;
      }
    }


    /// <summary>
    /// Tracks which properties have been assigned through their setters; being a struct, it starts
    /// with every flag false and is copied along with the instance.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool MMIs;
    }

    public factory_test_MMI_args() {
    }

    /// <summary>
    /// The nested MMI is read into a fresh instance by delegating to its own Read, and assigning it
    /// through the setter marks it as set.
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
            if (field.Type == TType.Struct) {
              MMIs = new MMI();
              MMIs.Read(iprot);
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("factory_test_MMI_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both the flag and a non-null value are required, so an args struct whose argument was
      // never assigned writes only the Stop marker.
      if (MMIs != null && __isset.MMIs)
      {
        field.Name = "MMIs";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        MMIs.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The __first flag places a comma only between printed fields; with one field the output is
    /// factory_test_MMI_args(MMIs: ...) when set, or factory_test_MMI_args() when not.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("factory_test_MMI_args(");
      bool __first = true;
      if (MMIs != null && __isset.MMIs)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MMIs: ");
        __sb.Append(MMIs== null ? "<null>" : MMIs.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Reply for factory_test_MMI: the call returns no value, so the result holds only two exception
  /// slots, with IDs 1 and 2.
  /// </summary>
  [Serializable]
  public class factory_test_MMI_result : TBase
  {
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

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
    /// One flag per exception slot, raised by the matching setter; Write tests these flags in ID
    /// order to choose what goes on the wire.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public factory_test_MMI_result() {
    }

    /// <summary>
    /// Each exception is read into a new instance through its own Read; a reply carrying neither
    /// leaves both slots null, which is how a successful void call arrives.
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
            if (field.Type == TType.Struct) {
              Invalid_argument_xcept = new Invalid_argument_error();
              Invalid_argument_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("factory_test_MMI_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      // Only the first flagged slot in ID order is considered. Example: with both flags true, only
      // Invalid_argument_xcept is written; if that flag is true but the value is null, nothing is
      // written even when Generic_xcept is set.
      if (this.__isset.invalid_argument_xcept) {
        if (Invalid_argument_xcept != null) {
          field.Name = "Invalid_argument_xcept";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Invalid_argument_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.generic_xcept) {
        if (Generic_xcept != null) {
          field.Name = "Generic_xcept";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Generic_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, this lists every slot that is both flagged and non-null, so the text can show
    /// both exceptions while the wire carries only one.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("factory_test_MMI_result(");
      bool __first = true;
      if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Invalid_argument_xcept: ");
        __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept)
      {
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
  /// Carries the single string argument of start_upgrade_via_USB under field ID 1.
  /// </summary>
  [Serializable]
  public class start_upgrade_via_USB_args : TBase
  {
    private string _path_to_upgrade_pkg;

    public string Path_to_upgrade_pkg
    {
      get
      {
        return _path_to_upgrade_pkg;
      }
      set
      {
        __isset.path_to_upgrade_pkg = true;
        this._path_to_upgrade_pkg = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool path_to_upgrade_pkg;
    }

    public start_upgrade_via_USB_args() {
    }

    /// <summary>
    /// No required-field check is made, so a message without field 1 reads successfully and leaves
    /// the path null with its flag false.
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
            if (field.Type == TType.String) {
              Path_to_upgrade_pkg = iprot.ReadString();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("start_upgrade_via_USB_args");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null or unassigned path is omitted entirely, producing an empty struct with just the
      // Stop marker.
      if (Path_to_upgrade_pkg != null && __isset.path_to_upgrade_pkg)
      {
        field.Name = "path_to_upgrade_pkg";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Path_to_upgrade_pkg);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("start_upgrade_via_USB_args(");
      bool __first = true;
      if (Path_to_upgrade_pkg != null && __isset.path_to_upgrade_pkg)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Path_to_upgrade_pkg: ");
        __sb.Append(Path_to_upgrade_pkg);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Reply for start_upgrade_via_USB: the call returns no value, and the five exception slots, IDs
  /// 1 to 5, report why the upgrade was refused or failed.
  /// </summary>
  [Serializable]
  public class start_upgrade_via_USB_result : TBase
  {
    private Fac_firmware_upgrade_incompatible_version_error _incompatible_version_xcept;
    private Fac_firmware_upgrade_incompatible_product_error _incompatible_product_xcept;
    private Fac_firmware_upgrade_incompatible_hardware_revision_error _incompatible_hardware_revision_xcept;
    private Invalid_argument_error _invalid_argument_xcept;
    private Generic_error _generic_xcept;

    public Fac_firmware_upgrade_incompatible_version_error Incompatible_version_xcept
    {
      get
      {
        return _incompatible_version_xcept;
      }
      set
      {
        __isset.incompatible_version_xcept = true;
        this._incompatible_version_xcept = value;
      }
    }

    public Fac_firmware_upgrade_incompatible_product_error Incompatible_product_xcept
    {
      get
      {
        return _incompatible_product_xcept;
      }
      set
      {
        __isset.incompatible_product_xcept = true;
        this._incompatible_product_xcept = value;
      }
    }

    public Fac_firmware_upgrade_incompatible_hardware_revision_error Incompatible_hardware_revision_xcept
    {
      get
      {
        return _incompatible_hardware_revision_xcept;
      }
      set
      {
        __isset.incompatible_hardware_revision_xcept = true;
        this._incompatible_hardware_revision_xcept = value;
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
    /// Five flags, one per exception slot; their order matches the field IDs and the precedence
    /// that Write applies.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool incompatible_version_xcept;
      public bool incompatible_product_xcept;
      public bool incompatible_hardware_revision_xcept;
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

    public start_upgrade_via_USB_result() {
    }

    /// <summary>
    /// Dispatches IDs 1 to 5 to their exception types; any slot the reply does not carry stays null
    /// with its flag false.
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
            if (field.Type == TType.Struct) {
              Incompatible_version_xcept = new Fac_firmware_upgrade_incompatible_version_error();
              Incompatible_version_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Incompatible_product_xcept = new Fac_firmware_upgrade_incompatible_product_error();
              Incompatible_product_xcept.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Incompatible_hardware_revision_xcept = new Fac_firmware_upgrade_incompatible_hardware_revision_error();
              Incompatible_hardware_revision_xcept.Read(iprot);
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
    /// Precedence follows field IDs 1 to 5. Example: with Incompatible_product_xcept and
    /// Generic_xcept both set, only ID 2 is written; the first flagged slot wins even if its value
    /// is null, in which case no exception field is written at all.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("start_upgrade_via_USB_result");
      oprot.WriteStructBegin(struc);
      TField field = new TField();

      if (this.__isset.incompatible_version_xcept) {
        if (Incompatible_version_xcept != null) {
          field.Name = "Incompatible_version_xcept";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Incompatible_version_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.incompatible_product_xcept) {
        if (Incompatible_product_xcept != null) {
          field.Name = "Incompatible_product_xcept";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Incompatible_product_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      } else if (this.__isset.incompatible_hardware_revision_xcept) {
        if (Incompatible_hardware_revision_xcept != null) {
          field.Name = "Incompatible_hardware_revision_xcept";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Incompatible_hardware_revision_xcept.Write(oprot);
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
      } else if (this.__isset.generic_xcept) {
        if (Generic_xcept != null) {
          field.Name = "Generic_xcept";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Generic_xcept.Write(oprot);
          oprot.WriteFieldEnd();
        }
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every flagged, non-null slot, separated by commas, so with several set the text shows
    /// more exceptions than Write would send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("start_upgrade_via_USB_result(");
      bool __first = true;
      if (Incompatible_version_xcept != null && __isset.incompatible_version_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Incompatible_version_xcept: ");
        __sb.Append(Incompatible_version_xcept== null ? "<null>" : Incompatible_version_xcept.ToString());
      }
      if (Incompatible_product_xcept != null && __isset.incompatible_product_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Incompatible_product_xcept: ");
        __sb.Append(Incompatible_product_xcept== null ? "<null>" : Incompatible_product_xcept.ToString());
      }
      if (Incompatible_hardware_revision_xcept != null && __isset.incompatible_hardware_revision_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Incompatible_hardware_revision_xcept: ");
        __sb.Append(Incompatible_hardware_revision_xcept== null ? "<null>" : Incompatible_hardware_revision_xcept.ToString());
      }
      if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Invalid_argument_xcept: ");
        __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
      }
      if (Generic_xcept != null && __isset.generic_xcept)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Generic_xcept: ");
        __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  public partial class factory_certificate_image_store_result : TBase
  {

    /// <summary>
    /// Flags for the two exception slots of factory_certificate_image_store_result, following the
    /// same one-flag-per-slot pattern as factory_test_MMI_result.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool invalid_argument_xcept;
      public bool generic_xcept;
    }

  }

}
