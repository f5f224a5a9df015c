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
  public class User_rule_control_check : TBase
  {
    private bool _PIN_control;
    private  User_access_face_auth_rule _user_face_auth_rule_control;
    private bool _job_code_control;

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

    public bool Finger_bio_control { get; set; }

    public  User_access_face_auth_rule User_face_auth_rule_control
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

    public bool Job_code_control
    {
      get
      {
        return _job_code_control;
      }
      set
      {
        __isset.job_code_control = true;
        this._job_code_control = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool PIN_control;
      public bool user_face_auth_rule_control;
      public bool job_code_control;
    }

    public User_rule_control_check() {
    }

    public User_rule_control_check(bool finger_bio_control) : this() {
      this.Finger_bio_control = finger_bio_control;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_finger_bio_control = false;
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
              User_face_auth_rule_control = (User_access_face_auth_rule)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Job_code_control = iprot.ReadBool();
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
      if (__isset.job_code_control) {
        field.Name = "job_code_control";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Job_code_control);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("User_rule_control_check(");
      bool __first = true;
      if (__isset.PIN_control) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PIN_control: ");
        __sb.Append(PIN_control);
      }
      if(!__first) { __sb.Append(", "); }
      __sb.Append("Finger_bio_control: ");
      __sb.Append(Finger_bio_control);
      if (__isset.user_face_auth_rule_control) {
        __sb.Append(", User_face_auth_rule_control: ");
        __sb.Append(User_face_auth_rule_control);
      }
      if (__isset.job_code_control) {
        __sb.Append(", Job_code_control: ");
        __sb.Append(Job_code_control);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
