/*
 * Holds an offset and a count of transaction logs as two optional 32-bit integers and converts
 * them to and from a Thrift protocol; Transaction_log_filter carries it as field 8. Each setter
 * raises an __isset flag, Write sends only flagged fields, and Read raises the flag of each field
 * that arrives.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  [Serializable]
  public class Transaction_log_retrieve_stats : TBase
  {
    private int _offset;
    private int _num_tlogs;

    public int Offset
    {
      get
      {
        return _offset;
      }
      set
      {
        __isset.offset = true;
        this._offset = value;
      }
    }

    public int Num_tlogs
    {
      get
      {
        return _num_tlogs;
      }
      set
      {
        __isset.num_tlogs = true;
        this._num_tlogs = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool offset;
      public bool num_tlogs;
    }

    public Transaction_log_retrieve_stats() {
    }

    /// <summary>
    /// Neither field is required, so an empty struct reads without error and leaves both values and
    /// their flags as they were.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Offset = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Num_tlogs = iprot.ReadI32();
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
      TStruct struc = new TStruct("Transaction_log_retrieve_stats");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An Offset of 0 that was explicitly set is still sent, while one never assigned is omitted,
      // so the reader's own flags show the difference.
      if (__isset.offset) {
        field.Name = "offset";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Offset);
        oprot.WriteFieldEnd();
      }
      if (__isset.num_tlogs) {
        field.Name = "num_tlogs";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Num_tlogs);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Transaction_log_retrieve_stats(");
      // __first keeps the separator off the first printed field: with only Num_tlogs set to 5 the
      // result is "Transaction_log_retrieve_stats(Num_tlogs: 5)", and with Offset 20 and Num_tlogs
      // 10 it is "Transaction_log_retrieve_stats(Offset: 20, Num_tlogs: 10)".
      bool __first = true;
      if (__isset.offset) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Offset: ");
        __sb.Append(Offset);
      }
      if (__isset.num_tlogs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Num_tlogs: ");
        __sb.Append(Num_tlogs);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
