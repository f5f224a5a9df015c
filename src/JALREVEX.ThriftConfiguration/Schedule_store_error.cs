/*
 * Like the retrieve variant, this is an exception that doubles as a Thrift struct whose single
 * err_code field is required on read and always written. Decoding fails with INVALID_DATA when the
 * code is missing or arrives with the wrong type.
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
  public class Schedule_store_error : TException, TBase
  {

    /// <summary>
    /// Carries no presence flag, so Write cannot tell an unassigned code from one set to the enum's
    /// zero value.
    /// </summary>
    public Generic_error_code Err_code { get; set; }

    public Schedule_store_error() {
    }

    public Schedule_store_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot)
    {
      // Becomes true only when field 1 arrives as I32; skipped or unknown fields leave it false.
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
      // Checked after the struct is fully read. A message with only unknown fields therefore
      // decodes to the end and then throws.
      if (!isset_err_code) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Schedule_store_error");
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
      StringBuilder __sb = new StringBuilder("Schedule_store_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
