// Head of the MA5G_generic_commands client: its constructors and the calls of ThriftCommands that no client piece holds.
namespace JALREVEX.ThriftConfiguration {
  public partial class MA5G_generic_commands {
    public partial class Client {
      /// <summary>
      /// Uses the one protocol object for both directions, so the requests written by send_ methods
      /// and the replies read by recv_ methods share its transport.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      /// <summary>
      /// Separate protocols let requests and replies run over different objects. send_ methods
      /// write only to oprot_ and recv_ methods read only from iprot_; the base class keeps both.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) : base(iprot, oprot)
      {
      }

      /// <summary>
      /// Blocking round trip: the request is fully written and flushed before the reply is read.
      /// Calling send_ and recv_ directly is allowed, but replies are taken in arrival order,
      /// because no recv_ method compares the reply's sequence id with seqid_.
      /// </summary>
      public void config_set_params(System.Collections.Generic.Dictionary<string, Variant> param_map)
      {
        send_config_set_params(param_map);
        recv_config_set_params();
      }

      public void send_config_set_params(System.Collections.Generic.Dictionary<string, Variant> param_map)
      {
        // The message name is what the server dispatches on, so it must match the service method.
        // seqid_ is passed as it stands, and nothing in these methods changes it.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_params", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new config_set_params_args();
        args.Param_map = param_map;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flush pushes any buffered bytes onto the wire. Without it the server may never see the
        // request, and the matching recv_ call would wait for a reply that is not coming.
        oprot_.Transport.Flush();
      }

      public void recv_config_set_params()
      {
        var msg = iprot_.ReadMessageBegin();
        // An Exception-typed reply is a protocol-level error, not one of the service's declared
        // exceptions. It is decoded as a TApplicationException, and ReadMessageEnd runs before the
        // throw so the input protocol is left at the end of that message.
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new config_set_params_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Declared exceptions are checked in a fixed order, and only the first one set is thrown.
        // If none is set, the call has succeeded: a void call has no success field, so an empty
        // result is the normal outcome.
        if (result.__isset.inexistant_param_xcept) {
          throw result.Inexistant_param_xcept;
        }
        if (result.__isset.invalid_value_xcept) {
          throw result.Invalid_value_xcept;
        }
        if (result.__isset.license_not_xcept) {
          throw result.License_not_xcept;
        }
        if (result.__isset.sd_card_not_found_xcept) {
          throw result.Sd_card_not_found_xcept;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        return;
      }

      /// <summary>
      /// Returns the configuration the server sends for the given type, or throws one of the
      /// exceptions checked in recv_terminal_get_configuration.
      /// </summary>
      public Terminal_configuration terminal_get_configuration(Terminal_configuration_type terminal_settings_type)
      {
        send_terminal_get_configuration(terminal_settings_type);
        return recv_terminal_get_configuration();
      }

      public void send_terminal_get_configuration(Terminal_configuration_type terminal_settings_type)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_configuration", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_get_configuration_args();
        args.Terminal_settings_type = terminal_settings_type;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public Terminal_configuration recv_terminal_get_configuration()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_get_configuration_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Success is checked before any exception, so a reply carrying both returns the value. A
        // reply with no field set at all is not treated as success; it ends in the MissingResult
        // exception at the end of this method.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.ethernet_config_xcept) {
          throw result.Ethernet_config_xcept;
        }
        if (result.__isset.WIFI_mod_xcept) {
          throw result.WIFI_mod_xcept;
        }
        if (result.__isset.license_not_xcept) {
          throw result.License_not_xcept;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.invalid_argument_xcept) {
          throw result.Invalid_argument_xcept;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "terminal_get_configuration failed: unknown result");
      }

      /// <summary>
      /// Sends the wanted protocol and returns the Terminal_protocol the server puts in its reply.
      /// Only generic_xcept is declared for this call, and an empty reply ends in MissingResult.
      /// </summary>
      public Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol)
      {
        send_terminal_switch_protocol(protocol);
        return recv_terminal_switch_protocol();
      }

