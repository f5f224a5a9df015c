/*
 * Declares server hooks: preServe, plus creating, processing and deleting a context typed only as
 * object.
 */
using Thrift.Protocol;
using Thrift.Transport;

namespace Thrift.Server;

public interface TServerEventHandler
{
  void preServe();

  object createContext(TProtocol input, TProtocol output);

  void deleteContext(object serverContext, TProtocol input, TProtocol output);

  void processContext(object serverContext, TTransport transport);
}
