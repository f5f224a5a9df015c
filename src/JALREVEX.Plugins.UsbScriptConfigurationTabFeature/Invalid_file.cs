/*
 * Exception that carries one Generic_error_code and can be thrown like any .NET exception. It can
 * also be read from or written to a Thrift protocol as a struct with a single required I32 field,
 * ID 1.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class Invalid_file : TException, TBase
{
  public Generic_error_code Err_code { get; set; }

  public Invalid_file() {
  }

  public Invalid_file(Generic_error_code err_code) : this() {
    this.Err_code = err_code;
  }

  /// <summary>
  /// Reads fields until the Stop marker and skips every ID other than 1. If no I32 field 1 was
  /// seen, it throws TProtocolException with INVALID_DATA after consuming the whole struct.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    bool isset_err_code = false;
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
            // The cast does not check the integer against the enum's defined members, so an
            // unknown code such as 999 is kept as is.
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
    TStruct struc = new TStruct("Invalid_file");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "err_code";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32((int)Err_code);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Invalid_file(");
    __sb.Append(", Err_code: ");
    __sb.Append(Err_code);
    __sb.Append(")");
    return __sb.ToString();
  }

}
