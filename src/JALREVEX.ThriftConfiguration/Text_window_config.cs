/*
 * Holds up to three lines of text and a font size for a text window, and moves them to and from a
 * Thrift protocol; every field is optional. Each setter raises its flag in __isset. Write emits a
 * string only when its flag is set and the value is not null, and emits the font size whenever its
 * flag is set. Read has no required field, so input holding only a Stop marker yields an object
 * with all flags false and no exception. ToString prints the same fields that Write would emit.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  /// <summary>
  /// Text window configuration structure
  /// </summary>
  /// <remarks>
  /// The Text window shall be configured at ES powerup as first text to show. Default to ES Control Panel Table.
  /// </remarks>
  [Serializable]
  public class Text_window_config : TBase
  {
    /// <summary>
    /// The strings start null and _font_size starts at 0, and Write emits none of them until a
    /// setter runs.
    /// </summary>
    private string _text_line_1;
    private string _text_line_2;
    private string _text_line_3;
    private int _font_size;

    public string Text_line_1
    {
      get
      {
        return _text_line_1;
      }
      // Assigning null still raises the flag, but the null checks in Write and ToString then leave
      // the line out.
      set
      {
        __isset.text_line_1 = true;
        this._text_line_1 = value;
      }
    }

    public string Text_line_2
    {
      get
      {
        return _text_line_2;
      }
      set
      {
        __isset.text_line_2 = true;
        this._text_line_2 = value;
      }
    }

    public string Text_line_3
    {
      get
      {
        return _text_line_3;
      }
      set
      {
        __isset.text_line_3 = true;
        this._text_line_3 = value;
      }
    }

    /// <summary>
    /// The font size set in the range between 10 and 14. Default to 12.
    /// </summary>
    public int Font_size
    {
      get
      {
        return _font_size;
      }
      // The 10 to 14 range is not checked here or in Read; a value such as 30 is stored and
      // written unchanged.
      set
      {
        __isset.font_size = true;
        this._font_size = value;
      }
    }

    public Text_window_config()
    {
    }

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
            // A field 1 sent with any type but String is skipped, leaving Text_line_1 unset.
            if (field.Type == TType.String) {
              Text_line_1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Text_line_2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Text_line_3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Font_size = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Text_window_config");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Text_line_1 != null && __isset.text_line_1) {
        field.Name = "text_line_1";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_1);
        oprot.WriteFieldEnd();
      }
      if (Text_line_2 != null && __isset.text_line_2) {
        field.Name = "text_line_2";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_2);
        oprot.WriteFieldEnd();
      }
      if (Text_line_3 != null && __isset.text_line_3) {
        field.Name = "text_line_3";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_3);
        oprot.WriteFieldEnd();
      }
      // An int needs no null check, so a font size set to 0 is still written.
      if (__isset.font_size) {
        field.Name = "font_size";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Font_size);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Text_window_config(");
      // __first puts ", " only between parts. With only Text_line_2 = "A" and Font_size = 12 set,
      // the result is "Text_window_config(Text_line_2: A, Font_size: 12)".
      bool __first = true;
      if (Text_line_1 != null && __isset.text_line_1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Text_line_1: ");
        __sb.Append(Text_line_1);
      }
      if (Text_line_2 != null && __isset.text_line_2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Text_line_2: ");
        __sb.Append(Text_line_2);
      }
      if (Text_line_3 != null && __isset.text_line_3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Text_line_3: ");
        __sb.Append(Text_line_3);
      }
      if (__isset.font_size) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Font_size: ");
        __sb.Append(Font_size);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Clearing a flag here drops that field from Write and ToString, while its value stays in the
    /// backing field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool text_line_1;
      public bool text_line_2;
      public bool text_line_3;
      public bool font_size;
    }

  }

}
