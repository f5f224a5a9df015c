/*
 * Server-side dispatcher that holds the handler implementation in iface_.
 */
namespace JALREVEX.ThriftConfiguration {
    public partial class MA5G_generic_commands {
      public partial class Processor : Common_generic_commands.Processor, Thrift.TProcessor
      {
        private MA5G_generic_commands.Iface iface_;

      }
    }
}
