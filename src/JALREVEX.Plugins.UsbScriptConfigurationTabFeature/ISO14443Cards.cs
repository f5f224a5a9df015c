/*
 * Describes a contactless card by its ISO 14443 layer and type, its serial number bytes and a user
 * ID string, and converts it to and from the Thrift wire format. All four fields are required:
 * Write emits each of them unconditionally in ID order 1 to 4. Read accepts them in any order,
 * skips fields with an unexpected ID or type, and throws if any of the four never arrived. Unlike
 * Cls_user_card, there are no optional fields and no __isset tracking.
 */
using Thrift.Protocol;
using System;
using System.Text;
using Thrift;

/// <summary>
/// Members take the default values 0 to 3 in declaration order, and that integer is what goes on
/// the wire, so reordering the members changes the encoding.
/// </summary>
public enum Cls_iso14443_layer{
    CLASS_14443_1,
    CLASS_14443_2,
    CLASS_14443_3,
    CLASS_14443_4,
}

/// <summary>
/// Encoded the same way: _14443_A is 0, _14443_B is 1 and _14443_B_PRIME is 2.
/// </summary>
public enum Cls_iso14443_type{
    _14443_A,
    _14443_B,
    _14443_B_PRIME,
}

[Serializable]
public class Cls_iso14443_card : TBase
{
  public Cls_iso14443_layer Iso14443_layer { get; set; }

  public Cls_iso14443_type Iso14443_type { get; set; }

  public byte[] Serial_number { get; set; }

  public string User_id_string { get; set; }

  public Cls_iso14443_card() {
  }

  public Cls_iso14443_card(Cls_iso14443_layer iso14443_layer, Cls_iso14443_type iso14443_type, byte[] serial_number, string user_id_string) : this() {
    this.Iso14443_layer = iso14443_layer;
    this.Iso14443_type = iso14443_type;
    this.Serial_number = serial_number;
    this.User_id_string = user_id_string;
  }

  public void Read (TProtocol iprot)
  {
    bool isset_iso14443_layer = false;
    bool isset_iso14443_type = false;
    bool isset_serial_number = false;
    bool isset_user_id_string = false;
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
            // Casting the read integer accepts values outside the declared members without error;
            // for example, 7 becomes an unnamed layer value.
            Iso14443_layer = (Cls_iso14443_layer)iprot.ReadI32();
            isset_iso14443_layer = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            // Example: ID 2 with type I32 and value 1 sets Iso14443_type to _14443_B.
            Iso14443_type = (Cls_iso14443_type)iprot.ReadI32();
            isset_iso14443_type = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Serial_number = iprot.ReadBinary();
            isset_serial_number = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            User_id_string = iprot.ReadString();
            isset_user_id_string = true;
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
    // All four checks raise the same INVALID_DATA error, so the exception does not say which field
    // was missing.
    if (!isset_iso14443_layer)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_iso14443_type)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_serial_number)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_user_id_string)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Cls_iso14443_card");
    oprot.WriteStructBegin(struc);
    // The single TField is refilled before each field, keeping its name, type and ID in step with
    // what Read matches on.
    TField field = new TField();
    field.Name = "iso14443_layer";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32((int)Iso14443_layer);
    oprot.WriteFieldEnd();
    field.Name = "iso14443_type";
    field.Type = TType.I32;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32((int)Iso14443_type);
    oprot.WriteFieldEnd();
    field.Name = "serial_number";
    field.Type = TType.String;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    oprot.WriteBinary(Serial_number);
    oprot.WriteFieldEnd();
    field.Name = "user_id_string";
    field.Type = TType.String;
    field.ID = 4;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(User_id_string);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Cls_iso14443_card(");
    __sb.Append(", Iso14443_layer: ");
    __sb.Append(Iso14443_layer);
    __sb.Append(", Iso14443_type: ");
    __sb.Append(Iso14443_type);
    __sb.Append(", Serial_number: ");
    __sb.Append(Serial_number);
    __sb.Append(", User_id_string: ");
    __sb.Append(User_id_string);
    __sb.Append(")");
    return __sb.ToString();
  }

}
