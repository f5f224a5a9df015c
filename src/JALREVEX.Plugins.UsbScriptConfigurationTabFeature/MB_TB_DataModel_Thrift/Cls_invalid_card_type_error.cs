#pragma warning disable 1591

namespace MB_TB_DataModel_Thrift
{
  using System;
	using System.Text;
	using Thrift;
	using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;
  
  /// <summary>
  /// Invalid card in sdesfire auth
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public partial class Cls_invalid_card_type_error : TException, TBase {
    public Generic_error_code Err_code { get; set; }

    public Cls_invalid_card_type_error() {
    }

    public Cls_invalid_card_type_error(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    public void Read (TProtocol iprot) {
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
      TStruct struc = new TStruct("Cls_invalid_card_type_error");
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
      StringBuilder __sb = new StringBuilder("Cls_invalid_card_type_error(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 1591
