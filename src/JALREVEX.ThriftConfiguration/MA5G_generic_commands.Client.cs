/*
 * Synchronous client stubs for a set of remote calls, carried over the Thrift protocol pair that
 * this class inherits as oprot_ and iprot_. Most calls are split into a send_ method and a recv_
 * method. The send_ method writes a Call message header, an args struct and a flush. The recv_
 * method reads the reply, rethrows a transport-level TApplicationException, and otherwise reads a
 * result struct whose set flags decide between returning a value and throwing a declared
 * exception. The public wrapper methods run send_ and recv_ back to back, and every pair shares
 * the same two protocol objects.
 */
namespace JALREVEX.ThriftConfiguration {
    public partial class MA5G_generic_commands {
      public partial class Client : Common_generic_commands.Client, Common_generic_commands.Iface
      {
        /// <summary>
        /// Serializes one request, built from the list of schedule indexes, onto oprot_. It does
        /// not wait for a reply, so recv_holiday_schedule_retrieve must be called afterwards to
        /// consume the answer from iprot_.
        /// </summary>
        public void send_holiday_schedule_retrieve(System.Collections.Generic.List<sbyte> schedule_index)
        {
          // The header carries the method name, the Call type and seqid_ from the base client. The
          // remote side finds the handler by this name, so it must match the name the server
          // registers exactly.
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_retrieve", Thrift.Protocol.TMessageType.Call, seqid_));
          holiday_schedule_retrieve_args args = new holiday_schedule_retrieve_args();
          args.Schedule_index = schedule_index;
          // The args struct writes its own fields after the header. The header, body and end
          // marker must be written in this order to form one well-formed message.
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          // Until the transport is flushed, the bytes may stay buffered locally and the remote
          // side may never see the request.
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Reads whatever message comes next on iprot_. Each recv_ call must therefore follow its
        /// own send_, with no other call's reply read in between, or it will decode the wrong
        /// reply.
        /// </summary>
        public System.Collections.Generic.List<Holiday_schedule> recv_holiday_schedule_retrieve()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          // An Exception-type message means the server failed at the protocol level, for example
          // with an unknown method or an internal error. That message carries a
          // TApplicationException instead of a result struct.
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            // The message end is consumed before throwing, so the input protocol is left
            // positioned at the next message rather than inside this one.
            iprot_.ReadMessageEnd();
            throw x;
          }
          holiday_schedule_retrieve_result result = new holiday_schedule_retrieve_result();
          // Read fills only the fields present in the reply and marks each of them in __isset. The
          // checks below rely on those flags, not on null values.
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Success is tested before any exception flag, so a reply that somehow set both still
          // returns the list. An empty list is returned as it is, not treated as a failure.
          if (result.__isset.success) {
            return result.Success;
          }
          // Declared exceptions are checked in a fixed order: schedule index, then missing
          // parameter, then generic. If several flags were set, only the first one in this order
          // is thrown.
          if (result.__isset.invalid_schedule_index_ex) {
            throw result.Invalid_schedule_index_ex;
          }
          if (result.__isset.inexistant_param_xcept) {
            throw result.Inexistant_param_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          // Reached only when the reply set neither success nor any known exception. For a call
          // that must return a value, this is reported as a MissingResult application error.
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "holiday_schedule_retrieve failed: unknown result");
        }

        /// <summary>
        /// Blocking call: it returns only after the reply has been read and found free of
        /// exceptions, and it has no return value to check.
        /// </summary>
        public void holiday_schedule_store(System.Collections.Generic.List<Holiday_schedule> schedule_data)
        {
          send_holiday_schedule_store(schedule_data);
          recv_holiday_schedule_store();
        }

        public void send_holiday_schedule_store(System.Collections.Generic.List<Holiday_schedule> schedule_data)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_store", Thrift.Protocol.TMessageType.Call, seqid_));
          holiday_schedule_store_args args = new holiday_schedule_store_args();
          args.Schedule_data = schedule_data;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// For a call with no return value there is no success flag. An empty result struct
        /// therefore means the store succeeded.
        /// </summary>
        public void recv_holiday_schedule_store()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          holiday_schedule_store_result result = new holiday_schedule_store_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Example: a reply with both inexistant_param_xcept and generic_xcept set throws
          // Inexistant_param_xcept, because the earlier check wins. Store adds invalid_value_xcept
          // to the set thrown by retrieve.
          if (result.__isset.invalid_schedule_index_ex) {
            throw result.Invalid_schedule_index_ex;
          }
          if (result.__isset.inexistant_param_xcept) {
            throw result.Inexistant_param_xcept;
          }
          if (result.__isset.invalid_value_xcept) {
            throw result.Invalid_value_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          // None of the four exception flags was set, so the call completed normally.
          return;
        }

