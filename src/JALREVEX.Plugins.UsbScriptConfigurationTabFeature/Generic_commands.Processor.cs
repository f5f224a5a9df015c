public partial class Generic_commands {
  public partial class Processor : Thrift.TProcessor {
    /// <summary>
    /// Builds the name-to-handler table that Process dispatches through and keeps the service
    /// implementation that every handler calls. The processMap_ field initializer runs before this
    /// body, so the dictionary already exists when the entries are added.
    /// </summary>
    public Processor(Iface iface)
    {
      // Every handler reaches the service only through this reference, so it must be set before
      // any call to Process.
      iface_ = iface;
      // Keys are compared with the dictionary's default ordinal, case-sensitive string comparer,
      // so each key must match the message name a client sends exactly. Using the indexer instead
      // of Add means a repeated key replaces the earlier handler instead of throwing.
      processMap_["job_code_load_lists"] = job_code_load_lists_Process;
      processMap_["job_code_retrieve_lists"] = job_code_retrieve_lists_Process;
      processMap_["job_code_retrieve_list_indices"] = job_code_retrieve_list_indices_Process;
      processMap_["job_code_check_value_against_user"] = job_code_check_value_against_user_Process;
      processMap_["job_code_empty_lists"] = job_code_empty_lists_Process;
      processMap_["job_code_remove_all_lists"] = job_code_remove_all_lists_Process;
      processMap_["transaction_log_get_status"] = transaction_log_get_status_Process;
      processMap_["transaction_log_retrieve"] = transaction_log_retrieve_Process;
      processMap_["transaction_log_delete_all"] = transaction_log_delete_all_Process;
      processMap_["transaction_log_get_fields"] = transaction_log_get_fields_Process;
      processMap_["config_get_all_params_name"] = config_get_all_params_name_Process;
      processMap_["config_get_params"] = config_get_params_Process;
      processMap_["config_set_params"] = config_set_params_Process;
      processMap_["config_get_range"] = config_get_range_Process;
      processMap_["cls_authenticate_user"] = cls_authenticate_user_Process;
      processMap_["biofinger_identify"] = biofinger_identify_Process;
      processMap_["biofinger_authenticate_db"] = biofinger_authenticate_db_Process;
      processMap_["biofinger_authenticate_ref"] = biofinger_authenticate_ref_Process;
      processMap_["biofinger_enroll"] = biofinger_enroll_Process;
      // This key and user_DB_get_status below mix upper and lower case, so a client sending an
      // all-lowercase name would be answered with the unknown-method exception.
      processMap_["PIN_authenticate_db"] = PIN_authenticate_db_Process;
      processMap_["reset_factory_settings"] = reset_factory_settings_Process;
      processMap_["user_DB_get_status"] = user_DB_get_status_Process;
      processMap_["user_DB_get_fields"] = user_DB_get_fields_Process;
      processMap_["user_DB_set_users"] = user_DB_set_users_Process;
      processMap_["user_DB_delete_records"] = user_DB_delete_records_Process;
      processMap_["user_DB_delete_all_records"] = user_DB_delete_all_records_Process;
      processMap_["user_DB_get_users"] = user_DB_get_users_Process;
      processMap_["user_DB_get_user_IDs"] = user_DB_get_user_IDs_Process;
      processMap_["dynamic_message_set"] = dynamic_message_set_Process;
      processMap_["dynamic_message_get"] = dynamic_message_get_Process;
      processMap_["dynamic_message_reset"] = dynamic_message_reset_Process;
      processMap_["dynamic_message_get_user_IDs"] = dynamic_message_get_user_IDs_Process;
      processMap_["external_db_get_id"] = external_db_get_id_Process;
      processMap_["external_db_verify_user"] = external_db_verify_user_Process;
      processMap_["external_db_clear_id"] = external_db_clear_id_Process;
      processMap_["cls_get_info"] = cls_get_info_Process;
      processMap_["cls_read"] = cls_read_Process;
      processMap_["cls_write"] = cls_write_Process;
      processMap_["cls_write_user_card"] = cls_write_user_card_Process;
      processMap_["cls_write_admin_card"] = cls_write_admin_card_Process;
      processMap_["cls_erase"] = cls_erase_Process;
      processMap_["key_load"] = key_load_Process;
      processMap_["key_reset"] = key_reset_Process;
      processMap_["terminal_reboot"] = terminal_reboot_Process;
      processMap_["terminal_echo"] = terminal_echo_Process;
      processMap_["terminal_get_configuration"] = terminal_get_configuration_Process;
      processMap_["terminal_set_configuration"] = terminal_set_configuration_Process;
      processMap_["time_get_predefined_time_zone_list"] = time_get_predefined_time_zone_list_Process;
      processMap_["distant_session_set_state"] = distant_session_set_state_Process;
      processMap_["distant_session_get_state"] = distant_session_get_state_Process;
      processMap_["cancel_operation"] = cancel_operation_Process;
      processMap_["terminal_get_version"] = terminal_get_version_Process;
      processMap_["terminal_retrieve_peripherals"] = terminal_retrieve_peripherals_Process;
      processMap_["terminal_switch_protocol"] = terminal_switch_protocol_Process;
      processMap_["product_get_info"] = product_get_info_Process;
      processMap_["get_terminal_capabilities"] = get_terminal_capabilities_Process;
      processMap_["wiegand_clock_data_send_string"] = wiegand_clock_data_send_string_Process;
      processMap_["picture_capture"] = picture_capture_Process;
      processMap_["picture_display"] = picture_display_Process;
      processMap_["display_text"] = display_text_Process;
      processMap_["file_load"] = file_load_Process;
      processMap_["file_get"] = file_get_Process;
      processMap_["file_get_filenames"] = file_get_filenames_Process;
      processMap_["file_erase"] = file_erase_Process;
      processMap_["get_sdac_status"] = get_sdac_status_Process;
      processMap_["trigger_relay"] = trigger_relay_Process;
      processMap_["authorized_IP_get_list"] = authorized_IP_get_list_Process;
      processMap_["authorized_IP_add"] = authorized_IP_add_Process;
      processMap_["authorized_IP_delete"] = authorized_IP_delete_Process;
      processMap_["authorized_IP_get_range_list"] = authorized_IP_get_range_list_Process;
      processMap_["authorized_IP_add_range"] = authorized_IP_add_range_Process;
      processMap_["authorized_IP_delete_range"] = authorized_IP_delete_range_Process;
      processMap_["password_set"] = password_set_Process;
      processMap_["password_verify"] = password_verify_Process;
      processMap_["password_reset"] = password_reset_Process;
      processMap_["passphrase_set"] = passphrase_set_Process;
      processMap_["passphrase_reset"] = passphrase_reset_Process;
      processMap_["retrieve_keypad_input"] = retrieve_keypad_input_Process;
      processMap_["access_schedule_retrieve"] = access_schedule_retrieve_Process;
      processMap_["access_schedule_store"] = access_schedule_store_Process;
      processMap_["access_schedule_delete"] = access_schedule_delete_Process;
      processMap_["door_open_schedule_retrieve"] = door_open_schedule_retrieve_Process;
      processMap_["door_open_schedule_store"] = door_open_schedule_store_Process;
      processMap_["door_open_schedule_delete"] = door_open_schedule_delete_Process;
      processMap_["holiday_schedule_retrieve"] = holiday_schedule_retrieve_Process;
      processMap_["holiday_schedule_store"] = holiday_schedule_store_Process;
      processMap_["holiday_schedule_delete"] = holiday_schedule_delete_Process;
      processMap_["scan_WIFI_networks"] = scan_WIFI_networks_Process;
      processMap_["events_set_config"] = events_set_config_Process;
      processMap_["events_get_config"] = events_get_config_Process;
      processMap_["licenses_add"] = licenses_add_Process;
      processMap_["licenses_get"] = licenses_get_Process;
      processMap_["config_get_video_phone_params"] = config_get_video_phone_params_Process;
      processMap_["config_set_video_phone_params"] = config_set_video_phone_params_Process;
      processMap_["send_to_host"] = send_to_host_Process;
      // Message names not registered in this table are not rejected here; Process answers them
      // with an UnknownMethod exception reply.
      processMap_["retrieve_language_file_list"] = retrieve_language_file_list_Process;
    }

    /// <summary>
    /// Maps an incoming message name to the method that decodes its arguments, calls the service
    /// and writes the reply. It is protected, so a subclass can add or replace entries after
    /// construction.
    /// </summary>
    protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

    /// <summary>
    /// Handles one request message from iprot and writes its reply to oprot. It returns false only
    /// when an IOException escapes, which signals that the transport failed. Any other exception
    /// thrown by a handler is not caught here and propagates to the caller without a reply being
    /// written.
    /// </summary>
    public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      try
      {
        // Reading the message header yields the method name used for lookup and the sequence id
        // that must be echoed in the reply, so the client can pair the reply with its request.
        Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
        ProcessFunction fn;
        // TryGetValue sets fn to null when the name is absent, and that null is what the following
        // check tests.
        processMap_.TryGetValue(msg.Name, out fn);
        if (fn == null) {
          // The unread argument struct is skipped so the input stream ends at the message
          // boundary. Without this, the next Process call would start reading in the middle of
          // this message's arguments.
          Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
          iprot.ReadMessageEnd();
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
          // The error travels as an Exception-type message carrying the caller's name and sequence
          // id, so the client raises it against the matching call.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
          x.Write(oprot);
          oprot.WriteMessageEnd();
          // Flushing pushes the reply out immediately; a buffered transport could otherwise hold
          // it while the client waits.
          oprot.Transport.Flush();
          // An unknown method is a client mistake, not a transport failure, so true keeps the
          // connection serving further requests.
          return true;
        }
        // The handler does its own argument reading, message end, reply writing and flushing.
        // IOExceptions it raises still fall into the catch below because this call sits inside the
        // same try.
        fn(msg.SeqID, iprot, oprot);
      }
      catch (System.IO.IOException)
      {
        // False tells the caller that the stream is unusable, typically because the peer
        // disconnected mid-message.
        return false;
      }
      return true;
    }

    /// <summary>
    /// Every handler in this class follows the same order: read the args struct, finish the input
    /// message, call the service, record any declared exception in the result, then write a Reply
    /// message and flush. This one has no return value, so on success the result carries no
    /// exception field and is written as it stands.
    /// </summary>
    public void job_code_load_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_load_lists_args args = new job_code_load_lists_args();
      // The args struct must be read before ReadMessageEnd, because the arguments are the body of
      // the message being closed.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_load_lists_result result = new job_code_load_lists_result();
      // Catch clauses are tried in order, and the C# compiler rejects a catch for a derived type
      // placed after a catch for its base, so Generic_error stays last. Any exception type not
      // listed here is not turned into a reply and leaves the handler.
      try {
        iface_.job_code_load_lists(args.List_values);
      } catch (Job_code_list_data_invalid jc_invalid_list_ex) {
        // Only the field for the caught exception is set, which lets the client tell which
        // declared error occurred.
        result.Jc_invalid_list_ex = jc_invalid_list_ex;
      } catch (Job_code_list_array_full jc_list_full_ex) {
        result.Jc_list_full_ex = jc_list_full_ex;
      } catch (Invalid_job_code_array_length jc_invalid_array_length_ex) {
        result.Jc_invalid_array_length_ex = jc_invalid_array_length_ex;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      // A declared service exception still produces a normal Reply message; the error travels
      // inside the result struct, not as a protocol-level Exception message.
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_load_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      // Flushing ends this request's output, which the client needs before it can read the reply.
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Returns the requested job-code lists in result.Success. When one of the two listed
    /// exceptions is caught, Success stays unset and only the matching exception field is filled.
    /// </summary>
    public void job_code_retrieve_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_retrieve_lists_args args = new job_code_retrieve_lists_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_retrieve_lists_result result = new job_code_retrieve_lists_result();
      try {
        // Success is assigned only if the service call returns normally, so a reply never carries
        // both a value and an exception.
        result.Success = iface_.job_code_retrieve_lists(args.List_numbers);
      } catch (Job_code_list_data_invalid jc_invalid_list_ex) {
        result.Jc_invalid_list_ex = jc_invalid_list_ex;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The args struct for this call has no parameters to pass on, but it is still read so the
    /// input stream is consumed up to the message end.
    /// </summary>
    public void job_code_retrieve_list_indices_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_retrieve_list_indices_args args = new job_code_retrieve_list_indices_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_retrieve_list_indices_result result = new job_code_retrieve_list_indices_result();
      try {
        // A Generic_error is the only declared failure here; any other exception escapes without a
        // reply.
        result.Success = iface_.job_code_retrieve_list_indices();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_retrieve_list_indices", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Has no return value: success is a reply with no exception set, and a failed check arrives as
    /// Jc_validation_failed_ex.
    /// </summary>
    public void job_code_check_value_against_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_check_value_against_user_args args = new job_code_check_value_against_user_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_check_value_against_user_result result = new job_code_check_value_against_user_result();
      try {
        // The user id and job-code value are forwarded unchanged; all validation happens inside
        // the service.
        iface_.job_code_check_value_against_user(args.User_id, args.Jobcode_value);
      } catch (Job_code_validation_failed jc_validation_failed_ex) {
        result.Jc_validation_failed_ex = jc_validation_failed_ex;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_check_value_against_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Unlike job_code_remove_all_lists below, this call takes list numbers and returns a value in
    /// Success.
    /// </summary>
    public void job_code_empty_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_empty_lists_args args = new job_code_empty_lists_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_empty_lists_result result = new job_code_empty_lists_result();
      try {
        result.Success = iface_.job_code_empty_lists(args.List_numbers);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_empty_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so the reply carries only Generic_xcept when that
    /// error is caught.
    /// </summary>
    public void job_code_remove_all_lists_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      job_code_remove_all_lists_args args = new job_code_remove_all_lists_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      job_code_remove_all_lists_result result = new job_code_remove_all_lists_result();
      try {
        iface_.job_code_remove_all_lists();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("job_code_remove_all_lists", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The filter is passed straight through, and an invalid filter is expected to come back as
    /// Invalid_arg_xcept.
    /// </summary>
    public void transaction_log_get_status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_get_status_args args = new transaction_log_get_status_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_get_status_result result = new transaction_log_get_status_result();
      try {
        result.Success = iface_.transaction_log_get_status(args.Filter);
      } catch (Invalid_argument_error invalid_arg_xcept) {
        result.Invalid_arg_xcept = invalid_arg_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_status", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes both the filter and the set of required fields, so the service decides which columns
    /// of each log entry to return.
    /// </summary>
    public void transaction_log_retrieve_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_retrieve_args args = new transaction_log_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_retrieve_result result = new transaction_log_retrieve_result();
      try {
        result.Success = iface_.transaction_log_retrieve(args.Filter, args.Required_fields);
      } catch (Invalid_argument_error invalid_arg_xcept) {
        result.Invalid_arg_xcept = invalid_arg_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_retrieve", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no arguments and returns nothing; an empty result means the delete finished without a
    /// declared error.
    /// </summary>
    public void transaction_log_delete_all_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_delete_all_args args = new transaction_log_delete_all_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_delete_all_result result = new transaction_log_delete_all_result();
      try {
        iface_.transaction_log_delete_all();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_delete_all", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Returns the field list as computed by the service, with Generic_error as the only declared
    /// failure.
    /// </summary>
    public void transaction_log_get_fields_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      transaction_log_get_fields_args args = new transaction_log_get_fields_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      transaction_log_get_fields_result result = new transaction_log_get_fields_result();
      try {
        result.Success = iface_.transaction_log_get_fields();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("transaction_log_get_fields", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Reads an args struct that carries nothing, then returns the service's parameter-name list in
    /// Success.
    /// </summary>
    public void config_get_all_params_name_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_all_params_name_args args = new config_get_all_params_name_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_all_params_name_result result = new config_get_all_params_name_result();
      try {
        result.Success = iface_.config_get_all_params_name();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_all_params_name", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// An unknown parameter name in the list is reported through Inexistant_param_xcept instead of
    /// through a partial result.
    /// </summary>
    public void config_get_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_params_args args = new config_get_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_params_result result = new config_get_params_result();
      try {
        result.Success = iface_.config_get_params(args.Param_list_UTF8);
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Four specific failures (unknown parameter, invalid value, missing license, missing SD card)
    /// are separated before Generic_error, so the client can tell them apart. On success the reply
    /// carries no exception field.
    /// </summary>
    public void config_set_params_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_set_params_args args = new config_set_params_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_set_params_result result = new config_set_params_result();
      try {
        iface_.config_set_params(args.Param_map);
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Config_invalid_value_error invalid_value_xcept) {
        result.Invalid_value_xcept = invalid_value_xcept;
      } catch (License_not_found license_not_xcept) {
        result.License_not_xcept = license_not_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_params", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Asks the service for the allowed ranges of the given keys; an unknown key is reported the
    /// same way as in config_get_params.
    /// </summary>
    public void config_get_range_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      config_get_range_args args = new config_get_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      config_get_range_result result = new config_get_range_result();
      try {
        result.Success = iface_.config_get_range(args.Param_keys);
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_range", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The service call can block for up to the requested timeout, and this handler writes nothing
    /// until it returns. Timeout, cancellation and misplaced-finger outcomes each come back in
    /// their own result field.
    /// </summary>
    public void cls_authenticate_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      cls_authenticate_user_args args = new cls_authenticate_user_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_authenticate_user_result result = new cls_authenticate_user_result();
      try {
        // The timeout value is forwarded unchanged, so any range checks on it happen in the
        // service, which can report them as Invalid_argument_xcept.
        result.Success = iface_.cls_authenticate_user(args.Timeout_in_sec, args.Authent_param);
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (Misplaced_finger_error misplaced_finger_xcept) {
        result.Misplaced_finger_xcept = misplaced_finger_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_authenticate_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Adds DB_empty_xcept to the failures shared with cls_authenticate_user, for identification
    /// against an empty database.
    /// </summary>
    public void biofinger_identify_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_identify_args args = new biofinger_identify_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_identify_result result = new biofinger_identify_result();
      try {
        // Enable_intermediate_replies is only passed through; this handler still writes exactly
        // one Reply message, after the service call returns.
        result.Success = iface_.biofinger_identify(args.Database_id, args.Timeout_in_sec, args.Threshold, args.Enable_intermediate_replies, args.Optional_param);
      } catch (DB_empty_error DB_empty_xcept) {
        result.DB_empty_xcept = DB_empty_xcept;
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (Misplaced_finger_error misplaced_finger_xcept) {
        result.Misplaced_finger_xcept = misplaced_finger_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_identify", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Compared with biofinger_identify, this call also takes a user id and adds
    /// Inexistant_user_xcept for an id missing from the database.
    /// </summary>
    public void biofinger_authenticate_db_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_authenticate_db_args args = new biofinger_authenticate_db_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_authenticate_db_result result = new biofinger_authenticate_db_result();
      try {
        // The user id field is forwarded unchanged; decoding and lookup happen in the service.
        result.Success = iface_.biofinger_authenticate_db(args.Database_id, args.Timeout_in_sec, args.Threshold, args.User_id_UTF8, args.Enable_intermediate_replies, args.Optional_param);
      } catch (Inexistent_user_id_error inexistant_user_xcept) {
        result.Inexistant_user_xcept = inexistant_user_xcept;
      } catch (DB_empty_error DB_empty_xcept) {
        result.DB_empty_xcept = DB_empty_xcept;
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (Misplaced_finger_error misplaced_finger_xcept) {
        result.Misplaced_finger_xcept = misplaced_finger_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_db", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Matches against templates supplied in the request rather than a stored database, so the
    /// database errors are replaced by unsupported-format and incompatible-reference errors.
    /// </summary>
    public void biofinger_authenticate_ref_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      biofinger_authenticate_ref_args args = new biofinger_authenticate_ref_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_authenticate_ref_result result = new biofinger_authenticate_ref_result();
      try {
        // The reference template list comes from the request arguments and is passed to the
        // service unchanged.
        result.Success = iface_.biofinger_authenticate_ref(args.Timeout_in_sec, args.Threshold, args.Ref_template_list, args.Enable_intermediate_replies, args.Optional_param);
      } catch (Unsupported_format_error unsupported_format_xcept) {
        // The result field name Incomptible_ref_xcept is spelled as declared on the result type
        // and must be used as written.
        result.Unsupported_format_xcept = unsupported_format_xcept;
      } catch (Incompatible_ref_error incomptible_ref_xcept) {
        result.Incomptible_ref_xcept = incomptible_ref_xcept;
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (Misplaced_finger_error misplaced_finger_xcept) {
        result.Misplaced_finger_xcept = misplaced_finger_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      // As in every handler, the reply name here is a fixed string that matches the registered
      // key, and the reply carries the request's sequence id.
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_ref", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }
  }
}
