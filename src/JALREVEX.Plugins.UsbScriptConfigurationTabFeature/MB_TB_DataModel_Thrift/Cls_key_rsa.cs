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
  /// RSA key
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public partial class Cls_key_rsa : TBase
  {
    private byte[] _private_exp;
    private byte[] _modulo;
    private byte[] _public_exp;
    private int _validity_duration;
    private int _version;

    public sbyte Index { get; set; }

    public byte[] Private_exp
    {
      get
      {
        return _private_exp;
      }
      set
      {
        __isset.private_exp = true;
        this._private_exp = value;
      }
    }

    public byte[] Modulo
    {
      get
      {
        return _modulo;
      }
      set
      {
        __isset.modulo = true;
        this._modulo = value;
      }
    }

    public byte[] Public_exp
    {
      get
      {
        return _public_exp;
      }
      set
      {
        __isset.public_exp = true;
        this._public_exp = value;
      }
    }

    public Date_time Validity_start { get; set; }

    public int Validity_duration
    {
      get
      {
        return _validity_duration;
      }
      set
      {
        __isset.validity_duration = true;
        this._validity_duration = value;
      }
    }

    public int Version
    {
      get
      {
        return _version;
      }
      set
      {
        __isset.version = true;
        this._version = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool private_exp;
      public bool modulo;
      public bool public_exp;
      public bool validity_duration;
      public bool version;
    }

    public Cls_key_rsa() {
    }

    public Cls_key_rsa(sbyte index, Date_time validity_start) : this() {
      this.Index = index;
      this.Validity_start = validity_start;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_index = false;
      bool isset_validity_start = false;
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
            if (field.Type == TType.Byte) {
              Index = iprot.ReadByte();
              isset_index = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Private_exp = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Modulo = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Public_exp = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Validity_start = new Date_time();
              Validity_start.Read(iprot);
              isset_validity_start = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Validity_duration = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Version = iprot.ReadI32();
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
      if (!isset_index)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_validity_start)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Cls_key_rsa");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "index";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Index);
      oprot.WriteFieldEnd();
      if (Private_exp != null && __isset.private_exp) {
        field.Name = "private_exp";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Private_exp);
        oprot.WriteFieldEnd();
      }
      if (Modulo != null && __isset.modulo) {
        field.Name = "modulo";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Modulo);
        oprot.WriteFieldEnd();
      }
      if (Public_exp != null && __isset.public_exp) {
        field.Name = "public_exp";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Public_exp);
        oprot.WriteFieldEnd();
      }
      field.Name = "validity_start";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Validity_start.Write(oprot);
      oprot.WriteFieldEnd();
      if (__isset.validity_duration) {
        field.Name = "validity_duration";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Validity_duration);
        oprot.WriteFieldEnd();
      }
      if (__isset.version) {
        field.Name = "version";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Cls_key_rsa(");
      __sb.Append(", Index: ");
      __sb.Append(Index);
      if (Private_exp != null && __isset.private_exp) {
        __sb.Append(", Private_exp: ");
        __sb.Append(Private_exp);
      }
      if (Modulo != null && __isset.modulo) {
        __sb.Append(", Modulo: ");
        __sb.Append(Modulo);
      }
      if (Public_exp != null && __isset.public_exp) {
        __sb.Append(", Public_exp: ");
        __sb.Append(Public_exp);
      }
      __sb.Append(", Validity_start: ");
      __sb.Append(Validity_start== null ? "<null>" : Validity_start.ToString());
      if (__isset.validity_duration) {
        __sb.Append(", Validity_duration: ");
        __sb.Append(Validity_duration);
      }
      if (__isset.version) {
        __sb.Append(", Version: ");
        __sb.Append(Version);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 1591
