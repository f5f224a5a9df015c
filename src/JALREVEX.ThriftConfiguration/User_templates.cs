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
  public class User_templates : TBase
  {
    private sbyte _template_number;
    private short _template_quality;
    private  Biofinger_status _finger_status;

    public  Biofinger_template_type Template_type { get; set; }

    public byte[] Template_data { get; set; }

    public sbyte Template_number
    {
      get
      {
        return _template_number;
      }
      set
      {
        __isset.template_number = true;
        this._template_number = value;
      }
    }

    public short Template_quality
    {
      get
      {
        return _template_quality;
      }
      set
      {
        __isset.template_quality = true;
        this._template_quality = value;
      }
    }

    public  Biofinger_status Finger_status
    {
      get
      {
        return _finger_status;
      }
      set
      {
        __isset.finger_status = true;
        this._finger_status = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool template_number;
      public bool template_quality;
      public bool finger_status;
    }

    public User_templates() {
    }

    public User_templates(JALREVEX.ThriftConfiguration.Biofinger_template_type template_type, byte[] template_data) : this() {
      this.Template_type = template_type;
      this.Template_data = template_data;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_template_type = false;
      bool isset_template_data = false;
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
              Template_type = (Biofinger_template_type)iprot.ReadI32();
              isset_template_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Template_data = iprot.ReadBinary();
              isset_template_data = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Byte) {
              Template_number = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I16) {
              Template_quality = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Finger_status = (Biofinger_status)iprot.ReadI32();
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
      if (!isset_template_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_template_data)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("User_templates");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "template_type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Template_type);
      oprot.WriteFieldEnd();
      field.Name = "template_data";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBinary(Template_data);
      oprot.WriteFieldEnd();
      if (__isset.template_number) {
        field.Name = "template_number";
        field.Type = TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Template_number);
        oprot.WriteFieldEnd();
      }
      if (__isset.template_quality) {
        field.Name = "template_quality";
        field.Type = TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Template_quality);
        oprot.WriteFieldEnd();
      }
      if (__isset.finger_status) {
        field.Name = "finger_status";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Finger_status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("User_templates(");
      __sb.Append(", Template_type: ");
      __sb.Append(Template_type);
      __sb.Append(", Template_data: ");
      __sb.Append(Template_data);
      if (__isset.template_number) {
        __sb.Append(", Template_number: ");
        __sb.Append(Template_number);
      }
      if (__isset.template_quality) {
        __sb.Append(", Template_quality: ");
        __sb.Append(Template_quality);
      }
      if (__isset.finger_status) {
        __sb.Append(", Finger_status: ");
        __sb.Append(Finger_status);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
