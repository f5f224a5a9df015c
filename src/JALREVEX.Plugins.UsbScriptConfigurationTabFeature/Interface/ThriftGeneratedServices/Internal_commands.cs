using System;
using System.Text;
using System.IO;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.Plugins.UsbScriptConfigurationTabFeature.Interface.ThriftGeneratedServices
{
  #pragma warning disable 1591

  public partial class Internal_commands {
    public partial class Processor : Generic_commands.Processor, Thrift.TProcessor {
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          TMessage msg = iprot.ReadMessageBegin();
          Generic_commands.Processor.ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null)
          {
            TProtocolUtil.Skip(iprot, TType.Struct);
            iprot.ReadMessageEnd();
            TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          fn(msg.SeqID, iprot, oprot);
        }
        catch (IOException)
        {
          return false;
        }
        return true;
      }
      
      public void data_export_to_file_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        data_export_to_file_args args = new data_export_to_file_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        data_export_to_file_result result = new data_export_to_file_result();
        try
        {
          iface_.data_export_to_file(args.Export_option);
        }
        catch (Invalid_directory_path_error invalid_dir_ex)
        {
          result.Invalid_dir_ex = invalid_dir_ex;
        }
        catch (DB_invalid_passphrase_error invalid_passphrase_xcept)
        {
          result.Invalid_passphrase_xcept = invalid_passphrase_xcept;
        }
        catch (No_space_left_on_device no_space_left_xcept)
        {
          result.No_space_left_xcept = no_space_left_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("data_export_to_file", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void user_DB_import_from_file_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        user_DB_import_from_file_args args = new user_DB_import_from_file_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        user_DB_import_from_file_result result = new user_DB_import_from_file_result();
        try
        {
          iface_.user_DB_import_from_file(args.Passphrase_UTF8, args.Filepath_UTF8);
        }
        catch (DB_invalid_passphrase_error invalid_passphrase_xcept)
        {
          result.Invalid_passphrase_xcept = invalid_passphrase_xcept;
        }
        catch (Invalid_directory_path_error invalid_dir_ex)
        {
          result.Invalid_dir_ex = invalid_dir_ex;
        }
        catch (Not_compatible_with_current_license license_xcept)
        {
          result.License_xcept = license_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("user_DB_import_from_file", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void biofinger_complete_authentication_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        biofinger_complete_authentication_args args = new biofinger_complete_authentication_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        biofinger_complete_authentication_result result = new biofinger_complete_authentication_result();
        try
        {
          result.Success = iface_.biofinger_complete_authentication(args.User_id_UTF8);
        }
        catch (Inexistent_user_id_error inexistant_user_xcept)
        {
          result.Inexistant_user_xcept = inexistant_user_xcept;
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
        oprot.WriteMessageBegin(new TMessage("biofinger_complete_authentication", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void login_management_menu_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        login_management_menu_args args = new login_management_menu_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        login_management_menu_result result = new login_management_menu_result();
        try
        {
          iface_.login_management_menu();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("login_management_menu", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void logout_management_menu_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        logout_management_menu_args args = new logout_management_menu_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        logout_management_menu_result result = new logout_management_menu_result();
        try
        {
          iface_.logout_management_menu();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("logout_management_menu", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void terminal_get_info_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        terminal_get_info_args args = new terminal_get_info_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        terminal_get_info_result result = new terminal_get_info_result();
        try
        {
          result.Success = iface_.terminal_get_info();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("terminal_get_info", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void send_event_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        send_event_args args = new send_event_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        send_event_result result = new send_event_result();
        try
        {
          iface_.send_event(args.Tlog_data);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("send_event", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void search_user_list_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        search_user_list_args args = new search_user_list_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        search_user_list_result result = new search_user_list_result();
        try
        {
          result.Success = iface_.search_user_list(args.Prefix_ID, args.Prefix_first_name, args.Prefix_last_name);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("search_user_list", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void set_fkey_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        set_fkey_args args = new set_fkey_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        set_fkey_result result = new set_fkey_result();
        try
        {
          iface_.set_fkey(args.F_key);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("set_fkey", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void convert_templates_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        convert_templates_args args = new convert_templates_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        convert_templates_result result = new convert_templates_result();
        try
        {
          result.Success = iface_.convert_templates(args.Input_templates, args.Input_template_type, args.Output_template_type);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (No_space_left_on_device no_space_left_xcept)
        {
          result.No_space_left_xcept = no_space_left_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("convert_templates", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void execute_USB_script_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        execute_USB_script_args args = new execute_USB_script_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        execute_USB_script_result result = new execute_USB_script_result();
        try
        {
          iface_.execute_USB_script();
        }
        catch (Invalid_directory_path_error invalid_dir_xcept)
        {
          result.Invalid_dir_xcept = invalid_dir_xcept;
        }
        catch (Invalid_file invalid_file_xcept)
        {
          result.Invalid_file_xcept = invalid_file_xcept;
        }
        catch (No_space_left_on_device no_space_left_xcept)
        {
          result.No_space_left_xcept = no_space_left_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("execute_USB_script", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void send_keypad_passthrough_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        send_keypad_passthrough_args args = new send_keypad_passthrough_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        send_keypad_passthrough_result result = new send_keypad_passthrough_result();
        try
        {
          iface_.send_keypad_passthrough(args.Key_value);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("send_keypad_passthrough", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void ucc_get_trigger_events_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ucc_get_trigger_events_args args = new ucc_get_trigger_events_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ucc_get_trigger_events_result result = new ucc_get_trigger_events_result();
        try
        {
          result.Success = iface_.ucc_get_trigger_events();
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("ucc_get_trigger_events", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void external_db_set_id_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        external_db_set_id_args args = new external_db_set_id_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        external_db_set_id_result result = new external_db_set_id_result();
        try
        {
          iface_.external_db_set_id(args.Id_data);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("external_db_set_id", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void check_license_of_module_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        check_license_of_module_args args = new check_license_of_module_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        check_license_of_module_result result = new check_license_of_module_result();
        try
        {
          result.Success = iface_.check_license_of_module(args.Param_license_code);
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("check_license_of_module", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void cls_keys_update_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_keys_update_args args = new cls_keys_update_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_keys_update_result result = new cls_keys_update_result();
        try
        {
          iface_.cls_keys_update(args.Card_type, args.Update_type, args.Passphrase, args.Filepath_UTF8);
        }
        catch (Invalid_directory_path_error invalid_dir_ex)
        {
          result.Invalid_dir_ex = invalid_dir_ex;
        }
        catch (Invalid_file invalid_file_ex)
        {
          result.Invalid_file_ex = invalid_file_ex;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("cls_keys_update", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void set_sensor_low_consumption_state_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        set_sensor_low_consumption_state_args args = new set_sensor_low_consumption_state_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        set_sensor_low_consumption_state_result result = new set_sensor_low_consumption_state_result();
        try
        {
          iface_.set_sensor_low_consumption_state(args.Disable_sensor);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("set_sensor_low_consumption_state", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void cls_reset_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        cls_reset_args args = new cls_reset_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        cls_reset_result result = new cls_reset_result();
        try
        {
          iface_.cls_reset();
        }
        catch (Timeout_error timeout_xcept)
        {
          result.Timeout_xcept = timeout_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("cls_reset", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void MMI_set_configs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        MMI_set_configs_args args = new MMI_set_configs_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        MMI_set_configs_result result = new MMI_set_configs_result();
        try
        {
          iface_.MMI_set_configs(args.MMIs);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("MMI_set_configs", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void MMI_get_configs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        MMI_get_configs_args args = new MMI_get_configs_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        MMI_get_configs_result result = new MMI_get_configs_result();
        try
        {
          result.Success = iface_.MMI_get_configs(args.MMI_IDs);
        }
        catch (Generic_error generic_xcept)
        {
          result.Generic_xcept = generic_xcept;
        }
        catch (Invalid_argument_error invalid_argument_xcept)
        {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new TMessage("MMI_get_configs", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
    }

    #if !SILVERLIGHT && !NETFX_CORE
    [Serializable]
    #endif
    public class data_export_to_file_args : TBase, Thrift.Protocol.TAbstractBase
    {
      private Data_export_options _export_option;


      #if !SILVERLIGHT && !NETFX_CORE
      [Serializable]
      #endif
      public struct Isset {
        public bool export_option;
      }

      public Data_export_options Export_option
      {
        get
        {
          return _export_option;
        }
        set
        {
          __isset.export_option = true;
          this._export_option = value;
        }
      }

      public Internal_commands.data_export_to_file_args.Isset __isset;

      public void Read (TProtocol iprot)
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                Export_option = new Data_export_options();
                Export_option.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("data_export_to_file_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Export_option != null && __isset.export_option) {
          field.Name = "export_option";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Export_option.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("data_export_to_file_args(");
        bool __first = true;
        if (Export_option != null && __isset.export_option) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Export_option: ");
          __sb.Append(Export_option == null ? "<null>" : Export_option.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT && !NETFX_CORE
    [Serializable]
    #endif
    public class data_export_to_file_result : TBase, Thrift.Protocol.TAbstractBase
    {

      #if !SILVERLIGHT && !NETFX_CORE
      [Serializable]
      #endif
      public struct Isset {
        public bool invalid_dir_ex;
        public bool invalid_passphrase_xcept;
        public bool no_space_left_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }

      private Invalid_directory_path_error _invalid_dir_ex;
      private DB_invalid_passphrase_error _invalid_passphrase_xcept;
      private No_space_left_on_device _no_space_left_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;

      public Invalid_directory_path_error Invalid_dir_ex
      {
        get
        {
          return _invalid_dir_ex;
        }
        set
        {
          __isset.invalid_dir_ex = true;
          this._invalid_dir_ex = value;
        }
      }

      public DB_invalid_passphrase_error Invalid_passphrase_xcept
      {
        get
        {
          return _invalid_passphrase_xcept;
        }
        set
        {
          __isset.invalid_passphrase_xcept = true;
          this._invalid_passphrase_xcept = value;
        }
      }

      public No_space_left_on_device No_space_left_xcept
      {
        get
        {
          return _no_space_left_xcept;
        }
        set
        {
          __isset.no_space_left_xcept = true;
          this._no_space_left_xcept = value;
        }
      }

      public Generic_error Generic_xcept
      {
        get
        {
          return _generic_xcept;
        }
        set
        {
          __isset.generic_xcept = true;
          this._generic_xcept = value;
        }
      }

      public Invalid_argument_error Invalid_argument_xcept
      {
        get
        {
          return _invalid_argument_xcept;
        }
        set
        {
          __isset.invalid_argument_xcept = true;
          this._invalid_argument_xcept = value;
        }
      }

      public Internal_commands.data_export_to_file_result.Isset __isset;

      public void Read (TProtocol iprot)
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                Invalid_dir_ex = new Invalid_directory_path_error();
                Invalid_dir_ex.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Invalid_passphrase_xcept = new DB_invalid_passphrase_error();
                Invalid_passphrase_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                No_space_left_xcept = new No_space_left_on_device();
                No_space_left_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("data_export_to_file_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();

        if (__isset.invalid_dir_ex) {
          if (Invalid_dir_ex != null) {
            field.Name = "Invalid_dir_ex";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_dir_ex.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.invalid_passphrase_xcept) {
          if (Invalid_passphrase_xcept != null) {
            field.Name = "Invalid_passphrase_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_passphrase_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.no_space_left_xcept) {
          if (No_space_left_xcept != null) {
            field.Name = "No_space_left_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            No_space_left_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("data_export_to_file_result(");
        bool __first = true;
        if (Invalid_dir_ex != null && __isset.invalid_dir_ex) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_dir_ex: ");
          __sb.Append(Invalid_dir_ex== null ? "<null>" : Invalid_dir_ex.ToString());
        }
        if (Invalid_passphrase_xcept != null && __isset.invalid_passphrase_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_passphrase_xcept: ");
          __sb.Append(Invalid_passphrase_xcept== null ? "<null>" : Invalid_passphrase_xcept.ToString());
        }
        if (No_space_left_xcept != null && __isset.no_space_left_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("No_space_left_xcept: ");
          __sb.Append(No_space_left_xcept== null ? "<null>" : No_space_left_xcept.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_argument_xcept: ");
          __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT && !NETFX_CORE
    [Serializable]
    #endif
    public partial class user_DB_import_from_file_args : TBase, Thrift.Protocol.TAbstractBase
    {
      private string _passphrase_UTF8;
      private string _filepath_UTF8;


      #if !SILVERLIGHT && !NETFX_CORE
      [Serializable]
      #endif
      public struct Isset {
        public bool passphrase_UTF8;
        public bool filepath_UTF8;
      }

      public string Passphrase_UTF8
      {
        get
        {
          return _passphrase_UTF8;
        }
        set
        {
          __isset.passphrase_UTF8 = true;
          this._passphrase_UTF8 = value;
        }
      }

      public string Filepath_UTF8
      {
        get
        {
          return _filepath_UTF8;
        }
        set
        {
          __isset.filepath_UTF8 = true;
          this._filepath_UTF8 = value;
        }
      }

      public Internal_commands.user_DB_import_from_file_args.Isset __isset;

      public void Read (TProtocol iprot)
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                Passphrase_UTF8 = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Filepath_UTF8 = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
    }
  }

  #pragma warning restore 1591
}
