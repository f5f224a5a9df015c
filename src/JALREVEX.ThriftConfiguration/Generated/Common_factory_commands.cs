// Base of MA5G_factory_commands: the common factory service, whose own calls nothing here makes.
namespace JALREVEX.ThriftConfiguration {
  /// <summary>
  /// Holds only an empty Iface, a Client that stores its two protocols and a sequence counter, and
  /// a Processor whose function map starts empty.
  /// </summary>
  public class Common_factory_commands {
    public interface Iface {
    }

    public class Client : Iface {
      /// <summary>
      /// Passing a single protocol makes it serve for both reading and writing.
      /// </summary>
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
    }

    public class Processor {
      public Processor(Iface iface)
      {
        iface_ = iface;
      }

      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      private Iface iface_;
      /// <summary>
      /// Maps a method name to the ProcessFunction that handles it; nothing here adds an entry.
      /// </summary>
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();
    }
  }
}
