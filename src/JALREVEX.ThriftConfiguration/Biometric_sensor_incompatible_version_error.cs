/*
 * An exception that carries one required text field and is also a Thrift struct, so it can be
 * serialized and read back like the other types. Read requires field 1 with the String wire type,
 * and Write always emits it.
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
  public class Biometric_sensor_incompatible_version_error : TException, TBase
  {

    /// <summary>
    /// Field 1. The constructor only sets this property and passes nothing to the base exception,
    /// so Message does not contain this text.
    /// </summary>
    public string What_UTF8 { get; set; }

    public Biometric_sensor_incompatible_version_error() {
    }

    public Biometric_sensor_incompatible_version_error(string what_UTF8) : this() {
      this.What_UTF8 = what_UTF8;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_what_UTF8 = false;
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
          // A field 1 with another wire type is skipped, leaving isset_what_UTF8 false, so the
          // check after the loop throws INVALID_DATA.
          case 1:
            if (field.Type == TType.String) {
              What_UTF8 = iprot.ReadString();
              isset_what_UTF8 = true;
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
      if (!isset_what_UTF8)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Biometric_sensor_incompatible_version_error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "what_UTF8";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(What_UTF8);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The output lists only What_UTF8.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Biometric_sensor_incompatible_version_error(");
      __sb.Append(", What_UTF8: ");
      __sb.Append(What_UTF8);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
