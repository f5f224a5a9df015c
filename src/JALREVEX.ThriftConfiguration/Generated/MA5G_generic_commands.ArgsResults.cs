// Generated-style argument and result structs of MA5G_generic_commands for the calls its client makes.
using System;

namespace JALREVEX.ThriftConfiguration
{
  public partial class MA5G_generic_commands
  {
    [Serializable]
    public class config_set_params_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Backing store for Param_map. It stays null until the property is assigned or until Read
      /// meets field 1 carrying the Map wire type.
      /// </summary>
      private System.Collections.Generic.Dictionary<string, Variant> _param_map;
      /// <summary>
      /// Presence flags that Write consults. Only assignment through the property raises them.
      /// Writing the private field directly would leave the flag false, and the map would then
      /// never be sent.
      /// </summary>
      public Isset __isset;
      /// <summary>
      /// One bool per field. All of them are false on a new instance, because a struct field starts
      /// default-initialised.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool param_map;
      }

      /// <summary>
      /// Argument struct for the config_set_params call. It carries one map, field ID 1, from
      /// parameter name to Variant. Write produces this layout and Read consumes the same one. The
      /// ID, the Map wire type and the String/Struct key and value types must therefore match on
      /// both sides and at the peer, or the field is silently skipped.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, Variant> Param_map
      {
        get
        {
          return _param_map;
        }
        // Marks the field present whatever the value, null included. The extra null test in Write
        // is what keeps a null map off the wire.
        set
        {
          __isset.param_map = true;
          this._param_map = value;
        }
      }

      public config_set_params_args() {
      }

