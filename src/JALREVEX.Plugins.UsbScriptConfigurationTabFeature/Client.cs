/*
 * A blocking Thrift client for a remote terminal service. Each public operation pairs a send_X and
 * a recv_X that share the fields oprot_, iprot_ and seqid_. send_X opens a Call message named
 * after the operation, fills an args struct, writes it, closes the message and flushes. recv_X
 * reads the next incoming message and turns a protocol-level Exception message into a thrown
 * TApplicationException. Otherwise it decodes the result struct and maps its set fields to a
 * return value or a thrown declared exception. recv_X checks only the message type, never its name
 * or sequence id, so on one client each send must be followed by its own recv before the next
 * send.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Generic_commands
{
  public partial class Client : IDisposable, Generic_commands.Iface
  {
    /// <summary>
    /// Decodes the reply to a cls_write call. The declared exceptions are tried in the fixed order
    /// ex1, ex2, ex3, generic_xcept, so when a reply sets more than one, only the first in that
    /// order is thrown. With none set the method returns normally, because this operation has no
    /// result value.
    /// </summary>
    public void recv_cls_write()
    {
      // Reads whatever message comes next on iprot_. Nothing here confirms it belongs to
      // cls_write, so the caller must have just sent that request and read no other reply since.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        // The TApplicationException body is read fully before ReadMessageEnd, so the input stays
        // on a message boundary for the following call even though this one throws.
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cls_write_result result = new cls_write_result();
      // Result fields are decoded into the struct, and which of them were present is recorded in
      // result.__isset; the checks below test those flags rather than null values.
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.ex2) {
        throw result.Ex2;
      }
      if (result.__isset.ex3) {
        throw result.Ex3;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }


    /// <summary>
    /// Writes the request and then blocks for the reply on the same client. Any exception from
    /// either half reaches the caller unchanged, and nothing is returned on success.
    /// </summary>
    public void cls_write_user_card(int timeout_in_sec,Cls_user_card card_data)
    {
      send_cls_write_user_card(timeout_in_sec,card_data);
      recv_cls_write_user_card();
    }

    public void send_cls_write_user_card(int timeout_in_sec,Cls_user_card card_data)
    {
      // TMessageType.Call marks a request that expects a reply. seqid_ is written as it stands,
      // and this method does not alter it.
      oprot_.WriteMessageBegin(new TMessage("cls_write_user_card", TMessageType.Call, seqid_));
      cls_write_user_card_args args = new cls_write_user_card_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Card_data = card_data;
      // Serialises timeout_in_sec and card_data into the open message in the order the args struct
      // defines, not the order they were assigned above.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Pushes the buffered request bytes out through the transport. Without the flush the server
      // might never receive the call, and the recv that follows would wait for a reply that cannot
      // come.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// This reply declares no ex3, unlike cls_write and cls_write_admin_card. Only ex1, ex2 and
    /// generic_xcept are tested, in that order, and a reply with none of them set returns normally.
    /// </summary>
    public void recv_cls_write_user_card()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cls_write_user_card_result result = new cls_write_user_card_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.ex2) {
        throw result.Ex2;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Same round trip as cls_write_user_card, but the request carries a Cls_card_type instead of
    /// card data.
    /// </summary>
    public void cls_write_admin_card(int timeout_in_sec,Cls_card_type card_type)
    {
      send_cls_write_admin_card(timeout_in_sec,card_type);
      recv_cls_write_admin_card();
    }

    public void send_cls_write_admin_card(int timeout_in_sec,Cls_card_type card_type)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_write_admin_card", TMessageType.Call, seqid_));
      cls_write_admin_card_args args = new cls_write_admin_card_args();
      args.Timeout_in_sec = timeout_in_sec;
      // card_type is an enum field, so it is serialised as its integer value.
      args.Card_type = card_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Tests ex1, ex2, ex3 and then generic_xcept. For example, a reply with both ex2 and
    /// generic_xcept set throws Ex2, and generic_xcept is reached only when the three specific
    /// flags are all clear.
    /// </summary>
    public void recv_cls_write_admin_card()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cls_write_admin_card_result result = new cls_write_admin_card_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.ex2) {
        throw result.Ex2;
      }
      if (result.__isset.ex3) {
        throw result.Ex3;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends the Cls_cards_definition with a timeout and blocks until the reply has been decoded.
    /// It returns nothing on success.
    /// </summary>
    public void cls_erase(int timeout_in_sec,Cls_cards_definition cards)
    {
      send_cls_erase(timeout_in_sec,cards);
      recv_cls_erase();
    }

    public void send_cls_erase(int timeout_in_sec,Cls_cards_definition cards)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_erase", TMessageType.Call, seqid_));
      cls_erase_args args = new cls_erase_args();
      args.Timeout_in_sec = timeout_in_sec;
      // cards is handed to the args struct as the same object reference and serialised from it
      // during Write below.
      args.Cards = cards;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Uses the same four-way exception order as the admin-card reply: ex1, ex2, ex3,
    /// generic_xcept.
    /// </summary>
    public void recv_cls_erase()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cls_erase_result result = new cls_erase_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.ex2) {
        throw result.Ex2;
      }
      if (result.__isset.ex3) {
        throw result.Ex3;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends one Crypto_keys struct and waits for an empty reply or one of two declared exceptions.
    /// </summary>
    public void key_load(Crypto_keys crypto_keys)
    {
      send_key_load(crypto_keys);
      recv_key_load();
    }

    public void send_key_load(Crypto_keys crypto_keys)
    {
      oprot_.WriteMessageBegin(new TMessage("key_load", TMessageType.Call, seqid_));
      key_load_args args = new key_load_args();
      args.Crypto_keys = crypto_keys;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Only ex1 and generic_xcept can come back here. If both are set, Ex1 wins because it is
    /// tested first.
    /// </summary>
    public void recv_key_load()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      key_load_result result = new key_load_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends a list of card types and waits for the reply. The list is serialised element by
    /// element in its current order, and an empty list is written the same way as a full one.
    /// </summary>
    public void key_reset(List<Cls_card_type> types)
    {
      send_key_reset(types);
      recv_key_reset();
    }

    public void send_key_reset(List<Cls_card_type> types)
    {
      oprot_.WriteMessageBegin(new TMessage("key_reset", TMessageType.Call, seqid_));
      key_reset_args args = new key_reset_args();
      args.Types = types;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Mirrors recv_key_load: ex1 first, then generic_xcept, otherwise a normal return.
    /// </summary>
    public void recv_key_reset()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      key_reset_result result = new key_reset_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Takes no arguments but still performs a full round trip, so it returns only after the server
    /// has answered the request.
    /// </summary>
    public void terminal_reboot()
    {
      send_terminal_reboot();
      recv_terminal_reboot();
    }

    public void send_terminal_reboot()
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_reboot", TMessageType.Call, seqid_));
      // An args struct with no fields is still written, because every Call message body is a
      // struct, even an empty one.
      terminal_reboot_args args = new terminal_reboot_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// generic_xcept is the only declared failure for this operation. Any other well-formed reply
    /// returns normally.
    /// </summary>
    public void recv_terminal_reboot()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_reboot_result result = new terminal_reboot_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Returns the byte array found in the reply's success field. It is whatever the server sent
    /// back and is not compared with buffer here.
    /// </summary>
    public byte[] terminal_echo(byte[] buffer)
    {
      send_terminal_echo(buffer);
      return recv_terminal_echo();
    }

    public void send_terminal_echo(byte[] buffer)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_echo", TMessageType.Call, seqid_));
      terminal_echo_args args = new terminal_echo_args();
      // buffer is assigned by reference, so changing the array after this line and before Write
      // would change what is sent.
      args.Buffer = buffer;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// success is tested before any exception flag, so a reply with a result set returns it even if
    /// an exception flag is also set. out_of_memory_xcept is tried before generic_xcept.
    /// </summary>
    public byte[] recv_terminal_echo()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_echo_result result = new terminal_echo_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.out_of_memory_xcept) {
        throw result.Out_of_memory_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reached when the reply sets neither the result nor any declared exception. A
      // value-returning call therefore never hands back a silent default; it raises a
      // MissingResult TApplicationException instead.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_echo failed: unknown result");
    }

    /// <summary>
    /// Sends terminal_settings_type and returns the Terminal_configuration decoded from the reply's
    /// success field.
    /// </summary>
    public Terminal_configuration terminal_get_configuration(Terminal_configuration_type terminal_settings_type)
    {
      send_terminal_get_configuration(terminal_settings_type);
      return recv_terminal_get_configuration();
    }

    public void send_terminal_get_configuration(Terminal_configuration_type terminal_settings_type)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_get_configuration", TMessageType.Call, seqid_));
      terminal_get_configuration_args args = new terminal_get_configuration_args();
      args.Terminal_settings_type = terminal_settings_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// After success, the exceptions are tried in the order ethernet_config, WIFI_mod, license_not,
    /// generic, invalid_argument. Because invalid_argument_xcept comes last, a reply with both it
    /// and generic_xcept set throws Generic_xcept.
    /// </summary>
    public Terminal_configuration recv_terminal_get_configuration()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_get_configuration_result result = new terminal_get_configuration_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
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
      // Same fallback as the other value-returning calls: no flag set at all produces
      // MissingResult rather than a null configuration.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_get_configuration failed: unknown result");
    }

    /// <summary>
    /// Sends a whole Terminal_configuration and waits. Success is signalled only by the absence of
    /// every declared exception flag.
    /// </summary>
    public void terminal_set_configuration(Terminal_configuration terminal_config)
    {
      send_terminal_set_configuration(terminal_config);
      recv_terminal_set_configuration();
    }

    public void send_terminal_set_configuration(Terminal_configuration terminal_config)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_set_configuration", TMessageType.Call, seqid_));
      terminal_set_configuration_args args = new terminal_set_configuration_args();
      args.Terminal_config = terminal_config;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Here invalid_arg_xcept is tested first, unlike the getter, which tests its invalid-argument
    /// exception last. For example, a reply with ethernet_config_xcept and license_not_xcept both
    /// set throws Ethernet_config_xcept, since it precedes WIFI_mod and license_not in the chain.
    /// </summary>
    public void recv_terminal_set_configuration()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_set_configuration_result result = new terminal_set_configuration_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_arg_xcept) {
        throw result.Invalid_arg_xcept;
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
    }

    /// <summary>
    /// Returns the strings from the reply as a THashSet. The collection keeps no order, and
    /// identical names in the reply occupy a single entry.
    /// </summary>
    public THashSet<string> time_get_predefined_time_zone_list()
    {
      send_time_get_predefined_time_zone_list();
      return recv_time_get_predefined_time_zone_list();
    }

    public void send_time_get_predefined_time_zone_list()
    {
      oprot_.WriteMessageBegin(new TMessage("time_get_predefined_time_zone_list", TMessageType.Call, seqid_));
      time_get_predefined_time_zone_list_args args = new time_get_predefined_time_zone_list_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Either the success set is returned, or generic_xcept is thrown, or MissingResult is raised
    /// when neither flag is set.
    /// </summary>
    public THashSet<string> recv_time_get_predefined_time_zone_list()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      time_get_predefined_time_zone_list_result result = new time_get_predefined_time_zone_list_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "time_get_predefined_time_zone_list failed: unknown result");
    }

    /// <summary>
    /// Sends the Distant_session_state value and waits. There is no return value; a failure
    /// surfaces only as generic_xcept or a protocol-level exception.
    /// </summary>
    public void distant_session_set_state(Distant_session_state state)
    {
      send_distant_session_set_state(state);
      recv_distant_session_set_state();
    }

    public void send_distant_session_set_state(Distant_session_state state)
    {
      oprot_.WriteMessageBegin(new TMessage("distant_session_set_state", TMessageType.Call, seqid_));
      distant_session_set_state_args args = new distant_session_set_state_args();
      // The enum is carried as its integer value, so both ends must agree on the numbering of
      // Distant_session_state.
      args.State = state;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_distant_session_set_state()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      distant_session_set_state_result result = new distant_session_set_state_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Reads back the session state as a Distant_session_state decoded from the reply.
    /// </summary>
    public Distant_session_state distant_session_get_state()
    {
      send_distant_session_get_state();
      return recv_distant_session_get_state();
    }

    public void send_distant_session_get_state()
    {
      oprot_.WriteMessageBegin(new TMessage("distant_session_get_state", TMessageType.Call, seqid_));
      distant_session_get_state_args args = new distant_session_get_state_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// success is tested first and returned if set. Otherwise generic_xcept is thrown, and if
    /// neither is present, MissingResult is raised.
    /// </summary>
    public Distant_session_state recv_distant_session_get_state()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      distant_session_get_state_result result = new distant_session_get_state_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "distant_session_get_state failed: unknown result");
    }

    /// <summary>
    /// An ordinary round trip like every other call here: it writes its own cancel_operation
    /// request and returns only when its own reply has been read.
    /// </summary>
    public void cancel_operation()
    {
      send_cancel_operation();
      recv_cancel_operation();
    }

    public void send_cancel_operation()
    {
      oprot_.WriteMessageBegin(new TMessage("cancel_operation", TMessageType.Call, seqid_));
      cancel_operation_args args = new cancel_operation_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A reply carrying generic_xcept is rethrown; anything else completes the call with no value.
    /// </summary>
    public void recv_cancel_operation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cancel_operation_result result = new cancel_operation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends the Generic_firmware_type and returns the version string carried in the reply's
    /// success field.
    /// </summary>
    public string terminal_get_version(Generic_firmware_type firmware_type)
    {
      send_terminal_get_version(firmware_type);
      return recv_terminal_get_version();
    }

    public void send_terminal_get_version(Generic_firmware_type firmware_type)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_get_version", TMessageType.Call, seqid_));
      terminal_get_version_args args = new terminal_get_version_args();
      args.Firmware_type = firmware_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// An empty string in success still counts as a result and is returned. Only an unset success
    /// flag leads to generic_xcept or MissingResult.
    /// </summary>
    public string recv_terminal_get_version()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_get_version_result result = new terminal_get_version_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_get_version failed: unknown result");
    }

    /// <summary>
    /// Returns the list of Terminal_peripherals decoded from the reply. An empty list is a valid
    /// success, distinct from the MissingResult case where success is not set at all.
    /// </summary>
    public List<Terminal_peripherals> terminal_retrieve_peripherals()
    {
      send_terminal_retrieve_peripherals();
      return recv_terminal_retrieve_peripherals();
    }

    public void send_terminal_retrieve_peripherals()
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_retrieve_peripherals", TMessageType.Call, seqid_));
      terminal_retrieve_peripherals_args args = new terminal_retrieve_peripherals_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Terminal_peripherals> recv_terminal_retrieve_peripherals()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_retrieve_peripherals_result result = new terminal_retrieve_peripherals_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_retrieve_peripherals failed: unknown result");
    }

    /// <summary>
    /// Returns the Terminal_protocol reported in the reply. This method does not compare it with
    /// the requested protocol, so callers that need a match must check it themselves.
    /// </summary>
    public Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol)
    {
      send_terminal_switch_protocol(protocol);
      return recv_terminal_switch_protocol();
    }

    public void send_terminal_switch_protocol(Terminal_protocol protocol)
    {
      oprot_.WriteMessageBegin(new TMessage("terminal_switch_protocol", TMessageType.Call, seqid_));
      terminal_switch_protocol_args args = new terminal_switch_protocol_args();
      args.Protocol = protocol;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Terminal_protocol recv_terminal_switch_protocol()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      terminal_switch_protocol_result result = new terminal_switch_protocol_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "terminal_switch_protocol failed: unknown result");
    }

    /// <summary>
    /// Sends the set of Product_info_type values and returns one Product_info decoded from the
    /// reply.
    /// </summary>
    public Product_info product_get_info(THashSet<Product_info_type> info_type)
    {
      send_product_get_info(info_type);
      return recv_product_get_info();
    }

    public void send_product_get_info(THashSet<Product_info_type> info_type)
    {
      oprot_.WriteMessageBegin(new TMessage("product_get_info", TMessageType.Call, seqid_));
      product_get_info_args args = new product_get_info_args();
      // The set is serialised as a Thrift set, so it carries no order. Duplicates cannot occur,
      // because THashSet already holds each value once.
      args.Info_type = info_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// invalid_argument_xcept is tested before generic_xcept here, the reverse of
    /// terminal_get_configuration. Both are tried only when success is clear.
    /// </summary>
    public Product_info recv_product_get_info()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      product_get_info_result result = new product_get_info_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "product_get_info failed: unknown result");
    }

    /// <summary>
    /// Sends a set of Capability values and returns a dictionary from each Capability to its list
    /// of Variant values. Which keys the dictionary holds is decided by the reply and is not
    /// checked here against capability_list.
    /// </summary>
    public Dictionary<Capability, List<Variant>> get_terminal_capabilities(THashSet<Capability> capability_list)
    {
      send_get_terminal_capabilities(capability_list);
      return recv_get_terminal_capabilities();
    }

    public void send_get_terminal_capabilities(THashSet<Capability> capability_list)
    {
      oprot_.WriteMessageBegin(new TMessage("get_terminal_capabilities", TMessageType.Call, seqid_));
      get_terminal_capabilities_args args = new get_terminal_capabilities_args();
      args.Capability_list = capability_list;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// After success, generic_xcept is tested before invalid_argument_xcept. A reply with both set
    /// therefore throws Generic_xcept.
    /// </summary>
    public Dictionary<Capability, List<Variant>> recv_get_terminal_capabilities()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      get_terminal_capabilities_result result = new get_terminal_capabilities_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "get_terminal_capabilities failed: unknown result");
    }

    /// <summary>
    /// Sends the raw bytes and waits. There is no return value, and failure comes back only through
    /// one of the three declared exceptions or a protocol-level exception.
    /// </summary>
    public void wiegand_clock_data_send_string(byte[] data_to_send)
    {
      send_wiegand_clock_data_send_string(data_to_send);
      recv_wiegand_clock_data_send_string();
    }

    public void send_wiegand_clock_data_send_string(byte[] data_to_send)
    {
      oprot_.WriteMessageBegin(new TMessage("wiegand_clock_data_send_string", TMessageType.Call, seqid_));
      wiegand_clock_data_send_string_args args = new wiegand_clock_data_send_string_args();
      args.Data_to_send = data_to_send;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Order of checks: invalid_wiegand_string_exception, then wiegand_out_disable_exception, then
    /// generic_xcept. The first flag that is set decides which exception is thrown.
    /// </summary>
    public void recv_wiegand_clock_data_send_string()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      wiegand_clock_data_send_string_result result = new wiegand_clock_data_send_string_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_wiegand_string_exception) {
        throw result.Invalid_wiegand_string_exception;
      }
      if (result.__isset.wiegand_out_disable_exception) {
        throw result.Wiegand_out_disable_exception;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends the chosen input interface and picture format, and returns the bytes held in the
    /// reply's success field.
    /// </summary>
    public byte[] picture_capture(Picture_interface input_interface,Picture_format format)
    {
      send_picture_capture(input_interface,format);
      return recv_picture_capture();
    }

    public void send_picture_capture(Picture_interface input_interface,Picture_format format)
    {
      oprot_.WriteMessageBegin(new TMessage("picture_capture", TMessageType.Call, seqid_));
      picture_capture_args args = new picture_capture_args();
      args.Input_interface = input_interface;
      args.Format = format;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// As in get_terminal_capabilities, generic_xcept is tried before invalid_argument_xcept once
    /// success is found unset.
    /// </summary>
    public byte[] recv_picture_capture()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      picture_capture_result result = new picture_capture_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "picture_capture failed: unknown result");
    }

    /// <summary>
    /// Sends the format, image bytes, position and display duration in a single call. It returns
    /// only after the reply has been decoded.
    /// </summary>
    public void picture_display(Picture_format format,byte[] picture_data,XY_coordinates coordinates,int duration_in_sec)
    {
      send_picture_display(format,picture_data,coordinates,duration_in_sec);
      recv_picture_display();
    }

    public void send_picture_display(Picture_format format,byte[] picture_data,XY_coordinates coordinates,int duration_in_sec)
    {
      oprot_.WriteMessageBegin(new TMessage("picture_display", TMessageType.Call, seqid_));
      picture_display_args args = new picture_display_args();
      args.Format = format;
      args.Picture_data = picture_data;
      args.Coordinates = coordinates;
      // duration_in_sec is passed through as given; no range check is made on this side, so zero
      // or negative values reach the server unchanged.
      args.Duration_in_sec = duration_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// invalid_argument_xcept takes priority over generic_xcept, and a reply with neither set
    /// returns normally.
    /// </summary>
    public void recv_picture_display()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      picture_display_result result = new picture_display_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

    /// <summary>
    /// Sends a text message with its position and display duration, using the same round trip as
    /// picture_display.
    /// </summary>
    public void display_text(string message_text,XY_coordinates coordinates,int duration_in_sec)
    {
      send_display_text(message_text,coordinates,duration_in_sec);
      recv_display_text();
    }

    public void send_display_text(string message_text,XY_coordinates coordinates,int duration_in_sec)
    {
      oprot_.WriteMessageBegin(new TMessage("display_text", TMessageType.Call, seqid_));
      display_text_args args = new display_text_args();
      args.Message_text = message_text;
      args.Coordinates = coordinates;
      // As with picture_display, the duration is not range-checked here.
      args.Duration_in_sec = duration_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Same exception priority as recv_picture_display: invalid_argument_xcept first, then
    /// generic_xcept, otherwise a normal return.
    /// </summary>
    public void recv_display_text()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      display_text_result result = new display_text_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
    }

  }
}
