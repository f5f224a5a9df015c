using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
  /// <summary>
  /// The default structure that all <see cref="TBase"/> objects implement.
  /// </summary>
  public interface TAbstractBase
  {
    void Write(TProtocol tProtocol);
  }

  /// <summary>
  /// A protocol object that can both be written and read.
  /// </summary>
  public interface TBase : TAbstractBase
  {
    void Read(TProtocol tProtocol);
  }

  /// <summary>
  /// Wire type codes; the gaps at 5, 7 and 9 are deliberate, since the byte values must match what
  /// the other side sends.
  /// </summary>
  public enum TType : byte
  {
    /// <summary>
    /// Stop ends the field list of a struct while reading, so it must stay zero.
    /// </summary>
    Stop = 0,

    Void = 1,

    Bool = 2,

    Byte = 3,

    Double = 4,

    I16 = 6,

    I32 = 8,

    I64 = 10,

    String = 11,

    Struct = 12,

    Map = 13,

    Set = 14,

    List = 15
  }

  /// <summary>
  /// Numbering starts at 1, so an uninitialised value of 0 is not a valid message type.
  /// </summary>
  [Serializable]
  public enum TMessageType
  {
    Call = 1,

    Reply = 2,

    Exception = 3,

    Oneway = 4
  }

  public interface TProtocolFactory
  {
    TProtocol GetProtocol(TTransport trans);
  }

}
