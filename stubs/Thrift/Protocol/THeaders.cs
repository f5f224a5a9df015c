// Stand-in for Apache Thrift 0.9.x C# runtime: the header structs TField, TStruct, TMessage, TList, TSet and TMap.

namespace Thrift.Protocol
{
  /// <summary>
  /// Unlike Thrift's TField, this stub has no constructor taking name, type and ID, so fields can
  /// only be filled through the setters.
  /// </summary>
  public struct TField
  {
    public string Name { get; set; }

    public TType Type { get; set; }

    public short ID { get; set; }
  }

  public struct TStruct
  {
    public TStruct(string name)
      : this()
    {
      Name = name;
    }

    public string Name { get; set; }
  }

  public struct TMessage
  {
    public TMessage(string name, TMessageType type, int seqid)
      : this()
    {
      Name = name;
      Type = type;
      SeqID = seqid;
    }

    public string Name { get; set; }

    public TMessageType Type { get; set; }

    public int SeqID { get; set; }
  }

  public struct TList
  {
    public TList(TType elementType, int count)
      : this()
    {
      ElementType = elementType;
      Count = count;
    }

    public TType ElementType { get; set; }

    public int Count { get; set; }
  }

  public struct TSet
  {
    public TSet(TType elementType, int count)
      : this()
    {
      ElementType = elementType;
      Count = count;
    }

    public TType ElementType { get; set; }

    public int Count { get; set; }
  }

  public struct TMap
  {
    public TMap(TType keyType, TType valueType, int count)
      : this()
    {
      KeyType = keyType;
      ValueType = valueType;
      Count = count;
    }

    public TType KeyType { get; set; }

    public TType ValueType { get; set; }

    public int Count { get; set; }
  }
}
