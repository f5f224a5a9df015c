// Stand-in for Apache Thrift 0.9.x C# runtime: Thrift.Protocol.TProtocol, TProtocolException and TProtocolUtil.
using System;
using Thrift.Transport;

namespace Thrift.Protocol
{
  /// <summary>
  /// Reads and writes Thrift values on a transport; disposing the protocol disposes the transport.
  /// </summary>
  public abstract class TProtocol : IDisposable
  {
    protected TTransport trans;
    private bool _IsDisposed;

    protected TProtocol(TTransport trans)
    {
      this.trans = trans;
    }

    public TTransport Transport
    {
      get { return trans; }
    }

    public void Dispose()
    {
      if (!_IsDisposed)
      {
        trans?.Dispose();
      }
      _IsDisposed = true;
    }

    public abstract void WriteMessageBegin(TMessage message);
    public abstract void WriteMessageEnd();
    public abstract void WriteStructBegin(TStruct struc);
    public abstract void WriteStructEnd();
    public abstract void WriteFieldBegin(TField field);
    public abstract void WriteFieldEnd();
    public abstract void WriteFieldStop();
    public abstract void WriteMapBegin(TMap map);
    public abstract void WriteMapEnd();
    public abstract void WriteListBegin(TList list);
    public abstract void WriteListEnd();
    public abstract void WriteSetBegin(TSet set);
    public abstract void WriteSetEnd();
    public abstract void WriteBool(bool b);
    public abstract void WriteByte(sbyte b);
    public abstract void WriteI16(short i16);
    public abstract void WriteI32(int i32);
    public abstract void WriteI64(long i64);
    public abstract void WriteDouble(double d);
    public abstract void WriteString(string s);
    public abstract void WriteBinary(byte[] b);

    public abstract TMessage ReadMessageBegin();
    public abstract void ReadMessageEnd();
    public abstract TStruct ReadStructBegin();
    public abstract void ReadStructEnd();
    public abstract TField ReadFieldBegin();
    public abstract void ReadFieldEnd();
    public abstract TMap ReadMapBegin();
    public abstract void ReadMapEnd();
    public abstract TList ReadListBegin();
    public abstract void ReadListEnd();
    public abstract TSet ReadSetBegin();
    public abstract void ReadSetEnd();
    public abstract bool ReadBool();
    public abstract sbyte ReadByte();
    public abstract short ReadI16();
    public abstract int ReadI32();
    public abstract long ReadI64();
    public abstract double ReadDouble();
    public abstract string ReadString();
    public abstract byte[] ReadBinary();
  }

  [Serializable]
  public class TProtocolException : TException
  {
    public const int UNKNOWN = 0;
    public const int INVALID_DATA = 1;
    public const int NEGATIVE_SIZE = 2;
    public const int SIZE_LIMIT = 3;
    public const int BAD_VERSION = 4;
    public const int NOT_IMPLEMENTED = 5;
    public const int DEPTH_LIMIT = 6;

    /// <summary>
    /// Nothing in this stub reads type_ back, unlike Thrift's TProtocolException, which returns it
    /// from getType.
    /// </summary>
    protected int type_ = UNKNOWN;

    public TProtocolException(int type, string message = null)
      : base(message)
    {
      type_ = type;
    }
  }

  public static class TProtocolUtil
  {
    /// <summary>
    /// Reads past one value of the given type, including everything nested in it.
    /// </summary>
    public static void Skip(TProtocol prot, TType type)
    {
      switch (type)
      {
        case TType.Bool:
          prot.ReadBool();
          break;
        case TType.Byte:
          prot.ReadByte();
          break;
        case TType.I16:
          prot.ReadI16();
          break;
        case TType.I32:
          prot.ReadI32();
          break;
        case TType.I64:
          prot.ReadI64();
          break;
        case TType.Double:
          prot.ReadDouble();
          break;
        case TType.String:
          prot.ReadBinary();
          break;
        case TType.Struct:
          prot.ReadStructBegin();
          while (true)
          {
            TField field = prot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
              break;
            }
            Skip(prot, field.Type);
            prot.ReadFieldEnd();
          }
          prot.ReadStructEnd();
          break;
        case TType.Map:
          TMap map = prot.ReadMapBegin();
          for (int i = 0; i < map.Count; i++)
          {
            Skip(prot, map.KeyType);
            Skip(prot, map.ValueType);
          }
          prot.ReadMapEnd();
          break;
        case TType.Set:
          TSet set = prot.ReadSetBegin();
          for (int i = 0; i < set.Count; i++)
          {
            Skip(prot, set.ElementType);
          }
          prot.ReadSetEnd();
          break;
        case TType.List:
          TList list = prot.ReadListBegin();
          for (int i = 0; i < list.Count; i++)
          {
            Skip(prot, list.ElementType);
          }
          prot.ReadListEnd();
          break;
      }
    }
  }
}
