/*
 * Exception that holds a single Generic_error_code, usable both as a thrown .NET exception and as
 * a Thrift struct. Its only field, ID 1, is a required I32, the same field layout as Invalid_file.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class Unsupported_format_error : TException, TBase
{
  public Generic_error_code Err_code { get; set; }

  public Unsupported_format_error() {
  }

  public Unsupported_format_error(Generic_error_code err_code) : this() {
    this.Err_code = err_code;
  }

  /// <summary>
  /// Skips field 1 when it arrives with a type other than I32, and skips any other ID. Without a
  /// usable field 1 it throws TProtocolException with INVALID_DATA once the struct end has been
  /// read.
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
            // The enum cast does not reject integers outside Generic_error_code's defined members.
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

  /// <summary>
  /// Always writes Err_code, even when it is the enum's zero value left by the parameterless
  /// constructor.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Unsupported_format_error");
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
    StringBuilder __sb = new StringBuilder("Unsupported_format_error(");
    __sb.Append(", Err_code: ");
    __sb.Append(Err_code);
    __sb.Append(")");
    return __sb.ToString();
  }

}