        /// <summary>
        /// Same blocking pattern as store. It takes a list of indexes, the same shape as the
        /// retrieve request.
        /// </summary>
        public void holiday_schedule_delete(System.Collections.Generic.List<sbyte> schedule_index)
        {
          send_holiday_schedule_delete(schedule_index);
          recv_holiday_schedule_delete();
        }

        public void send_holiday_schedule_delete(System.Collections.Generic.List<sbyte> schedule_index)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("holiday_schedule_delete", Thrift.Protocol.TMessageType.Call, seqid_));
          holiday_schedule_delete_args args = new holiday_schedule_delete_args();
          args.Schedule_index = schedule_index;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_holiday_schedule_delete()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          holiday_schedule_delete_result result = new holiday_schedule_delete_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Delete checks the same four exceptions, in the same order, as store.
          if (result.__isset.invalid_schedule_index_ex) {
            throw result.Invalid_schedule_index_ex;
          }
          if (result.__isset.inexistant_param_xcept) {
            throw result.Inexistant_param_xcept;
          }
          if (result.__isset.invalid_value_xcept) {
            throw result.Invalid_value_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Takes no arguments. The blocking wrapper returns the list that recv_scan_WIFI_networks
        /// decodes.
        /// </summary>
        public System.Collections.Generic.List<WIFI_network_info> scan_WIFI_networks()
        {
          send_scan_WIFI_networks();
          return recv_scan_WIFI_networks();
        }

        public void send_scan_WIFI_networks()
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("scan_WIFI_networks", Thrift.Protocol.TMessageType.Call, seqid_));
          // Even with no parameters, an empty args struct is still written, so the message body
          // keeps the struct layout the server expects to read.
          scan_WIFI_networks_args args = new scan_WIFI_networks_args();
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public System.Collections.Generic.List<WIFI_network_info> recv_scan_WIFI_networks()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          scan_WIFI_networks_result result = new scan_WIFI_networks_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // The scan result is returned directly when success is flagged. Otherwise, failures to
          // reach the WIFI module are reported before license or generic errors.
          if (result.__isset.success) {
            return result.Success;
          }
          // The WIFI module connection exception has priority over the license exception when both
          // are flagged.
          if (result.__isset.WIFI_module_connect_xcept) {
            throw result.WIFI_module_connect_xcept;
          }
          if (result.__isset.license_not_xcept) {
            throw result.License_not_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          // Thrown when none of the success, WIFI, license or generic flags were set.
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "scan_WIFI_networks failed: unknown result");
        }

        /// <summary>
        /// Sends a whole map of event configurations in one call. The map is keyed by action code,
        /// so each code can appear at most once per request.
        /// </summary>
        public void events_set_config(System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> events)
        {
          send_events_set_config(events);
          recv_events_set_config();
        }

        public void send_events_set_config(System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> events)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("events_set_config", Thrift.Protocol.TMessageType.Call, seqid_));
          events_set_config_args args = new events_set_config_args();
          // The dictionary is passed by reference into the args struct and is read only when Write
          // serializes it on the next line.
          args.Events = events;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_events_set_config()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          events_set_config_result result = new events_set_config_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Only two failure kinds are declared for this call: an invalid argument, checked first,
          // or a generic error.
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Requests the configuration for a set of action codes and returns it as a map keyed by
        /// those codes. Because the argument is a hash set, duplicate IDs cannot be sent.
        /// </summary>
        public System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> events_get_config(Thrift.Collections.THashSet<Transaction_log_action_code> event_IDs)
        {
          send_events_get_config(event_IDs);
          return recv_events_get_config();
        }

        public void send_events_get_config(Thrift.Collections.THashSet<Transaction_log_action_code> event_IDs)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("events_get_config", Thrift.Protocol.TMessageType.Call, seqid_));
          events_get_config_args args = new events_get_config_args();
          args.Event_IDs = event_IDs;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public System.Collections.Generic.Dictionary<Transaction_log_action_code, Event_config> recv_events_get_config()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          events_get_config_result result = new events_get_config_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // The returned dictionary comes straight from the decoded result struct.
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "events_get_config failed: unknown result");
        }

        /// <summary>
        /// Uploads a license as raw bytes. The blocking wrapper returns once the server has
        /// acknowledged the upload or one of the declared exceptions has been thrown.
        /// </summary>
        public void licenses_add(byte[] license)
        {
          send_licenses_add(license);
          recv_licenses_add();
        }

        public void send_licenses_add(byte[] license)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_add", Thrift.Protocol.TMessageType.Call, seqid_));
          licenses_add_args args = new licenses_add_args();
          args.License = license;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_licenses_add()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          licenses_add_result result = new licenses_add_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          // A missing SD card is reported only after an invalid argument and before the generic
          // error.
          if (result.__isset.sd_card_not_found_xcept) {
            throw result.Sd_card_not_found_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Returns the licenses as a list of strings, with no request parameters.
        /// </summary>
        public System.Collections.Generic.List<string> licenses_get()
        {
          send_licenses_get();
          return recv_licenses_get();
        }

        public void send_licenses_get()
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("licenses_get", Thrift.Protocol.TMessageType.Call, seqid_));
          licenses_get_args args = new licenses_get_args();
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public System.Collections.Generic.List<string> recv_licenses_get()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          licenses_get_result result = new licenses_get_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          // The generic exception is the only declared failure here. Any other empty reply ends in
          // MissingResult.
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "licenses_get failed: unknown result");
        }

        /// <summary>
        /// Returns the video phone parameter list. A failure can only surface as the generic
        /// exception or as a protocol-level error.
        /// </summary>
        public System.Collections.Generic.List<Video_phone_params> config_get_video_phone_params()
        {
          send_config_get_video_phone_params();
          return recv_config_get_video_phone_params();
        }

        public void send_config_get_video_phone_params()
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("config_get_video_phone_params", Thrift.Protocol.TMessageType.Call, seqid_));
          config_get_video_phone_params_args args = new config_get_video_phone_params_args();
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public System.Collections.Generic.List<Video_phone_params> recv_config_get_video_phone_params()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          config_get_video_phone_params_result result = new config_get_video_phone_params_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "config_get_video_phone_params failed: unknown result");
        }

        /// <summary>
        /// Writes the full list of video phone parameters in one request. The server answers with
        /// either nothing or one of four exceptions.
        /// </summary>
        public void config_set_video_phone_params(System.Collections.Generic.List<Video_phone_params> params_video_phone)
        {
          send_config_set_video_phone_params(params_video_phone);
          recv_config_set_video_phone_params();
        }

        public void send_config_set_video_phone_params(System.Collections.Generic.List<Video_phone_params> params_video_phone)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("config_set_video_phone_params", Thrift.Protocol.TMessageType.Call, seqid_));
          config_set_video_phone_params_args args = new config_set_video_phone_params_args();
          args.Params_video_phone = params_video_phone;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_config_set_video_phone_params()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          config_set_video_phone_params_result result = new config_set_video_phone_params_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // The checks run in this order: invalid IP, then invalid size, then invalid value, then
          // generic. A reply flagging more than one therefore surfaces the IP error first.
          if (result.__isset.xcept_invalid_IP) {
            throw result.Xcept_invalid_IP;
          }
          if (result.__isset.xcept_invalid_size) {
            throw result.Xcept_invalid_size;
          }
          if (result.__isset.xcept_invalid_value) {
            throw result.Xcept_invalid_value;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// The public operation is named send_to_host, so its request half takes the prefixed name
        /// send_send_to_host. Renaming either one would break this pairing.
        /// </summary>
        public void send_to_host(Host_configuration host_config, byte[] data)
        {
          send_send_to_host(host_config, data);
          recv_send_to_host();
        }

        /// <summary>
        /// Both the host configuration and the byte payload go into one args struct, and both are
        /// written as part of a single message.
        /// </summary>
        public void send_send_to_host(Host_configuration host_config, byte[] data)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("send_to_host", Thrift.Protocol.TMessageType.Call, seqid_));
          send_to_host_args args = new send_to_host_args();
          args.Host_config = host_config;
          args.Data = data;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_send_to_host()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          send_to_host_result result = new send_to_host_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // An invalid argument is reported before a host that cannot be found, and both come
          // before the generic error.
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.host_not_found_xcept) {
            throw result.Host_not_found_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Returns the available language file names as strings. It sends no parameters.
        /// </summary>
        public System.Collections.Generic.List<string> retrieve_language_file_list()
        {
          send_retrieve_language_file_list();
          return recv_retrieve_language_file_list();
        }

        public void send_retrieve_language_file_list()
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_language_file_list", Thrift.Protocol.TMessageType.Call, seqid_));
          retrieve_language_file_list_args args = new retrieve_language_file_list_args();
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public System.Collections.Generic.List<string> recv_retrieve_language_file_list()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          retrieve_language_file_list_result result = new retrieve_language_file_list_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "retrieve_language_file_list failed: unknown result");
        }

        /// <summary>
        /// Sends the upgrade type and blocks until the server either accepts the start or throws
        /// one of four declared exceptions.
        /// </summary>
        public void start_firmware_upgrade(Upgrade_type type)
        {
          send_start_firmware_upgrade(type);
          recv_start_firmware_upgrade();
        }

        public void send_start_firmware_upgrade(Upgrade_type type)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("start_firmware_upgrade", Thrift.Protocol.TMessageType.Call, seqid_));
          start_firmware_upgrade_args args = new start_firmware_upgrade_args();
          args.Type = type;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_start_firmware_upgrade()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          start_firmware_upgrade_result result = new start_firmware_upgrade_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // The order is: version incompatibility first, then a missing file, then an invalid
          // argument, then the generic error.
          if (result.__isset.incompatible_version_xcept) {
            throw result.Incompatible_version_xcept;
          }
          if (result.__isset.file_inexistent_xcept) {
            throw result.File_inexistent_xcept;
          }
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Sends one MMI configuration struct. Only an invalid argument or a generic error can be
        /// thrown back.
        /// </summary>
        public void MMI_play(MMI_config mmi_config)
        {
          send_MMI_play(mmi_config);
          recv_MMI_play();
        }

        public void send_MMI_play(MMI_config mmi_config)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("MMI_play", Thrift.Protocol.TMessageType.Call, seqid_));
          MMI_play_args args = new MMI_play_args();
          args.Mmi_config = mmi_config;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_MMI_play()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          MMI_play_result result = new MMI_play_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// A variant that takes an MMI_play_params struct instead of MMI_config. It declares the
        /// same two failure kinds as MMI_play.
        /// </summary>
        public void MMI_play_advanced(MMI_play_params mmi_play_params)
        {
          send_MMI_play_advanced(mmi_play_params);
          recv_MMI_play_advanced();
        }

        public void send_MMI_play_advanced(MMI_play_params mmi_play_params)
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("MMI_play_advanced", Thrift.Protocol.TMessageType.Call, seqid_));
          MMI_play_advanced_args args = new MMI_play_advanced_args();
          args.Mmi_play_params = mmi_play_params;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_MMI_play_advanced()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          MMI_play_advanced_result result = new MMI_play_advanced_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }

        /// <summary>
        /// Sends no parameters and returns nothing. It completes silently unless the server reports
        /// an error.
        /// </summary>
        public void force_enroll()
        {
          send_force_enroll();
          recv_force_enroll();
        }

        public void send_force_enroll()
        {
          oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("force_enroll", Thrift.Protocol.TMessageType.Call, seqid_));
          force_enroll_args args = new force_enroll_args();
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        public void recv_force_enroll()
        {
          Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
            Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          force_enroll_result result = new force_enroll_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Even with no arguments, the server may still answer with an invalid argument
          // exception, which is checked before the generic one.
          if (result.__isset.invalid_argument_xcept) {
            throw result.Invalid_argument_xcept;
          }
          if (result.__isset.generic_xcept) {
            throw result.Generic_xcept;
          }
          return;
        }
      }
    }
}