      /// <summary>
      /// Loops over field headers until the Stop marker and dispatches on field ID. Unknown IDs are
      /// skipped rather than rejected, and so are known IDs that arrive with an unexpected wire
      /// type. A peer with extra or retyped fields therefore still decodes, and the affected
      /// property just stays unset.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          // The Stop marker is the loop's only normal exit. Every struct that Write produces ends
          // with one.
          if (field.Type == Thrift.Protocol.TType.Stop) {
            break;
          }
          switch (field.ID)
          {
            case 1:
              // Type guard: only a Map-typed field 1 is decoded. Anything else under that ID falls
              // through to the Skip in the else branch.
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  // A fresh dictionary replaces any earlier one. If field 1 occurs twice in one
                  // struct, only the second map survives.
                  Param_map = new System.Collections.Generic.Dictionary<string, Variant>();
                  Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                  // Runs exactly the count from the map header. A header of 3 reads three string
                  // keys, each followed by its Variant struct. A count of 0 yields an empty
                  // dictionary that is still flagged present.
                  for(int _i2 = 0; _i2 < _map1.Count; ++_i2)
                  {
                    string _key3;
                    Variant _val4;
                    _key3 = iprot.ReadString();
                    // Each value is a new Variant, which reads its own nested struct from the same
                    // protocol, from header through Stop marker.
                    _val4 = new Variant();
                    _val4.Read(iprot);
                    // Uses indexer assignment rather than Add. A key repeated in the stream
                    // overwrites the earlier value instead of throwing, so the last occurrence
                    // wins.
                    Param_map[_key3] = _val4;
                  }
                  // Closes the map, so a protocol that tracks nesting is back at field level
                  // before ReadFieldEnd runs.
                  iprot.ReadMapEnd();
                }
              } else { 
                // Consumes the mistyped value whole, nested contents included. The next
                // ReadFieldBegin then starts on a real field header instead of inside leftover
                // data.
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are discarded the same way. This is what lets a peer send fields
            // this reader does not know without breaking decoding.
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Every ReadFieldBegin is paired with a ReadFieldEnd, whichever branch ran, so begin and
          // end calls stay balanced for the protocol.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Emits the struct header, at most one field and the Stop marker. With nothing assigned, the
      /// output is an empty struct, which the peer reads as a call with the parameter absent.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("config_set_params_args");
        oprot.WriteStructBegin(struc);
        // One TField is reused for every field header in this method. Its name, type and ID are
        // filled in just before each WriteFieldBegin.
        var field = new Thrift.Protocol.TField();
        // Both checks are needed. The flag records that the caller assigned the map, and the null
        // test keeps a null assignment from being dereferenced below.
        if (Param_map != null && __isset.param_map) {
          field.Name = "param_map";
          field.Type = Thrift.Protocol.TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header fixes String keys, Struct values and the current Count before any entry
            // is written. The loop must then emit exactly that many pairs, so the dictionary must
            // not change while this runs; its enumerator would throw if it did.
            oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Struct, Param_map.Count));
            // Pairs go out in the dictionary's own enumeration order, not sorted, so a reader must
            // not rely on any particular order.
            foreach (string _iter5 in Param_map.Keys)
            {
              oprot.WriteString(_iter5);
              // Each value's own Write is called, so every entry in the map must hold a Variant
              // instance rather than null.
              Param_map[_iter5].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Terminates the field list that Read loops over. Without it, the reader would treat the
        // bytes that follow as another field header.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply struct for config_set_params. The call returns no value, so all five fields are error
    /// structs with IDs 1 to 5. Read fills every one that arrives, but Write sends at most one: the
    /// first flagged in ID order.
    /// </summary>
    [Serializable]
    public class config_set_params_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Each private field pairs with a flag of the same name in Isset. Write tests the flag first
      /// and the reference second.
      /// </summary>
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private License_not_found _license_not_xcept;
      private SD_card_not_found _sd_card_not_found_xcept;
      private Generic_error _generic_xcept;
      /// <summary>
      /// The flags let a reader tell which error, if any, came back. All flags false is how a
      /// successful call reads.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool license_not_xcept;
        public bool sd_card_not_found_xcept;
        public bool generic_xcept;
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          // Assigning null still raises the flag. Write would then stop at this slot and emit
          // nothing for it.
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
        }
      }

      public License_not_found License_not_xcept
      {
        get
        {
          return _license_not_xcept;
        }
        set
        {
          __isset.license_not_xcept = true;
          this._license_not_xcept = value;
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
          __isset.sd_card_not_found_xcept = true;
          this._sd_card_not_found_xcept = value;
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

      public config_set_params_result() {
      }

      /// <summary>
      /// Accepts only Struct-typed values for IDs 1 to 5 and skips anything else. Because every
      /// matching field is read, a reply that carries two errors leaves two properties set and
      /// flagged.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // The new instance is assigned before it is filled. Its flag is therefore already
                // true if the nested Read throws partway through.
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Sd_card_not_found_xcept = new SD_card_not_found();
                Sd_card_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
      /// Unlike the argument writers, the fields here form an else-if chain, and only the first
      /// flagged one in ID order goes out. For example, with invalid_value_xcept and generic_xcept
      /// both flagged, only field 2 is written.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("config_set_params_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Priority starts with the inexistent-parameter error at ID 1, then follows the IDs
        // upward.
        if (this.__isset.inexistant_param_xcept) {
          // If the flag is true but the reference is null, the chain still ends here. The struct
          // then carries no field at all, only the Stop marker.
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "license_not_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.sd_card_not_found_xcept) {
          if (Sd_card_not_found_xcept != null) {
            field.Name = "sd_card_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Sd_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          // The generic error is last in the chain. It is written only when none of the four more
          // specific errors is flagged.
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        // The Stop marker is written in every case, so even a reply with no flagged field is a
        // valid empty struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for terminal_get_configuration. It has one struct-typed field, ID 1, holding
    /// a Terminal_configuration_type, whose own Read and Write handle the nested encoding.
    /// </summary>
    [Serializable]
    public class terminal_get_configuration_args : Thrift.Protocol.TBase
    {
      private Terminal_configuration_type _terminal_settings_type;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        /// <summary>
        /// False on a new instance, so the argument struct is empty on the wire until
        /// Terminal_settings_type is assigned.
        /// </summary>
        public bool terminal_settings_type;
      }

      public Terminal_configuration_type Terminal_settings_type
      {
        get
        {
          return _terminal_settings_type;
        }
        set
        {
          __isset.terminal_settings_type = true;
          this._terminal_settings_type = value;
        }
      }

      public terminal_get_configuration_args() {
      }

      /// <summary>
      /// Only ID 1 with the Struct wire type is decoded; every other field is skipped and leaves
      /// the property untouched.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Allocates, then delegates. The nested type consumes its own struct header,
                // fields and Stop marker from this protocol before control returns here.
                Terminal_settings_type = new Terminal_configuration_type();
                Terminal_settings_type.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("terminal_get_configuration_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when the field is both assigned and non-null. Otherwise the peer receives
        // field 1 as absent.
        if (Terminal_settings_type != null && __isset.terminal_settings_type) {
          field.Name = "terminal_settings_type";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // The nested Write emits the inner struct's header, fields and Stop marker between this
          // field's begin and end calls.
          Terminal_settings_type.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for terminal_get_configuration. ID 0 carries the returned Terminal_configuration, and
    /// IDs 1 to 5 carry its error structs. Read may set several of these, but Write sends only one,
    /// with the result taking priority.
    /// </summary>
    [Serializable]
    public class terminal_get_configuration_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// The return value sits at ID 0, the slot Thrift uses for a call's result. The errors are
      /// numbered from 1 in declaration order.
      /// </summary>
      private Terminal_configuration _success;
      private Ethernet_config_not_found _ethernet_config_xcept;
      /// <summary>
      /// The field and its flag keep the mixed-case WIFI prefix. The wire name written for this
      /// slot is "WIFI_mod_xcept" exactly, with ID 2.
      /// </summary>
      private WIFI_module_not_connected _WIFI_mod_xcept;
      private License_not_found _license_not_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        /// <summary>
        /// Flag for ID 0. A reader checks it before trusting Success, since a reply may hold an
        /// error instead.
        /// </summary>
        public bool success;
        public bool ethernet_config_xcept;
        public bool WIFI_mod_xcept;
        public bool license_not_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }

      public Terminal_configuration Success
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

      public Ethernet_config_not_found Ethernet_config_xcept
      {
        get
        {
          return _ethernet_config_xcept;
        }
        set
        {
          __isset.ethernet_config_xcept = true;
          this._ethernet_config_xcept = value;
        }
      }

      public WIFI_module_not_connected WIFI_mod_xcept
      {
        get
        {
          return _WIFI_mod_xcept;
        }
        set
        {
          __isset.WIFI_mod_xcept = true;
          this._WIFI_mod_xcept = value;
        }
      }

      public License_not_found License_not_xcept
      {
        get
        {
          return _license_not_xcept;
        }
        set
        {
          __isset.license_not_xcept = true;
          this._license_not_xcept = value;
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

      public terminal_get_configuration_result() {
      }

      /// <summary>
      /// Decodes whichever of the six slots are present. Each slot expects the Struct wire type,
      /// and a slot with any other type is skipped.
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
            // Case 0 is the success payload. It is decoded like any nested struct and raises
            // __isset.success through the setter.
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new Terminal_configuration();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ethernet_config_xcept = new Ethernet_config_not_found();
                Ethernet_config_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // The WIFI error at ID 2 follows the same allocate-then-read pattern as the other
                // error slots.
                WIFI_mod_xcept = new WIFI_module_not_connected();
                WIFI_mod_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("terminal_get_configuration_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Success is tested before every error. An object with both a result and an error flagged
        // therefore serializes as just the Terminal_configuration at ID 0.
        if (this.__isset.success) {
          // A flagged but null result ends the chain with nothing written, even when an error is
          // also flagged.
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ethernet_config_xcept) {
          if (Ethernet_config_xcept != null) {
            field.Name = "ethernet_config_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ethernet_config_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.WIFI_mod_xcept) {
          if (WIFI_mod_xcept != null) {
            field.Name = "WIFI_mod_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            WIFI_mod_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "license_not_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          // Invalid argument is the last slot, ID 5. It is reached only when all five earlier
          // flags are false.
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for terminal_switch_protocol. A Terminal_protocol enum is sent as an I32 in
    /// field 1.
    /// </summary>
    [Serializable]
    public class terminal_switch_protocol_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Enum-typed, so it holds the enum's zero value until assigned. Only the flag says whether
      /// the caller actually chose a value.
      /// </summary>
      private Terminal_protocol _protocol;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool protocol;
      }

      public Terminal_protocol Protocol
      {
        get
        {
          return _protocol;
        }
        set
        {
          __isset.protocol = true;
          this._protocol = value;
        }
      }

      public terminal_switch_protocol_args() {
      }

      /// <summary>
      /// Field 1 is decoded only when it arrives as I32. Any other type is skipped, and the
      /// protocol then stays unset.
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
              // The enum travels as its underlying integer, so the guard expects I32 rather than
              // any enum-specific wire type.
              if (field.Type == Thrift.Protocol.TType.I32) {
                // The cast checks no range. A number with no matching member is kept as that raw
                // value; for example, 42 becomes (Terminal_protocol)42 without error.
                Protocol = (Terminal_protocol)iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("terminal_switch_protocol_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // No null test here, since an enum cannot be null. The flag alone decides, so an
        // explicitly assigned zero member is still sent.
        if (__isset.protocol) {
          field.Name = "protocol";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // Written as the underlying int. Renumbering enum members changes what a peer decodes,
          // even if the member names stay the same.
          oprot.WriteI32((int)Protocol);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for terminal_switch_protocol: either a Terminal_protocol return value at ID 0 or a
    /// Generic_error at ID 1.
    /// </summary>
    [Serializable]
    public class terminal_switch_protocol_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Value-typed result. With the flag down it reads as the enum's zero member, so the flag,
      /// not the value, tells whether a result arrived.
      /// </summary>
      private Terminal_protocol _success;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }

      public Terminal_protocol Success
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

      public terminal_switch_protocol_result() {
      }

      /// <summary>
      /// Field 0 is accepted only as I32 and field 1 only as a Struct. Mismatched types are skipped
      /// rather than causing an error.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.I32) {
                // Same unchecked cast as in the argument struct: an unknown number is stored
                // verbatim as an enum value.
                Success = (Terminal_protocol)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("terminal_switch_protocol_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The success branch writes without any null test. Once the flag is set the error slot is
        // never reached, even if Generic_xcept is also assigned.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.generic_xcept) {
          // The error is written only when the result flag is down and the reference is non-null.
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for reset_factory_settings. Field 1 holds a list of
    /// Terminal_reset_settings_type values, each carried as an I32.
    /// </summary>
    [Serializable]
    public class reset_factory_settings_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Null until assigned or read. An assigned empty list differs on the wire from an absent
      /// one.
      /// </summary>
      private System.Collections.Generic.List<Terminal_reset_settings_type> _list_of_settings;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool list_of_settings;
      }

      public System.Collections.Generic.List<Terminal_reset_settings_type> List_of_settings
      {
        get
        {
          return _list_of_settings;
        }
        set
        {
          __isset.list_of_settings = true;
          this._list_of_settings = value;
        }
      }

      public reset_factory_settings_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 is decoded. Any other field, or any other type under ID 1, is
      /// skipped.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A new list is created for each occurrence of field 1. List.Add keeps
                  // duplicates, so a stream of [2, 2] arrives as two equal entries.
                  List_of_settings = new System.Collections.Generic.List<Terminal_reset_settings_type>();
                  Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
                  // Reads as many elements as the list header announced. A count of 0 leaves the
                  // list present but empty.
                  for(int _i7 = 0; _i7 < _list6.Count; ++_i7)
                  {
                    Terminal_reset_settings_type _elem8;
                    // Each element gets the same unchecked enum cast as single enum fields, so
                    // unknown numbers pass through unchanged.
                    _elem8 = (Terminal_reset_settings_type)iprot.ReadI32();
                    List_of_settings.Add(_elem8);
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
        var struc = new Thrift.Protocol.TStruct("reset_factory_settings_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // An assigned empty list is still written, as a header with count 0, and the reader
        // rebuilds it as a present empty list. Only null or unassigned omits the field.
        if (List_of_settings != null && __isset.list_of_settings) {
          field.Name = "list_of_settings";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // Count is captured once for the header, and exactly that many I32 values must follow.
            // The list therefore must not change during the write.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, List_of_settings.Count));
            foreach (Terminal_reset_settings_type _iter9 in List_of_settings)
            {
              oprot.WriteI32((int)_iter9);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for reset_factory_settings. There is no ID 0, so success comes back as an empty
    /// struct. Only the generic error (ID 1) and the invalid-argument error (ID 2) can appear.
    /// </summary>
    [Serializable]
    public class reset_factory_settings_result : Thrift.Protocol.TBase
    {
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        /// <summary>
        /// Only two flags. Both false is how a successful reset reads.
        /// </summary>
        public bool generic_xcept;
        public bool invalid_argument_xcept;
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

      public reset_factory_settings_result() {
      }

      /// <summary>
      /// Decodes the two error slots and skips everything else, including any field 0 a peer might
      /// send.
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
            // Here the generic error has ID 1 and the invalid-argument error ID 2, the reverse of
            // several other replies in this file. Matching is purely by ID, so the numbering must
            // be kept per call.
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("reset_factory_settings_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The generic error wins over the invalid-argument error when both are flagged. With
        // neither flagged, only the Stop marker goes out.
        if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for key_load, with one Crypto_keys struct in field 1.
    /// </summary>
    [Serializable]
    public class key_load_args : Thrift.Protocol.TBase
    {
      private Crypto_keys _crypto_keys;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool crypto_keys;
      }

      /// <summary>
      /// The property has the same name as its type. In Read, `new Crypto_keys()` names the type,
      /// while `Crypto_keys.Read` is an instance call through the property; C# resolves this
      /// same-name case by the member being used.
      /// </summary>
      public Crypto_keys Crypto_keys
      {
        get
        {
          return _crypto_keys;
        }
        set
        {
          __isset.crypto_keys = true;
          this._crypto_keys = value;
        }
      }

      public key_load_args() {
      }

      /// <summary>
      /// Accepts field 1 only as a Struct. Any other layout leaves Crypto_keys null and unflagged.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Assigns a fresh instance first, which raises the flag, and then lets that
                // instance read its own contents.
                Crypto_keys = new Crypto_keys();
                Crypto_keys.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("key_load_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null. The peer then sees no keys at all rather than an empty
        // key set.
        if (Crypto_keys != null && __isset.crypto_keys) {
          field.Name = "crypto_keys";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Crypto_keys.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for key_load. It has no return value and three error slots: Ex1
    /// (Cls_invalid_key_error) at ID 1, Generic_xcept at ID 2 and Ex2 (Invalid_argument_error) at
    /// ID 3.
    /// </summary>
    [Serializable]
    public class key_load_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Named Ex1 rather than after its type. What pairs it with the peer is the wire name "ex1"
      /// together with ID 1.
      /// </summary>
      private Cls_invalid_key_error _ex1;
      private Generic_error _generic_xcept;
      /// <summary>
      /// Ex2 shares its type with the invalid-argument slots of other replies, but here it sits at
      /// ID 3, after the generic error.
      /// </summary>
      private Invalid_argument_error _ex2;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool ex1;
        public bool generic_xcept;
        public bool ex2;
      }

      public Cls_invalid_key_error Ex1
      {
        get
        {
          return _ex1;
        }
        set
        {
          __isset.ex1 = true;
          this._ex1 = value;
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

      public Invalid_argument_error Ex2
      {
        get
        {
          return _ex2;
        }
        set
        {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public key_load_result() {
      }

      /// <summary>
      /// Each of the three IDs is accepted only as a Struct. A reply flagging none of them reads as
      /// a successful key load.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex1 = new Cls_invalid_key_error();
                Ex1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex2 = new Invalid_argument_error();
                Ex2.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("key_load_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Chain order follows the IDs: Ex1, then the generic error, then Ex2.
        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "ex1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex2) {
          // Ex2 is written only when neither Ex1 nor the generic error is flagged.
          if (Ex2 != null) {
            field.Name = "ex2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ex2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for key_reset. Field 1 holds a list of Cls_card_type values, each sent as an
    /// I32.
    /// </summary>
    [Serializable]
    public class key_reset_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Cls_card_type> _types;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool types;
      }

      public System.Collections.Generic.List<Cls_card_type> Types
      {
        get
        {
          return _types;
        }
        set
        {
          __isset.types = true;
          this._types = value;
        }
      }

      public key_reset_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 fills Types; everything else is skipped.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // Replaces any list from an earlier field 1, and keeps duplicates within the
                  // stream.
                  Types = new System.Collections.Generic.List<Cls_card_type>();
                  Thrift.Protocol.TList _list10 = iprot.ReadListBegin();
                  for(int _i11 = 0; _i11 < _list10.Count; ++_i11)
                  {
                    Cls_card_type _elem12;
                    // Unknown numbers become out-of-range enum values rather than errors.
                    _elem12 = (Cls_card_type)iprot.ReadI32();
                    Types.Add(_elem12);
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
        var struc = new Thrift.Protocol.TStruct("key_reset_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // An assigned empty list is sent with count 0. Null or unassigned omits field 1 entirely.
        if (Types != null && __isset.types) {
          field.Name = "types";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Types.Count));
            foreach (Cls_card_type _iter13 in Types)
            {
              // Each member is reduced to its integer value, matching the I32 element type
              // announced in the header.
              oprot.WriteI32((int)_iter13);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for key_reset, with no return value: Ex1, an Invalid_argument_error at ID 1, and a
    /// Generic_error at ID 2.
    /// </summary>
    [Serializable]
    public class key_reset_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _ex1;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool ex1;
        public bool generic_xcept;
      }

      public Invalid_argument_error Ex1
      {
        get
        {
          return _ex1;
        }
        set
        {
          __isset.ex1 = true;
          this._ex1 = value;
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

      public key_reset_result() {
      }

      /// <summary>
      /// Both slots expect the Struct wire type, and both may end up set if the peer sends both.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex1 = new Invalid_argument_error();
                Ex1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("key_reset_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Ex1 is preferred over the generic error. With neither flagged, the reply is an empty
        // struct.
        if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "ex1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for job_code_load_lists. Field 1 holds a list of Jobcode_list structs.
    /// </summary>
    [Serializable]
    public class job_code_load_lists_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Jobcode_list> _list_values;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool list_values;
      }

      public System.Collections.Generic.List<Jobcode_list> List_values
      {
        get
        {
          return _list_values;
        }
        set
        {
          __isset.list_values = true;
          this._list_values = value;
        }
      }

      public job_code_load_lists_args() {
      }

      /// <summary>
      /// Decodes field 1 when it is a List and skips anything else.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // The list is assigned before it is filled. If an element's Read throws,
                  // List_values is already flagged present and holds only the elements read so
                  // far.
                  List_values = new System.Collections.Generic.List<Jobcode_list>();
                  Thrift.Protocol.TList _list14 = iprot.ReadListBegin();
                  for(int _i15 = 0; _i15 < _list14.Count; ++_i15)
                  {
                    Jobcode_list _elem16;
                    // Each element is a new Jobcode_list that reads its own nested struct, in
                    // stream order.
                    _elem16 = new Jobcode_list();
                    _elem16.Read(iprot);
                    List_values.Add(_elem16);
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
        var struc = new Thrift.Protocol.TStruct("job_code_load_lists_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null; an empty list still goes out with count 0.
        if (List_values != null && __isset.list_values) {
          field.Name = "list_values";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Struct elements and the current count. Each entry then writes
            // itself, so every entry must be non-null.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, List_values.Count));
            foreach (Jobcode_list _iter17 in List_values)
            {
              _iter17.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for job_code_load_lists: four error structs at IDs 1 to 4, and no return value.
    /// </summary>
    [Serializable]
    public class job_code_load_lists_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Wire names such as "jc_invalid_list_ex" are written verbatim alongside their IDs. The ID
      /// is what the reader matches on.
      /// </summary>
      private Job_code_list_data_invalid _jc_invalid_list_ex;
      private Job_code_list_array_full _jc_list_full_ex;
      private Invalid_job_code_array_length _jc_invalid_array_length_ex;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool jc_invalid_list_ex;
        public bool jc_list_full_ex;
        public bool jc_invalid_array_length_ex;
        public bool generic_xcept;
      }

      public Job_code_list_data_invalid Jc_invalid_list_ex
      {
        get
        {
          return _jc_invalid_list_ex;
        }
        set
        {
          __isset.jc_invalid_list_ex = true;
          this._jc_invalid_list_ex = value;
        }
      }

      public Job_code_list_array_full Jc_list_full_ex
      {
        get
        {
          return _jc_list_full_ex;
        }
        set
        {
          __isset.jc_list_full_ex = true;
          this._jc_list_full_ex = value;
        }
      }

      public Invalid_job_code_array_length Jc_invalid_array_length_ex
      {
        get
        {
          return _jc_invalid_array_length_ex;
        }
        set
        {
          __isset.jc_invalid_array_length_ex = true;
          this._jc_invalid_array_length_ex = value;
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

      public job_code_load_lists_result() {
      }

      /// <summary>
      /// Each of IDs 1 to 4 is decoded only as a Struct. Several may be set if the peer sends more
      /// than one.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Jc_invalid_list_ex = new Job_code_list_data_invalid();
                Jc_invalid_list_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Jc_list_full_ex = new Job_code_list_array_full();
                Jc_list_full_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Jc_invalid_array_length_ex = new Invalid_job_code_array_length();
                Jc_invalid_array_length_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("job_code_load_lists_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Priority runs: invalid list data, then array full, then invalid array length, then
        // generic. Only the first flagged error is written.
        if (this.__isset.jc_invalid_list_ex) {
          if (Jc_invalid_list_ex != null) {
            field.Name = "jc_invalid_list_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Jc_invalid_list_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.jc_list_full_ex) {
          if (Jc_list_full_ex != null) {
            field.Name = "jc_list_full_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Jc_list_full_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.jc_invalid_array_length_ex) {
          if (Jc_invalid_array_length_ex != null) {
            field.Name = "jc_invalid_array_length_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Jc_invalid_array_length_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for file_get, with one File_details struct in field 1.
    /// </summary>
    [Serializable]
    public class file_get_args : Thrift.Protocol.TBase
    {
      private File_details _file_details;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool file_details;
      }

      public File_details File_details
      {
        get
        {
          return _file_details;
        }
        set
        {
          __isset.file_details = true;
          this._file_details = value;
        }
      }

      public file_get_args() {
      }

      /// <summary>
      /// Only a Struct-typed field 1 is decoded into File_details.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_details = new File_details();
                File_details.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("file_get_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null; the peer then receives file_get with no details.
        if (File_details != null && __isset.file_details) {
          field.Name = "file_details";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          File_details.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for file_get: a File_chunk result at ID 0 and four error structs at IDs 1 to 4.
    /// </summary>
    [Serializable]
    public class file_get_result : Thrift.Protocol.TBase
    {
      private File_chunk _success;
      private File_inexistent_error _file_inexistent_xcept;
      /// <summary>
      /// Spelled with an upper-case SD prefix, unlike the Sd_card_not_found_xcept property in other
      /// replies. The wire name written below follows this spelling and uses ID 2.
      /// </summary>
      private SD_card_not_found _SD_card_not_found_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool file_inexistent_xcept;
        public bool SD_card_not_found_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }

      public File_chunk Success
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

      public File_inexistent_error File_inexistent_xcept
      {
        get
        {
          return _file_inexistent_xcept;
        }
        set
        {
          __isset.file_inexistent_xcept = true;
          this._file_inexistent_xcept = value;
        }
      }

      public SD_card_not_found SD_card_not_found_xcept
      {
        get
        {
          return _SD_card_not_found_xcept;
        }
        set
        {
          __isset.SD_card_not_found_xcept = true;
          this._SD_card_not_found_xcept = value;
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

      public file_get_result() {
      }

      /// <summary>
      /// Decodes the result and the four error slots, each only as a Struct, and skips anything
      /// else.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Decoded as a nested struct; everything inside it is handled by File_chunk.Read.
                Success = new File_chunk();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_inexistent_xcept = new File_inexistent_error();
                File_inexistent_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                SD_card_not_found_xcept = new SD_card_not_found();
                SD_card_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("file_get_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The result comes first, so a flagged File_chunk suppresses any error that is also
        // flagged.
        if (this.__isset.success) {
          // A flagged but null chunk ends the chain with no field written.
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.file_inexistent_xcept) {
          if (File_inexistent_xcept != null) {
            field.Name = "file_inexistent_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            File_inexistent_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.SD_card_not_found_xcept) {
          if (SD_card_not_found_xcept != null) {
            field.Name = "SD_card_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            SD_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    public partial class get_sdac_status_result
    {
      /// <summary>
      /// This part of the reply holds the sdac status result (ID 0, an Sdac_status) and a
      /// Generic_error (ID 1), with setters that raise the matching flags.
      /// </summary>
      private Sdac_status _success;
      private Generic_error _generic_xcept;
      /// <summary>
      /// The flags are raised only by the two setters below, and Read assigns through those
      /// setters.
      /// </summary>
      public Isset __isset;

      public Sdac_status Success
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
      /// Decodes the reply. ID 0 must be a Struct to fill Success, and ID 1 must be a Struct to
      /// fill Generic_xcept; anything else is skipped and leaves its flag false.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Allocates the status and lets it read its own nested fields. The flag is raised
                // before that read starts.
                Success = new Sdac_status();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // The error slot follows the same pattern, so a reply may in principle carry both
                // a status and an error.
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
    }

    public partial class authorized_IP_get_range_list_result
    {
      /// <summary>
      /// Flags for the two slots of this reply, success and generic_xcept. Both are false on a new
      /// instance.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }

      /// <summary>
      /// Decodes ID 0 as a list of strings and ID 1 as a Generic_error. Other IDs, and other wire
      /// types under these IDs, are skipped.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // Each string is stored as received. No IP parsing or range checking happens at
                  // this layer.
                  Success = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list18 = iprot.ReadListBegin();
                  // Reads exactly the announced count. A count of 0 gives a present but empty
                  // list.
                  for(int _i19 = 0; _i19 < _list18.Count; ++_i19)
                  {
                    string _elem20;
                    _elem20 = iprot.ReadString();
                    Success.Add(_elem20);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              // The error slot is decoded only when it arrives as a Struct.
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("authorized_IP_get_range_list_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Success comes first. If it is flagged and non-null, the list goes out and any flagged
        // error is ignored.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header gives the String element type and the current count, and the foreach
              // must then emit exactly that many strings.
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Success.Count));
              foreach (string _iter21 in Success)
              {
                oprot.WriteString(_iter21);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for authorized_IP_add_range: a start and an end address string at IDs 1 and
    /// 2.
    /// </summary>
    [Serializable]
    public class authorized_IP_add_range_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Strings are carried as given. Nothing here checks their format or that the start precedes
      /// the end.
      /// </summary>
      private string _str_start_ip;
      private string _str_end_ip;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool str_start_ip;
        public bool str_end_ip;
      }

      public string Str_start_ip
      {
        get
        {
          return _str_start_ip;
        }
        set
        {
          __isset.str_start_ip = true;
          this._str_start_ip = value;
        }
      }

      public string Str_end_ip
      {
        get
        {
          return _str_end_ip;
        }
        set
        {
          __isset.str_end_ip = true;
          this._str_end_ip = value;
        }
      }

      public authorized_IP_add_range_args() {
      }

      /// <summary>
      /// Each of the two IDs is accepted only as a String. A retyped field is skipped and its
      /// property stays null.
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
                // The string is taken verbatim from the wire.
                Str_start_ip = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Str_end_ip = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("authorized_IP_add_range_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Each argument is checked independently, unlike the reply chains, so both, one or neither
        // may be written. For example, with only Str_start_ip assigned, field 1 goes out and field
        // 2 is absent. An empty string is non-null and is sent.
        if (Str_start_ip != null && __isset.str_start_ip) {
          field.Name = "str_start_ip";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_start_ip);
          oprot.WriteFieldEnd();
        }
        // The second field follows the first in ID order, using the same reused TField.
        if (Str_end_ip != null && __isset.str_end_ip) {
          field.Name = "str_end_ip";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_end_ip);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for authorized_IP_add_range, with no return value: DB_full_error at ID 1,
    /// Invalid_argument_error at ID 2 and Generic_error at ID 3.
    /// </summary>
    [Serializable]
    public class authorized_IP_add_range_result : Thrift.Protocol.TBase
    {
      private DB_full_error _DB_full_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool DB_full_xcept;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public authorized_IP_add_range_result() {
      }

      /// <summary>
      /// All three slots expect Struct values. A reply flagging none of them is a successful add.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                DB_full_xcept = new DB_full_error();
                DB_full_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("authorized_IP_add_range_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The DB-full error takes precedence, then the invalid-argument error, then the generic
        // error.
        if (this.__isset.DB_full_xcept) {
          if (DB_full_xcept != null) {
            field.Name = "DB_full_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            DB_full_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for authorized_IP_delete_range. Its layout is the same as the add-range
    /// arguments: the start string at ID 1 and the end string at ID 2.
    /// </summary>
    [Serializable]
    public class authorized_IP_delete_range_args : Thrift.Protocol.TBase
    {
      private string _str_start_ip;
      private string _str_end_ip;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool str_start_ip;
        public bool str_end_ip;
      }

      public string Str_start_ip
      {
        get
        {
          return _str_start_ip;
        }
        set
        {
          __isset.str_start_ip = true;
          this._str_start_ip = value;
        }
      }

      public string Str_end_ip
      {
        get
        {
          return _str_end_ip;
        }
        set
        {
          __isset.str_end_ip = true;
          this._str_end_ip = value;
        }
      }

      public authorized_IP_delete_range_args() {
      }

      /// <summary>
      /// Decodes the two strings independently, so either one may be missing after the read.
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
                Str_start_ip = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Str_end_ip = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("authorized_IP_delete_range_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Start and end are sent independently. An unassigned or null end omits field 2 only.
        if (Str_start_ip != null && __isset.str_start_ip) {
          field.Name = "str_start_ip";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_start_ip);
          oprot.WriteFieldEnd();
        }
        if (Str_end_ip != null && __isset.str_end_ip) {
          field.Name = "str_end_ip";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Str_end_ip);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for authorized_IP_delete_range: Invalid_argument_error at ID 1 and Generic_error at ID
    /// 2. These IDs differ from the add-range reply, where the invalid-argument error is ID 2.
    /// </summary>
    [Serializable]
    public class authorized_IP_delete_range_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public authorized_IP_delete_range_result() {
      }

      /// <summary>
      /// Only the two Struct-typed error slots are decoded.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("authorized_IP_delete_range_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The invalid-argument error wins over the generic error when both are flagged.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for password_set: an I32 Id in field 1, and old and new password strings in
    /// fields 2 and 3.
    /// </summary>
    [Serializable]
    public class password_set_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Defaults to 0. The flag separates an assigned 0 from an absent field.
      /// </summary>
      private int _id;
      private string _password_old;
      private string _password_new;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool id;
        public bool password_old;
        public bool password_new;
      }

      public int Id
      {
        get
        {
          return _id;
        }
        set
        {
          __isset.id = true;
          this._id = value;
        }
      }

      public string Password_old
      {
        get
        {
          return _password_old;
        }
        set
        {
          __isset.password_old = true;
          this._password_old = value;
        }
      }

      public string Password_new
      {
        get
        {
          return _password_new;
        }
        set
        {
          __isset.password_new = true;
          this._password_new = value;
        }
      }

      public password_set_args() {
      }

      /// <summary>
      /// Each field is decoded only with its expected wire type: I32 for ID 1 and String for IDs 2
      /// and 3.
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
                // The integer is stored unchanged, with no range check.
                Id = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Password_old = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.String) {
                Password_new = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("password_set_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Value-typed, so only the flag is tested. Id is sent whenever it was assigned, 0
        // included.
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Id);
          oprot.WriteFieldEnd();
        }
        // The old and new passwords are each omitted on their own when null or unassigned. An
        // empty string is still sent.
        if (Password_old != null && __isset.password_old) {
          field.Name = "password_old";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Password_old);
          oprot.WriteFieldEnd();
        }
        if (Password_new != null && __isset.password_new) {
          field.Name = "password_new";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Password_new);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for password_set: a bool result at ID 0 and three error slots. The default-password
    /// error is ID 1, the invalid-argument error ID 2 and the generic error ID 3.
    /// </summary>
    [Serializable]
    public class password_set_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// A bool defaults to false. False with the flag down means no result arrived, while false
      /// with the flag up is a returned false.
      /// </summary>
      private bool _success;
      private Security_default_password _default_password_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool default_password_xcept;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public bool Success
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

      public Security_default_password Default_password_xcept
      {
        get
        {
          return _default_password_xcept;
        }
        set
        {
          __isset.default_password_xcept = true;
          this._default_password_xcept = value;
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

      public password_set_result() {
      }

      /// <summary>
      /// Decodes the bool result and the three error structs, each only under its expected wire
      /// type.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                // Only a Bool-typed field 0 is accepted. Any other type is skipped and the flag
                // stays down.
                Success = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Default_password_xcept = new Security_default_password();
                Default_password_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("password_set_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // A bool result needs no null test. A flagged false is still written, and it pre-empts any
        // error that is also flagged.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.default_password_xcept) {
          if (Default_password_xcept != null) {
            field.Name = "default_password_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Default_password_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for password_verify: an I32 Id in field 1 and the password string in field
    /// 2.
    /// </summary>
    [Serializable]
    public class password_verify_args : Thrift.Protocol.TBase
    {
      private int _id;
      private string _password;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool id;
        public bool password;
      }

      public int Id
      {
        get
        {
          return _id;
        }
        set
        {
          __isset.id = true;
          this._id = value;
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

      public password_verify_args() {
      }

      /// <summary>
      /// Reads an I32 at ID 1 and a String at ID 2, and skips everything else.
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
                Id = iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("password_verify_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Id is sent whenever flagged.
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Id);
          oprot.WriteFieldEnd();
        }
        // Password is sent only when it is also non-null.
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
    /// Reply for password_verify: a bool at ID 0, then Invalid_argument_error at ID 1,
    /// Security_default_password at ID 2 and Generic_error at ID 3. The two middle IDs are swapped
    /// relative to the password_set reply.
    /// </summary>
    [Serializable]
    public class password_verify_result : Thrift.Protocol.TBase
    {
      private bool _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Security_default_password _default_password_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool default_password_xcept;
        public bool generic_xcept;
      }

      public bool Success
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

      public Security_default_password Default_password_xcept
      {
        get
        {
          return _default_password_xcept;
        }
        set
        {
          __isset.default_password_xcept = true;
          this._default_password_xcept = value;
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

      public password_verify_result() {
      }

      /// <summary>
      /// Same decoding rules as the other bool replies, but with this call's own ID-to-type
      /// mapping.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Case 1 here is the invalid-argument error, whereas in password_set_result case 1 is
            // the default-password error. Matching is by ID, not by type.
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Default_password_xcept = new Security_default_password();
                Default_password_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("password_verify_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Write order is: result, then invalid argument, then default password, then generic.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.default_password_xcept) {
          if (Default_password_xcept != null) {
            field.Name = "default_password_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Default_password_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for password_reset, with only the I32 Id in field 1.
    /// </summary>
    [Serializable]
    public class password_reset_args : Thrift.Protocol.TBase
    {
      private int _id;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool id;
      }

      public int Id
      {
        get
        {
          return _id;
        }
        set
        {
          __isset.id = true;
          this._id = value;
        }
      }

      public password_reset_args() {
      }

      /// <summary>
      /// Only an I32 field 1 is kept; anything else is skipped.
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
                Id = iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("password_reset_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent whenever flagged. An unassigned Id leaves the struct empty on the wire.
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Id);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for password_reset: a bool at ID 0, Invalid_argument_error at ID 1 and Generic_error
    /// at ID 2.
    /// </summary>
    [Serializable]
    public class password_reset_result : Thrift.Protocol.TBase
    {
      private bool _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public bool Success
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

      public password_reset_result() {
      }

      /// <summary>
      /// The bool result is accepted only as Bool, and the errors only as Struct.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("password_reset_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // A flagged result is written even when false, and no error follows it.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for passphrase_set: a Passphrase_id enum as an I32 in field 1 and the
    /// passphrase string in field 2.
    /// </summary>
    [Serializable]
    public class passphrase_set_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Enum field that holds the zero member until assigned; the flag tells whether it was set.
      /// </summary>
      private Passphrase_id _id;
      private string _passphrase;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool id;
        public bool passphrase;
      }

      public Passphrase_id Id
      {
        get
        {
          return _id;
        }
        set
        {
          __isset.id = true;
          this._id = value;
        }
      }

      public string Passphrase
      {
        get
        {
          return _passphrase;
        }
        set
        {
          __isset.passphrase = true;
          this._passphrase = value;
        }
      }

      public passphrase_set_args() {
      }

      /// <summary>
      /// Decodes the enum from I32 and the passphrase from String, each independently.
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
                // The enum cast is unchecked, so unknown numbers pass through unchanged.
                Id = (Passphrase_id)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Passphrase = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("passphrase_set_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Id goes out whenever flagged, the zero member included.
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Id);
          oprot.WriteFieldEnd();
        }
        // The passphrase must also be non-null to be written. An empty string is sent as an empty
        // value.
        if (Passphrase != null && __isset.passphrase) {
          field.Name = "passphrase";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Passphrase);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for passphrase_set. Its layout matches the password_reset reply: a bool at ID 0,
    /// invalid argument at ID 1 and generic at ID 2.
    /// </summary>
    [Serializable]
    public class passphrase_set_result : Thrift.Protocol.TBase
    {
      private bool _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public bool Success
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

      public passphrase_set_result() {
      }

      /// <summary>
      /// Each slot is decoded only under its expected wire type, and several may end up set.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("passphrase_set_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // A flagged result pre-empts both errors, even when its value is false.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for passphrase_reset, with only the Passphrase_id enum in field 1.
    /// </summary>
    [Serializable]
    public class passphrase_reset_args : Thrift.Protocol.TBase
    {
      private Passphrase_id _id;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool id;
      }

      public Passphrase_id Id
      {
        get
        {
          return _id;
        }
        set
        {
          __isset.id = true;
          this._id = value;
        }
      }

      public passphrase_reset_args() {
      }

      /// <summary>
      /// Field 1 must arrive as I32; otherwise Id stays at its default and unflagged.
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
                Id = (Passphrase_id)iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("passphrase_reset_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Written whenever flagged, since the enum has no null state to test.
        if (__isset.id) {
          field.Name = "id";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Id);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for passphrase_reset: a bool at ID 0, invalid argument at ID 1 and generic at ID 2.
    /// </summary>
    [Serializable]
    public class passphrase_reset_result : Thrift.Protocol.TBase
    {
      private bool _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public bool Success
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

      public passphrase_reset_result() {
      }

      /// <summary>
      /// Decoding matches the passphrase_set reply slot for slot.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                Success = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("passphrase_reset_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The bool result is written whenever flagged, and the errors are reached only when it is
        // not.
        if (this.__isset.success) {
          field.Name = "success";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Success);
          oprot.WriteFieldEnd();
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for retrieve_keypad_input, with one I32 timeout in seconds in field 1.
    /// </summary>
    [Serializable]
    public class retrieve_keypad_input_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Any int is accepted here, zero and negatives included. No range is enforced at this layer.
      /// </summary>
      private int _timeout_in_sec;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool timeout_in_sec;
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

      public retrieve_keypad_input_args() {
      }

      /// <summary>
      /// Field 1 is read only as I32; other types are skipped and leave the timeout unset.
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
                Timeout_in_sec = iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("retrieve_keypad_input_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent whenever flagged. An unassigned timeout leaves field 1 absent rather than sending
        // 0.
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for retrieve_keypad_input: the entered string at ID 0, or Cancelled_error (1),
    /// Timeout_error (2), Generic_error (3) or Invalid_argument_error (4).
    /// </summary>
    [Serializable]
    public class retrieve_keypad_input_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// The string result is a reference type, so it can be flagged yet null, unlike the bool
      /// results elsewhere in this file.
      /// </summary>
      private string _success;
      private Cancelled_error _cancelled_xcept;
      private Timeout_error _timeout_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool cancelled_xcept;
        public bool timeout_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }

      public string Success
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

      public retrieve_keypad_input_result() {
      }

      /// <summary>
      /// Decodes the string result and the four error structs. A cancelled or timed-out reply
      /// leaves Success null and unflagged.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.String) {
                // The string is stored verbatim. An empty string is a valid result, distinct from
                // an absent one.
                Success = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("retrieve_keypad_input_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Success comes first in the chain, ahead of all four errors.
        if (this.__isset.success) {
          // Unlike the bool results, the string result is null-tested. Flagged but null writes
          // nothing and blocks the error branches.
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "cancelled_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "timeout_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for retrieve_keypad_input_advanced, with a Keypad_optional_param struct in
    /// field 1.
    /// </summary>
    [Serializable]
    public class retrieve_keypad_input_advanced_args : Thrift.Protocol.TBase
    {
      private Keypad_optional_param _keypad_optional_param;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool keypad_optional_param;
      }

      /// <summary>
      /// The property shares its type's name, as with Crypto_keys. The same name-resolution rule
      /// lets Read construct the type and call through the property.
      /// </summary>
      public Keypad_optional_param Keypad_optional_param
      {
        get
        {
          return _keypad_optional_param;
        }
        set
        {
          __isset.keypad_optional_param = true;
          this._keypad_optional_param = value;
        }
      }

      public retrieve_keypad_input_advanced_args() {
      }

      /// <summary>
      /// Only a Struct-typed field 1 is decoded; everything else is skipped.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Keypad_optional_param = new Keypad_optional_param();
                Keypad_optional_param.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("retrieve_keypad_input_advanced_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null.
        if (Keypad_optional_param != null && __isset.keypad_optional_param) {
          field.Name = "keypad_optional_param";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Keypad_optional_param.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for retrieve_keypad_input_advanced: a Keypad_input struct at ID 0, with the same four
    /// error slots, in the same ID order, as the simple keypad reply.
    /// </summary>
    [Serializable]
    public class retrieve_keypad_input_advanced_result : Thrift.Protocol.TBase
    {
      private Keypad_input _success;
      private Cancelled_error _cancelled_xcept;
      private Timeout_error _timeout_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool cancelled_xcept;
        public bool timeout_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }

      public Keypad_input Success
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

      public retrieve_keypad_input_advanced_result() {
      }

      /// <summary>
      /// Reads the Keypad_input result and the error slots, each only as a Struct.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // The nested Keypad_input reads its own fields; this method only allocates it and
                // raises the flag.
                Success = new Keypad_input();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Cancelled_xcept = new Cancelled_error();
                Cancelled_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Timeout_xcept = new Timeout_error();
                Timeout_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("retrieve_keypad_input_advanced_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The result wins over every error. If it is flagged but null, nothing is written.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.cancelled_xcept) {
          if (Cancelled_xcept != null) {
            field.Name = "cancelled_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Cancelled_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.timeout_xcept) {
          if (Timeout_xcept != null) {
            field.Name = "timeout_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Timeout_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for access_schedule_retrieve, with a list of signed bytes in field 1.
    /// </summary>
    [Serializable]
    public class access_schedule_retrieve_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// The sbyte elements travel as the Thrift Byte type, so each index is limited to -128..127.
      /// </summary>
      private System.Collections.Generic.List<sbyte> _schedule_index;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_index;
      }

      public System.Collections.Generic.List<sbyte> Schedule_index
      {
        get
        {
          return _schedule_index;
        }
        set
        {
          __isset.schedule_index = true;
          this._schedule_index = value;
        }
      }

      public access_schedule_retrieve_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 is decoded into Schedule_index.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A new list is created per occurrence of field 1. Duplicate indexes in the
                  // stream are kept.
                  Schedule_index = new System.Collections.Generic.List<sbyte>();
                  Thrift.Protocol.TList _list22 = iprot.ReadListBegin();
                  for(int _i23 = 0; _i23 < _list22.Count; ++_i23)
                  {
                    sbyte _elem24;
                    // ReadByte returns a signed byte, so a wire byte of 0xFF arrives as -1.
                    _elem24 = iprot.ReadByte();
                    Schedule_index.Add(_elem24);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // An empty but assigned list is sent with count 0. Null or unassigned omits the field.
        if (Schedule_index != null && __isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header declares Byte elements, and each entry is written as one signed byte.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Byte, Schedule_index.Count));
            foreach (sbyte _iter25 in Schedule_index)
            {
              oprot.WriteByte(_iter25);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for access_schedule_retrieve: a list of Access_schedule at ID 0, then
    /// Invalid_schedule_index (1), Config_inexistent_parameter_error (2) and Generic_error (3).
    /// </summary>
    [Serializable]
    public class access_schedule_retrieve_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Access_schedule> _success;
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<Access_schedule> Success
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

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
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

      public access_schedule_retrieve_result() {
      }

      /// <summary>
      /// Decodes the list result and the three error slots; other IDs are skipped.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // The list is assigned before its elements are read, so a failing element leaves
                  // a flagged, partly filled list.
                  Success = new System.Collections.Generic.List<Access_schedule>();
                  Thrift.Protocol.TList _list26 = iprot.ReadListBegin();
                  for(int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    Access_schedule _elem28;
                    _elem28 = new Access_schedule();
                    _elem28.Read(iprot);
                    Success.Add(_elem28);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The list result wins over any flagged error. A flagged empty list is written with count
        // 0.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The header gives Struct elements and the current count, and every entry must then
              // be non-null.
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
              foreach (Access_schedule _iter29 in Success)
              {
                _iter29.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for access_schedule_store. Field 1 holds a list of Access_schedule structs,
    /// the same element type the retrieve reply returns.
    /// </summary>
    [Serializable]
    public class access_schedule_store_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Access_schedule> _schedule_data;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_data;
      }

      public System.Collections.Generic.List<Access_schedule> Schedule_data
      {
        get
        {
          return _schedule_data;
        }
        set
        {
          __isset.schedule_data = true;
          this._schedule_data = value;
        }
      }

      public access_schedule_store_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 is decoded. Each element reads its own nested struct in stream
      /// order.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_data = new System.Collections.Generic.List<Access_schedule>();
                  Thrift.Protocol.TList _list30 = iprot.ReadListBegin();
                  for(int _i31 = 0; _i31 < _list30.Count; ++_i31)
                  {
                    Access_schedule _elem32;
                    _elem32 = new Access_schedule();
                    _elem32.Read(iprot);
                    Schedule_data.Add(_elem32);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_store_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when null or unassigned; an empty list is still sent.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The element count is fixed here before the entries are written, so the list must
            // stay unchanged until the write finishes.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Schedule_data.Count));
            foreach (Access_schedule _iter33 in Schedule_data)
            {
              _iter33.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for access_schedule_store: four error slots with IDs 1 to 4, and no return value.
    /// </summary>
    [Serializable]
    public class access_schedule_store_result : Thrift.Protocol.TBase
    {
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public access_schedule_store_result() {
      }

      /// <summary>
      /// Each error is decoded only as a Struct. A reply with none of them is a successful store.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_store_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The schedule-index error comes first, then the inexistent-parameter, invalid-value and
        // generic errors.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for access_schedule_delete. Field 1 holds a signed-byte index list, the same
    /// layout as the retrieve arguments.
    /// </summary>
    [Serializable]
    public class access_schedule_delete_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<sbyte> _schedule_index;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_index;
      }

      public System.Collections.Generic.List<sbyte> Schedule_index
      {
        get
        {
          return _schedule_index;
        }
        set
        {
          __isset.schedule_index = true;
          this._schedule_index = value;
        }
      }

      public access_schedule_delete_args() {
      }

      /// <summary>
      /// Reads the byte list under ID 1 and skips everything else.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_index = new System.Collections.Generic.List<sbyte>();
                  Thrift.Protocol.TList _list34 = iprot.ReadListBegin();
                  for(int _i35 = 0; _i35 < _list34.Count; ++_i35)
                  {
                    sbyte _elem36;
                    _elem36 = iprot.ReadByte();
                    Schedule_index.Add(_elem36);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null, as a Byte list whose count matches the current
        // size.
        if (Schedule_index != null && __isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Byte, Schedule_index.Count));
            foreach (sbyte _iter37 in Schedule_index)
            {
              oprot.WriteByte(_iter37);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for access_schedule_delete, with the same four error slots and IDs as the store reply.
    /// </summary>
    [Serializable]
    public class access_schedule_delete_result : Thrift.Protocol.TBase
    {
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public access_schedule_delete_result() {
      }

      /// <summary>
      /// Decoding is identical to the store reply, so the two can be handled by the same
      /// error-mapping code.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("access_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The first flagged error in ID order is the only one written.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for door_open_schedule_retrieve, which takes no parameters.
    /// </summary>
    [Serializable]
    public class door_open_schedule_retrieve_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Holds no flags, since there are no fields to track.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public door_open_schedule_retrieve_args() {
      }

      /// <summary>
      /// Every incoming field is skipped whatever its ID. Extra fields from a peer are tolerated
      /// and ignored.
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
          // With no known IDs, there is no switch, and each field header goes straight to Skip.
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes only the struct header and the Stop marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for door_open_schedule_retrieve: a list of Door_open_schedule at ID 0,
    /// Config_inexistent_parameter_error at ID 1 and Generic_error at ID 2.
    /// </summary>
    [Serializable]
    public class door_open_schedule_retrieve_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Door_open_schedule> _success;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool inexistant_param_xcept;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<Door_open_schedule> Success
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

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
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

      public door_open_schedule_retrieve_result() {
      }

      /// <summary>
      /// Reads the list result and the two error slots, each only under its expected wire type.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A fresh list is built from the announced count, and each element reads its own
                  // struct.
                  Success = new System.Collections.Generic.List<Door_open_schedule>();
                  Thrift.Protocol.TList _list38 = iprot.ReadListBegin();
                  for(int _i39 = 0; _i39 < _list38.Count; ++_i39)
                  {
                    Door_open_schedule _elem40;
                    _elem40 = new Door_open_schedule();
                    _elem40.Read(iprot);
                    Success.Add(_elem40);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The list result is written first, and it suppresses both errors when flagged.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
              foreach (Door_open_schedule _iter41 in Success)
              {
                _iter41.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for door_open_schedule_store, with a list of Door_open_schedule structs in
    /// field 1.
    /// </summary>
    [Serializable]
    public class door_open_schedule_store_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Door_open_schedule> _schedule_data;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_data;
      }

      public System.Collections.Generic.List<Door_open_schedule> Schedule_data
      {
        get
        {
          return _schedule_data;
        }
        set
        {
          __isset.schedule_data = true;
          this._schedule_data = value;
        }
      }

      public door_open_schedule_store_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 fills Schedule_data.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_data = new System.Collections.Generic.List<Door_open_schedule>();
                  Thrift.Protocol.TList _list42 = iprot.ReadListBegin();
                  for(int _i43 = 0; _i43 < _list42.Count; ++_i43)
                  {
                    Door_open_schedule _elem44;
                    _elem44 = new Door_open_schedule();
                    _elem44.Read(iprot);
                    Schedule_data.Add(_elem44);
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
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_store_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when null or unassigned. An empty list goes out with count 0, and every element
        // must be non-null.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Schedule_data.Count));
            foreach (Door_open_schedule _iter45 in Schedule_data)
            {
              _iter45.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for door_open_schedule_store: inexistent parameter at ID 1, invalid value at ID 2 and
    /// generic at ID 3. Unlike the access and holiday store replies, it has no schedule-index
    /// error.
    /// </summary>
    [Serializable]
    public class door_open_schedule_store_result : Thrift.Protocol.TBase
    {
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public door_open_schedule_store_result() {
      }

      /// <summary>
      /// Decodes the three error structs; any other ID is skipped.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_store_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The inexistent-parameter error has priority, then invalid value, then generic.
        if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for door_open_schedule_delete, which carries no parameters.
    /// </summary>
    [Serializable]
    public class door_open_schedule_delete_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public door_open_schedule_delete_args() {
      }

      /// <summary>
      /// Skips every field it meets, so any payload the peer adds is discarded.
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

      /// <summary>
      /// Produces just an empty struct: the header followed immediately by the Stop marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for door_open_schedule_delete, with the same three error slots and IDs as the store
    /// reply.
    /// </summary>
    [Serializable]
    public class door_open_schedule_delete_result : Thrift.Protocol.TBase
    {
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public door_open_schedule_delete_result() {
      }

      /// <summary>
      /// Each slot is accepted only as a Struct.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("door_open_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Only the first flagged error is written. With none flagged, the reply is empty.
        if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for holiday_schedule_retrieve, with a signed-byte index list in field 1.
    /// </summary>
    [Serializable]
    public class holiday_schedule_retrieve_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<sbyte> _schedule_index;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_index;
      }

      public System.Collections.Generic.List<sbyte> Schedule_index
      {
        get
        {
          return _schedule_index;
        }
        set
        {
          __isset.schedule_index = true;
          this._schedule_index = value;
        }
      }

      public holiday_schedule_retrieve_args() {
      }

      /// <summary>
      /// Decodes only a List-typed field 1.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_index = new System.Collections.Generic.List<sbyte>();
                  Thrift.Protocol.TList _list46 = iprot.ReadListBegin();
                  for(int _i47 = 0; _i47 < _list46.Count; ++_i47)
                  {
                    sbyte _elem48;
                    // Each element is one signed byte, so values range from -128 to 127.
                    _elem48 = iprot.ReadByte();
                    Schedule_index.Add(_elem48);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_retrieve_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // An assigned empty list is sent with count 0; null or unassigned omits the field.
        if (Schedule_index != null && __isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Byte, Schedule_index.Count));
            foreach (sbyte _iter49 in Schedule_index)
            {
              oprot.WriteByte(_iter49);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for holiday_schedule_retrieve: a list of Holiday_schedule at ID 0, then
    /// Invalid_schedule_index (1), Config_inexistent_parameter_error (2) and Generic_error (3).
    /// </summary>
    [Serializable]
    public class holiday_schedule_retrieve_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Holiday_schedule> _success;
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<Holiday_schedule> Success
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

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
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

      public holiday_schedule_retrieve_result() {
      }

      /// <summary>
      /// Reads the list result and three error slots; mismatched types are skipped.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A new list for each occurrence of field 0, filled with exactly the announced
                  // number of Holiday_schedule structs.
                  Success = new System.Collections.Generic.List<Holiday_schedule>();
                  Thrift.Protocol.TList _list50 = iprot.ReadListBegin();
                  for(int _i51 = 0; _i51 < _list50.Count; ++_i51)
                  {
                    Holiday_schedule _elem52;
                    _elem52 = new Holiday_schedule();
                    _elem52.Read(iprot);
                    Success.Add(_elem52);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_retrieve_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The result is written first. A flagged but null list blocks all errors.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
              foreach (Holiday_schedule _iter53 in Success)
              {
                _iter53.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for holiday_schedule_store, with a list of Holiday_schedule structs in field
    /// 1.
    /// </summary>
    [Serializable]
    public class holiday_schedule_store_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Holiday_schedule> _schedule_data;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_data;
      }

      public System.Collections.Generic.List<Holiday_schedule> Schedule_data
      {
        get
        {
          return _schedule_data;
        }
        set
        {
          __isset.schedule_data = true;
          this._schedule_data = value;
        }
      }

      public holiday_schedule_store_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 is decoded.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_data = new System.Collections.Generic.List<Holiday_schedule>();
                  Thrift.Protocol.TList _list54 = iprot.ReadListBegin();
                  for(int _i55 = 0; _i55 < _list54.Count; ++_i55)
                  {
                    Holiday_schedule _elem56;
                    _elem56 = new Holiday_schedule();
                    _elem56.Read(iprot);
                    Schedule_data.Add(_elem56);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_store_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null. The count and entries are taken from the current
        // list.
        if (Schedule_data != null && __isset.schedule_data) {
          field.Name = "schedule_data";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Schedule_data.Count));
            foreach (Holiday_schedule _iter57 in Schedule_data)
            {
              _iter57.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for holiday_schedule_store: schedule index (1), inexistent parameter (2), invalid
    /// value (3) and generic (4), with no return value.
    /// </summary>
    [Serializable]
    public class holiday_schedule_store_result : Thrift.Protocol.TBase
    {
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public holiday_schedule_store_result() {
      }

      /// <summary>
      /// All four slots expect Struct values.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_store_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Priority follows the IDs from 1 to 4.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for holiday_schedule_delete, with a signed-byte index list in field 1.
    /// </summary>
    [Serializable]
    public class holiday_schedule_delete_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<sbyte> _schedule_index;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool schedule_index;
      }

      public System.Collections.Generic.List<sbyte> Schedule_index
      {
        get
        {
          return _schedule_index;
        }
        set
        {
          __isset.schedule_index = true;
          this._schedule_index = value;
        }
      }

      public holiday_schedule_delete_args() {
      }

      /// <summary>
      /// Reads the byte list under ID 1 and skips every other field.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Schedule_index = new System.Collections.Generic.List<sbyte>();
                  Thrift.Protocol.TList _list58 = iprot.ReadListBegin();
                  for(int _i59 = 0; _i59 < _list58.Count; ++_i59)
                  {
                    sbyte _elem60;
                    _elem60 = iprot.ReadByte();
                    Schedule_index.Add(_elem60);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_delete_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null. An empty list is still written with count 0.
        if (Schedule_index != null && __isset.schedule_index) {
          field.Name = "schedule_index";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Byte, Schedule_index.Count));
            foreach (sbyte _iter61 in Schedule_index)
            {
              oprot.WriteByte(_iter61);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for holiday_schedule_delete, with the same four error slots and IDs as the store
    /// reply.
    /// </summary>
    [Serializable]
    public class holiday_schedule_delete_result : Thrift.Protocol.TBase
    {
      private Invalid_schedule_index _invalid_schedule_index_ex;
      private Config_inexistent_parameter_error _inexistant_param_xcept;
      private Config_invalid_value_error _invalid_value_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_schedule_index_ex;
        public bool inexistant_param_xcept;
        public bool invalid_value_xcept;
        public bool generic_xcept;
      }

      public Invalid_schedule_index Invalid_schedule_index_ex
      {
        get
        {
          return _invalid_schedule_index_ex;
        }
        set
        {
          __isset.invalid_schedule_index_ex = true;
          this._invalid_schedule_index_ex = value;
        }
      }

      public Config_inexistent_parameter_error Inexistant_param_xcept
      {
        get
        {
          return _inexistant_param_xcept;
        }
        set
        {
          __isset.inexistant_param_xcept = true;
          this._inexistant_param_xcept = value;
        }
      }

      public Config_invalid_value_error Invalid_value_xcept
      {
        get
        {
          return _invalid_value_xcept;
        }
        set
        {
          __isset.invalid_value_xcept = true;
          this._invalid_value_xcept = value;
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

      public holiday_schedule_delete_result() {
      }

      /// <summary>
      /// Decoding matches holiday_schedule_store_result slot for slot.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_schedule_index_ex = new Invalid_schedule_index();
                Invalid_schedule_index_ex.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Inexistant_param_xcept = new Config_inexistent_parameter_error();
                Inexistant_param_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_value_xcept = new Config_invalid_value_error();
                Invalid_value_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("holiday_schedule_delete_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The schedule-index error pre-empts the other three.
        if (this.__isset.invalid_schedule_index_ex) {
          if (Invalid_schedule_index_ex != null) {
            field.Name = "invalid_schedule_index_ex";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_schedule_index_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.inexistant_param_xcept) {
          if (Inexistant_param_xcept != null) {
            field.Name = "inexistant_param_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Inexistant_param_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_value_xcept) {
          if (Invalid_value_xcept != null) {
            field.Name = "invalid_value_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_value_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for scan_WIFI_networks, which takes no parameters.
    /// </summary>
    [Serializable]
    public class scan_WIFI_networks_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public scan_WIFI_networks_args() {
      }

      /// <summary>
      /// Discards every field, so an unexpected payload from a peer is consumed and ignored.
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

      /// <summary>
      /// Writes an empty struct.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("scan_WIFI_networks_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for scan_WIFI_networks: a list of WIFI_network_info at ID 0, WIFI_module_not_connected
    /// at ID 1, License_not_found at ID 2 and Generic_error at ID 3.
    /// </summary>
    [Serializable]
    public class scan_WIFI_networks_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<WIFI_network_info> _success;
      /// <summary>
      /// Mixed-case property and flag name, written to the wire as "WIFI_module_connect_xcept" with
      /// ID 1.
      /// </summary>
      private WIFI_module_not_connected _WIFI_module_connect_xcept;
      private License_not_found _license_not_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool WIFI_module_connect_xcept;
        public bool license_not_xcept;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<WIFI_network_info> Success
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

      public WIFI_module_not_connected WIFI_module_connect_xcept
      {
        get
        {
          return _WIFI_module_connect_xcept;
        }
        set
        {
          __isset.WIFI_module_connect_xcept = true;
          this._WIFI_module_connect_xcept = value;
        }
      }

      public License_not_found License_not_xcept
      {
        get
        {
          return _license_not_xcept;
        }
        set
        {
          __isset.license_not_xcept = true;
          this._license_not_xcept = value;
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

      public scan_WIFI_networks_result() {
      }

      /// <summary>
      /// Decodes the network list and the three error slots.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // The list is assigned before filling, and each network entry reads its own
                  // struct in order.
                  Success = new System.Collections.Generic.List<WIFI_network_info>();
                  Thrift.Protocol.TList _list62 = iprot.ReadListBegin();
                  for(int _i63 = 0; _i63 < _list62.Count; ++_i63)
                  {
                    WIFI_network_info _elem64;
                    _elem64 = new WIFI_network_info();
                    _elem64.Read(iprot);
                    Success.Add(_elem64);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                WIFI_module_connect_xcept = new WIFI_module_not_connected();
                WIFI_module_connect_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("scan_WIFI_networks_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // A flagged network list, even an empty one, is written in preference to any error.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
              foreach (WIFI_network_info _iter65 in Success)
              {
                _iter65.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.WIFI_module_connect_xcept) {
          if (WIFI_module_connect_xcept != null) {
            field.Name = "WIFI_module_connect_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            WIFI_module_connect_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "license_not_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for events_set_config. Field 1 holds a map from Transaction_log_action_code,
    /// sent as I32, to Event_config structs.
    /// </summary>
    [Serializable]
    public class events_set_config_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Keyed by an enum, so the dictionary uses the enum's own equality; two codes are the same
      /// key only when their numbers match.
      /// </summary>
      private System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> _events;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool events;
      }

      public System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> Events
      {
        get
        {
          return _events;
        }
        set
        {
          __isset.events = true;
          this._events = value;
        }
      }

      public events_set_config_args() {
      }

      /// <summary>
      /// Only a Map-typed field 1 is decoded into Events.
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
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  // A fresh dictionary replaces any previous one, so a repeated field 1 keeps only
                  // the last map.
                  Events = new System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config>();
                  Thrift.Protocol.TMap _map66 = iprot.ReadMapBegin();
                  // Reads exactly the announced number of pairs. For example, a count of 2 reads
                  // I32 key, struct value, I32 key, struct value.
                  for(int _i67 = 0; _i67 < _map66.Count; ++_i67)
                  {
                    Transaction_log_action_code _key68;
                    Event_config _val69;
                    // The key cast is unchecked. An unknown number becomes a distinct enum value
                    // and still works as a key.
                    _key68 = (Transaction_log_action_code)iprot.ReadI32();
                    _val69 = new Event_config();
                    _val69.Read(iprot);
                    // Indexer assignment, so a code repeated in the stream keeps only its last
                    // Event_config.
                    Events[_key68] = _val69;
                  }
                  iprot.ReadMapEnd();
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
        var struc = new Thrift.Protocol.TStruct("events_set_config_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null. An empty map goes out with count 0.
        if (Events != null && __isset.events) {
          field.Name = "events";
          field.Type = Thrift.Protocol.TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header fixes I32 keys, Struct values and the current count, so the map must not
            // change while it is being written.
            oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, Events.Count));
            // Entries are written in the dictionary's enumeration order, each key as its integer
            // followed by its value's own struct encoding.
            foreach (Transaction_log_action_code _iter70 in Events.Keys)
            {
              oprot.WriteI32((int)_iter70);
              Events[_iter70].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for events_set_config: Invalid_argument_error at ID 1 and Generic_error at ID 2, with
    /// no return value.
    /// </summary>
    [Serializable]
    public class events_set_config_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public events_set_config_result() {
      }

      /// <summary>
      /// Only the two Struct-typed error slots are decoded.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("events_set_config_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The invalid-argument error is preferred over the generic error.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for events_get_config. Field 1 holds a set of Transaction_log_action_code
    /// values, each an I32.
    /// </summary>
    [Serializable]
    public class events_get_config_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// A set rather than a list, so each code is held at most once.
      /// </summary>
      private Thrift.Collections.THashSet<Transaction_log_action_code> _event_IDs;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool event_IDs;
      }

      public Thrift.Collections.THashSet<Transaction_log_action_code> Event_IDs
      {
        get
        {
          return _event_IDs;
        }
        set
        {
          __isset.event_IDs = true;
          this._event_IDs = value;
        }
      }

      public events_get_config_args() {
      }

      /// <summary>
      /// Only a Set-typed field 1 is decoded; a list or any other type under ID 1 is skipped.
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
              if (field.Type == Thrift.Protocol.TType.Set) {
                {
                  // A fresh set replaces any previous one for each occurrence of field 1.
                  Event_IDs = new Thrift.Collections.THashSet<Transaction_log_action_code>();
                  Thrift.Protocol.TSet _set71 = iprot.ReadSetBegin();
                  for(int _i72 = 0; _i72 < _set71.Count; ++_i72)
                  {
                    Transaction_log_action_code _elem73;
                    _elem73 = (Transaction_log_action_code)iprot.ReadI32();
                    // Adding a code already present leaves the set unchanged. A stream with codes
                    // [5, 5] yields a one-entry set even though the header said 2.
                    Event_IDs.Add(_elem73);
                  }
                  iprot.ReadSetEnd();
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
        var struc = new Thrift.Protocol.TStruct("events_get_config_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null. An empty set is written with count 0.
        if (Event_IDs != null && __isset.event_IDs) {
          field.Name = "event_IDs";
          field.Type = Thrift.Protocol.TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header count comes from the set's size, and the elements follow in the set's own
            // enumeration order.
            oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, Event_IDs.Count));
            foreach (Transaction_log_action_code _iter74 in Event_IDs)
            {
              oprot.WriteI32((int)_iter74);
            }
            oprot.WriteSetEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for events_get_config: a map from action code to Event_config at ID 0, then
    /// Invalid_argument_error (1) and Generic_error (2).
    /// </summary>
    [Serializable]
    public class events_get_config_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> Success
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

      public events_get_config_result() {
      }

      /// <summary>
      /// Decodes the map result and the two error slots, each under its expected wire type.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  // A new dictionary is built for field 0, and each key is cast from I32 without
                  // range checks.
                  Success = new System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config>();
                  Thrift.Protocol.TMap _map75 = iprot.ReadMapBegin();
                  for(int _i76 = 0; _i76 < _map75.Count; ++_i76)
                  {
                    Transaction_log_action_code _key77;
                    Event_config _val78;
                    _key77 = (Transaction_log_action_code)iprot.ReadI32();
                    _val78 = new Event_config();
                    _val78.Read(iprot);
                    // A repeated code overwrites the earlier entry, so the map never holds two
                    // configs for one code.
                    Success[_key77] = _val78;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("events_get_config_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The map result wins over both errors, and a flagged empty map is written with count 0.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.Map;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              // The I32-key, Struct-value header and the current count precede the entries.
              oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, Success.Count));
              foreach (Transaction_log_action_code _iter79 in Success.Keys)
              {
                oprot.WriteI32((int)_iter79);
                Success[_iter79].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for licenses_add, with a binary license payload in field 1.
    /// </summary>
    [Serializable]
    public class licenses_add_args : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Raw bytes, stored and sent as given, with no text encoding involved.
      /// </summary>
      private byte[] _license;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool license;
      }

      public byte[] License
      {
        get
        {
          return _license;
        }
        set
        {
          __isset.license = true;
          this._license = value;
        }
      }

      public licenses_add_args() {
      }

      /// <summary>
      /// Only a String-typed field 1 is decoded, because Thrift carries binary values under the
      /// String wire type.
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
                // ReadBinary returns the raw bytes without any character decoding.
                License = iprot.ReadBinary();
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
        var struc = new Thrift.Protocol.TStruct("licenses_add_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null. A zero-length array is still sent, as a value of
        // length 0.
        if (License != null && __isset.license) {
          field.Name = "license";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // The byte array is written as-is; its length prefix is taken from the array.
          oprot.WriteBinary(License);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for licenses_add: Invalid_argument_error (1), SD_card_not_found (2) and Generic_error
    /// (3), with no return value.
    /// </summary>
    [Serializable]
    public class licenses_add_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private SD_card_not_found _sd_card_not_found_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool sd_card_not_found_xcept;
        public bool generic_xcept;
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

      public SD_card_not_found Sd_card_not_found_xcept
      {
        get
        {
          return _sd_card_not_found_xcept;
        }
        set
        {
          __isset.sd_card_not_found_xcept = true;
          this._sd_card_not_found_xcept = value;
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

      public licenses_add_result() {
      }

      /// <summary>
      /// All three slots expect Struct values.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Sd_card_not_found_xcept = new SD_card_not_found();
                Sd_card_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("licenses_add_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Invalid argument has priority, then SD card not found, then generic.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.sd_card_not_found_xcept) {
          if (Sd_card_not_found_xcept != null) {
            field.Name = "sd_card_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Sd_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for licenses_get, which takes no parameters.
    /// </summary>
    [Serializable]
    public class licenses_get_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public licenses_get_args() {
      }

      /// <summary>
      /// Skips every field, since this call defines none.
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

      /// <summary>
      /// Writes an empty struct: the header and the Stop marker only.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("licenses_get_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for licenses_get: a list of strings at ID 0 or a Generic_error at ID 1.
    /// </summary>
    [Serializable]
    public class licenses_get_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<string> _success;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<string> Success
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

      public licenses_get_result() {
      }

      /// <summary>
      /// Decodes the string list and the error slot.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A fresh list per field 0. Strings are stored exactly as received, duplicates
                  // included.
                  Success = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list80 = iprot.ReadListBegin();
                  for(int _i81 = 0; _i81 < _list80.Count; ++_i81)
                  {
                    string _elem82;
                    _elem82 = iprot.ReadString();
                    Success.Add(_elem82);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("licenses_get_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The list result is written in preference to the error.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Success.Count));
              foreach (string _iter83 in Success)
              {
                oprot.WriteString(_iter83);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for config_get_video_phone_params, which takes no parameters.
    /// </summary>
    [Serializable]
    public class config_get_video_phone_params_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public config_get_video_phone_params_args() {
      }

      /// <summary>
      /// Every field is skipped whatever its ID or type.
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

      /// <summary>
      /// Only the header and the Stop marker are emitted.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("config_get_video_phone_params_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for config_get_video_phone_params: a list of Video_phone_params at ID 0 or a
    /// Generic_error at ID 1.
    /// </summary>
    [Serializable]
    public class config_get_video_phone_params_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Video_phone_params> _success;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<Video_phone_params> Success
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

      public config_get_video_phone_params_result() {
      }

      /// <summary>
      /// Reads the list result and the error slot.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // Each element is a new Video_phone_params reading its own struct, in stream
                  // order.
                  Success = new System.Collections.Generic.List<Video_phone_params>();
                  Thrift.Protocol.TList _list84 = iprot.ReadListBegin();
                  for(int _i85 = 0; _i85 < _list84.Count; ++_i85)
                  {
                    Video_phone_params _elem86;
                    _elem86 = new Video_phone_params();
                    _elem86.Read(iprot);
                    Success.Add(_elem86);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("config_get_video_phone_params_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // A flagged list, empty or not, pre-empts the error.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
              foreach (Video_phone_params _iter87 in Success)
              {
                _iter87.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for config_set_video_phone_params, with a list of Video_phone_params in
    /// field 1, the same element type the get reply returns.
    /// </summary>
    [Serializable]
    public class config_set_video_phone_params_args : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Video_phone_params> _params_video_phone;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool params_video_phone;
      }

      public System.Collections.Generic.List<Video_phone_params> Params_video_phone
      {
        get
        {
          return _params_video_phone;
        }
        set
        {
          __isset.params_video_phone = true;
          this._params_video_phone = value;
        }
      }

      public config_set_video_phone_params_args() {
      }

      /// <summary>
      /// Only a List-typed field 1 is decoded.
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
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // The list is assigned before it is filled, so an element that fails to read
                  // leaves a flagged, partial list.
                  Params_video_phone = new System.Collections.Generic.List<Video_phone_params>();
                  Thrift.Protocol.TList _list88 = iprot.ReadListBegin();
                  for(int _i89 = 0; _i89 < _list88.Count; ++_i89)
                  {
                    Video_phone_params _elem90;
                    _elem90 = new Video_phone_params();
                    _elem90.Read(iprot);
                    Params_video_phone.Add(_elem90);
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
        var struc = new Thrift.Protocol.TStruct("config_set_video_phone_params_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null.
        if (Params_video_phone != null && __isset.params_video_phone) {
          field.Name = "params_video_phone";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The header gives Struct elements and the current count, and each entry must be
            // non-null.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Params_video_phone.Count));
            foreach (Video_phone_params _iter91 in Params_video_phone)
            {
              _iter91.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for config_set_video_phone_params: two Invalid_argument_error slots (IDs 1 and 2), a
    /// Config_invalid_value_error (3) and a Generic_error (4).
    /// </summary>
    [Serializable]
    public class config_set_video_phone_params_result : Thrift.Protocol.TBase
    {
      /// <summary>
      /// Shares its type with the next field. Only the field ID, 1 here, tells the two
      /// invalid-argument cases apart.
      /// </summary>
      private Invalid_argument_error _xcept_invalid_IP;
      /// <summary>
      /// Same type as Xcept_invalid_IP but at ID 2. Moving either ID would make the peer report the
      /// other case.
      /// </summary>
      private Invalid_argument_error _xcept_invalid_size;
      private Config_invalid_value_error _xcept_invalid_value;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool xcept_invalid_IP;
        public bool xcept_invalid_size;
        public bool xcept_invalid_value;
        public bool generic_xcept;
      }

      public Invalid_argument_error Xcept_invalid_IP
      {
        get
        {
          return _xcept_invalid_IP;
        }
        set
        {
          __isset.xcept_invalid_IP = true;
          this._xcept_invalid_IP = value;
        }
      }

      public Invalid_argument_error Xcept_invalid_size
      {
        get
        {
          return _xcept_invalid_size;
        }
        set
        {
          __isset.xcept_invalid_size = true;
          this._xcept_invalid_size = value;
        }
      }

      public Config_invalid_value_error Xcept_invalid_value
      {
        get
        {
          return _xcept_invalid_value;
        }
        set
        {
          __isset.xcept_invalid_value = true;
          this._xcept_invalid_value = value;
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

      public config_set_video_phone_params_result() {
      }

      /// <summary>
      /// Cases 1 and 2 build the same type and differ only in which property and flag they fill.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Xcept_invalid_IP = new Invalid_argument_error();
                Xcept_invalid_IP.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Read by ID, so a size error arriving at ID 2 never lands in Xcept_invalid_IP.
                Xcept_invalid_size = new Invalid_argument_error();
                Xcept_invalid_size.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Xcept_invalid_value = new Config_invalid_value_error();
                Xcept_invalid_value.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("config_set_video_phone_params_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The IP error is checked first, then size, then invalid value, then generic.
        if (this.__isset.xcept_invalid_IP) {
          if (Xcept_invalid_IP != null) {
            field.Name = "xcept_invalid_IP";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_IP.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.xcept_invalid_size) {
          if (Xcept_invalid_size != null) {
            field.Name = "xcept_invalid_size";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_size.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.xcept_invalid_value) {
          if (Xcept_invalid_value != null) {
            field.Name = "xcept_invalid_value";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Xcept_invalid_value.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for send_to_host: a Host_configuration struct in field 1 and a binary data
    /// payload in field 2.
    /// </summary>
    [Serializable]
    public class send_to_host_args : Thrift.Protocol.TBase
    {
      private Host_configuration _host_config;
      private byte[] _data;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool host_config;
        public bool data;
      }

      public Host_configuration Host_config
      {
        get
        {
          return _host_config;
        }
        set
        {
          __isset.host_config = true;
          this._host_config = value;
        }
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

      public send_to_host_args() {
      }

      /// <summary>
      /// Decodes the struct and the bytes independently, so either may be missing after the read.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Host_config = new Host_configuration();
                Host_config.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                // Binary data arrives under the String wire type and is returned as raw bytes.
                Data = iprot.ReadBinary();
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
        var struc = new Thrift.Protocol.TStruct("send_to_host_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The host configuration is written only when assigned and non-null.
        if (Host_config != null && __isset.host_config) {
          field.Name = "host_config";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Host_config.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The data is written on its own terms. For example, with only Data assigned, field 2 goes
        // out and field 1 is absent.
        if (Data != null && __isset.data) {
          field.Name = "data";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Data);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for send_to_host: Invalid_argument_error (1), a host-not-found slot (2) and
    /// Generic_error (3), with no return value.
    /// </summary>
    [Serializable]
    public class send_to_host_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      /// <summary>
      /// Typed as Generic_error like the last slot. It is told apart from Generic_xcept only by ID
      /// 2 and its wire name.
      /// </summary>
      private Generic_error _host_not_found_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool host_not_found_xcept;
        public bool generic_xcept;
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

      public Generic_error Host_not_found_xcept
      {
        get
        {
          return _host_not_found_xcept;
        }
        set
        {
          __isset.host_not_found_xcept = true;
          this._host_not_found_xcept = value;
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

      public send_to_host_result() {
      }

      /// <summary>
      /// All three slots are decoded as Structs. IDs 2 and 3 build the same type into different
      /// properties.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // A Generic_error at ID 2 becomes the host-not-found case; the same type at ID 3
                // becomes the generic case.
                Host_not_found_xcept = new Generic_error();
                Host_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("send_to_host_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Invalid argument has priority, then host not found, then generic.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.host_not_found_xcept) {
          if (Host_not_found_xcept != null) {
            field.Name = "host_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Host_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for retrieve_language_file_list, which takes no parameters.
    /// </summary>
    [Serializable]
    public class retrieve_language_file_list_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public retrieve_language_file_list_args() {
      }

      /// <summary>
      /// Consumes and discards any field a peer sends.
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

      /// <summary>
      /// Writes only the struct header and the Stop marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("retrieve_language_file_list_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for retrieve_language_file_list: a list of strings at ID 0 or a Generic_error at ID 1.
    /// </summary>
    [Serializable]
    public class retrieve_language_file_list_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<string> _success;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }

      public System.Collections.Generic.List<string> Success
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

      public retrieve_language_file_list_result() {
      }

      /// <summary>
      /// Decodes the list and the error slot under their expected types.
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
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // Entries are stored verbatim in stream order, and an announced count of 0 gives
                  // an empty, present list.
                  Success = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list92 = iprot.ReadListBegin();
                  for(int _i93 = 0; _i93 < _list92.Count; ++_i93)
                  {
                    string _elem94;
                    _elem94 = iprot.ReadString();
                    Success.Add(_elem94);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("retrieve_language_file_list_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The list result is preferred over the error.
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Success.Count));
              foreach (string _iter95 in Success)
              {
                oprot.WriteString(_iter95);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for start_firmware_upgrade, with an Upgrade_type enum sent as an I32 in
    /// field 1.
    /// </summary>
    [Serializable]
    public class start_firmware_upgrade_args : Thrift.Protocol.TBase
    {
      private Upgrade_type _type;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool type;
      }

      /// <summary>
      /// The property is named Type. Inside this class, field.Type still refers to the TField
      /// member, because it is accessed through the field variable.
      /// </summary>
      public Upgrade_type Type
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

      public start_firmware_upgrade_args() {
      }

      /// <summary>
      /// Only an I32 field 1 fills Type; other types are skipped.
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
                // The cast is unchecked, so an unknown number is kept as a raw Upgrade_type value.
                Type = (Upgrade_type)iprot.ReadI32();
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
        var struc = new Thrift.Protocol.TStruct("start_firmware_upgrade_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent whenever flagged, the zero member included, since the enum has no null state.
        if (__isset.type) {
          field.Name = "type";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // Written as the enum's underlying integer.
          oprot.WriteI32((int)Type);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for start_firmware_upgrade: Fac_firmware_upgrade_incompatible_version_error (1),
    /// File_inexistent_error (2), Invalid_argument_error (3) and Generic_error (4), with no return
    /// value.
    /// </summary>
    [Serializable]
    public class start_firmware_upgrade_result : Thrift.Protocol.TBase
    {
      private Fac_firmware_upgrade_incompatible_version_error _incompatible_version_xcept;
      private File_inexistent_error _file_inexistent_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool incompatible_version_xcept;
        public bool file_inexistent_xcept;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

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

      public File_inexistent_error File_inexistent_xcept
      {
        get
        {
          return _file_inexistent_xcept;
        }
        set
        {
          __isset.file_inexistent_xcept = true;
          this._file_inexistent_xcept = value;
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

      public start_firmware_upgrade_result() {
      }

      /// <summary>
      /// Each of the four slots is decoded only as a Struct.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Incompatible_version_xcept = new Fac_firmware_upgrade_incompatible_version_error();
                Incompatible_version_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_inexistent_xcept = new File_inexistent_error();
                File_inexistent_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("start_firmware_upgrade_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The incompatible-version error has priority, then file inexistent, then invalid
        // argument, then generic.
        if (this.__isset.incompatible_version_xcept) {
          if (Incompatible_version_xcept != null) {
            field.Name = "incompatible_version_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Incompatible_version_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.file_inexistent_xcept) {
          if (File_inexistent_xcept != null) {
            field.Name = "file_inexistent_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            File_inexistent_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for MMI_play, with one MMI_config struct in field 1.
    /// </summary>
    [Serializable]
    public class MMI_play_args : Thrift.Protocol.TBase
    {
      private MMI_config _mmi_config;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool mmi_config;
      }

      public MMI_config Mmi_config
      {
        get
        {
          return _mmi_config;
        }
        set
        {
          __isset.mmi_config = true;
          this._mmi_config = value;
        }
      }

      public MMI_play_args() {
      }

      /// <summary>
      /// Only a Struct-typed field 1 is decoded into Mmi_config.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Mmi_config = new MMI_config();
                Mmi_config.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("MMI_play_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Omitted when unassigned or null, leaving an empty argument struct.
        if (Mmi_config != null && __isset.mmi_config) {
          field.Name = "mmi_config";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Mmi_config.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for MMI_play: Invalid_argument_error at ID 1 and Generic_error at ID 2, with no return
    /// value.
    /// </summary>
    [Serializable]
    public class MMI_play_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public MMI_play_result() {
      }

      /// <summary>
      /// Both slots expect Struct values; any other ID is skipped.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("MMI_play_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The invalid-argument error is preferred over the generic one.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for MMI_play_advanced, with an MMI_play_params struct in field 1.
    /// </summary>
    [Serializable]
    public class MMI_play_advanced_args : Thrift.Protocol.TBase
    {
      private MMI_play_params _mmi_play_params;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool mmi_play_params;
      }

      public MMI_play_params Mmi_play_params
      {
        get
        {
          return _mmi_play_params;
        }
        set
        {
          __isset.mmi_play_params = true;
          this._mmi_play_params = value;
        }
      }

      public MMI_play_advanced_args() {
      }

      /// <summary>
      /// Decodes field 1 only as a Struct.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Mmi_play_params = new MMI_play_params();
                Mmi_play_params.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("MMI_play_advanced_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // Sent only when assigned and non-null.
        if (Mmi_play_params != null && __isset.mmi_play_params) {
          field.Name = "mmi_play_params";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Mmi_play_params.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for MMI_play_advanced, with the same two error slots and IDs as the MMI_play reply.
    /// </summary>
    [Serializable]
    public class MMI_play_advanced_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public MMI_play_advanced_result() {
      }

      /// <summary>
      /// Decoding matches MMI_play_result slot for slot.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("MMI_play_advanced_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The invalid-argument error wins over the generic error; with neither flagged, the reply
        // is empty.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Argument struct for force_enroll, which takes no parameters.
    /// </summary>
    [Serializable]
    public class force_enroll_args : Thrift.Protocol.TBase
    {
      public Isset __isset;
      [Serializable]
      public struct Isset {
      }

      public force_enroll_args() {
      }

      /// <summary>
      /// Skips every field, since none is defined for this call.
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
          // Each field header goes straight to Skip, whatever its ID.
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Emits an empty struct.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("force_enroll_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

    /// <summary>
    /// Reply for force_enroll: Invalid_argument_error at ID 1 and Generic_error at ID 2, with no
    /// return value.
    /// </summary>
    [Serializable]
    public class force_enroll_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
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

      public force_enroll_result() {
      }

      /// <summary>
      /// Both slots are decoded only as Structs, and either or both may be set.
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
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        var struc = new Thrift.Protocol.TStruct("force_enroll_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // The invalid-argument error is written first when flagged.
        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        // The Stop marker ends the reply in every case, so an empty reply is how success is
        // encoded.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
    }

  }
}
