/*
 * An exception carrying a single required error-code enum, readable and writable as a Thrift
 * struct with one I32 field. Read fills Err_code and throws INVALID_DATA if field 1 with the I32
 * wire type never arrives. Write always emits the field.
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
  public class Cancelled_error : TException, TBase
  {

    /// <summary>
    /// 
    /// <seealso cref="Generic_error_code"/>
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    public Cancelled_error() {
    }

    /// <summary>
    /// Sets the only field. The base exception's message stays at its default.
    /// </summary>
    public Cancelled_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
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
            if (field.Type == TType.I32) {
              // Casts without a range check, so any int from the wire is kept, even one that
              // matches no Generic_error_code member.
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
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
      if (!isset_err_code)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Cancelled_error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Sent as the enum's underlying int. A value created with the parameterless constructor and
      // never assigned writes 0.
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Enum formatting prints the member name, or the number when no member matches.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Cancelled_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
