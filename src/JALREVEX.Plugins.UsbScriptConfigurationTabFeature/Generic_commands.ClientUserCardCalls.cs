/*
 * Wraps remote calls made through the Apache Thrift library to a device service, covering
 * fingerprint enrollment, PIN checks, factory reset, a user database, per-user dynamic messages,
 * an external database identifier, and contactless card info, read and write. Each operation is a
 * trio of methods: a public call that runs send_X and then recv_X, a send_X that writes a Call
 * message with an args struct to oprot_ and flushes, and a recv_X that reads one reply from
 * iprot_. Every send and recv shares the output and input protocols and the seqid_ value, which
 * none of these methods change. Each recv_X consumes the next message on the stream, so it must
 * run exactly once after its matching send_X. Replies become either a return value or a thrown
 * exception.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Generic_commands {

  public partial class Client : IDisposable, Iface {

    /// <summary>
    /// Blocking enroll call. timeout_in_sec only travels inside the args struct, so the client side
    /// sets no deadline of its own. The call returns the reply or throws whichever declared
    /// exception the server flagged.
    /// </summary>
    public Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enrollment_type, sbyte nb_of_finger, string user_id_UTF8, User_DB_record user_fields, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param)
    {
      // The order is fixed: the request must be fully written and flushed before the reply is
      // read, or recv would block on a stream with nothing in it.
      send_biofinger_enroll(database_id, timeout_in_sec, enrollment_type, nb_of_finger, user_id_UTF8, user_fields, enable_intermediate_replies, optional_param);
      return recv_biofinger_enroll();
    }

    public void send_biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enrollment_type, sbyte nb_of_finger, string user_id_UTF8, User_DB_record user_fields, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param)
    {
      // The message name string is what the server dispatches on, so it must match the server's
      // operation name exactly; seqid_ is written unchanged.
      oprot_.WriteMessageBegin(new TMessage("biofinger_enroll", TMessageType.Call, seqid_));
      var args = new biofinger_enroll_args();
      args.Database_id = database_id;
      args.Timeout_in_sec = timeout_in_sec;
      args.Enrollment_type = enrollment_type;
      args.Nb_of_finger = nb_of_finger;
      args.User_id_UTF8 = user_id_UTF8;
      args.User_fields = user_fields;
      args.Enable_intermediate_replies = enable_intermediate_replies;
      args.Optional_param = optional_param;
      // Serializes the argument struct as the message body; the eight fields set above are the
      // whole request.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // With a buffered transport, the bytes may stay client-side until this flush, and the
      // following recv would then wait forever.
      oprot_.Transport.Flush();
    }

    public Biofinger_enroll_operation_reply recv_biofinger_enroll()
    {
      // An Exception-typed header means the body is a TApplicationException instead of the result
      // struct, so it has to be parsed differently.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        // The message end is consumed before throwing so the input stream stays aligned for the
        // next call on this client.
        iprot_.ReadMessageEnd();
        throw x;
      }
      // The result struct reads the success value and the flag for every declared exception from
      // the body.
      var result = new biofinger_enroll_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is tested first, so a set success field is returned even if an exception flag were
      // also set.
      if (result.__isset.success) {
        return result.Success;
      }
      // Checks run in a fixed order and the first set flag wins. For example, if both
      // timeout_xcept and generic_xcept were set, the timeout exception is thrown. Field names are
      // used as they stand.
      if (result.__isset.incompatbile_ref_xcept) {
        throw result.Incompatbile_ref_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.duplicate_record_xcept) {
        throw result.Duplicate_record_xcept;
      }
      if (result.__isset.DB_full_xcept) {
        throw result.DB_full_xcept;
      }
      if (result.__isset.unavailable_field_xcept) {
        throw result.Unavailable_field_xcept;
      }
      if (result.__isset.duplicated_finger_xcept) {
        throw result.Duplicated_finger_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      // Reached when neither success nor any known exception flag is set, so a reply that is empty
      // or unrecognised still surfaces as an error instead of returning null.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "biofinger_enroll failed: unknown result");
    }

    /// <summary>
    /// Returns the server's boolean. False is an ordinary result, not an exception.
    /// </summary>
    public bool PIN_authenticate_db(int timeout_in_sec, string user_id_UTF8)
    {
      send_PIN_authenticate_db(timeout_in_sec, user_id_UTF8);
      return recv_PIN_authenticate_db();
    }

    public void send_PIN_authenticate_db(int timeout_in_sec, string user_id_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("PIN_authenticate_db", TMessageType.Call, seqid_));
      var args = new PIN_authenticate_db_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.User_id_UTF8 = user_id_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Follows the same read sequence as the other recv methods, but only two declared exceptions
    /// exist for this call.
    /// </summary>
    public bool recv_PIN_authenticate_db()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new PIN_authenticate_db_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A bool result still needs the isset flag: a false value is returned only when the server
      // actually set the field. Otherwise execution falls through to the exception checks.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // An absent success value with no exception flags ends here, rather than being read as
      // false.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "PIN_authenticate_db failed: unknown result");
    }

    /// <summary>
    /// Void operation; completes normally unless recv finds an exception flag.
    /// </summary>
    public void reset_factory_settings(List<Terminal_reset_settings_type> list_of_settings)
    {
      send_reset_factory_settings(list_of_settings);
      recv_reset_factory_settings();
    }

    public void send_reset_factory_settings(List<Terminal_reset_settings_type> list_of_settings)
    {
      oprot_.WriteMessageBegin(new TMessage("reset_factory_settings", TMessageType.Call, seqid_));
      var args = new reset_factory_settings_args();
      // The list is passed by reference into the args struct and serialized as is; its order is
      // the order written.
      args.List_of_settings = list_of_settings;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_reset_factory_settings()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new reset_factory_settings_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Here generic_xcept is tested before invalid_argument_xcept, the reverse of most other
      // calls, so it wins if both are set.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      // A void result has no success field, so an empty result struct counts as success.
      return;
    }

    /// <summary>
    /// Asks for the database status for one user type.
    /// </summary>
    public DB_status user_DB_get_status(User_type type)
    {
      send_user_DB_get_status(type);
      return recv_user_DB_get_status();
    }

    public void send_user_DB_get_status(User_type type)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_status", TMessageType.Call, seqid_));
      var args = new user_DB_get_status_args();
      args.Type = type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Only generic_xcept is declared, so any other failure reaches the MissingResult throw.
    /// </summary>
    public DB_status recv_user_DB_get_status()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_get_status_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_status failed: unknown result");
    }

    /// <summary>
    /// Takes no arguments, but still sends an empty args struct, because each Call message carries
    /// a struct body.
    /// </summary>
    public THashSet<User_DB_fields> user_DB_get_fields()
    {
      send_user_DB_get_fields();
      return recv_user_DB_get_fields();
    }

    public void send_user_DB_get_fields()
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_fields", TMessageType.Call, seqid_));
      var args = new user_DB_get_fields_args();
      // Writing the empty struct still emits the struct framing that the server reads.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Returns the set the server sent; a set field that holds no elements still comes back as a
    /// result, not as an error.
    /// </summary>
    public THashSet<User_DB_fields> recv_user_DB_get_fields()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_get_fields_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_fields failed: unknown result");
    }

    /// <summary>
    /// Users are keyed by their ID string; the similar-finger flag is only forwarded in the args
    /// struct.
    /// </summary>
    public void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check)
    {
      send_user_DB_set_users(users, enable_similar_finger_check);
      recv_user_DB_set_users();
    }

    public void send_user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_set_users", TMessageType.Call, seqid_));
      var args = new user_DB_set_users_args();
      args.Users = users;
      args.Enable_similar_finger_check = enable_similar_finger_check;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Void reply with seven possible exception flags and no success field.
    /// </summary>
    public void recv_user_DB_set_users()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_set_users_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The DB_full flag is checked first and the sd-card flag last; the first flag set in this
      // order decides which exception is thrown.
      if (result.__isset.DB_full_xcept) {
        throw result.DB_full_xcept;
      }
      if (result.__isset.unavailable_field_xcept) {
        throw result.Unavailable_field_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.duplicate_finger_xcept) {
        throw result.Duplicate_finger_xcept;
      }
      if (result.__isset.duplicate_user_xcept) {
        throw result.Duplicate_user_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      // Returning here means no exception flag was set, which this client treats as the users
      // having been stored.
      return;
    }

    /// <summary>
    /// Sends a set of user IDs and returns the server's map from string to bool.
    /// </summary>
    public Dictionary<string, bool> user_DB_delete_records(THashSet<string> user_IDs_UTF8)
    {
      send_user_DB_delete_records(user_IDs_UTF8);
      return recv_user_DB_delete_records();
    }

    public void send_user_DB_delete_records(THashSet<string> user_IDs_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_delete_records", TMessageType.Call, seqid_));
      var args = new user_DB_delete_records_args();
      args.User_IDs_UTF8 = user_IDs_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A set success field is returned even when the map is empty.
    /// </summary>
    public Dictionary<string, bool> recv_user_DB_delete_records()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_delete_records_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_delete_records failed: unknown result");
    }

    /// <summary>
    /// No arguments and no result value; only generic_xcept can be raised besides a server-level
    /// TApplicationException.
    /// </summary>
    public void user_DB_delete_all_records()
    {
      send_user_DB_delete_all_records();
      recv_user_DB_delete_all_records();
    }

    public void send_user_DB_delete_all_records()
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_delete_all_records", TMessageType.Call, seqid_));
      var args = new user_DB_delete_all_records_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_user_DB_delete_all_records()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_delete_all_records_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// The first set selects the users and the second selects which record fields are requested;
    /// both are serialized as given.
    /// </summary>
    public Dictionary<string, User_DB_record> user_DB_get_users(THashSet<string> user_IDs_UTF8, THashSet<User_DB_fields> requested_fields)
    {
      send_user_DB_get_users(user_IDs_UTF8, requested_fields);
      return recv_user_DB_get_users();
    }

    public void send_user_DB_get_users(THashSet<string> user_IDs_UTF8, THashSet<User_DB_fields> requested_fields)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_users", TMessageType.Call, seqid_));
      var args = new user_DB_get_users_args();
      args.User_IDs_UTF8 = user_IDs_UTF8;
      args.Requested_fields = requested_fields;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Returns the dictionary keyed by user ID string as sent; invalid_argument_xcept is checked
    /// before generic_xcept.
    /// </summary>
    public Dictionary<string, User_DB_record> recv_user_DB_get_users()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_get_users_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_users failed: unknown result");
    }

    /// <summary>
    /// Sends one User_type and returns the set of ID strings the server reports for it.
    /// </summary>
    public THashSet<string> user_DB_get_user_IDs(User_type type)
    {
      send_user_DB_get_user_IDs(type);
      return recv_user_DB_get_user_IDs();
    }

    public void send_user_DB_get_user_IDs(User_type type)
    {
      oprot_.WriteMessageBegin(new TMessage("user_DB_get_user_IDs", TMessageType.Call, seqid_));
      var args = new user_DB_get_user_IDs_args();
      args.Type = type;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public THashSet<string> recv_user_DB_get_user_IDs()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new user_DB_get_user_IDs_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "user_DB_get_user_IDs failed: unknown result");
    }

    /// <summary>
    /// Records are keyed by user ID string, mirroring user_DB_set_users.
    /// </summary>
    public void dynamic_message_set(Dictionary<string, Dynamic_msg_DB_record> dm_list)
    {
      send_dynamic_message_set(dm_list);
      recv_dynamic_message_set();
    }

    public void send_dynamic_message_set(Dictionary<string, Dynamic_msg_DB_record> dm_list)
    {
      oprot_.WriteMessageBegin(new TMessage("dynamic_message_set", TMessageType.Call, seqid_));
      var args = new dynamic_message_set_args();
      args.Dm_list = dm_list;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Void reply: the invalid argument, sd card and generic flags are checked in that order, and
    /// none set means completion.
    /// </summary>
    public void recv_dynamic_message_set()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new dynamic_message_set_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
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
    /// Takes the same kind of ID set used by the delete and get user calls and returns records
    /// keyed by ID string.
    /// </summary>
    public Dictionary<string, Dynamic_msg_DB_record> dynamic_message_get(THashSet<string> user_IDs_UTF8)
    {
      send_dynamic_message_get(user_IDs_UTF8);
      return recv_dynamic_message_get();
    }

    public void send_dynamic_message_get(THashSet<string> user_IDs_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("dynamic_message_get", TMessageType.Call, seqid_));
      var args = new dynamic_message_get_args();
      args.User_IDs_UTF8 = user_IDs_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Three exception flags are checked after success, in the order invalid argument, sd card,
    /// generic.
    /// </summary>
    public Dictionary<string, Dynamic_msg_DB_record> recv_dynamic_message_get()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new dynamic_message_get_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "dynamic_message_get failed: unknown result");
    }

    /// <summary>
    /// Same argument shape as dynamic_message_get, but the reply is void.
    /// </summary>
    public void dynamic_message_reset(THashSet<string> user_IDs_UTF8)
    {
      send_dynamic_message_reset(user_IDs_UTF8);
      recv_dynamic_message_reset();
    }

    public void send_dynamic_message_reset(THashSet<string> user_IDs_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("dynamic_message_reset", TMessageType.Call, seqid_));
      var args = new dynamic_message_reset_args();
      args.User_IDs_UTF8 = user_IDs_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Has the same three exception checks as dynamic_message_set, in the same order.
    /// </summary>
    public void recv_dynamic_message_reset()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new dynamic_message_reset_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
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
    /// Argument-free query; the reply is a set of ID strings.
    /// </summary>
    public THashSet<string> dynamic_message_get_user_IDs()
    {
      send_dynamic_message_get_user_IDs();
      return recv_dynamic_message_get_user_IDs();
    }

    public void send_dynamic_message_get_user_IDs()
    {
      oprot_.WriteMessageBegin(new TMessage("dynamic_message_get_user_IDs", TMessageType.Call, seqid_));
      var args = new dynamic_message_get_user_IDs_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// The sd card check precedes the generic one here.
    /// </summary>
    public THashSet<string> recv_dynamic_message_get_user_IDs()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new dynamic_message_get_user_IDs_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "dynamic_message_get_user_IDs failed: unknown result");
    }

    /// <summary>
    /// Returns a string held by the server; only generic_xcept is declared.
    /// </summary>
    public string external_db_get_id()
    {
      send_external_db_get_id();
      return recv_external_db_get_id();
    }

    public void send_external_db_get_id()
    {
      oprot_.WriteMessageBegin(new TMessage("external_db_get_id", TMessageType.Call, seqid_));
      var args = new external_db_get_id_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_external_db_get_id()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new external_db_get_id_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A set success field holding an empty string is still a normal return.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "external_db_get_id failed: unknown result");
    }

    /// <summary>
    /// The outcome of verification comes back as a Verify_result_code value, so a non-matching code
    /// is a return, not an exception.
    /// </summary>
    public Verify_result_code external_db_verify_user(string user_id_UTF8, User_DB_record user_data)
    {
      send_external_db_verify_user(user_id_UTF8, user_data);
      return recv_external_db_verify_user();
    }

    public void send_external_db_verify_user(string user_id_UTF8, User_DB_record user_data)
    {
      oprot_.WriteMessageBegin(new TMessage("external_db_verify_user", TMessageType.Call, seqid_));
      var args = new external_db_verify_user_args();
      args.User_id_UTF8 = user_id_UTF8;
      args.User_data = user_data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Verify_result_code recv_external_db_verify_user()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new external_db_verify_user_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // The order generic, sd card, invalid argument differs from the other calls; the first set
      // flag is thrown.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "external_db_verify_user failed: unknown result");
    }

    /// <summary>
    /// Void, argument-free call paired with external_db_get_id; it completes unless generic_xcept
    /// is set.
    /// </summary>
    public void external_db_clear_id()
    {
      send_external_db_clear_id();
      recv_external_db_clear_id();
    }

    public void send_external_db_clear_id()
    {
      oprot_.WriteMessageBegin(new TMessage("external_db_clear_id", TMessageType.Call, seqid_));
      var args = new external_db_clear_id_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_external_db_clear_id()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new external_db_clear_id_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// timeout_in_sec is only carried to the server in the args struct.
    /// </summary>
    public Cls_info cls_get_info(int timeout_in_sec)
    {
      send_cls_get_info(timeout_in_sec);
      return recv_cls_get_info();
    }

    public void send_cls_get_info(int timeout_in_sec)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_get_info", TMessageType.Call, seqid_));
      var args = new cls_get_info_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Cls_info recv_cls_get_info()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new cls_get_info_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // ex1 is checked before generic_xcept, and the first one set is thrown.
      if (result.__isset.ex1) {
        throw result.Ex1;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "cls_get_info failed: unknown result");
    }

    /// <summary>
    /// Returns a list of byte arrays as the server sent them, in list order.
    /// </summary>
    public List<byte[]> cls_read(int timeout_in_sec, Cls_cards_definition cards)
    {
      send_cls_read(timeout_in_sec, cards);
      return recv_cls_read();
    }

    public void send_cls_read(int timeout_in_sec, Cls_cards_definition cards)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_read", TMessageType.Call, seqid_));
      var args = new cls_read_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Cards = cards;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<byte[]> recv_cls_read()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new cls_read_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // The ex1, ex2 and ex3 flags are tested in that order, then generic_xcept; the first one set
      // decides the exception.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "cls_read failed: unknown result");
    }

    /// <summary>
    /// Same request shape as cls_read but no return value; the call runs send_cls_write followed by
    /// recv_cls_write.
    /// </summary>
    public void cls_write(int timeout_in_sec, Cls_cards_definition cards)
    {
      send_cls_write(timeout_in_sec, cards);
      recv_cls_write();
    }

    /// <summary>
    /// Writes a Call message named cls_write with the timeout and card definition, using the same
    /// seqid_ as every other request from this client.
    /// </summary>
    public void send_cls_write(int timeout_in_sec, Cls_cards_definition cards)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_write", TMessageType.Call, seqid_));
      var args = new cls_write_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Cards = cards;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // The flush pushes the request out before recv_cls_write starts reading the reply.
      oprot_.Transport.Flush();
    }
  }

}
