namespace JALREVEX.ThriftConfiguration {
  public class Common_generic_commands {
    public interface Iface {
      System.Collections.Generic.List<byte[]>  cls_read(int timeout_in_sec, Cls_cards_definition cards);
      void file_erase(File_details file_details);
      void file_load(File_details file_details, File_chunk chunk);
      byte[] picture_capture(Picture_interface input_interface, Picture_format format);
      void picture_display(Picture_format format, byte[] picture_data, XY_coordinates coordinates, int duration_in_sec);
      Product_info product_get_info(Thrift.Collections.THashSet<Product_info_type> info_type);
      string terminal_get_version(Generic_firmware_type firmware_type);
      void terminal_reboot();
      byte[] terminal_echo(byte[] buffer);
      System.Collections.Generic.List<Terminal_peripherals>  terminal_retrieve_peripherals();
      void terminal_set_configuration(Terminal_configuration terminal_config);
    }

    public class Client : System.IDisposable, Iface {
      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      protected Thrift.Protocol.TProtocol iprot_;
      protected Thrift.Protocol.TProtocol oprot_;
      protected int seqid_;

      public Thrift.Protocol.TProtocol InputProtocol
      {
        get { return iprot_; }
      }
      public Thrift.Protocol.TProtocol OutputProtocol
      {
        get { return oprot_; }
      }


      #region " IDisposable Support "
      private bool _IsDisposed;

      public void Dispose()
      {
        Dispose(true);
      }
      
      protected virtual void Dispose(bool disposing)
      {
        if (!_IsDisposed)
        {
          if (disposing)
          {
            if (iprot_ != null)
              ((System.IDisposable)iprot_).Dispose();
            if (oprot_ != null)
              ((System.IDisposable)oprot_).Dispose();
          }
        }
        _IsDisposed = true;
      }
      #endregion



      
      public System.Collections.Generic.List<byte[]>  cls_read(int timeout_in_sec, Cls_cards_definition cards)
      {
        send_cls_read(timeout_in_sec, cards);
        return recv_cls_read();
      }
      
      public void send_cls_read(int timeout_in_sec, Cls_cards_definition cards)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_read", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new cls_read_args();
        args.Timeout_in_sec = timeout_in_sec;
        args.Cards = cards;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public System.Collections.Generic.List<byte[]>  recv_cls_read()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new cls_read_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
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
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "cls_read failed: unknown result");
      }
      
      public void file_erase(File_details file_details)
      {
        send_file_erase(file_details);
        recv_file_erase();
      }
      
