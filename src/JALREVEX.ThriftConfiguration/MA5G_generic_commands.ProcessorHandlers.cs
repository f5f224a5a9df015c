/*
 * Serves incoming Thrift calls for the terminal's fingerprint, PIN, user-database,
 * dynamic-message, card, key, configuration, time-zone and session commands by bridging the wire
 * protocol to the handler object held in iface_. Each handler decodes its args struct from iprot,
 * ends the request message, calls the same-named method on iface_, and stores either the return
 * value or one caught error in a result struct. That result is then written to oprot as a Reply
 * message carrying the request's name and seqid, and the transport is flushed. The handlers only
 * read the arguments and the message end, so whoever calls them must already have read the message
 * header from iprot.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  public partial class MA5G_generic_commands {
    public partial class Processor : Common_generic_commands.Processor, Thrift.TProcessor {
      /// <summary>
      /// Handles a fingerprint check against a stored database for one user ID. It reads the six
      /// arguments, calls iface_.biofinger_authenticate_db with them, and replies with Success or
      /// with the one error field matching the caught exception. Only the seven listed error types
      /// become part of the reply; any other exception leaves this method before anything is
      /// written to oprot.
      /// </summary>
      public void biofinger_authenticate_db_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        biofinger_authenticate_db_args args = new biofinger_authenticate_db_args();
        // Reading the args struct consumes the call's fields from iprot; it must come before
        // ReadMessageEnd so the protocol is left positioned at the start of the next message.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        // The result starts with no field set; exactly one of Success or an error field is filled
        // below, and that is what the client receives.
        biofinger_authenticate_db_result result = new biofinger_authenticate_db_result();
        try {
          // If the handler throws, this assignment never happens, so Success stays unset and the
          // client sees only the error field filled by the catch.
          result.Success = iface_.biofinger_authenticate_db(args.Database_id, args.Timeout_in_sec, args.Threshold, args.User_id_UTF8, args.Enable_intermediate_replies, args.Optional_param);
        } catch (Inexistent_user_id_error xcept1) {
          result.Inexistant_user_xcept = xcept1;
        } catch (DB_empty_error xcept2) {
          result.DB_empty_xcept = xcept2;
        } catch (Timeout_error xcept3) {
          result.Timeout_xcept = xcept3;
        } catch (Invalid_argument_error xcept4) {
          result.Invalid_argument_xcept = xcept4;
        } catch (Cancelled_error xcept5) {
          result.Cancelled_xcept = xcept5;
        } catch (Misplaced_finger_error xcept6) {
          result.Misplaced_finger_xcept = xcept6;
        } catch (Generic_error xcept7) {
          result.Generic_xcept = xcept7;
        }
        // The reply reuses the incoming seqid and the exact method name so the client can pair
        // this reply with its pending request; changing either string or seqid breaks that
        // pairing.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_db", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        // Flushing pushes the buffered reply out on the transport; without it a buffered transport
        // could hold the bytes and the client would wait.
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles a fingerprint check against reference templates sent with the call rather than a
      /// stored database, so there is no database ID argument and no empty-database or unknown-user
      /// errors. Format and compatibility errors on the supplied templates are reported through
      /// their own result fields, alongside timeout, bad-argument, cancel, misplaced-finger and
      /// generic errors.
      /// </summary>
      public void biofinger_authenticate_ref_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        biofinger_authenticate_ref_args args = new biofinger_authenticate_ref_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        biofinger_authenticate_ref_result result = new biofinger_authenticate_ref_result();
        try {
          // The template list, timeout and threshold are passed straight from the decoded args;
          // the handler alone decides how they are used.
          result.Success = iface_.biofinger_authenticate_ref(args.Timeout_in_sec, args.Threshold, args.Ref_template_list, args.Enable_intermediate_replies, args.Optional_param);
        } catch (Unsupported_format_error xcept1) {
          result.Unsupported_format_xcept = xcept1;
        } catch (Incompatible_ref_error xcept2) {
          result.Incomptible_ref_xcept = xcept2;
        } catch (Timeout_error xcept3) {
          result.Timeout_xcept = xcept3;
        } catch (Invalid_argument_error xcept4) {
          result.Invalid_argument_xcept = xcept4;
        } catch (Cancelled_error xcept5) {
          result.Cancelled_xcept = xcept5;
        } catch (Misplaced_finger_error xcept6) {
          result.Misplaced_finger_xcept = xcept6;
        } catch (Generic_error xcept7) {
          result.Generic_xcept = xcept7;
        }
        // Same reply framing as every handler here: method name, Reply type and the request's
        // seqid.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_authenticate_ref", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles enrollment of a new user in a database, passing database ID, timeout, enrollment
      /// type, finger count, user ID, user fields, intermediate-reply flag and optional parameter.
      /// It has ten error outcomes, the most of any handler here, covering duplicate records, a
      /// full database, unavailable fields, duplicated fingers and a missing SD card besides the
      /// common ones.
      /// </summary>
      public void biofinger_enroll_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        biofinger_enroll_args args = new biofinger_enroll_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        biofinger_enroll_result result = new biofinger_enroll_result();
        try {
          // Success receives the handler's return value only when enrollment finishes without
          // throwing.
          result.Success = iface_.biofinger_enroll(args.Database_id, args.Timeout_in_sec, args.Enrollment_type, args.Nb_of_finger, args.User_id_UTF8, args.User_fields, args.Enable_intermediate_replies, args.Optional_param);
        } catch (Incompatible_ref_error xcept1) {
          result.Incompatbile_ref_xcept = xcept1;
        } catch (Timeout_error xcept2) {
          result.Timeout_xcept = xcept2;
        } catch (Invalid_argument_error xcept3) {
          result.Invalid_argument_xcept = xcept3;
        } catch (Cancelled_error xcept4) {
          result.Cancelled_xcept = xcept4;
        } catch (DB_duplicate_record_error xcept5) {
          result.Duplicate_record_xcept = xcept5;
        } catch (DB_full_error xcept6) {
          result.DB_full_xcept = xcept6;
        } catch (User_DB_unavailable_field xcept7) {
          result.Unavailable_field_xcept = xcept7;
        } catch (Duplicated_finger_error xcept8) {
          result.Duplicated_finger_xcept = xcept8;
        } catch (Generic_error xcept9) {
          result.Generic_xcept = xcept9;
        } catch (SD_card_not_found xcept10) {
          result.Sd_card_not_found_xcept = xcept10;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_enroll", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles PIN authentication for one user ID with a timeout. Only invalid-argument and
      /// generic errors are carried back; anything else thrown by the handler escapes without a
      /// reply.
      /// </summary>
      public void PIN_authenticate_db_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        PIN_authenticate_db_args args = new PIN_authenticate_db_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        PIN_authenticate_db_result result = new PIN_authenticate_db_result();
        try {
          result.Success = iface_.PIN_authenticate_db(args.Timeout_in_sec, args.User_id_UTF8);
        } catch (Invalid_argument_error xcept1) {
          result.Invalid_argument_xcept = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("PIN_authenticate_db", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles a reset of the listed settings. The handler call returns nothing, so the reply
      /// carries no Success value: an empty result means the reset finished, and a filled
      /// Generic_xcept or Invalid_argument_xcept means it failed.
      /// </summary>
      public void reset_factory_settings_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        reset_factory_settings_args args = new reset_factory_settings_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        reset_factory_settings_result result = new reset_factory_settings_result();
        try {
          // The returned value is absent here, unlike the handlers that assign result.Success.
          iface_.reset_factory_settings(args.List_of_settings);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Invalid_argument_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("reset_factory_settings", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns the database status for the requested type, with generic errors as the only
      /// failure carried in the reply.
      /// </summary>
      public void user_DB_get_status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_get_status_args args = new user_DB_get_status_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_get_status_result result = new user_DB_get_status_result();
        try {
          result.Success = iface_.user_DB_get_status(args.Type);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_status", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns the list of user database fields; the args struct is still read even though no
      /// argument is passed on, because the request's field block must be consumed before
      /// ReadMessageEnd.
      /// </summary>
      public void user_DB_get_fields_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_get_fields_args args = new user_DB_get_fields_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_get_fields_result result = new user_DB_get_fields_result();
        try {
          result.Success = iface_.user_DB_get_fields();
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_fields", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Stores a batch of users, passing the flag that asks the handler to check for similar
      /// fingers. Seven error outcomes are mapped, including full database, unavailable field,
      /// duplicated finger, duplicate user and missing SD card. The call returns nothing, so
      /// success is signalled by a reply with no error field set.
      /// </summary>
      public void user_DB_set_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_set_users_args args = new user_DB_set_users_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_set_users_result result = new user_DB_set_users_result();
        try {
          // Errors raised partway through the batch are reported the same way as early ones; this
          // code adds no rollback of users already stored.
          iface_.user_DB_set_users(args.Users, args.Enable_similar_finger_check);
        } catch (DB_full_error xcept1) {
          result.DB_full_xcept = xcept1;
        } catch (User_DB_unavailable_field xcept2) {
          result.Unavailable_field_xcept = xcept2;
        } catch (Invalid_argument_error xcept3) {
          result.Invalid_argument_xcept = xcept3;
        } catch (Duplicated_finger_error xcept4) {
          result.Duplicate_finger_xcept = xcept4;
        } catch (DB_duplicate_record_error xcept5) {
          result.Duplicate_user_xcept = xcept5;
        } catch (Generic_error xcept6) {
          result.Generic_xcept = xcept6;
        } catch (SD_card_not_found xcept7) {
          result.Sd_card_not_found_xcept = xcept7;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_set_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Deletes the records for the given user IDs and sends back whatever the handler returns;
      /// only generic errors are reported in the reply.
      /// </summary>
      public void user_DB_delete_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_delete_records_args args = new user_DB_delete_records_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_delete_records_result result = new user_DB_delete_records_result();
        try {
          result.Success = iface_.user_DB_delete_records(args.User_IDs_UTF8);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Deletes every record in the user database. No arguments are passed and nothing is
      /// returned, so the reply is either empty or holds a generic error.
      /// </summary>
      public void user_DB_delete_all_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_delete_all_records_args args = new user_DB_delete_all_records_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_delete_all_records_result result = new user_DB_delete_all_records_result();
        try {
          iface_.user_DB_delete_all_records();
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_all_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Fetches users by ID, restricted to the requested fields, and replies with the handler's
      /// result or an invalid-argument or generic error.
      /// </summary>
      public void user_DB_get_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_get_users_args args = new user_DB_get_users_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_get_users_result result = new user_DB_get_users_result();
        try {
          result.Success = iface_.user_DB_get_users(args.User_IDs_UTF8, args.Requested_fields);
        } catch (Invalid_argument_error xcept1) {
          result.Invalid_argument_xcept = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns the user IDs for the given type; generic errors are the only failure carried back.
      /// </summary>
      public void user_DB_get_user_IDs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_get_user_IDs_args args = new user_DB_get_user_IDs_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_get_user_IDs_result result = new user_DB_get_user_IDs_result();
        try {
          result.Success = iface_.user_DB_get_user_IDs(args.Type);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_user_IDs", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Sets a list of dynamic messages through the handler. It returns nothing, and reports
      /// invalid-argument, missing-SD-card or generic errors through their result fields.
      /// </summary>
      public void dynamic_message_set_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        dynamic_message_set_args args = new dynamic_message_set_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        dynamic_message_set_result result = new dynamic_message_set_result();
        try {
          iface_.dynamic_message_set(args.Dm_list);
        } catch (Invalid_argument_error xcept1) {
          result.Invalid_argument_xcept = xcept1;
        } catch (SD_card_not_found xcept2) {
          result.Sd_card_not_found_xcept = xcept2;
        } catch (Generic_error xcept3) {
          result.Generic_xcept = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_set", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Fetches dynamic messages for the given user IDs, with the same three error outcomes as
      /// setting them.
      /// </summary>
      public void dynamic_message_get_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        dynamic_message_get_args args = new dynamic_message_get_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        dynamic_message_get_result result = new dynamic_message_get_result();
        try {
          result.Success = iface_.dynamic_message_get(args.User_IDs_UTF8);
        } catch (Invalid_argument_error xcept1) {
          result.Invalid_argument_xcept = xcept1;
        } catch (SD_card_not_found xcept2) {
          result.Sd_card_not_found_xcept = xcept2;
        } catch (Generic_error xcept3) {
          result.Generic_xcept = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_get", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Resets dynamic messages for the given user IDs; the call returns nothing, so a reply
      /// without an error field means the reset finished.
      /// </summary>
      public void dynamic_message_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        dynamic_message_reset_args args = new dynamic_message_reset_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        dynamic_message_reset_result result = new dynamic_message_reset_result();
        try {
          iface_.dynamic_message_reset(args.User_IDs_UTF8);
        } catch (Invalid_argument_error xcept1) {
          result.Invalid_argument_xcept = xcept1;
        } catch (SD_card_not_found xcept2) {
          result.Sd_card_not_found_xcept = xcept2;
        } catch (Generic_error xcept3) {
          result.Generic_xcept = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Lists the user IDs that have dynamic messages; it takes no arguments and can report a
      /// missing SD card or a generic error.
      /// </summary>
      public void dynamic_message_get_user_IDs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        dynamic_message_get_user_IDs_args args = new dynamic_message_get_user_IDs_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        dynamic_message_get_user_IDs_result result = new dynamic_message_get_user_IDs_result();
        try {
          result.Success = iface_.dynamic_message_get_user_IDs();
        } catch (SD_card_not_found xcept1) {
          result.Sd_card_not_found_xcept = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_get_user_IDs", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns the external database ID from the handler, with generic errors as the only failure
      /// carried back.
      /// </summary>
      public void external_db_get_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        external_db_get_id_args args = new external_db_get_id_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        external_db_get_id_result result = new external_db_get_id_result();
        try {
          result.Success = iface_.external_db_get_id();
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_get_id", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Verifies a user ID together with its user data against the external database and replies
      /// with the handler's result or one of three errors.
      /// </summary>
      public void external_db_verify_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        external_db_verify_user_args args = new external_db_verify_user_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        external_db_verify_user_result result = new external_db_verify_user_result();
        try {
          result.Success = iface_.external_db_verify_user(args.User_id_UTF8, args.User_data);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        } catch (SD_card_not_found xcept2) {
          result.Sd_card_not_found_xcept = xcept2;
        } catch (Invalid_argument_error xcept3) {
          result.Invalid_argument_xcept = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_verify_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Clears the external database ID. No arguments and no return value, so the reply is empty
      /// on success or holds a generic error.
      /// </summary>
      public void external_db_clear_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        external_db_clear_id_args args = new external_db_clear_id_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        external_db_clear_id_result result = new external_db_clear_id_result();
        try {
          iface_.external_db_clear_id();
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_clear_id", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Reads card information within the given timeout. The timeout error is stored in the field
      /// named Ex1, the generic error in Generic_xcept.
      /// </summary>
      public void cls_get_info_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_get_info_args args = new cls_get_info_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_get_info_result result = new cls_get_info_result();
        try {
          result.Success = iface_.cls_get_info(args.Timeout_in_sec);
        } catch (Timeout_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_get_info", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Writes the supplied cards within the timeout. Errors go to Ex1 (timeout), Ex2 (invalid
      /// argument), Ex3 (invalid key) and Generic_xcept; the numbered field names are what the
      /// client must read.
      /// </summary>
      public void cls_write_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_write_args args = new cls_write_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_write_result result = new cls_write_result();
        try {
          iface_.cls_write(args.Timeout_in_sec, args.Cards);
        } catch (Timeout_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Ex2 = xcept2;
        } catch (Cls_invalid_key_error xcept3) {
          result.Ex3 = xcept3;
        } catch (Generic_error xcept4) {
          result.Generic_xcept = xcept4;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Writes user card data within the timeout; the call returns nothing, and Ex1, Ex2 and
      /// Generic_xcept carry timeout, invalid-argument and generic errors.
      /// </summary>
      public void cls_write_user_card_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_write_user_card_args args = new cls_write_user_card_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_write_user_card_result result = new cls_write_user_card_result();
        try {
          iface_.cls_write_user_card(args.Timeout_in_sec, args.Card_data);
        } catch (Timeout_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Ex2 = xcept2;
        } catch (Generic_error xcept3) {
          result.Generic_xcept = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write_user_card", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Writes an admin card of the given type within the timeout. Here Ex3 holds an
      /// invalid-card-type error, while in cls_write and cls_erase the same field name holds an
      /// invalid-key error.
      /// </summary>
      public void cls_write_admin_card_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_write_admin_card_args args = new cls_write_admin_card_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_write_admin_card_result result = new cls_write_admin_card_result();
        try {
          iface_.cls_write_admin_card(args.Timeout_in_sec, args.Card_type);
        } catch (Timeout_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Ex2 = xcept2;
        } catch (Cls_invalid_card_type_error xcept3) {
          result.Ex3 = xcept3;
        } catch (Generic_error xcept4) {
          result.Generic_xcept = xcept4;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write_admin_card", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Erases the supplied cards within the timeout, mapping errors to the same fields as
      /// cls_write.
      /// </summary>
      public void cls_erase_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_erase_args args = new cls_erase_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_erase_result result = new cls_erase_result();
        try {
          iface_.cls_erase(args.Timeout_in_sec, args.Cards);
        } catch (Timeout_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Ex2 = xcept2;
        } catch (Cls_invalid_key_error xcept3) {
          result.Ex3 = xcept3;
        } catch (Generic_error xcept4) {
          result.Generic_xcept = xcept4;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_erase", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Loads the supplied crypto keys into the handler. Here Ex1 holds the invalid-key error and
      /// Ex2 the invalid-argument error, the reverse of how key_reset uses Ex1.
      /// </summary>
      public void key_load_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        key_load_args args = new key_load_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        key_load_result result = new key_load_result();
        try {
          iface_.key_load(args.Crypto_keys);
        } catch (Cls_invalid_key_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        } catch (Invalid_argument_error xcept3) {
          result.Ex2 = xcept3;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("key_load", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Resets keys of the listed types; Ex1 holds invalid-argument errors, and a reply with no
      /// error field means the reset finished.
      /// </summary>
      public void key_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        key_reset_args args = new key_reset_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        key_reset_result result = new key_reset_result();
        try {
          iface_.key_reset(args.Types);
        } catch (Invalid_argument_error xcept1) {
          result.Ex1 = xcept1;
        } catch (Generic_error xcept2) {
          result.Generic_xcept = xcept2;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("key_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Processes a special card of the given type within the timeout. Unlike the other card
      /// handlers it uses descriptive field names for its errors and also reports cancellation.
      /// </summary>
      public void cls_process_special_card_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_process_special_card_args args = new cls_process_special_card_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_process_special_card_result result = new cls_process_special_card_result();
        try {
          iface_.cls_process_special_card(args.Timeout_in_sec, args.Card_type);
        } catch (Timeout_error xcept1) {
          result.Timeout_exception = xcept1;
        } catch (Invalid_argument_error xcept2) {
          result.Invalid_arg_exception = xcept2;
        } catch (Cls_invalid_card_type_error xcept3) {
          result.Invalid_card_exception = xcept3;
        } catch (Generic_error xcept4) {
          result.Generic_xcept = xcept4;
        } catch (Cancelled_error xcept5) {
          result.Cancelled_xcept = xcept5;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_process_special_card", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns terminal configuration for the requested settings type. Besides generic and
      /// invalid-argument errors, it reports a missing Ethernet configuration, an unconnected Wi-Fi
      /// module and a missing license through their own fields.
      /// </summary>
      public void terminal_get_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        terminal_get_configuration_args args = new terminal_get_configuration_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        terminal_get_configuration_result result = new terminal_get_configuration_result();
        try {
          result.Success = iface_.terminal_get_configuration(args.Terminal_settings_type);
        } catch (Ethernet_config_not_found xcept1) {
          result.Ethernet_config_xcept = xcept1;
        } catch (WIFI_module_not_connected xcept2) {
          result.WIFI_mod_xcept = xcept2;
        } catch (License_not_found xcept3) {
          result.License_not_xcept = xcept3;
        } catch (Generic_error xcept4) {
          result.Generic_xcept = xcept4;
        } catch (Invalid_argument_error xcept5) {
          result.Invalid_argument_xcept = xcept5;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Returns the predefined time zone list from the handler; the args struct is read only to
      /// consume the empty request body before ReadMessageEnd.
      /// </summary>
      public void time_get_predefined_time_zone_list_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        time_get_predefined_time_zone_list_args args = new time_get_predefined_time_zone_list_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        time_get_predefined_time_zone_list_result result = new time_get_predefined_time_zone_list_result();
        try {
          result.Success = iface_.time_get_predefined_time_zone_list();
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("time_get_predefined_time_zone_list", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Sets the distant session state to the given value. The call returns nothing, so the reply
      /// is empty on success or holds a generic error; as with every handler here, other exception
      /// types leave the method before a reply is written.
      /// </summary>
      public void distant_session_set_state_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        distant_session_set_state_args args = new distant_session_set_state_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        distant_session_set_state_result result = new distant_session_set_state_result();
        try {
          iface_.distant_session_set_state(args.State);
        } catch (Generic_error xcept1) {
          result.Generic_xcept = xcept1;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("distant_session_set_state", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

  }
}
