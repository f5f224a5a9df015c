using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class User_rule_reference_check : TBase
  {

    public bool Terminal { get; set; }

    public bool Smart_card { get; set; }

    public User_rule_reference_check() {
    }

    public User_rule_reference_check(bool terminal, bool smart_card) : this() {
      this.Terminal = terminal;
      this.Smart_card = smart_card;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_terminal = false;
      bool isset_smart_card = false;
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
            if (field.Type == TType.Bool) {
              Terminal = iprot.ReadBool();
              isset_terminal = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Smart_card = iprot.ReadBool();
              isset_smart_card = true;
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
      if (!isset_terminal)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_smart_card)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("User_rule_reference_check");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "terminal";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Terminal);
      oprot.WriteFieldEnd();
      field.Name = "smart_card";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Smart_card);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("User_rule_reference_check(");
      __sb.Append(", Terminal: ");
      __sb.Append(Terminal);
      __sb.Append(", Smart_card: ");
      __sb.Append(Smart_card);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
