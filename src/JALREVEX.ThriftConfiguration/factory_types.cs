/*
 * Defines two Thrift structs that encode their fields by numeric id. License_not_found is a
 * throwable TException that also serializes itself and carries one required error code.
 * Keypad_optional_param carries two required integers and three optional text lines. Required
 * fields are always written, and if one is missing on read, TProtocolException with INVALID_DATA
 * is thrown. Optional strings are written only when they are both flagged in Isset and non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace JALREVEX.ThriftConfiguration {
  [Serializable]
  public class License_not_found : TException, TBase {
    /// <summary>
    /// Sent on the wire as a 32-bit integer under id 1; Read casts any integer it receives to the
    /// enum, including values the enum does not name.
    /// </summary>
    public Generic_error_code Err_code {get;set;}

    public License_not_found() {
    }

    public License_not_found(Generic_error_code err_code) : this() {
      this.Err_code = err_code;
    }

    /// <summary>
    /// The local flag exists only for the check after the loop. The exception is raised once the
    /// whole struct has been consumed, so a message holding only, say, field 2 is skipped field by
    /// field and then rejected.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_err_code = false;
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
              Err_code = (Generic_error_code)iprot.ReadI32();
              isset_err_code = true;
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
      if (!isset_err_code) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Err_code is required, so it is always written; a default-constructed instance sends 0.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("License_not_found");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "err_code";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Err_code);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("License_not_found(");
      __sb.Append(", Err_code: ");
      __sb.Append(Err_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [Serializable]
  public class Keypad_optional_param : TBase {
    private string _text_line_1;
    private string _text_line_2;
    private string _text_line_3;

    /// <summary>
    /// The two required values are plain auto-properties with no Isset flag, since Write always
    /// emits them.
    /// </summary>
    public int Timeout_in_sec {get;set;}

    public Keyboard_type Keyboard_type {get;set;}

    public string Text_line_1 {
      get {
        return _text_line_1;
      }
      set {
        __isset.text_line_1 = true;
        this._text_line_1 = value;
      }
    }

    public string Text_line_2 {
      get {
        return _text_line_2;
      }
      set {
        __isset.text_line_2 = true;
        this._text_line_2 = value;
      }
    }

    public string Text_line_3 {
      get {
        return _text_line_3;
      }
      set {
        __isset.text_line_3 = true;
        this._text_line_3 = value;
      }
    }


    /// <summary>
    /// Covers only the three optional text lines; the required integers have no flags.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool text_line_1;
      public bool text_line_2;
      public bool text_line_3;
    }

    public Keypad_optional_param() {
    }

    /// <summary>
    /// Takes only the two required values and leaves every text line unset.
    /// </summary>
    public Keypad_optional_param(int timeout_in_sec, Keyboard_type keyboard_type) : this() {
      this.Timeout_in_sec = timeout_in_sec;
      this.Keyboard_type = keyboard_type;
    }

    /// <summary>
    /// Ids 1 and 2 must be 32-bit integers, and the keyboard value is cast to the enum without a
    /// range check. Ids 3 to 5 fill the text lines and set their flags through the setters.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_timeout_in_sec = false;
      bool isset_keyboard_type = false;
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
              Timeout_in_sec = iprot.ReadI32();
              isset_timeout_in_sec = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Keyboard_type = (Keyboard_type)iprot.ReadI32();
              isset_keyboard_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Text_line_1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Text_line_2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Text_line_3 = iprot.ReadString();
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
      // Both checks run only after the Stop marker; if both fields are absent, the missing timeout
      // is the one reported.
      if (!isset_timeout_in_sec) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_keyboard_type) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Writes fields in id order: both required integers always, and each text line only when
    /// assigned and non-null. For example, with only Text_line_2 set, ids 1, 2 and 4 are written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Keypad_optional_param");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "timeout_in_sec";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timeout_in_sec);
      oprot.WriteFieldEnd();
      field.Name = "keyboard_type";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Keyboard_type);
      oprot.WriteFieldEnd();
      if (Text_line_1 != null && __isset.text_line_1) {
        field.Name = "text_line_1";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_1);
        oprot.WriteFieldEnd();
      }
      if (Text_line_2 != null && __isset.text_line_2) {
        field.Name = "text_line_2";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_2);
        oprot.WriteFieldEnd();
      }
      if (Text_line_3 != null && __isset.text_line_3) {
        field.Name = "text_line_3";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text_line_3);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Required values always appear; a text line appears under the same condition Write uses to
    /// emit it.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Keypad_optional_param(");
      __sb.Append(", Timeout_in_sec: ");
      __sb.Append(Timeout_in_sec);
      __sb.Append(", Keyboard_type: ");
      __sb.Append(Keyboard_type);
      if (Text_line_1 != null && __isset.text_line_1) {
        __sb.Append(", Text_line_1: ");
        __sb.Append(Text_line_1);
      }
      if (Text_line_2 != null && __isset.text_line_2) {
        __sb.Append(", Text_line_2: ");
        __sb.Append(Text_line_2);
      }
      if (Text_line_3 != null && __isset.text_line_3) {
        __sb.Append(", Text_line_3: ");
        __sb.Append(Text_line_3);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
