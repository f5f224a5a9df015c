/*
 * Holds four optional export settings and converts them to and from a Thrift protocol stream. Each
 * property setter marks a flag in __isset, and Read fills the object through those same setters,
 * so any field read from the stream counts as set. Write and ToString output only fields whose
 * flag is true, and the two strings only when they are also non-null. An instance made with the
 * empty constructor therefore writes nothing but a field stop.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public class Data_export_options : TBase
{
    private Data_export_type _data_export_type;
    private string _filepath_UTF8;
    private string _passphrase_UTF8;
    private Cls_card_type _key_type;

    /// <summary>
    /// One flag per field, all false by default. A flag turns true on any assignment, even null or
    /// the enum's default value, and nothing in this class sets it back to false.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool data_export_type;
        public bool filepath_UTF8;
        public bool passphrase_UTF8;
        public bool key_type;
    }

    /// <summary>
    /// 
    /// <seealso cref="Data_export_type"/>
    /// </summary>
    public Data_export_type Data_export_type
    {
        get
        {
            return _data_export_type;
        }
        set
        {
            __isset.data_export_type = true;
            this._data_export_type = value;
        }
    }

    public string Filepath_UTF8
    {
        get
        {
            return _filepath_UTF8;
        }
        set
        {
            __isset.filepath_UTF8 = true;
            this._filepath_UTF8 = value;
        }
    }

    /// <summary>
    /// Not all export types support passphrase protection, so this is optional
    /// </summary>
    public string Passphrase_UTF8
    {
        get
        {
            return _passphrase_UTF8;
        }
        set
        {
            __isset.passphrase_UTF8 = true;
            this._passphrase_UTF8 = value;
        }
    }

    /// <summary>
    /// 
    /// <seealso cref="Cls_card_type"/>
    /// </summary>
    public Cls_card_type Key_type
    {
        get
        {
            return _key_type;
        }
        set
        {
            __isset.key_type = true;
            this._key_type = value;
        }
    }


    /// <summary>
    /// This is a public value-type field, so callers can read or clear flags directly. Write and
    /// ToString check these flags rather than comparing values with defaults.
    /// </summary>
    public Isset __isset;

    public Data_export_options() {
    }

    /// <summary>
    /// Reads fields until a Stop marker, matching on numeric ID rather than name. An unknown ID, or
    /// a known ID with an unexpected wire type, is skipped instead of failing. Flags are not
    /// cleared first, so reading into a used instance keeps earlier values for fields missing from
    /// the stream.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              // The cast accepts any 32-bit value, including numbers with no named member in the
              // enum.
              Data_export_type = (Data_export_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Filepath_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Passphrase_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Key_type = (Cls_card_type)iprot.ReadI32();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Data_export_options");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // IDs 1 to 4 must match Read's cases. The single TField is reused, and each block overwrites
      // its name, type and ID before writing.
      if (__isset.data_export_type) {
        field.Name = "data_export_type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Data_export_type);
        oprot.WriteFieldEnd();
      }
      // A string assigned null still has its flag set, so the null check keeps it out of the
      // output.
      if (Filepath_UTF8 != null && __isset.filepath_UTF8) {
        field.Name = "filepath_UTF8";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Filepath_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Passphrase_UTF8 != null && __isset.passphrase_UTF8) {
        field.Name = "passphrase_UTF8";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Passphrase_UTF8);
        oprot.WriteFieldEnd();
      }
      if (__isset.key_type) {
        field.Name = "key_type";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Key_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Data_export_options(");
      // __first puts a comma before every printed field except the first. With only Filepath_UTF8
      // set to "a", the result is Data_export_options(Filepath_UTF8: a).
      bool __first = true;
      if (__isset.data_export_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Data_export_type: ");
        __sb.Append(Data_export_type);
      }
      if (Filepath_UTF8 != null && __isset.filepath_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Filepath_UTF8: ");
        __sb.Append(Filepath_UTF8);
      }
      if (Passphrase_UTF8 != null && __isset.passphrase_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Passphrase_UTF8: ");
        __sb.Append(Passphrase_UTF8);
      }
      if (__isset.key_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Key_type: ");
        __sb.Append(Key_type);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

}
