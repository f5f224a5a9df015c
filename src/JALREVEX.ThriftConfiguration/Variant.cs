/*
 * Holds up to eight typed values, one per Thrift field ID from 1 to 8, and each setter raises its
 * __isset flag so Write and ToString know what to emit. Nothing limits the object to a single
 * value: every flagged field is written, in ID order. Read has no required field, so an empty
 * struct from the wire yields a Variant with no flags set.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Variant container
/// </summary>
[Serializable]
public class Variant : TBase
{
  /// <summary>
  /// Backing fields keep their last value even when a flag is cleared. For example, clearing
  /// __isset.int32_value after setting 5 hides the 5 from Write and ToString without erasing it.
  /// </summary>
  private sbyte _byte_value;
  private short _int16_value;
  private int _int32_value;
  private long _int64_value;
  private double _double_value;
  private bool _bool_value;
  private string _UTF8string_value;
  private byte[] _binary_value;

  /// <summary>
  /// Getters return defaults such as 0, false or null for members whose flag is false, so the flag,
  /// not the value, tells whether a member is present.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool byte_value;
    public bool int16_value;
    public bool int32_value;
    public bool int64_value;
    public bool double_value;
    public bool bool_value;
    public bool UTF8string_value;
    public bool binary_value;
  }

  public sbyte Byte_value
  {
    get
    {
      return _byte_value;
    }
    set
    {
      __isset.byte_value = true;
      this._byte_value = value;
    }
  }

  public short Int16_value
  {
    get
    {
      return _int16_value;
    }
    set
    {
      __isset.int16_value = true;
      this._int16_value = value;
    }
  }

  public int Int32_value
  {
    get
    {
      return _int32_value;
    }
    set
    {
      __isset.int32_value = true;
      this._int32_value = value;
    }
  }

  public long Int64_value
  {
    get
    {
      return _int64_value;
    }
    set
    {
      __isset.int64_value = true;
      this._int64_value = value;
    }
  }

  public double Double_value
  {
    get
    {
      return _double_value;
    }
    set
    {
      __isset.double_value = true;
      this._double_value = value;
    }
  }

  public bool Bool_value
  {
    get
    {
      return _bool_value;
    }
    set
    {
      __isset.bool_value = true;
      this._bool_value = value;
    }
  }

  /// <summary>
  /// Setting this to null still raises the flag, but Write and ToString skip field 7 while the
  /// value is null.
  /// </summary>
  public string UTF8string_value
  {
    get
    {
      return _UTF8string_value;
    }
    set
    {
      __isset.UTF8string_value = true;
      this._UTF8string_value = value;
    }
  }

  /// <summary>
  /// The array reference is stored as given, so later changes to the caller's array show up in what
  /// Write sends.
  /// </summary>
  public byte[] Binary_value
  {
    get
    {
      return _binary_value;
    }
    set
    {
      __isset.binary_value = true;
      this._binary_value = value;
    }
  }

  public Variant() {
  }

  /// <summary>
  /// Assigns each known field through its setter, which raises the flag. Nothing is cleared first,
  /// so reading into a reused object leaves flags from earlier assignments still true.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
            // Field 1 travels as a Thrift Byte and is stored as sbyte, which gives a range of -128
            // to 127.
            Byte_value = iprot.ReadByte();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I16) {
            Int16_value = iprot.ReadI16();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Int32_value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I64) {
            Int64_value = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Double) {
            Double_value = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Bool_value = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          // Fields 7 and 8 share the String wire type; only the ID decides whether ReadString
          // decodes text or ReadBinary keeps raw bytes.
          if (field.Type == TType.String) {
            UTF8string_value = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Binary_value = iprot.ReadBinary();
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

  /// <summary>
  /// The single TField is reused, so each block sets Name, Type and ID afresh. With Int32_value 5
  /// and Bool_value true, the output holds field 3 with 5, field 6 with true, then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Variant");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.byte_value) {
      field.Name = "byte_value";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Byte_value);
      oprot.WriteFieldEnd();
    }
    if (__isset.int16_value) {
      field.Name = "int16_value";
      field.Type = TType.I16;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI16(Int16_value);
      oprot.WriteFieldEnd();
    }
    if (__isset.int32_value) {
      field.Name = "int32_value";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Int32_value);
      oprot.WriteFieldEnd();
    }
    if (__isset.int64_value) {
      field.Name = "int64_value";
      field.Type = TType.I64;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Int64_value);
      oprot.WriteFieldEnd();
    }
    if (__isset.double_value) {
      field.Name = "double_value";
      field.Type = TType.Double;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Double_value);
      oprot.WriteFieldEnd();
    }
    if (__isset.bool_value) {
      field.Name = "bool_value";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Bool_value);
      oprot.WriteFieldEnd();
    }
    // The null test means a flagged but null string is left out instead of being passed to
    // WriteString.
    if (UTF8string_value != null && __isset.UTF8string_value) {
      field.Name = "UTF8string_value";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UTF8string_value);
      oprot.WriteFieldEnd();
    }
    if (Binary_value != null && __isset.binary_value) {
      field.Name = "binary_value";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBinary(Binary_value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// first puts a comma before every present member except the first one. For example, Int32_value
  /// 5 and Bool_value true give Variant(Int32_value: 5, Bool_value: True).
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Variant(");
    bool first = true;
    if (__isset.byte_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Byte_value: ");
      __sb.Append(Byte_value);
    }
    if (__isset.int16_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Int16_value: ");
      __sb.Append(Int16_value);
    }
    if (__isset.int32_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Int32_value: ");
      __sb.Append(Int32_value);
    }
    if (__isset.int64_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Int64_value: ");
      __sb.Append(Int64_value);
    }
    if (__isset.double_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Double_value: ");
      __sb.Append(Double_value);
    }
    if (__isset.bool_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Bool_value: ");
      __sb.Append(Bool_value);
    }
    if (UTF8string_value != null && __isset.UTF8string_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("UTF8string_value: ");
      __sb.Append(UTF8string_value);
    }
    if (Binary_value != null && __isset.binary_value) {
      if(!first) { __sb.Append(", "); }
      first = false;
      __sb.Append("Binary_value: ");
      __sb.Append(Binary_value);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}
