/*
 * Implements the blocking client side of a Thrift service. Each public call writes its arguments
 * as a named Call message on oprot_, flushes it, then reads and decodes one reply from iprot_.
 * Every operation is split into a send_ method that writes the request and a recv_ method that
 * reads the reply, and the public wrapper runs the two back to back. The two protocols and seqid_
 * are the only state they share. A recv_ method must follow its own send_ on the same connection,
 * because replies are read strictly in order and nothing here matches them to requests beyond the
 * message type.
 */
namespace JALREVEX.ThriftConfiguration {
	using System;
		using System.Collections.Generic;

		public partial class MA5G_generic_commands {
  
    
   public partial class Client : Common_generic_commands.Client
   {
    /// <summary>
    /// Decodes the reply to a get_sdac_status request that has already been sent on this
    /// connection; it writes nothing itself. The outcome is chosen in a fixed order. An
    /// Exception-typed message is read and thrown as a TApplicationException. Otherwise the result
    /// struct is read, a set success field is returned, a set generic_xcept is rethrown, and
    /// anything else becomes a MissingResult error.
    /// </summary>
    public Sdac_status recv_get_sdac_status()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-typed reply has no result struct in its body, only a TApplicationException,
      // so it must be read with TApplicationException.Read rather than
      // get_sdac_status_result.Read.
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        // The message is closed before throwing, so the protocol stays at a message boundary and a
        // later call on the same connection reads its own reply from a clean position.
        iprot_.ReadMessageEnd();
        throw x;
      }
      get_sdac_status_result result = new get_sdac_status_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is tested first, so a reply that set both success and generic_xcept would return
      // the value and drop the exception.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reached only when the decoded struct set neither field, for example an empty result
      // struct. A non-void call has no value to return here, so this is reported as MissingResult
      // rather than as a default Sdac_status.
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "get_sdac_status failed: unknown result");
    }

    /// <summary>
    /// SDAC commands - Common for all project
    /// Allow to stimulate the relay for a certain duration
    /// Duration goes from 1-255 seconds.
    /// </summary>
    /// <param name="duration_in_sec"></param>
    public void trigger_relay(int duration_in_sec)
    {
      // Blocks until the reply is decoded. Nothing is returned, so finishing without an exception
      // is the only sign the command was accepted. The int is forwarded as is with no range check
      // here, so a value such as 0 or 300 reaches the server, and any rejection arrives through
      // recv_trigger_relay as invalid_argument_xcept.
      send_trigger_relay(duration_in_sec);
      recv_trigger_relay();
    }

    public void send_trigger_relay(int duration_in_sec)
    {
      // seqid_ is stamped on the request but never changed in this method, so consecutive calls
      // made through this code send the same value.
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("trigger_relay", Thrift.Protocol.TMessageType.Call, seqid_));
      trigger_relay_args args = new trigger_relay_args();
      args.Duration_in_sec = duration_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Flush hands the buffered request to the transport. Without it the server may never see the
      // call, and the following recv_trigger_relay would block waiting for a reply.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A void operation has no success field, so only the declared exceptions decide the outcome.
    /// If neither invalid_argument_xcept nor generic_xcept is set, the method returns normally.
    /// </summary>
    public void recv_trigger_relay()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      trigger_relay_result result = new trigger_relay_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // invalid_argument_xcept is tested before generic_xcept, so if a reply set both, the caller
      // sees only the invalid-argument type.
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// Returns the list exactly as decoded. An empty list is a valid answer and is different from
    /// the MissingResult error raised when no success field arrives.
    /// </summary>
    public List<string> authorized_IP_get_list(IP_protocol_type ip_protocol_type)
    {
      send_authorized_IP_get_list(ip_protocol_type);
      return recv_authorized_IP_get_list();
    }

    public void send_authorized_IP_get_list(IP_protocol_type ip_protocol_type)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_get_list", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_get_list_args args = new authorized_IP_get_list_args();
      // The protocol-type value is the request's only argument and is copied into the args struct
      // unchanged.
      args.Ip_protocol_type = ip_protocol_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<string> recv_authorized_IP_get_list()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_get_list_result result = new authorized_IP_get_list_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The list object comes straight from the result struct. Each call decodes a new reply, so
      // callers receive a separate list per call.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Raised when the reply carried neither a list nor generic_xcept, so a caller never receives
      // null from a missing success field.
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "authorized_IP_get_list failed: unknown result");
    }

    /// <summary>
    /// Add IP address in the authorized IP's database
    /// </summary>
    /// <param name="str_ip"></param>
    public void authorized_IP_add(string str_ip)
    {
      // Completes without a value. DB_full_xcept, invalid_argument_xcept and generic_xcept reach
      // the caller as three distinct exception types thrown by recv_authorized_IP_add.
      send_authorized_IP_add(str_ip);
      recv_authorized_IP_add();
    }

    public void send_authorized_IP_add(string str_ip)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_add", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_add_args args = new authorized_IP_add_args();
      // The address string is sent exactly as given. No parsing or format check is done on this
      // side, so any format problem is detected only by the server.
      args.Str_ip = str_ip;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_authorized_IP_add()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_add_result result = new authorized_IP_add_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // DB_full_xcept is checked first, then invalid_argument_xcept, then generic_xcept. A reply
      // setting more than one field surfaces only the earliest type in that order.
      if (result.__isset.DB_full_xcept) {
        throw result.DB_full_xcept;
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
    /// Delete IP address from authorized IP's database
    /// </summary>
    /// <param name="str_ip"></param>
    public void authorized_IP_delete(string str_ip)
    {
      // Unlike authorized_IP_add there is no DB_full_xcept in this reply. Only
      // invalid_argument_xcept and generic_xcept can be thrown besides a transport-level
      // TApplicationException.
      send_authorized_IP_delete(str_ip);
      recv_authorized_IP_delete();
    }

    public void send_authorized_IP_delete(string str_ip)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_delete_args args = new authorized_IP_delete_args();
      args.Str_ip = str_ip;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_authorized_IP_delete()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_delete_result result = new authorized_IP_delete_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Both exception checks come after ReadMessageEnd, so even a thrown server error leaves the
      // connection ready for the next call.
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// IP Range
    /// </summary>
    /// <param name="ip_protocol_type"></param>
    /// <returns></returns>
    public List<string> authorized_IP_get_range_list(IP_protocol_type ip_protocol_type)
    {
      // Mirrors authorized_IP_get_list but sends the authorized_IP_get_range_list method name. The
      // two calls differ only in that name and their result struct types.
      send_authorized_IP_get_range_list(ip_protocol_type);
      return recv_authorized_IP_get_range_list();
    }

    public void send_authorized_IP_get_range_list(IP_protocol_type ip_protocol_type)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_get_range_list", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_get_range_list_args args = new authorized_IP_get_range_list_args();
      args.Ip_protocol_type = ip_protocol_type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<string> recv_authorized_IP_get_range_list()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_get_range_list_result result = new authorized_IP_get_range_list_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // As with the other list calls, the returned list is taken directly from the decoded result
      // struct.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "authorized_IP_get_range_list failed: unknown result");
    }

    /// <summary>
    /// Add IP address range in the authorized IP's database
    /// </summary>
    /// <param name="str_start_ip"></param>
    /// <param name="str_end_ip"></param>
    public void authorized_IP_add_range(string str_start_ip, string str_end_ip)
    {
      // Start and end are sent as two separate strings. This client neither parses them nor checks
      // that the start comes before the end, so ordering and format errors come back through
      // recv_authorized_IP_add_range.
      send_authorized_IP_add_range(str_start_ip, str_end_ip);
      recv_authorized_IP_add_range();
    }

    public void send_authorized_IP_add_range(string str_start_ip, string str_end_ip)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_add_range", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_add_range_args args = new authorized_IP_add_range_args();
      // Field assignment order here does not decide wire order; args.Write serializes the struct
      // as a whole.
      args.Str_start_ip = str_start_ip;
      args.Str_end_ip = str_end_ip;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_authorized_IP_add_range()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_add_range_result result = new authorized_IP_add_range_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The same three-exception order as recv_authorized_IP_add applies: DB_full_xcept first,
      // then invalid_argument_xcept, then generic_xcept.
      if (result.__isset.DB_full_xcept) {
        throw result.DB_full_xcept;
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
    /// Delete IP address range from authorized IP's database
    /// </summary>
    /// <param name="str_start_ip"></param>
    /// <param name="str_end_ip"></param>
    public void authorized_IP_delete_range(string str_start_ip, string str_end_ip)
    {
      // Sends the same pair of strings as authorized_IP_add_range under a different method name,
      // and its reply can carry invalid_argument_xcept or generic_xcept.
      send_authorized_IP_delete_range(str_start_ip, str_end_ip);
      recv_authorized_IP_delete_range();
    }

    public void send_authorized_IP_delete_range(string str_start_ip, string str_end_ip)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("authorized_IP_delete_range", Thrift.Protocol.TMessageType.Call, seqid_));
      authorized_IP_delete_range_args args = new authorized_IP_delete_range_args();
      args.Str_start_ip = str_start_ip;
      args.Str_end_ip = str_end_ip;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_authorized_IP_delete_range()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      authorized_IP_delete_range_result result = new authorized_IP_delete_range_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // With no DB_full_xcept field in this result struct, only two declared exceptions are
      // possible before the call returns normally.
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// Set password for specific id
    /// Return execution status with true for success,
    /// set result to false if failed.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="password_old"></param>
    /// <param name="password_new"></param>
    /// <returns></returns>
    public bool password_set(int id, string password_old, string password_new)
    {
      // The bool is the server's own status value. A false return is separate from a thrown
      // exception, which reports default_password_xcept, invalid_argument_xcept or generic_xcept
      // instead.
      send_password_set(id, password_old, password_new);
      return recv_password_set();
    }

    public void send_password_set(int id, string password_old, string password_new)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("password_set", Thrift.Protocol.TMessageType.Call, seqid_));
      password_set_args args = new password_set_args();
      args.Id = id;
      args.Password_old = password_old;
      // The old and new passwords travel together in one args struct, exactly as given. No
      // encoding or comparison is done on this side.
      args.Password_new = password_new;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_password_set()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      password_set_result result = new password_set_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // default_password_xcept is checked before invalid_argument_xcept here, the reverse of
      // recv_password_verify. A reply that set both raises different exception types in the two
      // methods.
      if (result.__isset.default_password_xcept) {
        throw result.Default_password_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "password_set failed: unknown result");
    }

    /// <summary>
    /// Verify the password if it is set
    /// </summary>
    /// <param name="id"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public bool password_verify(int id, string password)
    {
      // Returns the decoded bool. Errors are carried by invalid_argument_xcept,
      // default_password_xcept or generic_xcept rather than by the return value.
      send_password_verify(id, password);
      return recv_password_verify();
    }

    public void send_password_verify(int id, string password)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("password_verify", Thrift.Protocol.TMessageType.Call, seqid_));
      password_verify_args args = new password_verify_args();
      args.Id = id;
      args.Password = password;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_password_verify()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      password_verify_result result = new password_verify_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // invalid_argument_xcept is tested first in this method. Changing the order would change
      // which type a caller catches when a reply sets more than one field.
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.default_password_xcept) {
        throw result.Default_password_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "password_verify failed: unknown result");
    }

    /// <summary>
    /// Reset (delete password)
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool password_reset(int id)
    {
      // Sends only the id. The bool returned is the server's status, and failures that the server
      // reports as exceptions are rethrown by recv_password_reset.
      send_password_reset(id);
      return recv_password_reset();
    }

    public void send_password_reset(int id)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("password_reset", Thrift.Protocol.TMessageType.Call, seqid_));
      password_reset_args args = new password_reset_args();
      args.Id = id;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_password_reset()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      password_reset_result result = new password_reset_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // No default_password_xcept is checked for reset, so only invalid_argument_xcept and
      // generic_xcept can be thrown from the result struct.
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "password_reset failed: unknown result");
    }

    /// <summary>
    /// Set passphrase for specific id
    /// Return execution status with true for success,
    /// set result to false if failed.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="passphrase"></param>
    /// <returns></returns>
    public bool passphrase_set(Passphrase_id id, string passphrase)
    {
      // Same send-then-receive pattern as password_set, but keyed by a Passphrase_id value instead
      // of an int id, and without an old-value argument.
      send_passphrase_set(id, passphrase);
      return recv_passphrase_set();
    }

    public void send_passphrase_set(Passphrase_id id, string passphrase)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_set", Thrift.Protocol.TMessageType.Call, seqid_));
      passphrase_set_args args = new passphrase_set_args();
      args.Id = id;
      args.Passphrase = passphrase;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_passphrase_set()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      passphrase_set_result result = new passphrase_set_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success wins over the two exception fields because it is tested first.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "passphrase_set failed: unknown result");
    }

    /// <summary>
    /// Reset (delete passphrase)
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool passphrase_reset(Passphrase_id id)
    {
      // Takes only the Passphrase_id, and its reply has the same shape as passphrase_set: a bool
      // or one of two declared exceptions.
      send_passphrase_reset(id);
      return recv_passphrase_reset();
    }

    public void send_passphrase_reset(Passphrase_id id)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("passphrase_reset", Thrift.Protocol.TMessageType.Call, seqid_));
      passphrase_reset_args args = new passphrase_reset_args();
      args.Id = id;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_passphrase_reset()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      passphrase_reset_result result = new passphrase_reset_result();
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
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "passphrase_reset failed: unknown result");
    }

    public string retrieve_keypad_input(int timeout_in_sec)
    {
      // Blocks until the reply arrives, which for this call may be after the server waits on
      // input. If the transport has a read timeout shorter than timeout_in_sec, the read can fail
      // before the server answers.
      send_retrieve_keypad_input(timeout_in_sec);
      return recv_retrieve_keypad_input();
    }

    public void send_retrieve_keypad_input(int timeout_in_sec)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_keypad_input", Thrift.Protocol.TMessageType.Call, seqid_));
      retrieve_keypad_input_args args = new retrieve_keypad_input_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_retrieve_keypad_input()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      retrieve_keypad_input_result result = new retrieve_keypad_input_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Checks run in the order cancelled_xcept, timeout_xcept, generic_xcept,
      // invalid_argument_xcept. A cancel or timeout reported together with another error reaches
      // the caller as the earlier type.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      // An empty success string is still a success. This error appears only when no success field
      // was set at all.
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "retrieve_keypad_input failed: unknown result");
    }

    /// <summary>
    /// All options travel in one Keypad_optional_param struct, and the reply is a Keypad_input
    /// struct rather than the plain string of retrieve_keypad_input.
    /// </summary>
    public Keypad_input retrieve_keypad_input_advanced(Keypad_optional_param keypad_optional_param)
    {
      send_retrieve_keypad_input_advanced(keypad_optional_param);
      return recv_retrieve_keypad_input_advanced();
    }

    public void send_retrieve_keypad_input_advanced(Keypad_optional_param keypad_optional_param)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("retrieve_keypad_input_advanced", Thrift.Protocol.TMessageType.Call, seqid_));
      retrieve_keypad_input_advanced_args args = new retrieve_keypad_input_advanced_args();
      args.Keypad_optional_param = keypad_optional_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Keypad_input recv_retrieve_keypad_input_advanced()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      retrieve_keypad_input_advanced_result result = new retrieve_keypad_input_advanced_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The exception set and its checking order match recv_retrieve_keypad_input exactly, so
      // callers can handle both calls with the same catch blocks.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "retrieve_keypad_input_advanced failed: unknown result");
    }

    /// <summary>
    /// schedule_index is a list of sbyte, so every index sent must fit in -128 to 127. The reply
    /// list is returned exactly as decoded.
    /// </summary>
    public List<Access_schedule> access_schedule_retrieve(List<sbyte> schedule_index)
    {
      send_access_schedule_retrieve(schedule_index);
      return recv_access_schedule_retrieve();
    }

    public void send_access_schedule_retrieve(List<sbyte> schedule_index)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_retrieve", Thrift.Protocol.TMessageType.Call, seqid_));
      access_schedule_retrieve_args args = new access_schedule_retrieve_args();
      args.Schedule_index = schedule_index;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Access_schedule> recv_access_schedule_retrieve()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      access_schedule_retrieve_result result = new access_schedule_retrieve_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // invalid_schedule_index_ex is checked before inexistant_param_xcept and generic_xcept, so
      // index errors take priority when a reply sets several fields.
      if (result.__isset.invalid_schedule_index_ex) {
        throw result.Invalid_schedule_index_ex;
      }
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "access_schedule_retrieve failed: unknown result");
    }

    /// <summary>
    /// Sends the whole list in one request. Because the call is void, success is only the absence
    /// of the four declared exceptions handled in recv_access_schedule_store.
    /// </summary>
    public void access_schedule_store(List<Access_schedule> schedule_data)
    {
      send_access_schedule_store(schedule_data);
      recv_access_schedule_store();
    }

    public void send_access_schedule_store(List<Access_schedule> schedule_data)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_store", Thrift.Protocol.TMessageType.Call, seqid_));
      access_schedule_store_args args = new access_schedule_store_args();
      args.Schedule_data = schedule_data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_access_schedule_store()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      access_schedule_store_result result = new access_schedule_store_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The store reply adds invalid_value_xcept to the retrieve set, checked after the index and
      // parameter errors and before generic_xcept.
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
    /// Takes the same sbyte index list as access_schedule_retrieve, and its reply is checked for
    /// the same four exceptions as access_schedule_store.
    /// </summary>
    public void access_schedule_delete(List<sbyte> schedule_index)
    {
      send_access_schedule_delete(schedule_index);
      recv_access_schedule_delete();
    }

    public void send_access_schedule_delete(List<sbyte> schedule_index)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("access_schedule_delete", Thrift.Protocol.TMessageType.Call, seqid_));
      access_schedule_delete_args args = new access_schedule_delete_args();
      args.Schedule_index = schedule_index;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_access_schedule_delete()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      access_schedule_delete_result result = new access_schedule_delete_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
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
    /// Takes no arguments and returns the full list decoded from the reply.
    /// </summary>
    public List<Door_open_schedule> door_open_schedule_retrieve()
    {
      send_door_open_schedule_retrieve();
      return recv_door_open_schedule_retrieve();
    }

    public void send_door_open_schedule_retrieve()
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_retrieve", Thrift.Protocol.TMessageType.Call, seqid_));
      // The args struct has no fields but is still written, so the message body carries the empty
      // struct the server reads for this call.
      door_open_schedule_retrieve_args args = new door_open_schedule_retrieve_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Door_open_schedule> recv_door_open_schedule_retrieve()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      door_open_schedule_retrieve_result result = new door_open_schedule_retrieve_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // inexistant_param_xcept is tested before generic_xcept. There is no index exception here
      // because no indexes are sent.
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "door_open_schedule_retrieve failed: unknown result");
    }

    /// <summary>
    /// Replaces nothing on the client side. The list is only serialized, and any rejection arrives
    /// as inexistant_param_xcept, invalid_value_xcept or generic_xcept.
    /// </summary>
    public void door_open_schedule_store(List<Door_open_schedule> schedule_data)
    {
      send_door_open_schedule_store(schedule_data);
      recv_door_open_schedule_store();
    }

    public void send_door_open_schedule_store(List<Door_open_schedule> schedule_data)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_store", Thrift.Protocol.TMessageType.Call, seqid_));
      door_open_schedule_store_args args = new door_open_schedule_store_args();
      args.Schedule_data = schedule_data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_door_open_schedule_store()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      door_open_schedule_store_result result = new door_open_schedule_store_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Three exceptions are checked in order. If none is set the call returns normally, which is
      // the only success signal for this void call.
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
    /// Sends an empty request like door_open_schedule_retrieve, but expects no value back. Its
    /// reply is checked for the same three exceptions as door_open_schedule_store.
    /// </summary>
    public void door_open_schedule_delete()
    {
      send_door_open_schedule_delete();
      recv_door_open_schedule_delete();
    }

    public void send_door_open_schedule_delete()
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("door_open_schedule_delete", Thrift.Protocol.TMessageType.Call, seqid_));
      // An empty args struct is written for the same reason as in
      // send_door_open_schedule_retrieve: the message body must still contain a struct.
      door_open_schedule_delete_args args = new door_open_schedule_delete_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_door_open_schedule_delete()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      door_open_schedule_delete_result result = new door_open_schedule_delete_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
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
    /// Sends the sbyte index list and returns the decoded holiday list, running
    /// send_holiday_schedule_retrieve and then recv_holiday_schedule_retrieve back to back like the
    /// other wrappers.
    /// </summary>
    public List<Holiday_schedule> holiday_schedule_retrieve(List<sbyte> schedule_index)
    {
      send_holiday_schedule_retrieve(schedule_index);
      return recv_holiday_schedule_retrieve();
    }
   }

		}
}