      public void send_file_erase(File_details file_details)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("file_erase", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new file_erase_args();
        args.File_details = file_details;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public void recv_file_erase()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new file_erase_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.file_inexistent_xcept) {
          throw result.File_inexistent_xcept;
        }
        if (result.__isset.SD_card_not_found_xcept) {
          throw result.SD_card_not_found_xcept;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.invalid_argument_xcept) {
          throw result.Invalid_argument_xcept;
        }
        return;
      }
      
      public void file_load(File_details file_details, File_chunk chunk)
      {
        send_file_load(file_details, chunk);
        recv_file_load();
      }
      
      public void send_file_load(File_details file_details, File_chunk chunk)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("file_load", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new file_load_args();
        args.File_details = file_details;
        args.Chunk = chunk;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public void recv_file_load()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new file_load_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.file_inexistent_xcept) {
          throw result.File_inexistent_xcept;
        }
        if (result.__isset.file_large_xcept) {
          throw result.File_large_xcept;
        }
        if (result.__isset.file_name_missing_xcept) {
          throw result.File_name_missing_xcept;
        }
        if (result.__isset.invalid_file_ext_xcept) {
          throw result.Invalid_file_ext_xcept;
        }
        if (result.__isset.SD_card_not_found_xcept) {
          throw result.SD_card_not_found_xcept;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        if (result.__isset.invalid_argument_xcept) {
          throw result.Invalid_argument_xcept;
        }
        return;
      }
      
      public byte[] picture_capture(Picture_interface input_interface, Picture_format format)
      {
        send_picture_capture(input_interface, format);
        return recv_picture_capture();
      }
      
      public void send_picture_capture(Picture_interface input_interface, Picture_format format)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_capture", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new picture_capture_args();
        args.Input_interface = input_interface;
        args.Format = format;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public byte[] recv_picture_capture()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new picture_capture_result();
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
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "picture_capture failed: unknown result");
      }
      
      public void picture_display(Picture_format format, byte[] picture_data, XY_coordinates coordinates, int duration_in_sec)
      {
        send_picture_display(format, picture_data, coordinates, duration_in_sec);
        recv_picture_display();
      }
      
      public void send_picture_display(Picture_format format, byte[] picture_data, XY_coordinates coordinates, int duration_in_sec)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_display", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new picture_display_args();
        args.Format = format;
        args.Picture_data = picture_data;
        args.Coordinates = coordinates;
        args.Duration_in_sec = duration_in_sec;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public void recv_picture_display()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new picture_display_result();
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
      
      public Product_info product_get_info(Thrift.Collections.THashSet<Product_info_type> info_type)
      {
        send_product_get_info(info_type);
        return recv_product_get_info();
      }
      
      public void send_product_get_info(Thrift.Collections.THashSet<Product_info_type> info_type)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("product_get_info", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new product_get_info_args();
        args.Info_type = info_type;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public Product_info recv_product_get_info()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new product_get_info_result();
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
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "product_get_info failed: unknown result");
      }
      
      public string terminal_get_version(Generic_firmware_type firmware_type)
      {
        send_terminal_get_version(firmware_type);
        return recv_terminal_get_version();
      }
      
      public void send_terminal_get_version(Generic_firmware_type firmware_type)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_version", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_get_version_args();
        args.Firmware_type = firmware_type;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public string recv_terminal_get_version()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_get_version_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "terminal_get_version failed: unknown result");
      }
      
      public void terminal_reboot()
      {
        send_terminal_reboot();
        recv_terminal_reboot();
      }
      
      public void send_terminal_reboot()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_reboot", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_reboot_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public void recv_terminal_reboot()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_reboot_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        return;
      }
      
      public byte[] terminal_echo(byte[] buffer)
      {
        send_terminal_echo(buffer);
        return recv_terminal_echo();
      }
      
      public void send_terminal_echo(byte[] buffer)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_echo", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_echo_args();
        args.Buffer = buffer;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public byte[] recv_terminal_echo()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_echo_result();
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
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "terminal_echo failed: unknown result");
      }
      
      public System.Collections.Generic.List<Terminal_peripherals>  terminal_retrieve_peripherals()
      {
        send_terminal_retrieve_peripherals();
        return recv_terminal_retrieve_peripherals();
      }
      
      public void send_terminal_retrieve_peripherals()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_retrieve_peripherals", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_retrieve_peripherals_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public System.Collections.Generic.List<Terminal_peripherals>  recv_terminal_retrieve_peripherals()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_retrieve_peripherals_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        if (result.__isset.generic_xcept) {
          throw result.Generic_xcept;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "terminal_retrieve_peripherals failed: unknown result");
      }
      
      public void terminal_set_configuration(Terminal_configuration terminal_config)
      {
        send_terminal_set_configuration(terminal_config);
        recv_terminal_set_configuration();
      }
      
      public void send_terminal_set_configuration(Terminal_configuration terminal_config)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_set_configuration", Thrift.Protocol.TMessageType.Call, seqid_));
        var args = new terminal_set_configuration_args();
        args.Terminal_config = terminal_config;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      
      public void recv_terminal_set_configuration()
      {
        var msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          var x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        var result = new terminal_set_configuration_result();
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
        return;
      }
      
    }
    public class Processor : Thrift.TProcessor {
      public Processor(Iface iface)
      {
        iface_ = iface;
        processMap_["cls_read"] = cls_read_Process;
        processMap_["file_erase"] = file_erase_Process;
        processMap_["file_load"] = file_load_Process;
        processMap_["picture_capture"] = picture_capture_Process;
        processMap_["picture_display"] = picture_display_Process;
        processMap_["product_get_info"] = product_get_info_Process;
        processMap_["terminal_get_version"] = terminal_get_version_Process;
        processMap_["terminal_reboot"] = terminal_reboot_Process;
        processMap_["terminal_echo"] = terminal_echo_Process;
        processMap_["terminal_retrieve_peripherals"] = terminal_retrieve_peripherals_Process;
        processMap_["terminal_set_configuration"] = terminal_set_configuration_Process;
      }

      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      private Iface iface_;
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          var msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            var x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          return false;
        }
        return true;
      }

      public void cls_read_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new cls_read_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new cls_read_result();
        try {
          result.Success = iface_.cls_read(args.Timeout_in_sec, args.Cards);
        } catch (Timeout_error ex1) {
          result.Ex1 = ex1;
        } catch (Invalid_argument_error ex2) {
          result.Ex2 = ex2;
        } catch (Cls_invalid_key_error ex3) {
          result.Ex3 = ex3;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("cls_read", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void file_erase_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new file_erase_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new file_erase_result();
        try {
          iface_.file_erase(args.File_details);
        } catch (File_inexistent_error File_inexistent_xcept) {
          result.File_inexistent_xcept = File_inexistent_xcept;
        } catch (SD_card_not_found SD_card_not_found_xcept) {
          result.SD_card_not_found_xcept = SD_card_not_found_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        } catch (Invalid_argument_error invalid_argument_xcept) {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("file_erase", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void file_load_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new file_load_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new file_load_result();
        try {
          iface_.file_load(args.File_details, args.Chunk);
        } catch (File_inexistent_error File_inexistent_xcept) {
          result.File_inexistent_xcept = File_inexistent_xcept;
        } catch (File_too_large_error File_large_xcept) {
          result.File_large_xcept = File_large_xcept;
        } catch (File_name_missing_error File_name_missing_xcept) {
          result.File_name_missing_xcept = File_name_missing_xcept;
        } catch (Invalid_file_extension_error Invalid_file_ext_xcept) {
          result.Invalid_file_ext_xcept = Invalid_file_ext_xcept;
        } catch (SD_card_not_found SD_card_not_found_xcept) {
          result.SD_card_not_found_xcept = SD_card_not_found_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        } catch (Invalid_argument_error invalid_argument_xcept) {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("file_load", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void picture_capture_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new picture_capture_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new picture_capture_result();
        try {
          result.Success = iface_.picture_capture(args.Input_interface, args.Format);
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        } catch (Invalid_argument_error invalid_argument_xcept) {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_capture", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void picture_display_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new picture_display_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new picture_display_result();
        try {
          iface_.picture_display(args.Format, args.Picture_data, args.Coordinates, args.Duration_in_sec);
        } catch (Invalid_argument_error invalid_argument_xcept) {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("picture_display", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void product_get_info_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new product_get_info_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new product_get_info_result();
        try {
          result.Success = iface_.product_get_info(args.Info_type);
        } catch (Invalid_argument_error invalid_argument_xcept) {
          result.Invalid_argument_xcept = invalid_argument_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("product_get_info", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void terminal_get_version_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new terminal_get_version_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new terminal_get_version_result();
        try {
          result.Success = iface_.terminal_get_version(args.Firmware_type);
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_get_version", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void terminal_reboot_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new terminal_reboot_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new terminal_reboot_result();
        try {
          iface_.terminal_reboot();
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_reboot", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void terminal_echo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new terminal_echo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new terminal_echo_result();
        try {
          result.Success = iface_.terminal_echo(args.Buffer);
        } catch (Out_of_memory_error out_of_memory_xcept) {
          result.Out_of_memory_xcept = out_of_memory_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_echo", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void terminal_retrieve_peripherals_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new terminal_retrieve_peripherals_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new terminal_retrieve_peripherals_result();
        try {
          result.Success = iface_.terminal_retrieve_peripherals();
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_retrieve_peripherals", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void terminal_set_configuration_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        var args = new terminal_set_configuration_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        var result = new terminal_set_configuration_result();
        try {
          iface_.terminal_set_configuration(args.Terminal_config);
        } catch (Invalid_argument_error invalid_arg_xcept) {
          result.Invalid_arg_xcept = invalid_arg_xcept;
        } catch (Ethernet_configuration_failed ethernet_config_xcept) {
          result.Ethernet_config_xcept = ethernet_config_xcept;
        } catch (WIFI_module_not_connected WIFI_mod_xcept) {
          result.WIFI_mod_xcept = WIFI_mod_xcept;
        } catch (License_not_found license_not_xcept) {
          result.License_not_xcept = license_not_xcept;
        } catch (Generic_error generic_xcept) {
          result.Generic_xcept = generic_xcept;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("terminal_set_configuration", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class cls_read_args : Thrift.Protocol.TBase
    {
      private int _timeout_in_sec;
      private Cls_cards_definition _cards;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool timeout_in_sec;
        public bool cards;
      }
      public Isset __isset;
      public int Timeout_in_sec
      {
        get
        {
          return _timeout_in_sec;
        }
        set
        {
          __isset.timeout_in_sec = true;
          this._timeout_in_sec = value;
        }
      }

      public Cls_cards_definition Cards
      {
        get
        {
          return _cards;
        }
        set
        {
          __isset.cards = true;
          this._cards = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Timeout_in_sec = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Cards = new Cls_cards_definition();
                Cards.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("cls_read_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.timeout_in_sec) {
          field.Name = "timeout_in_sec";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Timeout_in_sec);
          oprot.WriteFieldEnd();
        }
        if (Cards != null && __isset.cards) {
          field.Name = "cards";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Cards.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("cls_read_args(");
        bool __first = true;
        if (__isset.timeout_in_sec) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Timeout_in_sec: ");
          __sb.Append(Timeout_in_sec);
        }
        if (Cards != null && __isset.cards) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Cards: ");
          __sb.Append(Cards== null ? "<null>" : Cards.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class cls_read_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<byte[]>  _success;
      private Timeout_error _ex1;
      private Invalid_argument_error _ex2;
      private Cls_invalid_key_error _ex3;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool ex1;
        public bool ex2;
        public bool ex3;
        public bool generic_xcept;
      }
      public Isset __isset;
      public System.Collections.Generic.List<byte[]>  Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
        }
      }

      public Timeout_error Ex1
      {
        get
        {
          return _ex1;
        }
        set
        {
          __isset.ex1 = true;
          this._ex1 = value;
        }
      }

      public Invalid_argument_error Ex2
      {
        get
        {
          return _ex2;
        }
        set
        {
          __isset.ex2 = true;
          this._ex2 = value;
        }
      }

      public Cls_invalid_key_error Ex3
      {
        get
        {
          return _ex3;
        }
        set
        {
          __isset.ex3 = true;
          this._ex3 = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Success = new System.Collections.Generic.List<byte[]> ();
                  Thrift.Protocol.TList _list120 = iprot.ReadListBegin();
                  for( int _i121 = 0; _i121 < _list120.Count; ++_i121)
                  {
                    byte[] _elem122;
                    _elem122 = iprot.ReadBinary();
                    Success.Add(_elem122);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex1 = new Timeout_error();
                Ex1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex2 = new Invalid_argument_error();
                Ex2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ex3 = new Cls_invalid_key_error();
                Ex3.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("cls_read_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Success.Count));
              foreach (byte[] _iter123 in Success)
              {
                oprot.WriteBinary(_iter123);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex1) {
          if (Ex1 != null) {
            field.Name = "Ex1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ex1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex2) {
          if (Ex2 != null) {
            field.Name = "Ex2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Ex2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ex3) {
          if (Ex3 != null) {
            field.Name = "Ex3";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ex3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("cls_read_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Ex1 != null && __isset.ex1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex1: ");
          __sb.Append(Ex1== null ? "<null>" : Ex1.ToString());
        }
        if (Ex2 != null && __isset.ex2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex2: ");
          __sb.Append(Ex2== null ? "<null>" : Ex2.ToString());
        }
        if (Ex3 != null && __isset.ex3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ex3: ");
          __sb.Append(Ex3== null ? "<null>" : Ex3.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class file_erase_args : Thrift.Protocol.TBase
    {
      private File_details _file_details;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool file_details;
      }
      public Isset __isset;
      public File_details File_details
      {
        get
        {
          return _file_details;
        }
        set
        {
          __isset.file_details = true;
          this._file_details = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_details = new File_details();
                File_details.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("file_erase_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (File_details != null && __isset.file_details) {
          field.Name = "file_details";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          File_details.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("file_erase_args(");
        bool __first = true;
        if (File_details != null && __isset.file_details) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_details: ");
          __sb.Append(File_details== null ? "<null>" : File_details.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class file_erase_result : Thrift.Protocol.TBase
    {
      private File_inexistent_error _file_inexistent_xcept;
      private SD_card_not_found _SD_card_not_found_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool file_inexistent_xcept;
        public bool SD_card_not_found_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }
      public Isset __isset;
      public File_inexistent_error File_inexistent_xcept
      {
        get
        {
          return _file_inexistent_xcept;
        }
        set
        {
          __isset.file_inexistent_xcept = true;
          this._file_inexistent_xcept = value;
        }
      }

      public SD_card_not_found SD_card_not_found_xcept
      {
        get
        {
          return _SD_card_not_found_xcept;
        }
        set
        {
          __isset.SD_card_not_found_xcept = true;
          this._SD_card_not_found_xcept = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_inexistent_xcept = new File_inexistent_error();
                File_inexistent_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                SD_card_not_found_xcept = new SD_card_not_found();
                SD_card_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("file_erase_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.file_inexistent_xcept) {
          if (File_inexistent_xcept != null) {
            field.Name = "File_inexistent_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            File_inexistent_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.SD_card_not_found_xcept) {
          if (SD_card_not_found_xcept != null) {
            field.Name = "SD_card_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            SD_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("file_erase_result(");
        bool __first = true;
        if (File_inexistent_xcept != null && __isset.file_inexistent_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_inexistent_xcept: ");
          __sb.Append(File_inexistent_xcept== null ? "<null>" : File_inexistent_xcept.ToString());
        }
        if (SD_card_not_found_xcept != null && __isset.SD_card_not_found_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("SD_card_not_found_xcept: ");
          __sb.Append(SD_card_not_found_xcept== null ? "<null>" : SD_card_not_found_xcept.ToString());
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


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class file_load_args : Thrift.Protocol.TBase
    {
      private File_details _file_details;
      private File_chunk _chunk;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool file_details;
        public bool chunk;
      }
      public Isset __isset;
      public File_details File_details
      {
        get
        {
          return _file_details;
        }
        set
        {
          __isset.file_details = true;
          this._file_details = value;
        }
      }

      public File_chunk Chunk
      {
        get
        {
          return _chunk;
        }
        set
        {
          __isset.chunk = true;
          this._chunk = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_details = new File_details();
                File_details.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Chunk = new File_chunk();
                Chunk.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("file_load_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (File_details != null && __isset.file_details) {
          field.Name = "file_details";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          File_details.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Chunk != null && __isset.chunk) {
          field.Name = "chunk";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Chunk.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("file_load_args(");
        bool __first = true;
        if (File_details != null && __isset.file_details) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_details: ");
          __sb.Append(File_details== null ? "<null>" : File_details.ToString());
        }
        if (Chunk != null && __isset.chunk) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Chunk: ");
          __sb.Append(Chunk== null ? "<null>" : Chunk.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class file_load_result : Thrift.Protocol.TBase
    {
      private File_inexistent_error _file_inexistent_xcept;
      private File_too_large_error _file_large_xcept;
      private File_name_missing_error _file_name_missing_xcept;
      private Invalid_file_extension_error _invalid_file_ext_xcept;
      private SD_card_not_found _SD_card_not_found_xcept;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool file_inexistent_xcept;
        public bool file_large_xcept;
        public bool file_name_missing_xcept;
        public bool invalid_file_ext_xcept;
        public bool SD_card_not_found_xcept;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }
      public Isset __isset;
      public File_inexistent_error File_inexistent_xcept
      {
        get
        {
          return _file_inexistent_xcept;
        }
        set
        {
          __isset.file_inexistent_xcept = true;
          this._file_inexistent_xcept = value;
        }
      }

      public File_too_large_error File_large_xcept
      {
        get
        {
          return _file_large_xcept;
        }
        set
        {
          __isset.file_large_xcept = true;
          this._file_large_xcept = value;
        }
      }

      public File_name_missing_error File_name_missing_xcept
      {
        get
        {
          return _file_name_missing_xcept;
        }
        set
        {
          __isset.file_name_missing_xcept = true;
          this._file_name_missing_xcept = value;
        }
      }

      public Invalid_file_extension_error Invalid_file_ext_xcept
      {
        get
        {
          return _invalid_file_ext_xcept;
        }
        set
        {
          __isset.invalid_file_ext_xcept = true;
          this._invalid_file_ext_xcept = value;
        }
      }

      public SD_card_not_found SD_card_not_found_xcept
      {
        get
        {
          return _SD_card_not_found_xcept;
        }
        set
        {
          __isset.SD_card_not_found_xcept = true;
          this._SD_card_not_found_xcept = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_inexistent_xcept = new File_inexistent_error();
                File_inexistent_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_large_xcept = new File_too_large_error();
                File_large_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                File_name_missing_xcept = new File_name_missing_error();
                File_name_missing_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_file_ext_xcept = new Invalid_file_extension_error();
                Invalid_file_ext_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                SD_card_not_found_xcept = new SD_card_not_found();
                SD_card_not_found_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("file_load_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.file_inexistent_xcept) {
          if (File_inexistent_xcept != null) {
            field.Name = "File_inexistent_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            File_inexistent_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.file_large_xcept) {
          if (File_large_xcept != null) {
            field.Name = "File_large_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            File_large_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.file_name_missing_xcept) {
          if (File_name_missing_xcept != null) {
            field.Name = "File_name_missing_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            File_name_missing_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_file_ext_xcept) {
          if (Invalid_file_ext_xcept != null) {
            field.Name = "Invalid_file_ext_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_file_ext_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.SD_card_not_found_xcept) {
          if (SD_card_not_found_xcept != null) {
            field.Name = "SD_card_not_found_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            SD_card_not_found_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("file_load_result(");
        bool __first = true;
        if (File_inexistent_xcept != null && __isset.file_inexistent_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_inexistent_xcept: ");
          __sb.Append(File_inexistent_xcept== null ? "<null>" : File_inexistent_xcept.ToString());
        }
        if (File_large_xcept != null && __isset.file_large_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_large_xcept: ");
          __sb.Append(File_large_xcept== null ? "<null>" : File_large_xcept.ToString());
        }
        if (File_name_missing_xcept != null && __isset.file_name_missing_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("File_name_missing_xcept: ");
          __sb.Append(File_name_missing_xcept== null ? "<null>" : File_name_missing_xcept.ToString());
        }
        if (Invalid_file_ext_xcept != null && __isset.invalid_file_ext_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_file_ext_xcept: ");
          __sb.Append(Invalid_file_ext_xcept== null ? "<null>" : Invalid_file_ext_xcept.ToString());
        }
        if (SD_card_not_found_xcept != null && __isset.SD_card_not_found_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("SD_card_not_found_xcept: ");
          __sb.Append(SD_card_not_found_xcept== null ? "<null>" : SD_card_not_found_xcept.ToString());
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


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class picture_capture_args : Thrift.Protocol.TBase
    {
      private Picture_interface _input_interface;
      private Picture_format _format;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool input_interface;
        public bool format;
      }
      public Isset __isset;
      public Picture_interface Input_interface
      {
        get
        {
          return _input_interface;
        }
        set
        {
          __isset.input_interface = true;
          this._input_interface = value;
        }
      }

      public Picture_format Format
      {
        get
        {
          return _format;
        }
        set
        {
          __isset.format = true;
          this._format = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Input_interface = (Picture_interface)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Format = (Picture_format)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("picture_capture_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.input_interface) {
          field.Name = "input_interface";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Input_interface);
          oprot.WriteFieldEnd();
        }
        if (__isset.format) {
          field.Name = "format";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Format);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("picture_capture_args(");
        bool __first = true;
        if (__isset.input_interface) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Input_interface: ");
          __sb.Append(Input_interface);
        }
        if (__isset.format) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Format: ");
          __sb.Append(Format);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class picture_capture_result : Thrift.Protocol.TBase
    {
      private byte[] _success;
      private Generic_error _generic_xcept;
      private Invalid_argument_error _invalid_argument_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool generic_xcept;
        public bool invalid_argument_xcept;
      }
      public Isset __isset;
      public byte[] Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.String) {
                Success = iprot.ReadBinary();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("picture_capture_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("picture_capture_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class picture_display_args : Thrift.Protocol.TBase
    {
      private Picture_format _format;
      private byte[] _picture_data;
      private XY_coordinates _coordinates;
      private int _duration_in_sec;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool format;
        public bool picture_data;
        public bool coordinates;
        public bool duration_in_sec;
      }
      public Isset __isset;
      public Picture_format Format
      {
        get
        {
          return _format;
        }
        set
        {
          __isset.format = true;
          this._format = value;
        }
      }

      public byte[] Picture_data
      {
        get
        {
          return _picture_data;
        }
        set
        {
          __isset.picture_data = true;
          this._picture_data = value;
        }
      }

      public XY_coordinates Coordinates
      {
        get
        {
          return _coordinates;
        }
        set
        {
          __isset.coordinates = true;
          this._coordinates = value;
        }
      }

      public int Duration_in_sec
      {
        get
        {
          return _duration_in_sec;
        }
        set
        {
          __isset.duration_in_sec = true;
          this._duration_in_sec = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Format = (Picture_format)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Picture_data = iprot.ReadBinary();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Coordinates = new XY_coordinates();
                Coordinates.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Duration_in_sec = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("picture_display_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.format) {
          field.Name = "format";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Format);
          oprot.WriteFieldEnd();
        }
        if (Picture_data != null && __isset.picture_data) {
          field.Name = "picture_data";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Picture_data);
          oprot.WriteFieldEnd();
        }
        if (Coordinates != null && __isset.coordinates) {
          field.Name = "coordinates";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Coordinates.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.duration_in_sec) {
          field.Name = "duration_in_sec";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Duration_in_sec);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("picture_display_args(");
        bool __first = true;
        if (__isset.format) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Format: ");
          __sb.Append(Format);
        }
        if (Picture_data != null && __isset.picture_data) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Picture_data: ");
          __sb.Append(Picture_data);
        }
        if (Coordinates != null && __isset.coordinates) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Coordinates: ");
          __sb.Append(Coordinates== null ? "<null>" : Coordinates.ToString());
        }
        if (__isset.duration_in_sec) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Duration_in_sec: ");
          __sb.Append(Duration_in_sec);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class picture_display_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }
      public Isset __isset;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("picture_display_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("picture_display_result(");
        bool __first = true;
        if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_argument_xcept: ");
          __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class product_get_info_args : Thrift.Protocol.TBase
    {
      private Thrift.Collections.THashSet<Product_info_type>  _info_type;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool info_type;
      }
      public Isset __isset;
      public Thrift.Collections.THashSet<Product_info_type>  Info_type
      {
        get
        {
          return _info_type;
        }
        set
        {
          __isset.info_type = true;
          this._info_type = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Set) {
                {
                  Info_type = new Thrift.Collections.THashSet<Product_info_type> ();
                  Thrift.Protocol.TSet _set124 = iprot.ReadSetBegin();
                  for( int _i125 = 0; _i125 < _set124.Count; ++_i125)
                  {
                    Product_info_type _elem126;
                    _elem126 = (Product_info_type)iprot.ReadI32();
                    Info_type.Add(_elem126);
                  }
                  iprot.ReadSetEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("product_get_info_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (Info_type != null && __isset.info_type) {
          field.Name = "info_type";
          field.Type = Thrift.Protocol.TType.Set;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, Info_type.Count));
            foreach (Product_info_type _iter127 in Info_type)
            {
              oprot.WriteI32((int)_iter127);
            }
            oprot.WriteSetEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("product_get_info_args(");
        bool __first = true;
        if (Info_type != null && __isset.info_type) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Info_type: ");
          __sb.Append(Info_type);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class product_get_info_result : Thrift.Protocol.TBase
    {
      private Product_info _success;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }
      public Isset __isset;
      public Product_info Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new Product_info();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("product_get_info_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("product_get_info_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_argument_xcept: ");
          __sb.Append(Invalid_argument_xcept== null ? "<null>" : Invalid_argument_xcept.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_get_version_args : Thrift.Protocol.TBase
    {
      private Generic_firmware_type _firmware_type;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool firmware_type;
      }
      public Isset __isset;
      public Generic_firmware_type Firmware_type
      {
        get
        {
          return _firmware_type;
        }
        set
        {
          __isset.firmware_type = true;
          this._firmware_type = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.I32) {
                Firmware_type = (Generic_firmware_type)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_get_version_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.firmware_type) {
          field.Name = "firmware_type";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Firmware_type);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_get_version_args(");
        bool __first = true;
        if (__isset.firmware_type) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Firmware_type: ");
          __sb.Append(Firmware_type);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_get_version_result : Thrift.Protocol.TBase
    {
      private string _success;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }
      public Isset __isset;
      public string Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.String) {
                Success = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_get_version_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_get_version_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_reboot_args : Thrift.Protocol.TBase
    {

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_reboot_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_reboot_args(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_reboot_result : Thrift.Protocol.TBase
    {
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool generic_xcept;
      }
      public Isset __isset;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_reboot_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_reboot_result(");
        bool __first = true;
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_echo_args : Thrift.Protocol.TBase
    {
      private byte[] _buffer;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool buffer;
      }
      public Isset __isset;
      public byte[] Buffer
      {
        get
        {
          return _buffer;
        }
        set
        {
          __isset.buffer = true;
          this._buffer = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                Buffer = iprot.ReadBinary();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_echo_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (Buffer != null && __isset.buffer) {
          field.Name = "buffer";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Buffer);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_echo_args(");
        bool __first = true;
        if (Buffer != null && __isset.buffer) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Buffer: ");
          __sb.Append(Buffer);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_echo_result : Thrift.Protocol.TBase
    {
      private byte[] _success;
      private Out_of_memory_error _out_of_memory_xcept;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool out_of_memory_xcept;
        public bool generic_xcept;
      }
      public Isset __isset;
      public byte[] Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
        }
      }

      public Out_of_memory_error Out_of_memory_xcept
      {
        get
        {
          return _out_of_memory_xcept;
        }
        set
        {
          __isset.out_of_memory_xcept = true;
          this._out_of_memory_xcept = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.String) {
                Success = iprot.ReadBinary();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Out_of_memory_xcept = new Out_of_memory_error();
                Out_of_memory_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_echo_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Success);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.out_of_memory_xcept) {
          if (Out_of_memory_xcept != null) {
            field.Name = "Out_of_memory_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Out_of_memory_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_echo_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Out_of_memory_xcept != null && __isset.out_of_memory_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Out_of_memory_xcept: ");
          __sb.Append(Out_of_memory_xcept== null ? "<null>" : Out_of_memory_xcept.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_retrieve_peripherals_args : Thrift.Protocol.TBase
    {

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_retrieve_peripherals_args");
        oprot.WriteStructBegin(struc);
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_retrieve_peripherals_args(");
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_retrieve_peripherals_result : Thrift.Protocol.TBase
    {
      private System.Collections.Generic.List<Terminal_peripherals>  _success;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool success;
        public bool generic_xcept;
      }
      public Isset __isset;
      public System.Collections.Generic.List<Terminal_peripherals>  Success
      {
        get
        {
          return _success;
        }
        set
        {
          __isset.success = true;
          this._success = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Success = new System.Collections.Generic.List<Terminal_peripherals> ();
                  Thrift.Protocol.TList _list128 = iprot.ReadListBegin();
                  for( int _i129 = 0; _i129 < _list128.Count; ++_i129)
                  {
                    Terminal_peripherals _elem130;
                    _elem130 = (Terminal_peripherals)iprot.ReadI32();
                    Success.Add(_elem130);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_retrieve_peripherals_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.List;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Success.Count));
              foreach (Terminal_peripherals _iter131 in Success)
              {
                oprot.WriteI32((int)_iter131);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_retrieve_peripherals_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_set_configuration_args : Thrift.Protocol.TBase
    {
      private Terminal_configuration _terminal_config;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool terminal_config;
      }
      public Isset __isset;
      public Terminal_configuration Terminal_config
      {
        get
        {
          return _terminal_config;
        }
        set
        {
          __isset.terminal_config = true;
          this._terminal_config = value;
        }
      }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Terminal_config = new Terminal_configuration();
                Terminal_config.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_set_configuration_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (Terminal_config != null && __isset.terminal_config) {
          field.Name = "terminal_config";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Terminal_config.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_set_configuration_args(");
        bool __first = true;
        if (Terminal_config != null && __isset.terminal_config) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Terminal_config: ");
          __sb.Append(Terminal_config== null ? "<null>" : Terminal_config.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public class terminal_set_configuration_result : Thrift.Protocol.TBase
    {
      private Invalid_argument_error _invalid_arg_xcept;
      private Ethernet_configuration_failed _ethernet_config_xcept;
      private WIFI_module_not_connected _WIFI_mod_xcept;
      private License_not_found _license_not_xcept;
      private Generic_error _generic_xcept;

      #if !SILVERLIGHT
      [System.Serializable]
      #endif
      public struct Isset {
        public bool invalid_arg_xcept;
        public bool ethernet_config_xcept;
        public bool WIFI_mod_xcept;
        public bool license_not_xcept;
        public bool generic_xcept;
      }
      public Isset __isset;
      public Invalid_argument_error Invalid_arg_xcept
      {
        get
        {
          return _invalid_arg_xcept;
        }
        set
        {
          __isset.invalid_arg_xcept = true;
          this._invalid_arg_xcept = value;
        }
      }

      public Ethernet_configuration_failed Ethernet_config_xcept
      {
        get
        {
          return _ethernet_config_xcept;
        }
        set
        {
          __isset.ethernet_config_xcept = true;
          this._ethernet_config_xcept = value;
        }
      }

      public WIFI_module_not_connected WIFI_mod_xcept
      {
        get
        {
          return _WIFI_mod_xcept;
        }
        set
        {
          __isset.WIFI_mod_xcept = true;
          this._WIFI_mod_xcept = value;
        }
      }

      public License_not_found License_not_xcept
      {
        get
        {
          return _license_not_xcept;
        }
        set
        {
          __isset.license_not_xcept = true;
          this._license_not_xcept = value;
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

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Invalid_arg_xcept = new Invalid_argument_error();
                Invalid_arg_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ethernet_config_xcept = new Ethernet_configuration_failed();
                Ethernet_config_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                WIFI_mod_xcept = new WIFI_module_not_connected();
                WIFI_mod_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                License_not_xcept = new License_not_found();
                License_not_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      public void Write(Thrift.Protocol.TProtocol oprot) {
        var struc = new Thrift.Protocol.TStruct("terminal_set_configuration_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();

        if (this.__isset.invalid_arg_xcept) {
          if (Invalid_arg_xcept != null) {
            field.Name = "Invalid_arg_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Invalid_arg_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ethernet_config_xcept) {
          if (Ethernet_config_xcept != null) {
            field.Name = "Ethernet_config_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Ethernet_config_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.WIFI_mod_xcept) {
          if (WIFI_mod_xcept != null) {
            field.Name = "WIFI_mod_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            WIFI_mod_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.license_not_xcept) {
          if (License_not_xcept != null) {
            field.Name = "License_not_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            License_not_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString()
      {
        var __sb = new System.Text.StringBuilder("terminal_set_configuration_result(");
        bool __first = true;
        if (Invalid_arg_xcept != null && __isset.invalid_arg_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Invalid_arg_xcept: ");
          __sb.Append(Invalid_arg_xcept== null ? "<null>" : Invalid_arg_xcept.ToString());
        }
        if (Ethernet_config_xcept != null && __isset.ethernet_config_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ethernet_config_xcept: ");
          __sb.Append(Ethernet_config_xcept== null ? "<null>" : Ethernet_config_xcept.ToString());
        }
        if (WIFI_mod_xcept != null && __isset.WIFI_mod_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("WIFI_mod_xcept: ");
          __sb.Append(WIFI_mod_xcept== null ? "<null>" : WIFI_mod_xcept.ToString());
        }
        if (License_not_xcept != null && __isset.license_not_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("License_not_xcept: ");
          __sb.Append(License_not_xcept== null ? "<null>" : License_not_xcept.ToString());
        }
        if (Generic_xcept != null && __isset.generic_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Generic_xcept: ");
          __sb.Append(Generic_xcept== null ? "<null>" : Generic_xcept.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

  }
}