      public void send_terminal_switch_protocol(Terminal_protocol protocol)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_switch_protocol", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_switch_protocol_args();
        args.Protocol = protocol;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public Terminal_protocol recv_terminal_switch_protocol()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_switch_protocol_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "terminal_switch_protocol failed: unknown result");
      }

      /// <summary>
      /// Sends a list of Terminal_reset_settings_type values. The call returns nothing and fails
      /// only through generic_xcept, invalid_argument_xcept or a TApplicationException.
      /// </summary>
      public void reset_factory_settings(System.Collections.Generic.List<Terminal_reset_settings_type> list_of_settings)
      {
        send_reset_factory_settings(list_of_settings);
        recv_reset_factory_settings();
      }

      public void send_reset_factory_settings(System.Collections.Generic.List<Terminal_reset_settings_type> list_of_settings)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("reset_factory_settings", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new reset_factory_settings_args();
        args.List_of_settings = list_of_settings;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void recv_reset_factory_settings()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new reset_factory_settings_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.invalid_argument_xcept) {
          throw result.Invalid_argument_xcept;
        }
        return;
      }

      /// <summary>
      /// The Crypto_keys struct sends only the key lists that are both flagged and non-null, so one
      /// key_load can carry any subset of its six lists.
      /// </summary>
      public void key_load(Crypto_keys crypto_keys)
      {
        send_key_load(crypto_keys);
        recv_key_load();
      }

      public void send_key_load(Crypto_keys crypto_keys)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("key_load", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new key_load_args();
        args.Crypto_keys = crypto_keys;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void recv_key_load()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new key_load_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // ex1 is checked before generic_xcept and ex2 after it. If a reply sets more than one of
        // them, this order decides which exception the caller sees.
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.ex2) {
          throw result.Ex2;
        }
        return;
      }

      /// <summary>
      /// Sends a list of Cls_card_type values. ex1 and generic_xcept are the declared failures,
      /// checked in that order.
      /// </summary>
      public void key_reset(System.Collections.Generic.List<Cls_card_type> types)
      {
        send_key_reset(types);
        recv_key_reset();
      }

      public void send_key_reset(System.Collections.Generic.List<Cls_card_type> types)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("key_reset", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new key_reset_args();
        args.Types = types;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void recv_key_reset()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new key_reset_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.ex1) {
          throw result.Ex1;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        return;
      }

      /// <summary>
      /// Each Jobcode_list, as defined in Structs.cs, writes no fields, so each element it
      /// contributes serializes as an empty struct.
      /// </summary>
      public void job_code_load_lists(System.Collections.Generic.List<Jobcode_list> list_values)
      {
        send_job_code_load_lists(list_values);
        recv_job_code_load_lists();
      }

      public void send_job_code_load_lists(System.Collections.Generic.List<Jobcode_list> list_values)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_load_lists", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new job_code_load_lists_args();
        args.List_values = list_values;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void recv_job_code_load_lists()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new job_code_load_lists_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The three job-code exceptions are checked before generic_xcept. A reply that sets both a
        // job-code exception and generic_xcept therefore throws the job-code one.
        if (result.__isset.jc_invalid_list_ex) {
          throw result.Jc_invalid_list_ex;
        }
        if (result.__isset.jc_list_full_ex) {
          throw result.Jc_list_full_ex;
        }
        if (result.__isset.jc_invalid_array_length_ex) {
          throw result.Jc_invalid_array_length_ex;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        return;
      }

      /// <summary>
      /// One call returns one File_chunk. Its Is_last flag comes back in the reply, and nothing in
      /// this method loops to fetch further chunks.
      /// </summary>
      public File_chunk file_get(File_details file_details)
      {
        send_file_get(file_details);
        return recv_file_get();
      }

      public void send_file_get(File_details file_details)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("file_get", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new file_get_args();
        args.File_details = file_details;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public File_chunk recv_file_get()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new file_get_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // A returned chunk wins over any exception field. An empty result throws MissingResult
        // rather than returning null.
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.file_inexistent_xcept) {
          throw result.File_inexistent_xcept;
        }
        if (result.__isset.SD_card_not_found_xcept) {
          throw result.SD_card_not_found_xcept;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.invalid_argument_xcept) {
          throw result.Invalid_argument_xcept;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "file_get failed: unknown result");
      }
    }
  }
}
