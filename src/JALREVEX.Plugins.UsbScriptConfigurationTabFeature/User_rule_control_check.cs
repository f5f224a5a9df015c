/*
 * Holds three access-check settings and serializes them with Thrift. Finger_bio_control is
 * required, while PIN_control and User_face_auth_rule_control are optional and tracked by __isset
 * flags that their setters raise. Write and ToString include an optional field only when its flag
 * is set, and Read fails when field 2 is absent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class User_rule_control_check : TBase
{
  private bool _PIN_control;
  private User_access_face_auth_rule _user_face_auth_rule_control;

  public bool PIN_control
  {
    get
    {
      return _PIN_control;
    }
    set
    {
      __isset.PIN_control = true;
      this._PIN_control = value;
    }
  }

  /// <summary>
  /// Required field 2 has no flag and is always written; the parameterless constructor leaves it
  /// false, and false is then sent.
  /// </summary>
  public bool Finger_bio_control { get; set; }

  public User_access_face_auth_rule User_face_auth_rule_control
  {
    get
    {
      return _user_face_auth_rule_control;
    }
    set
    {
      __isset.user_face_auth_rule_control = true;
      this._user_face_auth_rule_control = value;
    }
  }


  /// <summary>
  /// Clearing a flag drops that field from Write and ToString output, while its stored value stays
  /// in place.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool PIN_control;
    public bool user_face_auth_rule_control;
  }

  public User_rule_control_check() {
  }

  public User_rule_control_check(bool finger_bio_control) : this() {
    this.Finger_bio_control = finger_bio_control;
  }

  public void Read (TProtocol iprot)
  {
    // Only the required field needs a local flag, because the optional properties record their
    // presence when Read assigns them.
    bool isset_finger_bio_control = false;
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
          if (field.Type == TType.Bool) {
            PIN_control = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Finger_bio_control = iprot.ReadBool();
            isset_finger_bio_control = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            // The cast keeps any integer, so values outside User_access_face_auth_rule's defined
            // members pass through unchanged.
            User_face_auth_rule_control = (User_access_face_auth_rule)iprot.ReadI32();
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
    if (!isset_finger_bio_control)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Fields go out in ID order 1, 2, 3. With PIN unset and the face rule set, the output holds
  /// fields 2 and 3, then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("User_rule_control_check");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.PIN_control) {
      field.Name = "PIN_control";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(PIN_control);
      oprot.WriteFieldEnd();
    }
    field.Name = "finger_bio_control";
    field.Type = TType.Bool;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteBool(Finger_bio_control);
    oprot.WriteFieldEnd();
    if (__isset.user_face_auth_rule_control) {
      field.Name = "user_face_auth_rule_control";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)User_face_auth_rule_control);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("User_rule_control_check(");
    // first records whether a separator is needed. Only PIN can precede Finger_bio_control, and
    // the face rule always follows it, so that field uses a fixed leading comma. For example, PIN
    // true, finger false and face unset give User_rule_control_check(PIN_control: True,
    // Finger_bio_control: False).
    bool first = true;
    if (__isset.PIN_control) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("PIN_control: ");
      __sb.Append(PIN_control);
    }
    if(!first) { __sb.Append(", "); }
    __sb.Append("Finger_bio_control: ");
    __sb.Append(Finger_bio_control);
    if (__isset.user_face_auth_rule_control) {
      __sb.Append(", User_face_auth_rule_control: ");
      __sb.Append(User_face_auth_rule_control);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}
