/*
 * Serves remote calls for a device's command set over Thrift. Process reads each incoming message
 * header and looks up the method name in processMap_, which the constructor fills after the base
 * class constructor has run. The matching handler then reads that method's argument struct and
 * finishes reading the message. It calls the same-named method on iface_, stores either the return
 * value or one declared exception in a result struct, and writes that struct back as a Reply
 * carrying the caller's sequence id. Every handler shares one order: read the arguments, end the
 * input message, invoke, write the reply, flush.
 */
using System;
using System.IO;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  public partial class MA5G_generic_commands
  {
    public partial class Processor : Common_generic_commands.Processor, TProcessor
    {
      /// <summary>
      /// Builds the dispatch table. The base constructor receives the same iface and runs before
      /// any line here. These assignments use the indexer, so a name already present in processMap_
      /// has its handler replaced, not duplicated. Each key must match, character for character,
      /// the method name a client writes in the message header. For example, "PIN_authenticate_db"
      /// and "MMI_play" keep their capitals, and the reply written by each handler reuses that same
      /// string.
      /// </summary>
      public Processor( Iface iface)
        : base(iface)
      {
        // Keeps the implementation that every handler below calls. It is the same object that was
        // handed to the base constructor.
        iface_ = iface;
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
        processMap_["transaction_log_delete"] = transaction_log_delete_Process;
        processMap_["transaction_log_tag_read"] = transaction_log_tag_read_Process;
        processMap_["config_get_all_params_name"] = config_get_all_params_name_Process;
        processMap_["config_get_params"] = config_get_params_Process;
        processMap_["config_set_params"] = config_set_params_Process;
        processMap_["config_get_range"] = config_get_range_Process;
        processMap_["cls_authenticate_user"] = cls_authenticate_user_Process;
        processMap_["biofinger_identify"] = biofinger_identify_Process;
        processMap_["biofinger_authenticate_db"] = biofinger_authenticate_db_Process;
        processMap_["biofinger_authenticate_ref"] = biofinger_authenticate_ref_Process;
        processMap_["biofinger_enroll"] = biofinger_enroll_Process;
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
        processMap_["cls_write"] = cls_write_Process;
        processMap_["cls_write_user_card"] = cls_write_user_card_Process;
        processMap_["cls_write_admin_card"] = cls_write_admin_card_Process;
        processMap_["cls_erase"] = cls_erase_Process;
        processMap_["key_load"] = key_load_Process;
        processMap_["key_reset"] = key_reset_Process;
        processMap_["cls_process_special_card"] = cls_process_special_card_Process;
        processMap_["terminal_get_configuration"] = terminal_get_configuration_Process;
        processMap_["time_get_predefined_time_zone_list"] = time_get_predefined_time_zone_list_Process;
        processMap_["distant_session_set_state"] = distant_session_set_state_Process;
        processMap_["distant_session_set_state_advanced"] = distant_session_set_state_advanced_Process;
        processMap_["distant_session_get_state"] = distant_session_get_state_Process;
        processMap_["cancel_operation"] = cancel_operation_Process;
        processMap_["terminal_switch_protocol"] = terminal_switch_protocol_Process;
        processMap_["get_terminal_capabilities"] = get_terminal_capabilities_Process;
        processMap_["wiegand_clock_data_send_string"] = wiegand_clock_data_send_string_Process;
        processMap_["display_text"] = display_text_Process;
        processMap_["display_text_advanced"] = display_text_advanced_Process;
        processMap_["file_get"] = file_get_Process;
        processMap_["file_get_filenames"] = file_get_filenames_Process;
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
        processMap_["retrieve_keypad_input_advanced"] = retrieve_keypad_input_advanced_Process;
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
        processMap_["retrieve_language_file_list"] = retrieve_language_file_list_Process;
        processMap_["start_firmware_upgrade"] = start_firmware_upgrade_Process;
        processMap_["MMI_play"] = MMI_play_Process;
        processMap_["MMI_play_advanced"] = MMI_play_advanced_Process;
        processMap_["force_enroll"] = force_enroll_Process;
      }

      /// <summary>
      /// Handles exactly one message from iprot and writes exactly one reply to oprot. It returns
      /// false only when an IOException escapes, which tells the caller the transport failed. It
      /// returns true otherwise, including for an unknown method name. Other exceptions are not
      /// caught here: for example, an implementation exception a handler does not declare
      /// propagates to the caller without any reply being written.
      /// </summary>
      public bool Process( TProtocol iprot, TProtocol oprot)
      {
        try
        {
          // Reading the header first yields the method name used for dispatch and the SeqID that
          // must be echoed in the reply.
          TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          // On a miss TryGetValue leaves fn null, which is the case tested next. An entry
          // registered with a null handler would be treated the same way.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unread argument struct is skipped and the message is ended so that the input
            // stream sits at the start of the next message. Without this, the following request
            // would be parsed from the middle of this one.
            TProtocolUtil.Skip(iprot, TType.Struct);
            iprot.ReadMessageEnd();
            // For example, a message named "foo" produces an UnknownMethod error whose text is
            // "Invalid method name: 'foo'".
            TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The reply uses the Exception message type with the original SeqID, so the client can
            // match the error to its pending call.
            oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            // Flushing pushes the error out immediately, because the method returns right after
            // and nothing else would send it.
            oprot.Transport.Flush();
            return true;
          }
          // From here the handler owns the rest of the exchange. It must read its own arguments,
          // call ReadMessageEnd, and write and flush the reply; Process adds nothing afterward.
          fn( msg.SeqID, iprot, oprot);
        }
        catch (IOException)
        {
          // An IOException from any step, whether reading the header, running the handler, or
          // writing, ends up here. Any reply that was partly written is abandoned.
          return false;
        }
        return true;
      }

      /// <summary>
      /// The first handler shows the pattern all the handlers follow. Catch clauses are tried top
      /// to bottom, so at most one exception field of the result is set, and a void call leaves
      /// only that field to report failure. An exception type not listed here leaves the method
      /// before any reply is written, and the client receives nothing for this SeqID.
      /// </summary>
      public void job_code_load_lists_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_load_lists_args args = new job_code_load_lists_args();
        args.Read(iprot);
        // The input message is closed before the implementation runs, so the stream is fully
        // consumed even if the call throws.
        iprot.ReadMessageEnd();
        job_code_load_lists_result result = new job_code_load_lists_result();
        try
        {
          // The call has no return value; a reply whose exception fields are all empty therefore
          // signals success.
          iface_.job_code_load_lists(args.List_values);
        }
        catch (Job_code_list_data_invalid jc_invalid_list_ex)
        {
          result.Jc_invalid_list_ex = jc_invalid_list_ex;
        }
        catch (Job_code_list_array_full jc_list_full_ex)
        {
          result.Jc_list_full_ex = jc_list_full_ex;
        }
        catch (Invalid_job_code_array_length jc_invalid_array_length_ex)
        {
          result.Jc_invalid_array_length_ex = jc_invalid_array_length_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        // The reply is written after the try block, so it is sent both on success and when one of
        // the listed exceptions was caught. The name string must equal the key registered in the
        // constructor.
        oprot.WriteMessageBegin(new TMessage("job_code_load_lists", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        // Without this flush the reply could stay buffered in the transport while the client
        // waits.
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Unlike the void handlers, this one fills Success with the returned value. Only the two
      /// listed exception kinds are turned into replies.
      /// </summary>
      public void job_code_retrieve_lists_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_retrieve_lists_args args = new job_code_retrieve_lists_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        job_code_retrieve_lists_result result = new job_code_retrieve_lists_result();
        try
        {
          // When the call throws, the assignment never happens, so Success stays unset and the
          // caught exception is the only populated field.
          result.Success = iface_.job_code_retrieve_lists(args.List_numbers);
        }
        catch (Job_code_list_data_invalid jc_invalid_list_ex)
        {
          result.Jc_invalid_list_ex = jc_invalid_list_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("job_code_retrieve_lists", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Even though this call takes no parameters, args.Read still runs so the empty argument
      /// struct is consumed from the stream.
      /// </summary>
      public void job_code_retrieve_list_indices_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_retrieve_list_indices_args args = new job_code_retrieve_list_indices_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        job_code_retrieve_list_indices_result result = new job_code_retrieve_list_indices_result();
        try
        {
          result.Success = iface_.job_code_retrieve_list_indices();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("job_code_retrieve_list_indices", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Both the user id and the job code value are passed straight from the decoded arguments. A
      /// failed check is reported through its own field, separate from the generic error.
      /// </summary>
      public void job_code_check_value_against_user_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_check_value_against_user_args args = new job_code_check_value_against_user_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        job_code_check_value_against_user_result result = new job_code_check_value_against_user_result();
        try
        {
          iface_.job_code_check_value_against_user(args.User_id, args.Jobcode_value);
        }
        catch (Job_code_validation_failed jc_validation_failed_ex)
        {
          result.Jc_validation_failed_ex = jc_validation_failed_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("job_code_check_value_against_user", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The implementation's return value for the given list numbers is sent back as Success. Only
      /// Generic_error is converted into a reply.
      /// </summary>
      public void job_code_empty_lists_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_empty_lists_args args = new job_code_empty_lists_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        job_code_empty_lists_result result = new job_code_empty_lists_result();
        try
        {
          result.Success = iface_.job_code_empty_lists(args.List_numbers);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("job_code_empty_lists", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// This call takes no arguments and returns nothing. Success therefore shows up as a reply
      /// with no exception set.
      /// </summary>
      public void job_code_remove_all_lists_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        job_code_remove_all_lists_args args = new job_code_remove_all_lists_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        job_code_remove_all_lists_result result = new job_code_remove_all_lists_result();
        try
        {
          iface_.job_code_remove_all_lists();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("job_code_remove_all_lists", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The filter is passed through unchanged. A rejected filter comes back as Invalid_arg_xcept
      /// rather than as the generic error.
      /// </summary>
      public void transaction_log_get_status_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_get_status_args args = new transaction_log_get_status_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_get_status_result result = new transaction_log_get_status_result();
        try
        {
          result.Success = iface_.transaction_log_get_status(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_get_status", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Both the filter and the list of required fields go to the implementation. Either of the
      /// two declared exceptions replaces the Success value in the reply.
      /// </summary>
      public void transaction_log_retrieve_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_retrieve_args args = new transaction_log_retrieve_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_retrieve_result result = new transaction_log_retrieve_result();
        try
        {
          result.Success = iface_.transaction_log_retrieve(args.Filter, args.Required_fields);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_retrieve", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// This call has no inputs and no return value. Only Generic_error is reported back.
      /// </summary>
      public void transaction_log_delete_all_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_delete_all_args args = new transaction_log_delete_all_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_delete_all_result result = new transaction_log_delete_all_result();
        try
        {
          iface_.transaction_log_delete_all();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_delete_all", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The field list comes entirely from the implementation. The handler passes it through as
      /// Success without looking at it.
      /// </summary>
      public void transaction_log_get_fields_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_get_fields_args args = new transaction_log_get_fields_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_get_fields_result result = new transaction_log_get_fields_result();
        try
        {
          result.Success = iface_.transaction_log_get_fields();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_get_fields", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// This handler is void and accepts a filter. An invalid filter is reported in a field
      /// separate from the generic failure.
      /// </summary>
      public void transaction_log_delete_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_delete_args args = new transaction_log_delete_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_delete_result result = new transaction_log_delete_result();
        try
        {
          iface_.transaction_log_delete(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_delete", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Although the name suggests a read, the call returns nothing here. The reply carries no
      /// Success value, only an empty result or one of the two exceptions.
      /// </summary>
      public void transaction_log_tag_read_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        transaction_log_tag_read_args args = new transaction_log_tag_read_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        transaction_log_tag_read_result result = new transaction_log_tag_read_result();
        try
        {
          iface_.transaction_log_tag_read(args.Filter);
        }
        catch (Invalid_argument_error invalid_arg_xcept)
        {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("transaction_log_tag_read", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// This call has no parameters and returns its value as Success. Generic_error is the only
      /// exception converted into a reply.
      /// </summary>
      public void config_get_all_params_name_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        config_get_all_params_name_args args = new config_get_all_params_name_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        config_get_all_params_name_result result = new config_get_all_params_name_result();
        try
        {
          result.Success = iface_.config_get_all_params_name();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("config_get_all_params_name", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The parameter list is passed exactly as decoded. Naming an unknown parameter is reported
      /// separately from other failures.
      /// </summary>
      public void config_get_params_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        config_get_params_args args = new config_get_params_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        config_get_params_result result = new config_get_params_result();
        try
        {
          result.Success = iface_.config_get_params(args.Param_list_UTF8);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("config_get_params", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The parameter map goes to the implementation in one call. Four specific exception kinds
      /// are checked before Generic_error, and the first clause that matches decides which single
      /// field the client sees.
      /// </summary>
      public void config_set_params_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        config_set_params_args args = new config_set_params_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        config_set_params_result result = new config_set_params_result();
        try
        {
          iface_.config_set_params(args.Param_map);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Config_invalid_value_error invalid_value_xcept)
        {
          result.Invalid_value_xcept = invalid_value_xcept;
        }
        catch (License_not_found license_not_xcept)
        {
          result.License_not_xcept = license_not_xcept;
        }
        catch (SD_card_not_found sd_card_not_found_xcept)
        {
          result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("config_set_params", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The parameter keys pass through to the implementation, and whatever it returns becomes
      /// Success. An unknown key is reported through Inexistant_param_xcept.
      /// </summary>
      public void config_get_range_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        config_get_range_args args = new config_get_range_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        config_get_range_result result = new config_get_range_result();
        try
        {
          result.Success = iface_.config_get_range(args.Param_keys);
        }
        catch (Config_inexistent_parameter_error inexistant_param_xcept)
        {
          result.Inexistant_param_xcept = inexistant_param_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("config_get_range", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The timeout and the authentication parameters are forwarded as received. The four specific
      /// exceptions are tested before Generic_error, and whichever matches first is the one
      /// returned to the client.
      /// </summary>
      public void cls_authenticate_user_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        cls_authenticate_user_args args = new cls_authenticate_user_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_authenticate_user_result result = new cls_authenticate_user_result();
        try
        {
          result.Success = iface_.cls_authenticate_user(args.Timeout_in_sec, args.Authent_param);
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("cls_authenticate_user", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Five decoded arguments are forwarded in their declared order. Six exception kinds can each
      /// become the reply, and an empty database is reported separately from a timeout or a
      /// cancellation.
      /// </summary>
      public void biofinger_identify_Process( int seqid, TProtocol iprot, TProtocol oprot)
      {
        biofinger_identify_args args = new biofinger_identify_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        biofinger_identify_result result = new biofinger_identify_result();
        try
        {
          // The reply is written only after this call returns or throws, so the client gets a
          // single Reply for this SeqID when the call ends.
          result.Success = iface_.biofinger_identify(args.Database_id, args.Timeout_in_sec, args.Threshold, args.Enable_intermediate_replies, args.Optional_param);
        }
        catch (DB_empty_error DB_empty_xcept)
        {
          result.DB_empty_xcept = DB_empty_xcept;
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Cancelled_error cancelled_xcept)
        {
          result.Cancelled_xcept = cancelled_xcept;
        }
        catch (Misplaced_finger_error misplaced_finger_xcept)
        {
          result.Misplaced_finger_xcept = misplaced_finger_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("biofinger_identify", TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

  }
}
