/*
 * An exception that carries one required error code and can also be read from and written to a
 * Thrift protocol as a struct with that single field.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// Timeout error structure
  /// </summary>
  [Serializable]
  public class Timeout_error : TException, TBase {
    /// <summary>
    /// Earth station timeout error.1: Respective software sub-system shall report “Bit file timeout” during downloading of configuration on ES
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    public Timeout_error()
    {
    }

    /// <summary>
    /// Sets the code that Write sends as field 1.
    /// </summary>
    public Timeout_error(Generic_error_code err_code) : this()
    {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      // If field 1 never arrives as an I32, the check after the loop throws INVALID_DATA; all
      // other fields are skipped.
      bool isset_err_code = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        { 
          break;
        }

        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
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
      TStruct struc = new TStruct("Timeout_error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Always written; an instance made with the parameterless constructor sends the enum's zero
      // value.
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Replaces the exception's own text, so only the error code appears, with no message or stack
    /// trace.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Timeout_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
