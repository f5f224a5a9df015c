// Stand-in for Apache Thrift 0.9.x C# runtime: Thrift.TException and Thrift.TApplicationException.
using System;
using Thrift.Protocol;

namespace Thrift
{
  /// <summary>
  /// Base of every exception that travels over Thrift.
  /// </summary>
  [Serializable]
  public class TException : Exception
  {
    public TException()
    {
    }

    public TException(string message, Exception inner = null)
      : base(message, inner)
    {
    }
  }

  /// <summary>
  /// Error reported by the other side in an Exception message (struct 1: message, 2: type).
  /// </summary>
  [Serializable]
  public class TApplicationException : TException
  {
    protected ExceptionType type;

    /// <summary>
    /// Thrift also has a parameterless constructor and one that takes only the type, but this stub
    /// has just this one, so every caller must pass a message.
    /// </summary>
    public TApplicationException(ExceptionType type, string message)
      : base(message)
    {
      this.type = type;
    }

    public static TApplicationException Read(TProtocol iprot)
    {
      string message = null;
      ExceptionType type = ExceptionType.Unknown;

      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String)
            {
              message = iprot.ReadString();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32)
            {
              type = (ExceptionType)iprot.ReadI32();
            }
            else
            {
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
      return new TApplicationException(type, message);
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("TApplicationException"));
      TField field = new TField();
      if (!string.IsNullOrEmpty(Message))
      {
        field.Name = "message";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)type);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public enum ExceptionType
    {
      Unknown,
      UnknownMethod,
      InvalidMessageType,
      WrongMethodName,
      BadSequenceID,
      MissingResult
    }
  }
}
