// Config_inexistent_parameter_error, taken from 042 FactoryCommands.cs (global namespace, a file left out of the build).
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// Thrift exception struct holding an error code and a parameter name. Read and Write use the
  /// same layout: field id 1 is an I32 code and field id 2 is a string name.
  /// </summary>
  [Serializable]
  public class Config_inexistent_parameter_error : TException, TBase
  {
    public Generic_error_code Err_code { get; set; }

    public string Parameter_name_UTF8 { get; set; }

    public Config_inexistent_parameter_error()
    {
    }

    public Config_inexistent_parameter_error(Generic_error_code err_code, string parameter_name_UTF8) : this()
    {
      this.Err_code = err_code;
      this.Parameter_name_UTF8 = parameter_name_UTF8;
    }

    /// <summary>
    /// Reads fields until the Stop marker. A known id with an unexpected wire type, or any unknown
    /// id, is skipped rather than rejected, so extra or retyped fields from a sender do not stop
    /// decoding.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Both flags must be true once the struct ends. If either field never arrived,
      // TProtocolException with INVALID_DATA is thrown after the whole struct has been consumed.
      bool isset_err_code = false;
      bool isset_parameter_name_UTF8 = false;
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
              // The raw int is cast straight to the enum, so a code with no named member still
              // loads as that numeric value.
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Parameter_name_UTF8 = iprot.ReadString();
              isset_parameter_name_UTF8 = true;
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
      if (!isset_parameter_name_UTF8)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes both fields every time, in id order, then the Stop marker that ends the loop in Read.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Config_inexistent_parameter_error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      field.Name = "parameter_name_UTF8";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Parameter_name_UTF8);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Config_inexistent_parameter_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(", Parameter_name_UTF8: ");
      __sb.Append(Parameter_name_UTF8);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
