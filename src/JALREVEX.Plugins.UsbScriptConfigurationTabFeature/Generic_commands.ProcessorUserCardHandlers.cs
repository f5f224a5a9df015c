public partial class Generic_commands {
  public partial class Processor : Thrift.TProcessor {
    public void biofinger_enroll_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      biofinger_enroll_args args = new biofinger_enroll_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      biofinger_enroll_result result = new biofinger_enroll_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.biofinger_enroll(args.Database_id, args.Timeout_in_sec, args.Enrollment_type, args.Nb_of_finger, args.User_id_UTF8, args.User_fields, args.Enable_intermediate_replies, args.Optional_param);
#if !SILVERLIGHT
      } catch (Incompatible_ref_error incompatbile_ref_xcept) {
        result.Incompatbile_ref_xcept = incompatbile_ref_xcept;
      } catch (Timeout_error timeout_xcept) {
        result.Timeout_xcept = timeout_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Cancelled_error cancelled_xcept) {
        result.Cancelled_xcept = cancelled_xcept;
      } catch (DB_duplicate_record_error duplicate_record_xcept) {
        result.Duplicate_record_xcept = duplicate_record_xcept;
      } catch (DB_full_error db_full_xcept) {
        result.DB_full_xcept = db_full_xcept;
      } catch (User_DB_unavailable_field unavailable_field_xcept) {
        result.Unavailable_field_xcept = unavailable_field_xcept;
      } catch (Duplicated_finger_error duplicated_finger_xcept) {
        result.Duplicated_finger_xcept = duplicated_finger_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("biofinger_enroll", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void PIN_authenticate_db_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      PIN_authenticate_db_args args = new PIN_authenticate_db_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      PIN_authenticate_db_result result = new PIN_authenticate_db_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.PIN_authenticate_db(args.Timeout_in_sec, args.User_id_UTF8);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("PIN_authenticate_db", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void reset_factory_settings_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      reset_factory_settings_args args = new reset_factory_settings_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      reset_factory_settings_result result = new reset_factory_settings_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.reset_factory_settings(args.List_of_settings);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("reset_factory_settings", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_get_status_args args = new user_DB_get_status_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_status_result result = new user_DB_get_status_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.user_DB_get_status(args.Type);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_status", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_fields_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_get_fields_args args = new user_DB_get_fields_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_fields_result result = new user_DB_get_fields_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.user_DB_get_fields();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_fields", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_set_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_set_users_args args = new user_DB_set_users_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_set_users_result result = new user_DB_set_users_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.user_DB_set_users(args.Users, args.Enable_similar_finger_check);
#if !SILVERLIGHT
      } catch (DB_full_error db_full_xcept) {
        result.DB_full_xcept = db_full_xcept;
      } catch (User_DB_unavailable_field unavailable_field_xcept) {
        result.Unavailable_field_xcept = unavailable_field_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Duplicated_finger_error duplicate_finger_xcept) {
        result.Duplicate_finger_xcept = duplicate_finger_xcept;
      } catch (DB_duplicate_record_error duplicate_user_xcept) {
        result.Duplicate_user_xcept = duplicate_user_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_set_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_delete_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_delete_records_args args = new user_DB_delete_records_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_delete_records_result result = new user_DB_delete_records_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.user_DB_delete_records(args.User_IDs_UTF8);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_delete_all_records_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_delete_all_records_args args = new user_DB_delete_all_records_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_delete_all_records_result result = new user_DB_delete_all_records_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.user_DB_delete_all_records();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_delete_all_records", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_users_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_get_users_args args = new user_DB_get_users_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_users_result result = new user_DB_get_users_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.user_DB_get_users(args.User_IDs_UTF8, args.Requested_fields);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_users", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void user_DB_get_user_IDs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      user_DB_get_user_IDs_args args = new user_DB_get_user_IDs_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      user_DB_get_user_IDs_result result = new user_DB_get_user_IDs_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.user_DB_get_user_IDs(args.Type);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("user_DB_get_user_IDs", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void dynamic_message_set_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      dynamic_message_set_args args = new dynamic_message_set_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      dynamic_message_set_result result = new dynamic_message_set_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.dynamic_message_set(args.Dm_list);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_set", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void dynamic_message_get_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      dynamic_message_get_args args = new dynamic_message_get_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      dynamic_message_get_result result = new dynamic_message_get_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.dynamic_message_get(args.User_IDs_UTF8);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_get", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void dynamic_message_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      dynamic_message_reset_args args = new dynamic_message_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      dynamic_message_reset_result result = new dynamic_message_reset_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.dynamic_message_reset(args.User_IDs_UTF8);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void dynamic_message_get_user_IDs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      dynamic_message_get_user_IDs_args args = new dynamic_message_get_user_IDs_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      dynamic_message_get_user_IDs_result result = new dynamic_message_get_user_IDs_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.dynamic_message_get_user_IDs();
#if !SILVERLIGHT
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("dynamic_message_get_user_IDs", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void external_db_get_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      external_db_get_id_args args = new external_db_get_id_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      external_db_get_id_result result = new external_db_get_id_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.external_db_get_id();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_get_id", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void external_db_verify_user_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      external_db_verify_user_args args = new external_db_verify_user_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      external_db_verify_user_result result = new external_db_verify_user_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.external_db_verify_user(args.User_id_UTF8, args.User_data);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (SD_card_not_found sd_card_not_found_xcept) {
        result.Sd_card_not_found_xcept = sd_card_not_found_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_verify_user", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void external_db_clear_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      external_db_clear_id_args args = new external_db_clear_id_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      external_db_clear_id_result result = new external_db_clear_id_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.external_db_clear_id();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("external_db_clear_id", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_get_info_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_get_info_args args = new cls_get_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_get_info_result result = new cls_get_info_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.cls_get_info(args.Timeout_in_sec);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_get_info", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_read_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_read_args args = new cls_read_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_read_result result = new cls_read_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.cls_read(args.Timeout_in_sec, args.Cards);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Invalid_argument_error ex2) {
        result.Ex2 = ex2;
      } catch (Cls_invalid_key_error ex3) {
        result.Ex3 = ex3;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_read", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_write_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_write_args args = new cls_write_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_write_result result = new cls_write_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.cls_write(args.Timeout_in_sec, args.Cards);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Invalid_argument_error ex2) {
        result.Ex2 = ex2;
      } catch (Cls_invalid_key_error ex3) {
        result.Ex3 = ex3;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_write_user_card_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_write_user_card_args args = new cls_write_user_card_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_write_user_card_result result = new cls_write_user_card_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.cls_write_user_card(args.Timeout_in_sec, args.Card_data);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Invalid_argument_error ex2) {
        result.Ex2 = ex2;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write_user_card", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_write_admin_card_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_write_admin_card_args args = new cls_write_admin_card_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_write_admin_card_result result = new cls_write_admin_card_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.cls_write_admin_card(args.Timeout_in_sec, args.Card_type);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Invalid_argument_error ex2) {
        result.Ex2 = ex2;
      } catch (Cls_invalid_card_type_error ex3) {
        result.Ex3 = ex3;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_write_admin_card", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cls_erase_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cls_erase_args args = new cls_erase_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cls_erase_result result = new cls_erase_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.cls_erase(args.Timeout_in_sec, args.Cards);
#if !SILVERLIGHT
      } catch (Timeout_error ex1) {
        result.Ex1 = ex1;
      } catch (Invalid_argument_error ex2) {
        result.Ex2 = ex2;
      } catch (Cls_invalid_key_error ex3) {
        result.Ex3 = ex3;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_erase", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void key_load_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      key_load_args args = new key_load_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      key_load_result result = new key_load_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.key_load(args.Crypto_keys);
#if !SILVERLIGHT
      } catch (Cls_invalid_key_error ex1) {
        result.Ex1 = ex1;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("key_load", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void key_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      key_reset_args args = new key_reset_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      key_reset_result result = new key_reset_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.key_reset(args.Types);
#if !SILVERLIGHT
      } catch (Invalid_argument_error ex1) {
        result.Ex1 = ex1;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("key_reset", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_reboot_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      terminal_reboot_args args = new terminal_reboot_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_reboot_result result = new terminal_reboot_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.terminal_reboot();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_reboot", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_echo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      terminal_echo_args args = new terminal_echo_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_echo_result result = new terminal_echo_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.terminal_echo(args.Buffer);
#if !SILVERLIGHT
      } catch (Out_of_memory_error out_of_memory_xcept) {
        result.Out_of_memory_xcept = out_of_memory_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_echo", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_get_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      terminal_get_configuration_args args = new terminal_get_configuration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_get_configuration_result result = new terminal_get_configuration_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.terminal_get_configuration(args.Terminal_settings_type);
#if !SILVERLIGHT
      } catch (Ethernet_config_not_found ethernet_config_xcept) {
        result.Ethernet_config_xcept = ethernet_config_xcept;
      } catch (WIFI_module_not_connected wifi_mod_xcept) {
        result.WIFI_mod_xcept = wifi_mod_xcept;
      } catch (License_not_found license_not_xcept) {
        result.License_not_xcept = license_not_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      } catch (Invalid_argument_error invalid_argument_xcept) {
        result.Invalid_argument_xcept = invalid_argument_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void terminal_set_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      terminal_set_configuration_args args = new terminal_set_configuration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      terminal_set_configuration_result result = new terminal_set_configuration_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.terminal_set_configuration(args.Terminal_config);
#if !SILVERLIGHT
      } catch (Invalid_argument_error invalid_arg_xcept) {
        result.Invalid_arg_xcept = invalid_arg_xcept;
      } catch (Ethernet_configuration_failed ethernet_config_xcept) {
        result.Ethernet_config_xcept = ethernet_config_xcept;
      } catch (WIFI_module_not_connected wifi_mod_xcept) {
        result.WIFI_mod_xcept = wifi_mod_xcept;
      } catch (License_not_found license_not_xcept) {
        result.License_not_xcept = license_not_xcept;
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_set_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void time_get_predefined_time_zone_list_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      time_get_predefined_time_zone_list_args args = new time_get_predefined_time_zone_list_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      time_get_predefined_time_zone_list_result result = new time_get_predefined_time_zone_list_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.time_get_predefined_time_zone_list();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("time_get_predefined_time_zone_list", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void distant_session_set_state_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      distant_session_set_state_args args = new distant_session_set_state_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      distant_session_set_state_result result = new distant_session_set_state_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.distant_session_set_state(args.State);
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("distant_session_set_state", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void distant_session_get_state_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      distant_session_get_state_args args = new distant_session_get_state_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      distant_session_get_state_result result = new distant_session_get_state_result();
#if !SILVERLIGHT
      try {
#endif
        result.Success = iface_.distant_session_get_state();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("distant_session_get_state", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void cancel_operation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
      cancel_operation_args args = new cancel_operation_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      cancel_operation_result result = new cancel_operation_result();
#if !SILVERLIGHT
      try {
#endif
        iface_.cancel_operation();
#if !SILVERLIGHT
      } catch (Generic_error generic_xcept) {
        result.Generic_xcept = generic_xcept;
      }
#endif
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cancel_operation", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }
  }
}
