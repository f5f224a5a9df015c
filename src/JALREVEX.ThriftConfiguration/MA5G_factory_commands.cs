/*
 * Implements one remote call, start_upgrade_via_USB, over Thrift on top of the calls inherited
 * from Common_factory_commands. On the client side, Client writes a Call message holding
 * start_upgrade_via_USB_args and flushes it. It then blocks while it reads the reply into
 * start_upgrade_via_USB_result and rethrows whichever declared error the reply carries. On the
 * server side, Processor registers the call in the inherited processMap_, decodes the args, runs
 * the Iface implementation, converts any of five declared error types into result fields, and
 * writes a Reply with the caller's sequence id. Each struct records which fields were assigned in
 * an Isset flag struct, and Write and ToString check those flags.
 */
using System;
using System.Text;
using System.IO;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace JALREVEX.ThriftConfiguration {
  public class MA5G_factory_commands {
    /// <summary>
    /// An implementation must also provide every Common_factory_commands.Iface member, because
    /// Processor passes the same object to its base constructor.
    /// </summary>
    public interface Iface : Common_factory_commands.Iface {
      /// <summary>
      /// Returns nothing on success; failure reaches the client as one of the five error types that
      /// Client.recv_start_upgrade_via_USB rethrows.
      /// </summary>
      void start_upgrade_via_USB(string path_to_upgrade_pkg);
    }

    [Serializable]
    public class start_upgrade_via_USB_args : TBase {
      private string _path_to_upgrade_pkg;

      public string Path_to_upgrade_pkg {
        get {
          return _path_to_upgrade_pkg;
        }
        set {
          // Assigning through the property marks the field as set even when the value is null, so
          // Write also checks for null before it emits the field.
          __isset.path_to_upgrade_pkg = true;
          this._path_to_upgrade_pkg = value;
        }
      }


      /// <summary>
      /// Because this is a struct, a new instance starts with every flag false.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool path_to_upgrade_pkg;
      }

      public start_upgrade_via_USB_args() {
      }

      /// <summary>
      /// Reads fields until the Stop marker. A string under id 1 fills the path; any other id, or
      /// id 1 with a different type, is skipped so that unexpected fields from the peer don't
      /// derail decoding. If field 1 never arrives, the path stays null and its flag stays false.
      /// </summary>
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
                Path_to_upgrade_pkg = iprot.ReadString();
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
        TStruct struc = new TStruct("start_upgrade_via_USB_args");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null or never-assigned path is left out entirely, so the reader sees no field 1 and
        // the handler receives null.
        if (Path_to_upgrade_pkg != null && __isset.path_to_upgrade_pkg) {
          field.Name = "path_to_upgrade_pkg";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Path_to_upgrade_pkg);
          oprot.WriteFieldEnd();
        }
        // The Stop marker ends the field list, which is the condition Read loops on.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("start_upgrade_via_USB_args(");
        bool __first = true;
        // There is only one field, so the separator branch is never taken and the output has
        // either empty parentheses or the path alone.
        if (Path_to_upgrade_pkg != null && __isset.path_to_upgrade_pkg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Path_to_upgrade_pkg: ");
          __sb.Append(Path_to_upgrade_pkg);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public class start_upgrade_via_USB_result : TBase {
      private Fac_firmware_upgrade_incompatible_version_error _incompatible_version_xcept;
      private Fac_firmware_upgrade_incompatible_product_error _incompatible_product_xcept;
      private Fac_firmware_upgrade_incompatible_hardware_revision_error _incompatible_hardware_revision_xcept;
      private Invalid_argument_error _invalid_argument_xcept;
      private Generic_error _generic_xcept;

      public Fac_firmware_upgrade_incompatible_version_error Incompatible_version_xcept {
        get {
          return _incompatible_version_xcept;
        }
        set {
          __isset.incompatible_version_xcept = true;
          this._incompatible_version_xcept = value;
        }
      }

      public Fac_firmware_upgrade_incompatible_product_error Incompatible_product_xcept {
        get {
          return _incompatible_product_xcept;
        }
        set {
          __isset.incompatible_product_xcept = true;
          this._incompatible_product_xcept = value;
        }
      }

      public Fac_firmware_upgrade_incompatible_hardware_revision_error Incompatible_hardware_revision_xcept {
        get {
          return _incompatible_hardware_revision_xcept;
        }
        set {
          __isset.incompatible_hardware_revision_xcept = true;
          this._incompatible_hardware_revision_xcept = value;
        }
      }

      public Invalid_argument_error Invalid_argument_xcept {
        get {
          return _invalid_argument_xcept;
        }
        set {
          __isset.invalid_argument_xcept = true;
          this._invalid_argument_xcept = value;
        }
      }

      public Generic_error Generic_xcept {
        get {
          return _generic_xcept;
        }
        set {
          __isset.generic_xcept = true;
          this._generic_xcept = value;
        }
      }


      /// <summary>
      /// The flags are set by the property setters, including when Read assigns a decoded error;
      /// recv_start_upgrade_via_USB tests them to decide what to throw.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool incompatible_version_xcept;
        public bool incompatible_product_xcept;
        public bool incompatible_hardware_revision_xcept;
        public bool invalid_argument_xcept;
        public bool generic_xcept;
      }

      public start_upgrade_via_USB_result() {
      }

      /// <summary>
      /// Each of ids 1 to 5 is accepted only as a struct and decoded by that error type's own Read.
      /// If several ids are present, each one is kept and flagged.
      /// </summary>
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
                Incompatible_version_xcept = new Fac_firmware_upgrade_incompatible_version_error();
                Incompatible_version_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Incompatible_product_xcept = new Fac_firmware_upgrade_incompatible_product_error();
                Incompatible_product_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Incompatible_hardware_revision_xcept = new Fac_firmware_upgrade_incompatible_hardware_revision_error();
                Incompatible_hardware_revision_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Invalid_argument_xcept = new Invalid_argument_error();
                Invalid_argument_xcept.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Generic_xcept = new Generic_error();
                Generic_xcept.Read(iprot);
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
        TStruct struc = new TStruct("start_upgrade_via_USB_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();

        // The else-if chain writes at most one error, the first one flagged in the order 1 to 5.
        // For example, if both invalid_argument and generic are flagged, only field 4 is sent. A
        // flag set with a null value writes nothing and also ends the chain, so the reply then
        // reads as success.
        if (this.__isset.incompatible_version_xcept) {
          if (Incompatible_version_xcept != null) {
            field.Name = "Incompatible_version_xcept";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Incompatible_version_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.incompatible_product_xcept) {
          if (Incompatible_product_xcept != null) {
            field.Name = "Incompatible_product_xcept";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Incompatible_product_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.incompatible_hardware_revision_xcept) {
          if (Incompatible_hardware_revision_xcept != null) {
            field.Name = "Incompatible_hardware_revision_xcept";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Incompatible_hardware_revision_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.invalid_argument_xcept) {
          if (Invalid_argument_xcept != null) {
            field.Name = "Invalid_argument_xcept";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Invalid_argument_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.generic_xcept) {
          if (Generic_xcept != null) {
            field.Name = "Generic_xcept";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Generic_xcept.Write(oprot);
            oprot.WriteFieldEnd();
          }
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("start_upgrade_via_USB_result(");
        bool __first = true;
        // Unlike Write, this lists every flagged, non-null error, not just the first.
        if (Incompatible_version_xcept != null && __isset.incompatible_version_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Incompatible_version_xcept: ");
          __sb.Append(Incompatible_version_xcept== null ? "<null>" : Incompatible_version_xcept.ToString());
        }
        if (Incompatible_product_xcept != null && __isset.incompatible_product_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Incompatible_product_xcept: ");
          __sb.Append(Incompatible_product_xcept== null ? "<null>" : Incompatible_product_xcept.ToString());
        }
        if (Incompatible_hardware_revision_xcept != null && __isset.incompatible_hardware_revision_xcept) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Incompatible_hardware_revision_xcept: ");
          __sb.Append(Incompatible_hardware_revision_xcept== null ? "<null>" : Incompatible_hardware_revision_xcept.ToString());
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


    /// <summary>
    /// Sends through the inherited oprot_ and receives through iprot_, tagging requests with
    /// seqid_. The receive step reads the next message without comparing its sequence id, so each
    /// send must be matched by its own receive before another call starts.
    /// </summary>
    public class Client : Common_factory_commands.Client, MA5G_factory_commands.Iface {
      /// <summary>
      /// Uses one protocol object for both directions.
      /// </summary>
      public Client(TProtocol prot) : this(prot, prot)
      {
      }

      public Client(TProtocol iprot, TProtocol oprot) : base(iprot, oprot)
      {
      }

      /// <summary>
      /// Blocking round trip: it returns when a success reply arrives, or throws the error the
      /// reply carries.
      /// </summary>
      public void start_upgrade_via_USB(string path_to_upgrade_pkg)
      {
        send_start_upgrade_via_USB(path_to_upgrade_pkg);
        recv_start_upgrade_via_USB();
      }

      public void send_start_upgrade_via_USB(string path_to_upgrade_pkg)
      {
        // Tags the message as a Call with the current seqid_; this method does not change the
        // counter.
        oprot_.WriteMessageBegin(new TMessage("start_upgrade_via_USB", TMessageType.Call, seqid_));
        start_upgrade_via_USB_args args = new start_upgrade_via_USB_args();
        args.Path_to_upgrade_pkg = path_to_upgrade_pkg;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes the buffered request to the transport, so the server can answer before
        // the receive step starts reading.
        oprot_.Transport.Flush();
      }

      public void recv_start_upgrade_via_USB()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        // A server-level failure, such as the unknown-method error produced by Processor.Process,
        // arrives as an Exception message. It is rethrown as TApplicationException after the
        // message end has been consumed.
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        start_upgrade_via_USB_result result = new start_upgrade_via_USB_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Flags are tested in field order 1 to 5, the same order Write uses, so the first flagged
        // error is thrown. If no flag is set, the call succeeded.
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
    /// <summary>
    /// Extends the common Processor by adding one entry to the shared processMap_; the constructor
    /// passes iface to the base so the inherited entries call the same object.
    /// </summary>
    public class Processor : Common_factory_commands.Processor, Thrift.TProcessor {
      private Iface iface_;
      public Processor(Iface iface) : base(iface)
      {
        iface_ = iface;
        // Keyed by the exact method name the client puts in its TMessage; a later assignment with
        // the same key would replace this handler.
        processMap_["start_upgrade_via_USB"] = start_upgrade_via_USB_Process;
      }

      /// <summary>
      /// Handles exactly one incoming message per call. Returns true after dispatching or rejecting
      /// it, and false when an IOException is thrown while reading, dispatching or writing;
      /// exceptions of other types propagate to the caller.
      /// </summary>
      public bool Process(TProtocol iprot, TProtocol oprot)
      {
        try
        {
          TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unknown call's arguments are skipped as one struct and the message end is
            // consumed, so the input stays aligned for the next message. An UnknownMethod error is
            // then sent back under the same name and sequence id.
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

      /// <summary>
      /// Reads the args and finishes the incoming message before running the handler, so the input
      /// is already positioned at the next message whatever the handler does.
      /// </summary>
      public void start_upgrade_via_USB_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        start_upgrade_via_USB_args args = new start_upgrade_via_USB_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        start_upgrade_via_USB_result result = new start_upgrade_via_USB_result();
        // Each declared error becomes a result field and goes back as a normal Reply. An exception
        // of any other type escapes this method, and no reply is written.
        try {
          iface_.start_upgrade_via_USB(args.Path_to_upgrade_pkg);
        } catch (Fac_firmware_upgrade_incompatible_version_error __incompatible_version_xcept) {
          result.Incompatible_version_xcept = __incompatible_version_xcept;
        } catch (Fac_firmware_upgrade_incompatible_product_error __incompatible_product_xcept) {
          result.Incompatible_product_xcept = __incompatible_product_xcept;
        } catch (Fac_firmware_upgrade_incompatible_hardware_revision_error __incompatible_hardware_revision_xcept) {
          result.Incompatible_hardware_revision_xcept = __incompatible_hardware_revision_xcept;
        } catch (Invalid_argument_error __invalid_argument_xcept) {
          result.Invalid_argument_xcept = __invalid_argument_xcept;
        } catch (Generic_error __generic_xcept) {
          result.Generic_xcept = __generic_xcept;
        }
        // Echoes the client's seqid so the reply can be paired with its request.
        oprot.WriteMessageBegin(new TMessage("start_upgrade_via_USB", TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

  }
}
