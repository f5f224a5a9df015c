using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Cls_user_card : TBase
  {
    private string _user_ID_UTF8;
    private byte[] _template_1;
    private byte[] _template_2;
    private byte[] _pin_code;
    private byte[] _biopin_code;
    private string _user_name_UTF8;
    private Date_time _expiry_date;
    private byte[] _duress_template;
    private List<User_templates> _templates;

    public string User_ID_UTF8
    {
      get
      {
        return _user_ID_UTF8;
      }
      set
      {
        __isset.user_ID_UTF8 = true;
        this._user_ID_UTF8 = value;
      }
    }

    public Cls_card_mode Card_mode { get; set; }

    public byte[] Template_1
    {
      get
      {
        return _template_1;
      }
      set
      {
        __isset.template_1 = true;
        this._template_1 = value;
      }
    }

    public byte[] Template_2
    {
      get
      {
        return _template_2;
      }
      set
      {
        __isset.template_2 = true;
        this._template_2 = value;
      }
    }

    public byte[] Pin_code
    {
      get
      {
        return _pin_code;
      }
      set
      {
        __isset.pin_code = true;
        this._pin_code = value;
      }
    }

    public byte[] Biopin_code
    {
      get
      {
        return _biopin_code;
      }
      set
      {
        __isset.biopin_code = true;
        this._biopin_code = value;
      }
    }

    public string User_name_UTF8
    {
      get
      {
        return _user_name_UTF8;
      }
      set
      {
        __isset.user_name_UTF8 = true;
        this._user_name_UTF8 = value;
      }
    }

    public Date_time Expiry_date
    {
      get
      {
        return _expiry_date;
      }
      set
      {
        __isset.expiry_date = true;
        this._expiry_date = value;
      }
    }

    public byte[] Duress_template
    {
      get
      {
        return _duress_template;
      }
      set
      {
        __isset.duress_template = true;
        this._duress_template = value;
      }
    }

    public List<User_templates> Templates
    {
      get
      {
        return _templates;
      }
      set
      {
        __isset.templates = true;
        this._templates = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset
    {
      public bool user_ID_UTF8;
      public bool template_1;
      public bool template_2;
      public bool pin_code;
      public bool biopin_code;
      public bool user_name_UTF8;
      public bool expiry_date;
      public bool duress_template;
      public bool templates;
    }

    public Cls_user_card() {
    }

    public Cls_user_card(Cls_card_mode card_mode) : this() {
      this.Card_mode = card_mode;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_card_mode = false;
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
            if (field.Type == TType.String) {
              User_ID_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Card_mode = (Cls_card_mode)iprot.ReadI32();
              isset_card_mode = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Template_1 = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Template_2 = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Pin_code = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Biopin_code = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              User_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              Expiry_date = new Date_time();
              Expiry_date.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Duress_template = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                Templates = new List<User_templates>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  User_templates _elem2;
                  _elem2 = new User_templates();
                  _elem2.Read(iprot);
                  Templates.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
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
      if (!isset_card_mode)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Cls_user_card");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (User_ID_UTF8 != null && __isset.user_ID_UTF8) {
        field.Name = "user_ID_UTF8";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_ID_UTF8);
        oprot.WriteFieldEnd();
      }
      field.Name = "card_mode";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Card_mode);
      oprot.WriteFieldEnd();
      if (Template_1 != null && __isset.template_1) {
        field.Name = "template_1";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Template_1);
        oprot.WriteFieldEnd();
      }
      if (Template_2 != null && __isset.template_2) {
        field.Name = "template_2";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Template_2);
        oprot.WriteFieldEnd();
      }
      if (Pin_code != null && __isset.pin_code) {
        field.Name = "pin_code";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Pin_code);
        oprot.WriteFieldEnd();
      }
      if (Biopin_code != null && __isset.biopin_code) {
        field.Name = "biopin_code";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Biopin_code);
        oprot.WriteFieldEnd();
      }
      if (User_name_UTF8 != null && __isset.user_name_UTF8) {
        field.Name = "user_name_UTF8";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Expiry_date != null && __isset.expiry_date) {
        field.Name = "expiry_date";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Expiry_date.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Duress_template != null && __isset.duress_template) {
        field.Name = "duress_template";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Duress_template);
        oprot.WriteFieldEnd();
      }
      if (Templates != null && __isset.templates) {
        field.Name = "templates";
        field.Type = TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Templates.Count));
          foreach (User_templates _iter3 in Templates)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Cls_user_card(");
      bool __first = true;
      if (User_ID_UTF8 != null && __isset.user_ID_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("User_ID_UTF8: ");
        __sb.Append(User_ID_UTF8);
      }
      if(!__first) { __sb.Append(", "); }
      __sb.Append("Card_mode: ");
      __sb.Append(Card_mode);
      if (Template_1 != null && __isset.template_1) {
        __sb.Append(", Template_1: ");
        __sb.Append(Template_1);
      }
      if (Template_2 != null && __isset.template_2) {
        __sb.Append(", Template_2: ");
        __sb.Append(Template_2);
      }
      if (Pin_code != null && __isset.pin_code) {
        __sb.Append(", Pin_code: ");
        __sb.Append(Pin_code);
      }
      if (Biopin_code != null && __isset.biopin_code) {
        __sb.Append(", Biopin_code: ");
        __sb.Append(Biopin_code);
      }
      if (User_name_UTF8 != null && __isset.user_name_UTF8) {
        __sb.Append(", User_name_UTF8: ");
        __sb.Append(User_name_UTF8);
      }
      if (Expiry_date != null && __isset.expiry_date) {
        __sb.Append(", Expiry_date: ");
        __sb.Append(Expiry_date== null ? "<null>" : Expiry_date.ToString());
      }
      if (Duress_template != null && __isset.duress_template) {
        __sb.Append(", Duress_template: ");
        __sb.Append(Duress_template);
      }
      if (Templates != null && __isset.templates) {
        __sb.Append(", Templates: ");
        __sb.Append(Templates);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
