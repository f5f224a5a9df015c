// Stand-in for Apache Thrift 0.9.x C# runtime: Thrift.Protocol.TBinaryProtocol (strict write, lenient read, unbuffered, big-endian).
using System;
using System.Buffers.Binary;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
  /// <summary>
  /// Unlike the Thrift class, this stub has no nested Factory class that implements
  /// TProtocolFactory, so code that builds the protocol through a factory cannot use it.
  /// </summary>
  public class TBinaryProtocol : TProtocol
  {
    protected const uint VERSION_MASK = 0xffff0000;
    protected const uint VERSION_1 = 0x80010000;

    protected bool strictRead_ = false;
    protected bool strictWrite_ = true;

    private readonly byte[] buf = new byte[8];

    /// <summary>
    /// This stub has only this one-argument constructor, so strictRead_ always stays false and
    /// strictWrite_ always stays true. The Thrift class also has a constructor that takes both
    /// flags.
    /// </summary>
    public TBinaryProtocol(TTransport trans)
      : base(trans)
    {
    }

    public override void WriteMessageBegin(TMessage message)
    {
      if (strictWrite_)
      {
        WriteI32((int)(VERSION_1 | (uint)message.Type));
        WriteString(message.Name);
        WriteI32(message.SeqID);
      }
      else
      {
        WriteString(message.Name);
        WriteByte((sbyte)message.Type);
        WriteI32(message.SeqID);
      }
    }

    public override void WriteMessageEnd() { }

    public override void WriteStructBegin(TStruct struc) { }

    public override void WriteStructEnd() { }

    public override void WriteFieldBegin(TField field)
    {
      WriteByte((sbyte)field.Type);
      WriteI16(field.ID);
    }

    public override void WriteFieldEnd() { }

    public override void WriteFieldStop()
    {
      WriteByte((sbyte)TType.Stop);
    }

    public override void WriteMapBegin(TMap map)
    {
      WriteByte((sbyte)map.KeyType);
      WriteByte((sbyte)map.ValueType);
      WriteI32(map.Count);
    }

    public override void WriteMapEnd() { }

    public override void WriteListBegin(TList list)
    {
      WriteByte((sbyte)list.ElementType);
      WriteI32(list.Count);
    }

    public override void WriteListEnd() { }

    public override void WriteSetBegin(TSet set)
    {
      WriteByte((sbyte)set.ElementType);
      WriteI32(set.Count);
    }

    public override void WriteSetEnd() { }

    public override void WriteBool(bool b)
    {
      WriteByte(b ? (sbyte)1 : (sbyte)0);
    }

    public override void WriteByte(sbyte b)
    {
      buf[0] = (byte)b;
      trans.Write(buf, 0, 1);
    }

    public override void WriteI16(short i16)
    {
      BinaryPrimitives.WriteInt16BigEndian(buf, i16);
      trans.Write(buf, 0, 2);
    }

    public override void WriteI32(int i32)
    {
      BinaryPrimitives.WriteInt32BigEndian(buf, i32);
      trans.Write(buf, 0, 4);
    }

    public override void WriteI64(long i64)
    {
      BinaryPrimitives.WriteInt64BigEndian(buf, i64);
      trans.Write(buf, 0, 8);
    }

    public override void WriteDouble(double d)
    {
      WriteI64(BitConverter.DoubleToInt64Bits(d));
    }

    public override void WriteString(string s)
    {
      WriteBinary(Encoding.UTF8.GetBytes(s));
    }

    public override void WriteBinary(byte[] b)
    {
      WriteI32(b.Length);
      trans.Write(b, 0, b.Length);
    }

    public override TMessage ReadMessageBegin()
    {
      TMessage message = new TMessage();
      int size = ReadI32();
      if (size < 0)
      {
        uint version = (uint)size & VERSION_MASK;
        if (version != VERSION_1)
        {
          throw new TProtocolException(TProtocolException.BAD_VERSION, "Bad version in ReadMessageBegin: " + version);
        }
        message.Type = (TMessageType)(size & 0x000000ff);
        message.Name = ReadString();
        message.SeqID = ReadI32();
      }
      else
      {
        if (strictRead_)
        {
          throw new TProtocolException(TProtocolException.BAD_VERSION, "Missing version in readMessageBegin, old client?");
        }
        message.Name = ReadStringBody(size);
        message.Type = (TMessageType)ReadByte();
        message.SeqID = ReadI32();
      }
      return message;
    }

    public override void ReadMessageEnd() { }

    public override TStruct ReadStructBegin()
    {
      return new TStruct();
    }

    public override void ReadStructEnd() { }

    public override TField ReadFieldBegin()
    {
      TField field = new TField();
      field.Type = (TType)ReadByte();
      if (field.Type != TType.Stop)
      {
        field.ID = ReadI16();
      }
      return field;
    }

    public override void ReadFieldEnd() { }

    public override TMap ReadMapBegin()
    {
      TMap map = new TMap();
      map.KeyType = (TType)ReadByte();
      map.ValueType = (TType)ReadByte();
      map.Count = ReadI32();
      return map;
    }

    public override void ReadMapEnd() { }

    public override TList ReadListBegin()
    {
      TList list = new TList();
      list.ElementType = (TType)ReadByte();
      list.Count = ReadI32();
      return list;
    }

    public override void ReadListEnd() { }

    public override TSet ReadSetBegin()
    {
      TSet set = new TSet();
      set.ElementType = (TType)ReadByte();
      set.Count = ReadI32();
      return set;
    }

    public override void ReadSetEnd() { }

    public override bool ReadBool()
    {
      return ReadByte() == 1;
    }

    public override sbyte ReadByte()
    {
      trans.ReadAll(buf, 0, 1);
      return (sbyte)buf[0];
    }

    public override short ReadI16()
    {
      trans.ReadAll(buf, 0, 2);
      return BinaryPrimitives.ReadInt16BigEndian(buf);
    }

    public override int ReadI32()
    {
      trans.ReadAll(buf, 0, 4);
      return BinaryPrimitives.ReadInt32BigEndian(buf);
    }

    public override long ReadI64()
    {
      trans.ReadAll(buf, 0, 8);
      return BinaryPrimitives.ReadInt64BigEndian(buf);
    }

    public override double ReadDouble()
    {
      return BitConverter.Int64BitsToDouble(ReadI64());
    }

    public override string ReadString()
    {
      return ReadStringBody(ReadI32());
    }

    public override byte[] ReadBinary()
    {
      int size = ReadI32();
      byte[] b = new byte[size];
      trans.ReadAll(b, 0, size);
      return b;
    }

    private string ReadStringBody(int size)
    {
      byte[] b = new byte[size];
      trans.ReadAll(b, 0, size);
      return Encoding.UTF8.GetString(b, 0, b.Length);
    }
  }
}
