/*
 * Carries the factory command set over Thrift in both directions. The Client half writes each
 * call's arguments onto oprot_, flushes, then reads and unpacks the reply from iprot_. The
 * Processor half reads incoming calls, looks up a handler by method name, runs it against an Iface
 * implementation and writes back a reply. Both halves extend the Generic_commands classes and
 * reuse their protocol fields and their processMap_ handler table. The combined client methods
 * pair each send_ with its recv_, so each of them has one request outstanding at a time. Failures
 * come back either as result-struct fields that the client rethrows or as a TApplicationException
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Factory_commands {
  public partial class Client : Generic_commands.Client, Factory_commands.Iface 
  {
    /// <summary>
    /// Writes a Call message with an empty argument struct, tagged with the base client's current
    /// seqid_. The Flush pushes a buffered transport's bytes out before the matching recv_ starts
    /// waiting for the answer.
    /// </summary>
    public void send_factory_config_params_get_all()
    {
      oprot_.WriteMessageBegin(new TMessage("factory_config_params_get_all", TMessageType.Call, seqid_));
      factory_config_params_get_all_args args = new factory_config_params_get_all_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Reads the reply to the last send_factory_config_params_get_all. Only the message type is
    /// checked, not its name or sequence id, so a reply is matched to its request purely by its
    /// position on the stream.
    /// </summary>
    public Dictionary<string, string> recv_factory_config_params_get_all()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      // A failure outside the declared exceptions arrives as an Exception message. ReadMessageEnd
      // runs before the throw so the input protocol is left at a message boundary for the next
      // call.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_config_params_get_all_result result = new factory_config_params_get_all_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is tested first. Generic_xcept is rethrown only when no value is present.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reached when the reply parsed but set neither the value nor the declared exception, so the
      // caller gets an error instead of a null map.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "factory_config_params_get_all failed: unknown result");
    }

    /// <summary>
    /// Blocking round trip that sends a set of fuse keys and returns the map built from the reply.
    /// Because the argument is a set, a key appears at most once per request.
    /// </summary>
    public Dictionary<Factory_fuse_imx6, int> factory_read_fuse(THashSet<Factory_fuse_imx6> list_fuse_address)
    {
      send_factory_read_fuse(list_fuse_address);
      return recv_factory_read_fuse();
    }

    public void send_factory_read_fuse(THashSet<Factory_fuse_imx6> list_fuse_address)
    {
      oprot_.WriteMessageBegin(new TMessage("factory_read_fuse", TMessageType.Call, seqid_));
      factory_read_fuse_args args = new factory_read_fuse_args();
      args.List_fuse_address = list_fuse_address;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Fields are tested in a fixed order: success, then invalid argument, then generic. For
    /// example, a reply with only generic_xcept set fails the first two checks and throws
    /// Generic_xcept.
    /// </summary>
    public Dictionary<Factory_fuse_imx6, int> recv_factory_read_fuse()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_read_fuse_result result = new factory_read_fuse_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "factory_read_fuse failed: unknown result");
    }

    /// <summary>
    /// Void round trip that returns normally only when the reply carries neither declared
    /// exception. There is no success value to check.
    /// </summary>
    public void factory_write_fuse(Dictionary<Factory_fuse_imx6, int> secure_fuse)
    {
      send_factory_write_fuse(secure_fuse);
      recv_factory_write_fuse();
    }

    public void send_factory_write_fuse(Dictionary<Factory_fuse_imx6, int> secure_fuse)
    {
      oprot_.WriteMessageBegin(new TMessage("factory_write_fuse", TMessageType.Call, seqid_));
      factory_write_fuse_args args = new factory_write_fuse_args();
      args.Secure_fuse = secure_fuse;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Unlike the value-returning recv_ methods, a result with no field set is the normal success
    /// case, so there is no MissingResult fallback.
    /// </summary>
    public void recv_factory_write_fuse()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_write_fuse_result result = new factory_write_fuse_result();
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
    /// Sends the whole policy file as one byte array in a single message. The entire payload is
    /// held in memory and written before any reply is read.
    /// </summary>
    public Factory_upgrade_policy_status upgrade_load_policy(byte[] file_data)
    {
      send_upgrade_load_policy(file_data);
      return recv_upgrade_load_policy();
    }

    public void send_upgrade_load_policy(byte[] file_data)
    {
      oprot_.WriteMessageBegin(new TMessage("upgrade_load_policy", TMessageType.Call, seqid_));
      upgrade_load_policy_args args = new upgrade_load_policy_args();
      args.File_data = file_data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// After success, four exception fields are tried in the order version, product, hardware
    /// revision, generic. A reply with only incompatible_product_xcept set throws it after two
    /// failed checks, so callers that need to tell the cases apart catch each type.
    /// </summary>
    public Factory_upgrade_policy_status recv_upgrade_load_policy()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      upgrade_load_policy_result result = new upgrade_load_policy_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.incompatible_version_xcept) {
        throw result.Incompatible_version_xcept;
      }
      if (result.__isset.incompatible_product_xcept) {
        throw result.Incompatible_product_xcept;
      }
      if (result.__isset.incompatible_hardware_revision_xcept) {
        throw result.Incompatible_hardware_revision_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "upgrade_load_policy failed: unknown result");
    }

    /// <summary>
    /// Takes no arguments. The reply can carry policy_not_uploaded_xcept, which recv_start_upgrade
    /// rethrows; upgrade_load_policy is the call in this client that sends a policy.
    /// </summary>
    public void start_upgrade()
    {
      send_start_upgrade();
      recv_start_upgrade();
    }

    public void send_start_upgrade()
    {
      oprot_.WriteMessageBegin(new TMessage("start_upgrade", TMessageType.Call, seqid_));
      start_upgrade_args args = new start_upgrade_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_start_upgrade()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      start_upgrade_result result = new start_upgrade_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Tested before generic_xcept, so a reply setting only the policy field throws
      // Policy_not_uploaded_xcept.
      if (result.__isset.policy_not_uploaded_xcept) {
        throw result.Policy_not_uploaded_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    /// <summary>
    /// Returns the bool the server placed in Success. A false value is a normal result, distinct
    /// from both the generic exception and a missing result.
    /// </summary>
    public bool factory_calibrate_LCD()
    {
      send_factory_calibrate_LCD();
      return recv_factory_calibrate_LCD();
    }

    public void send_factory_calibrate_LCD()
    {
      oprot_.WriteMessageBegin(new TMessage("factory_calibrate_LCD", TMessageType.Call, seqid_));
      factory_calibrate_LCD_args args = new factory_calibrate_LCD_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_factory_calibrate_LCD()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_calibrate_LCD_result result = new factory_calibrate_LCD_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Because Success is a bool, the __isset flag, not the value, decides whether a result
      // arrived. A false with the flag set is returned; a reply with the flag clear falls through
      // to the exception checks.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "factory_calibrate_LCD failed: unknown result");
    }

    /// <summary>
    /// Both ints are passed on unchanged, with no range check on this side. Zero or negative counts
    /// and durations reach the server as given.
    /// </summary>
    public List<Touchpoint_coordinate> factory_retrieve_touchpoints(int no_touchpoint, int duration_in_sec)
    {
      send_factory_retrieve_touchpoints(no_touchpoint, duration_in_sec);
      return recv_factory_retrieve_touchpoints();
    }

    public void send_factory_retrieve_touchpoints(int no_touchpoint, int duration_in_sec)
    {
      oprot_.WriteMessageBegin(new TMessage("factory_retrieve_touchpoints", TMessageType.Call, seqid_));
      factory_retrieve_touchpoints_args args = new factory_retrieve_touchpoints_args();
      args.No_touchpoint = no_touchpoint;
      args.Duration_in_sec = duration_in_sec;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Touchpoint_coordinate> recv_factory_retrieve_touchpoints()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_retrieve_touchpoints_result result = new factory_retrieve_touchpoints_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // Timeout is tested before the generic exception, so a caller can catch Timeout_xcept
      // separately from other failures.
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "factory_retrieve_touchpoints failed: unknown result");
    }

    /// <summary>
    /// Sends the image bytes as one field. A normal return means the reply held neither
    /// invalid_argument_xcept nor generic_xcept.
    /// </summary>
    public void factory_certificate_image_store(byte[] picture_data)
    {
      send_factory_certificate_image_store(picture_data);
      recv_factory_certificate_image_store();
    }

    public void send_factory_certificate_image_store(byte[] picture_data)
    {
      oprot_.WriteMessageBegin(new TMessage("factory_certificate_image_store", TMessageType.Call, seqid_));
      factory_certificate_image_store_args args = new factory_certificate_image_store_args();
      args.Picture_data = picture_data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_factory_certificate_image_store()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_certificate_image_store_result result = new factory_certificate_image_store_result();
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
    /// Sends the MMI value in one field. The reply is either empty, meaning success, or holds
    /// invalid_argument_xcept or generic_xcept.
    /// </summary>
    public void factory_test_MMI(MMI MMIs)
    {
      send_factory_test_MMI(MMIs);
      recv_factory_test_MMI();
    }

    public void send_factory_test_MMI(MMI MMIs)
    {
      oprot_.WriteMessageBegin(new TMessage("factory_test_MMI", TMessageType.Call, seqid_));
      factory_test_MMI_args args = new factory_test_MMI_args();
      args.MMIs = MMIs;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_factory_test_MMI()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      factory_test_MMI_result result = new factory_test_MMI_result();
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
    /// Only the path string is sent, and no package bytes leave the client in this call. This
    /// differs from upgrade_load_policy, which ships file contents.
    /// </summary>
    public void start_upgrade_via_USB(string path_to_upgrade_pkg)
    {
      send_start_upgrade_via_USB(path_to_upgrade_pkg);
      recv_start_upgrade_via_USB();
    }

    public void send_start_upgrade_via_USB(string path_to_upgrade_pkg)
    {
      oprot_.WriteMessageBegin(new TMessage("start_upgrade_via_USB", TMessageType.Call, seqid_));
      start_upgrade_via_USB_args args = new start_upgrade_via_USB_args();
      args.Path_to_upgrade_pkg = path_to_upgrade_pkg;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_start_upgrade_via_USB()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      start_upgrade_via_USB_result result = new start_upgrade_via_USB_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Five exception fields are tested in the order version, product, hardware revision, invalid
      // argument, generic. The first one set is thrown, and an empty result means success.
      if (result.__isset.incompatible_version_xcept) {
        throw result.Incompatible_version_xcept;
      }
      if (result.__isset.incompatible_product_xcept) {
        throw result.Incompatible_product_xcept;
      }
      if (result.__isset.incompatible_hardware_revision_xcept) {
        throw result.Incompatible_hardware_revision_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

  }
  public partial class Processor : Generic_commands.Processor, TProcessor {
    /// <summary>
    /// Stored alongside whatever the base processor keeps, so the handlers here can call the
    /// factory methods typed on Factory_commands.Iface.
    /// </summary>
    private Factory_commands.Iface iface_;

    /// <summary>
    /// base(iface) runs first and fills processMap_ with the inherited handlers, then the
    /// assignments below add this service's names. Indexer assignment replaces an existing entry,
    /// so a name also registered by the base would be routed to the handler set here.
    /// </summary>
    public Processor(Factory_commands.Iface iface) : base(iface)
    {
      iface_ = iface;
      processMap_["factory_get_info"] = factory_get_info_Process;
      processMap_["factory_set_info"] = factory_set_info_Process;
      processMap_["factory_erase_info"] = factory_erase_info_Process;
      processMap_["factory_sensor_write_parameter"] = factory_sensor_write_parameter_Process;
      processMap_["factory_sensor_read_parameter"] = factory_sensor_read_parameter_Process;
      processMap_["MMI_set_leds"] = MMI_set_leds_Process;
      processMap_["factory_test_LCD_calibration"] = factory_test_LCD_calibration_Process;
      processMap_["factory_read_external_device"] = factory_read_external_device_Process;
      processMap_["factory_write_external_device"] = factory_write_external_device_Process;
      processMap_["factory_write_LCD_calibration"] = factory_write_LCD_calibration_Process;
      processMap_["factory_read_LCD_calibration"] = factory_read_LCD_calibration_Process;
      processMap_["factory_get_GPIO_state"] = factory_get_GPIO_state_Process;
      processMap_["factory_set_GPO_state"] = factory_set_GPO_state_Process;
      processMap_["factory_check_wiegand"] = factory_check_wiegand_Process;
      processMap_["license_remove"] = license_remove_Process;
      processMap_["license_remove_all"] = license_remove_all_Process;
      processMap_["factory_read_microphone"] = factory_read_microphone_Process;
      processMap_["factory_check_serial"] = factory_check_serial_Process;
      processMap_["factory_get_anti_intrusion_switch_state"] = factory_get_anti_intrusion_switch_state_Process;
      processMap_["factory_wiegand_LED_out_get_state"] = factory_wiegand_LED_out_get_state_Process;
      processMap_["factory_COTS_get_version"] = factory_COTS_get_version_Process;
      processMap_["factory_config_params_get_all"] = factory_config_params_get_all_Process;
      processMap_["factory_read_fuse"] = factory_read_fuse_Process;
      processMap_["factory_write_fuse"] = factory_write_fuse_Process;
      processMap_["upgrade_load_policy"] = upgrade_load_policy_Process;
      processMap_["start_upgrade"] = start_upgrade_Process;
      processMap_["factory_calibrate_LCD"] = factory_calibrate_LCD_Process;
      processMap_["factory_retrieve_touchpoints"] = factory_retrieve_touchpoints_Process;
      processMap_["factory_certificate_image_store"] = factory_certificate_image_store_Process;
      processMap_["factory_test_MMI"] = factory_test_MMI_Process;
      processMap_["start_upgrade_via_USB"] = start_upgrade_via_USB_Process;
    }

    /// <summary>
    /// Declared with new, so it hides the base method. Calls through a Generic_commands.Processor
    /// reference run the base version. Calls through TProcessor reach this one because the class
    /// lists that interface again. Returns false on IOException and true otherwise; any other
    /// exception propagates to the caller.
    /// </summary>
    public new bool Process(TProtocol iprot, TProtocol oprot)
    {
      try
      {
        TMessage msg = iprot.ReadMessageBegin();
        ProcessFunction fn;
        // On a miss, TryGetValue leaves fn null, and the check below relies on that.
        processMap_.TryGetValue(msg.Name, out fn);
        if (fn == null) {
          // The unknown call's arguments are skipped as one struct and the message is closed so
          // the input stays aligned. The error reply reuses the incoming name and sequence id. For
          // example, a call named foo gets an Exception message reading Invalid method name:
          // 'foo', and Process still returns true.
          TProtocolUtil.Skip(iprot, TType.Struct);
          iprot.ReadMessageEnd();
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
          oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
          x.Write(oprot);
          oprot.WriteMessageEnd();
          oprot.Transport.Flush();
          return true;
        }
        // Handlers read their own arguments and write their own reply, so only the sequence id is
        // passed along here.
        fn(msg.SeqID, iprot, oprot);
      }
      catch (IOException)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Every handler follows the same order: read args, close the incoming message, call iface_,
    /// store declared exceptions in result fields, then write a Reply echoing seqid. Exceptions of
    /// other types escape before any reply is written and leave Process, which catches only
    /// IOException.
    /// </summary>
    public void factory_get_info_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_get_info_args args = new factory_get_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_get_info_result result = new factory_get_info_result();
      try {
        result.Success = iface_.factory_get_info(args.Board_type, args.Info_type);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_get_info", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Void call: when nothing is caught, the result is written with no field set. That is how the
    /// void recv_ methods in Client read success.
    /// </summary>
    public void factory_set_info_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_set_info_args args = new factory_set_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_set_info_result result = new factory_set_info_result();
      try {
        iface_.factory_set_info(args.Board_type, args.Parameter);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_set_info", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Parameter_list is handed straight to iface_, with no length check here. An empty list is
    /// forwarded as is.
    /// </summary>
    public void factory_erase_info_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_erase_info_args args = new factory_erase_info_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_erase_info_result result = new factory_erase_info_result();
      try {
        iface_.factory_erase_info(args.Board_type, args.Parameter_list);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_erase_info", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void factory_sensor_write_parameter_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_sensor_write_parameter_args args = new factory_sensor_write_parameter_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_sensor_write_parameter_result result = new factory_sensor_write_parameter_result();
      try {
        iface_.factory_sensor_write_parameter(args.Parameter_type, args.Data);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_sensor_write_parameter", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Three declared failures are each copied into their own result field.
    /// Fac_file_not_found_error goes to File_not_found_xcpet, between the invalid-argument and
    /// generic cases.
    /// </summary>
    public void factory_sensor_read_parameter_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_sensor_read_parameter_args args = new factory_sensor_read_parameter_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_sensor_read_parameter_result result = new factory_sensor_read_parameter_result();
      try {
        result.Success = iface_.factory_sensor_read_parameter(args.Parameter_type);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Fac_file_not_found_error f) {
        result.File_not_found_xcpet = f;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_sensor_read_parameter", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Forwards Leds_state unchanged. Invalid-argument and generic errors come back in the result;
    /// any other exception ends the dispatch without a reply.
    /// </summary>
    public void MMI_set_leds_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      MMI_set_leds_args args = new MMI_set_leds_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      MMI_set_leds_result result = new MMI_set_leds_result();
      try {
        iface_.MMI_set_leds(args.Leds_state);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("MMI_set_leds", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes no arguments but still reads the empty args struct. This consumes the struct's
    /// framing, so ReadMessageEnd finds the input where it expects it.
    /// </summary>
    public void factory_test_LCD_calibration_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_test_LCD_calibration_args args = new factory_test_LCD_calibration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_test_LCD_calibration_result result = new factory_test_LCD_calibration_result();
      try {
        result.Success = iface_.factory_test_LCD_calibration();
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_test_LCD_calibration", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Four catch clauses map each failure type to its own field: invalid argument, device
    /// unmounted, read file, then generic. At most one field is set, because the call either
    /// returns into Success or throws once.
    /// </summary>
    public void factory_read_external_device_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_read_external_device_args args = new factory_read_external_device_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_read_external_device_result result = new factory_read_external_device_result();
      try {
        result.Success = iface_.factory_read_external_device(args.Device_type, args.Filename);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Fac_device_unmounted_error f) {
        result.Device_unmounted_xcept = f;
      } catch (Fac_read_file_error g) {
        result.Read_file_xcept = g;
      } catch (Generic_error h) {
        result.Generic_xcept = h;
      }
      oprot.WriteMessageBegin(new TMessage("factory_read_external_device", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Follows the read handler but uses Fac_write_file_error in place of the read error and has no
    /// Success. Device type, file name and data are forwarded in that order.
    /// </summary>
    public void factory_write_external_device_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_write_external_device_args args = new factory_write_external_device_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_write_external_device_result result = new factory_write_external_device_result();
      try {
        iface_.factory_write_external_device(args.Device_type, args.Filename, args.Data);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Fac_device_unmounted_error f) {
        result.Device_unmounted_xcept = f;
      } catch (Fac_write_file_error g) {
        result.Write_file_xcept = g;
      } catch (Generic_error h) {
        result.Generic_xcept = h;
      }
      oprot.WriteMessageBegin(new TMessage("factory_write_external_device", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Only write-file and generic errors are turned into result fields here. Any other exception
    /// type leaves the handler before the Reply is written.
    /// </summary>
    public void factory_write_LCD_calibration_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_write_LCD_calibration_args args = new factory_write_LCD_calibration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_write_LCD_calibration_result result = new factory_write_LCD_calibration_result();
      try {
        iface_.factory_write_LCD_calibration(args.Data);
      } catch (Fac_write_file_error e) {
        result.Write_file_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_write_LCD_calibration", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Returns the calibration value through Success. A read-file error and a generic error each
    /// get their own field.
    /// </summary>
    public void factory_read_LCD_calibration_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_read_LCD_calibration_args args = new factory_read_LCD_calibration_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_read_LCD_calibration_result result = new factory_read_LCD_calibration_result();
      try {
        result.Success = iface_.factory_read_LCD_calibration();
      } catch (Fac_read_file_error e) {
        result.Read_file_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_read_LCD_calibration", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GPIO_index is forwarded without a bounds check in this handler. An out-of-range index comes
    /// back only if iface_ throws Fac_invalid_argument_error, which then fills
    /// invalid_argument_xcept.
    /// </summary>
    public void factory_get_GPIO_state_Process(int seqid, TProtocol iprot, TProtocol oprot)
    {
      factory_get_GPIO_state_args args = new factory_get_GPIO_state_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      factory_get_GPIO_state_result result = new factory_get_GPIO_state_result();
      try {
        result.Success = iface_.factory_get_GPIO_state(args.GPIO_index);
      } catch (Fac_invalid_argument_error e) {
        result.Invalid_argument_xcept = e;
      } catch (Generic_error g) {
        result.Generic_xcept = g;
      }
      oprot.WriteMessageBegin(new TMessage("factory_get_GPIO_state", TMessageType.Reply, seqid));
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

  }
}
