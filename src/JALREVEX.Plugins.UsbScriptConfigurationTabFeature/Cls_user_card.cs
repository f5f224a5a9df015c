/*
 * Carries one user's card record and converts it to and from the Thrift wire format. Read walks
 * the incoming fields until a Stop marker, places each by its numeric ID and skips any field whose
 * ID or type it does not expect. It then rejects the record if the user ID or card mode never
 * arrived. Write always emits those two fields, and emits each optional field only when its value
 * is non-null and its flag in __isset is set. Every optional setter sets that flag, so assigning a
 * property, directly or through Read, is what makes it eligible for output; ToString follows the
 * same inclusion rule.
 */
using System;
using System.Text;
using Thrift;
using System.Linq;
using Thrift.Protocol;

[Serializable]
public class Cls_user_card : TBase
{
  private byte[] _template_1;
  private byte[] _template_2;
  private byte[] _pin_code;
  private byte[] _biopin_code;
  private string _user_name_UTF8;
  private Date_time _expiry_date;
  private byte[] _duress_template;

  /// <summary>
  /// User ID and card mode are required, so they have no __isset flag and Write always emits them.
  /// </summary>
  public string User_ID_UTF8
  {
    get; set;
  }

  public Cls_card_mode Card_mode
  {
    get; set;
  }

  /// <summary>
  /// Every optional setter marks its __isset flag even when the assigned value is null; Write and
  /// ToString still leave the field out in that case because they also test for null.
  /// </summary>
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


  /// <summary>
  /// Holds one flag per optional field, all false on a new instance. Nothing in this class clears
  /// them, so once set, a field stays eligible for writing for the life of the object.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset
  {
    public bool template_1;
    public bool template_2;
    public bool pin_code;
    public bool biopin_code;
    public bool user_name_UTF8;
    public bool expiry_date;
    public bool duress_template;
  }

  public Cls_user_card() {
  }

  public Cls_user_card(string user_ID_UTF8, Cls_card_mode card_mode) : this() {
    this.User_ID_UTF8 = user_ID_UTF8;
    this.Card_mode = card_mode;
  }

  public void Read (TProtocol iprot)
  {
    // These local flags track only the two required fields; the optional fields are tracked by
    // their setters instead.
    bool isset_user_ID_UTF8 = false;
    bool isset_card_mode = false;
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Fields may arrive in any order; the ID, not the position, decides where a value goes.
      // Example: ID 3 with type String fills Template_1, while ID 3 with type I32 is skipped,
      // leaving Template_1 null with its flag false.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            User_ID_UTF8 = iprot.ReadString();
            isset_user_ID_UTF8 = true;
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
            // A fresh Date_time is created and handed the same protocol, so it reads the nested
            // struct before the outer loop continues.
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
        // Unknown IDs are skipped according to their type, so records that carry extra fields
        // still parse; for example, a field with ID 10 is consumed and ignored.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // These checks run only after the whole struct is consumed, so a record missing a required
    // field is read to its end before the exception is thrown. Properties already assigned by then
    // keep their values.
    if (!isset_user_ID_UTF8)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_card_mode)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    // One TField instance is reused for every field, so its name, type and ID must all be reset
    // before each WriteFieldBegin.
    TStruct struc = new TStruct("Cls_user_card");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "user_ID_UTF8";
    field.Type = TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(User_ID_UTF8);
    oprot.WriteFieldEnd();
    field.Name = "card_mode";
    field.Type = TType.I32;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32((int)Card_mode);
    oprot.WriteFieldEnd();
    // Optional fields are written in ascending ID order, 3 to 9, using the same IDs and types that
    // Read matches on.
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
    // The Stop marker is what ends Read's loop on the receiving side; without it, a reader would
    // run past the end of the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Cls_user_card(");
    __sb.Append(", User_ID_UTF8: ");
    __sb.Append(User_ID_UTF8);
    __sb.Append(", Card_mode: ");
    __sb.Append(Card_mode);
    // Optional parts are appended under the same non-null and flag test that Write uses, so the
    // text lists the same fields Write would serialize.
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
    __sb.Append(")");
    return __sb.ToString();
  }

}
