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
  public class User_rule_trigger_check : TBase
  {
    private bool _contactless;
    private bool _keyboard;

    public bool Finger_bio { get; set; }

    public bool Contactless
    {
      get
      {
        return _contactless;
      }
      set
      {
        __isset.contactless = true;
        this._contactless = value;
      }
    }

    public bool Keyboard
    {
      get
      {
        return _keyboard;
      }
      set
      {
        __isset.keyboard = true;
        this._keyboard = value;
      }
    }

    public bool External_port { get; set; }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool contactless;
      public bool keyboard;
    }

    public User_rule_trigger_check() {
    }

    public User_rule_trigger_check(bool finger_bio, bool external_port) : this() {
      this.Finger_bio = finger_bio;
      this.External_port = external_port;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_finger_bio = false;
      bool isset_external_port = false;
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
              Finger_bio = iprot.ReadBool();
              isset_finger_bio = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Contactless = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              Keyboard = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              External_port = iprot.ReadBool();
              isset_external_port = true;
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
      if (!isset_finger_bio)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_external_port)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("User_rule_trigger_check");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "finger_bio";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Finger_bio);
      oprot.WriteFieldEnd();
      if (__isset.contactless) {
        field.Name = "contactless";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Contactless);
        oprot.WriteFieldEnd();
      }
      if (__isset.keyboard) {
        field.Name = "keyboard";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Keyboard);
        oprot.WriteFieldEnd();
      }
      field.Name = "external_port";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(External_port);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("User_rule_trigger_check(");
      __sb.Append(", Finger_bio: ");
      __sb.Append(Finger_bio);
      if (__isset.contactless) {
        __sb.Append(", Contactless: ");
        __sb.Append(Contactless);
      }
      if (__isset.keyboard) {
        __sb.Append(", Keyboard: ");
        __sb.Append(Keyboard);
      }
      __sb.Append(", External_port: ");
      __sb.Append(External_port);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
