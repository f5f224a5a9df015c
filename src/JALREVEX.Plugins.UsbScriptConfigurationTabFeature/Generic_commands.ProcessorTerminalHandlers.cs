/*
 * Serves incoming Thrift calls on the server side. Each *_Process method reads one request's
 * argument struct from iprot and finishes reading that message. It then passes the fields to the
 * matching method on the shared iface_ handler and writes a Reply message to oprot that echoes the
 * caller's seqid, then flushes the transport. Service errors that a method lists in its catch
 * clauses are stored in its result struct, so the client receives them inside an ordinary reply.
 * The methods share no state beyond iface_ and the two protocols they are given, and every one
 * keeps the same order: read args, end the read, invoke, then begin, write, end and flush the
 * reply.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Generic_commands {
  public partial class Processor : TProcessor {
    /// <summary>
    /// Passes the request's Firmware_type to the handler and returns its answer in result.Success.
    /// If the handler throws Generic_error, the assignment to Success never runs and the error goes
    /// into Generic_xcept instead, so the reply carries one outcome or the other.
    /// </summary>
    public void terminal_get_version_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      terminal_get_version_args args = new terminal_get_version_args();
      // args.Read consumes the argument fields. ReadMessageEnd must follow before the handler
      // runs, so that the input protocol ends at a message boundary and the next request starts
      // cleanly.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      // The result is built before the try so that it can hold either the return value or a caught
      // exception, and it is written out the same way in both cases.
      terminal_get_version_result result = new terminal_get_version_result();
      try {
        // An exception type not caught below leaves the method before WriteMessageBegin, so no
        // reply at all is written for that seqid.
        result.Success = iface_.terminal_get_version(args.Firmware_type);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      // The reply reuses the method name and the incoming seqid so the client can pair it with its
      // call. The type is Reply even when the result holds an error, because declared errors
      // travel inside the result struct rather than as a separate exception message.
      oprot.WriteMessageBegin(new TMessage("terminal_get_version", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      // Flushing pushes the finished reply through a buffered transport; without it the client
      // could wait on bytes still held in the buffer.
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The handler takes no parameter here, but the argument struct is still read so the input
    /// stream is consumed up to the end of the message before ReadMessageEnd.
    /// </summary>
    public void terminal_retrieve_peripherals_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      terminal_retrieve_peripherals_args args = new terminal_retrieve_peripherals_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_retrieve_peripherals_result result = new terminal_retrieve_peripherals_result();
      try {
        // Only Generic_error is turned into a reply field; any other exception from the handler
        // propagates to this method's caller.
        result.Success = iface_.terminal_retrieve_peripherals();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("terminal_retrieve_peripherals", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Protocol to the handler and returns its result in Success, with Generic_error
    /// as the only error mapped into the reply.
    /// </summary>
    public void terminal_switch_protocol_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      terminal_switch_protocol_args args = new terminal_switch_protocol_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_switch_protocol_result result = new terminal_switch_protocol_result();
      try {
        result.Success = iface_.terminal_switch_protocol(args.Protocol);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("terminal_switch_protocol", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Info_type to the handler. Two error kinds are reported: Invalid_argument_error
    /// goes to Invalid_argument_xcept and Generic_error to Generic_xcept, each in its own result
    /// field.
    /// </summary>
    public void product_get_info_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      product_get_info_args args = new product_get_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      product_get_info_result result = new product_get_info_result();
      try {
        result.Success = iface_.product_get_info(args.Info_type);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("product_get_info", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Capability_list to the handler. Here Generic_error is caught before
    /// Invalid_argument_error. C# rejects a catch made unreachable by an earlier one, so as written
    /// the two types do not derive from one another, and each lands in its own field whichever
    /// order is used.
    /// </summary>
    public void get_terminal_capabilities_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      get_terminal_capabilities_args args = new get_terminal_capabilities_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      get_terminal_capabilities_result result = new get_terminal_capabilities_result();
      try {
        result.Success = iface_.get_terminal_capabilities(args.Capability_list);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("get_terminal_capabilities", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// The handler returns nothing, so the result has no Success value to set. A reply with no
    /// error fields set is still written, which tells the client the send finished.
    /// </summary>
    public void wiegand_clock_data_send_string_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      wiegand_clock_data_send_string_args args = new wiegand_clock_data_send_string_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      wiegand_clock_data_send_string_result result = new wiegand_clock_data_send_string_result();
      try {
        // Three error kinds can come back for the string in args.Data_to_send: an invalid string,
        // disabled output, or Generic_error. Each is stored in a separate field of the result.
        iface_.wiegand_clock_data_send_string(args.Data_to_send);
      } catch (Invalid_wiegand_string invalid_wiegand_string_exception) {
        result.Invalid_wiegand_string_exception = invalid_wiegand_string_exception;
      } catch (Wiegand_output_disabled wiegand_out_disable_exception) {
        result.Wiegand_out_disable_exception = wiegand_out_disable_exception;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("wiegand_clock_data_send_string", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes args.Input_interface and args.Format to the handler and returns what it produces in
    /// Success. Generic_error and Invalid_argument_error are mapped to their own result fields.
    /// </summary>
    public void picture_capture_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      picture_capture_args args = new picture_capture_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      picture_capture_result result = new picture_capture_result();
      try {
        result.Success = iface_.picture_capture(args.Input_interface, args.Format);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("picture_capture", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes four fields to the handler, which returns nothing: Format, Picture_data, Coordinates
    /// and Duration_in_sec. A reply with only error fields possibly set is written once the call
    /// returns or one of the two listed errors is caught.
    /// </summary>
    public void picture_display_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      picture_display_args args = new picture_display_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      picture_display_result result = new picture_display_result();
      try {
        iface_.picture_display(args.Format, args.Picture_data, args.Coordinates, args.Duration_in_sec);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("picture_display", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes Message_text, Coordinates and Duration_in_sec to a handler that returns nothing. The
    /// reply reports completion or one of two errors: Invalid_argument_error or Generic_error.
    /// </summary>
    public void display_text_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      display_text_args args = new display_text_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      display_text_result result = new display_text_result();
      try {
        iface_.display_text(args.Message_text, args.Coordinates, args.Duration_in_sec);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("display_text", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes args.File_details and args.Chunk to a handler that returns nothing, and maps seven
    /// error types, the largest set in this class. Since only one catch clause runs per throw, at
    /// most one of the seven fields is set in any reply.
    /// </summary>
    public void file_load_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      file_load_args args = new file_load_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      file_load_result result = new file_load_result();
      try {
        // Catch order affects the outcome only for exception types related by inheritance;
        // otherwise each error type is stored in its own matching field.
        iface_.file_load(args.File_details, args.Chunk);
      } catch (File_inexistent_error file_inexistent_xcept) {
        result.File_inexistent_xcept = file_inexistent_xcept;
      } catch (File_too_large_error file_large_xcept) {
        result.File_large_xcept = file_large_xcept;
      } catch (File_name_missing_error file_name_missing_xcept) {
        result.File_name_missing_xcept = file_name_missing_xcept;
      } catch (Invalid_file_extension_error invalid_file_ext_xcept) {
        result.Invalid_file_ext_xcept = invalid_file_ext_xcept;
      } catch (SD_card_not_found SD_card_not_found_xcept) {
        result.SD_card_not_found_xcept = SD_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("file_load", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Fetches a file described by args.File_details and returns it in Success. Four listed error
    /// kinds are mapped: missing file, missing SD card, Generic_error and Invalid_argument_error.
    /// </summary>
    public void file_get_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      file_get_args args = new file_get_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      file_get_result result = new file_get_result();
      try {
        result.Success = iface_.file_get(args.File_details);
      } catch (File_inexistent_error file_inexistent_xcept) {
        result.File_inexistent_xcept = file_inexistent_xcept;
      } catch (SD_card_not_found SD_card_not_found_xcept) {
        result.SD_card_not_found_xcept = SD_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("file_get", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.File_type and returns the handler's list in Success. File_inexistent_error,
    /// Generic_error and Invalid_argument_error each go to their own field.
    /// </summary>
    public void file_get_filenames_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      file_get_filenames_args args = new file_get_filenames_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      file_get_filenames_result result = new file_get_filenames_result();
      try {
        result.Success = iface_.file_get_filenames(args.File_type);
      } catch (File_inexistent_error file_inexistent_xcept) {
        result.File_inexistent_xcept = file_inexistent_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("file_get_filenames", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Erases the file named by args.File_details through a handler that returns nothing. The error
    /// mapping is the same four-way set as file_get uses.
    /// </summary>
    public void file_erase_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      file_erase_args args = new file_erase_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      file_erase_result result = new file_erase_result();
      try {
        iface_.file_erase(args.File_details);
      } catch (File_inexistent_error file_inexistent_xcept) {
        result.File_inexistent_xcept = file_inexistent_xcept;
      } catch (SD_card_not_found SD_card_not_found_xcept) {
        result.SD_card_not_found_xcept = SD_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("file_erase", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no parameter and returns the handler's status value in Success. Only Generic_error is
    /// reported back to the client.
    /// </summary>
    public void get_sdac_status_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      get_sdac_status_args args = new get_sdac_status_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      get_sdac_status_result result = new get_sdac_status_result();
      try {
        result.Success = iface_.get_sdac_status();
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("get_sdac_status", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Duration_in_sec to a handler that returns nothing. Invalid_argument_error and
    /// Generic_error are reported in the reply.
    /// </summary>
    public void trigger_relay_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      trigger_relay_args args = new trigger_relay_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      trigger_relay_result result = new trigger_relay_result();
      try {
        iface_.trigger_relay(args.Duration_in_sec);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("trigger_relay", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Ip_protocol_type and returns the handler's list in Success. Generic_error is
    /// the only mapped error.
    /// </summary>
    public void authorized_IP_get_list_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_get_list_args args = new authorized_IP_get_list_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_get_list_result result = new authorized_IP_get_list_result();
      try {
        result.Success = iface_.authorized_IP_get_list(args.Ip_protocol_type);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_get_list", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Adds one address given as the string args.Str_ip. Besides Invalid_argument_error and
    /// Generic_error, a DB_full_error from the handler is reported in DB_full_xcept.
    /// </summary>
    public void authorized_IP_add_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_add_args args = new authorized_IP_add_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_add_result result = new authorized_IP_add_result();
      try {
        iface_.authorized_IP_add(args.Str_ip);
      } catch (DB_full_error DB_full_xcept) {
        result.DB_full_xcept = DB_full_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_add", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Removes the single address in args.Str_ip. Unlike the add call, no DB_full_error is mapped
    /// here, so only invalid-argument and generic errors reach the client.
    /// </summary>
    public void authorized_IP_delete_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_delete_args args = new authorized_IP_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_delete_result result = new authorized_IP_delete_result();
      try {
        iface_.authorized_IP_delete(args.Str_ip);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_delete", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Same shape as authorized_IP_get_list: it takes args.Ip_protocol_type, returns the handler's
    /// value in Success, and maps only Generic_error.
    /// </summary>
    public void authorized_IP_get_range_list_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_get_range_list_args args = new authorized_IP_get_range_list_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_get_range_list_result result = new authorized_IP_get_range_list_result();
      try {
        result.Success = iface_.authorized_IP_get_range_list(args.Ip_protocol_type);
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_get_range_list", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes the start and end strings of a range to a handler that returns nothing.
    /// DB_full_error, Invalid_argument_error and Generic_error are each reported in their own
    /// field.
    /// </summary>
    public void authorized_IP_add_range_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_add_range_args args = new authorized_IP_add_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_add_range_result result = new authorized_IP_add_range_result();
      try {
        iface_.authorized_IP_add_range(args.Str_start_ip, args.Str_end_ip);
      } catch (DB_full_error DB_full_xcept) {
        result.DB_full_xcept = DB_full_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_add_range", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Removes the range bounded by args.Str_start_ip and args.Str_end_ip. Only
    /// Invalid_argument_error and Generic_error are mapped.
    /// </summary>
    public void authorized_IP_delete_range_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      authorized_IP_delete_range_args args = new authorized_IP_delete_range_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      authorized_IP_delete_range_result result = new authorized_IP_delete_range_result();
      try {
        iface_.authorized_IP_delete_range(args.Str_start_ip, args.Str_end_ip);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("authorized_IP_delete_range", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes args.Id, args.Password_old and args.Password_new to the handler and returns its value
    /// in Success. A Security_default_password thrown by the handler is sent back in
    /// Default_password_xcept.
    /// </summary>
    public void password_set_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      password_set_args args = new password_set_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_set_result result = new password_set_result();
      try {
        result.Success = iface_.password_set(args.Id, args.Password_old, args.Password_new);
      } catch (Security_default_password default_password_xcept) {
        result.Default_password_xcept = default_password_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("password_set", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes args.Id and args.Password and returns the handler's answer in Success. The same three
    /// error kinds as password_set are mapped, with invalid-argument checked first.
    /// </summary>
    public void password_verify_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      password_verify_args args = new password_verify_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_verify_result result = new password_verify_result();
      try {
        result.Success = iface_.password_verify(args.Id, args.Password);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Security_default_password default_password_xcept) {
        result.Default_password_xcept = default_password_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("password_verify", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only args.Id and returns the handler's value in Success. Invalid_argument_error and
    /// Generic_error are mapped.
    /// </summary>
    public void password_reset_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      password_reset_args args = new password_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      password_reset_result result = new password_reset_result();
      try {
        result.Success = iface_.password_reset(args.Id);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("password_reset", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes args.Id and args.Passphrase and returns the handler's value in Success. Two error
    /// kinds are reported.
    /// </summary>
    public void passphrase_set_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      passphrase_set_args args = new passphrase_set_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      passphrase_set_result result = new passphrase_set_result();
      try {
        result.Success = iface_.passphrase_set(args.Id, args.Passphrase);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("passphrase_set", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes only args.Id and returns the handler's value in Success, mapping
    /// Invalid_argument_error and Generic_error.
    /// </summary>
    public void passphrase_reset_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      passphrase_reset_args args = new passphrase_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      passphrase_reset_result result = new passphrase_reset_result();
      try {
        result.Success = iface_.passphrase_reset(args.Id);
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("passphrase_reset", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards args.Timeout_in_sec and returns the handler's input in Success. Cancelled_error and
    /// Timeout_error are reported as distinct fields, so the client can tell a cancel from an
    /// expired wait; Generic_error covers other handler failures.
    /// </summary>
    public void retrieve_keypad_input_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      retrieve_keypad_input_args args = new retrieve_keypad_input_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      retrieve_keypad_input_result result = new retrieve_keypad_input_result();
      try {
        result.Success = iface_.retrieve_keypad_input(args.Timeout_in_sec);
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("retrieve_keypad_input", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Looks up the entry at args.Schedule_index and returns it in Success. Invalid_schedule_index,
    /// Config_inexistent_parameter_error and Generic_error are each reported.
    /// </summary>
    public void access_schedule_retrieve_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      access_schedule_retrieve_args args = new access_schedule_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_retrieve_result result = new access_schedule_retrieve_result();
      try {
        result.Success = iface_.access_schedule_retrieve(args.Schedule_index);
      } catch (Invalid_schedule_index invalid_schedule_index_ex) {
        result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("access_schedule_retrieve", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Hands args.Schedule_data to a handler that returns nothing. The index error,
    /// inexistent-parameter and generic errors are mapped as in the retrieve call, plus
    /// Config_invalid_value_error in Invalid_value_xcept.
    /// </summary>
    public void access_schedule_store_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      access_schedule_store_args args = new access_schedule_store_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_store_result result = new access_schedule_store_result();
      try {
        iface_.access_schedule_store(args.Schedule_data);
      } catch (Invalid_schedule_index invalid_schedule_index_ex) {
        result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Config_invalid_value_error invalid_value_xcept) {
        result.Invalid_value_xcept = invalid_value_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("access_schedule_store", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Deletes by args.Schedule_index through a handler that returns nothing, with the same four
    /// error mappings as the store call.
    /// </summary>
    public void access_schedule_delete_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      access_schedule_delete_args args = new access_schedule_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      access_schedule_delete_result result = new access_schedule_delete_result();
      try {
        iface_.access_schedule_delete(args.Schedule_index);
      } catch (Invalid_schedule_index invalid_schedule_index_ex) {
        result.Invalid_schedule_index_ex = invalid_schedule_index_ex;
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Config_invalid_value_error invalid_value_xcept) {
        result.Invalid_value_xcept = invalid_value_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("access_schedule_delete", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no parameter and returns the handler's schedule in Success.
    /// Config_inexistent_parameter_error and Generic_error are mapped.
    /// </summary>
    public void door_open_schedule_retrieve_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      door_open_schedule_retrieve_args args = new door_open_schedule_retrieve_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_retrieve_result result = new door_open_schedule_retrieve_result();
      try {
        result.Success = iface_.door_open_schedule_retrieve();
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("door_open_schedule_retrieve", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Hands args.Schedule_data to a handler that returns nothing. Inexistent-parameter,
    /// invalid-value and generic errors are reported; there is no index error, since no index is
    /// passed.
    /// </summary>
    public void door_open_schedule_store_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      door_open_schedule_store_args args = new door_open_schedule_store_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_store_result result = new door_open_schedule_store_result();
      try {
        iface_.door_open_schedule_store(args.Schedule_data);
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Config_invalid_value_error invalid_value_xcept) {
        result.Invalid_value_xcept = invalid_value_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      oprot.WriteMessageBegin(new TMessage("door_open_schedule_store", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no parameter and returns nothing. The argument struct is still read and the message
    /// ended, and the same three config and generic errors are mapped into the reply.
    /// </summary>
    public void door_open_schedule_delete_Process(int seqid, TProtocol iprot, TProtocol oprot) {
      door_open_schedule_delete_args args = new door_open_schedule_delete_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      door_open_schedule_delete_result result = new door_open_schedule_delete_result();
      try {
        iface_.door_open_schedule_delete();
      } catch (Config_inexistent_parameter_error inexistant_param_xcept) {
        result.Inexistant_param_xcept = inexistant_param_xcept;
      } catch (Config_invalid_value_error invalid_value_xcept) {
        result.Invalid_value_xcept = invalid_value_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
      // As in every handler here, the reply is written even when an error field is set, so the
      // client always gets an answer to this seqid unless an unlisted exception escapes.
      oprot.WriteMessageBegin(new TMessage("door_open_schedule_delete", TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

  }


}
