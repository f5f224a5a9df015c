/*
 * Describes a custom time zone as a required offset plus eight optional daylight-saving fields,
 * and moves it to and from a Thrift protocol. Each optional setter raises its flag in __isset, and
 * Read assigns through those same setters. Write and ToString emit only the flagged fields. The
 * offset has no flag, so it is always written, and Read rejects input that lacks it. Field IDs 1
 * to 9 must stay identical in Read and Write for the two sides to match.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class Time_customed_time_zone : TBase
{
  /// <summary>
  /// These backing fields are written only when the matching __isset flag is true, so their default
  /// zeros are not sent unless a setter was called.
  /// </summary>
  private Month_in_year _daylight_start_month;
  private Day_in_week _daylight_start_day_in_week;
  private sbyte _daylight_start_week_in_month;
  private short _daylight_start_hour_of_day;
  private Month_in_year _daylight_end_month;
  private Day_in_week _daylight_end_day_in_week;
  private sbyte _daylight_end_week_in_month;
  private short _daylight_end_hour_of_day;

  /// <summary>
  /// Required field 1 has no isset flag, so the zero left by the parameterless constructor is still
  /// written as 0.
  /// </summary>
  public int UTC_offset_in_quarter { get; set; }

  public Month_in_year Daylight_start_month
  {
    get
    {
      return _daylight_start_month;
    }
    set
    {
      // Raising the flag inside the setter is what makes Write include field 2; assigning the
      // backing field directly would leave the value unsent.
      __isset.daylight_start_month = true;
      this._daylight_start_month = value;
    }
  }

  public Day_in_week Daylight_start_day_in_week
  {
    get
    {
      return _daylight_start_day_in_week;
    }
    set
    {
      __isset.daylight_start_day_in_week = true;
      this._daylight_start_day_in_week = value;
    }
  }

  /// <summary>
  /// Travels as a Thrift Byte (field 4): Read uses ReadByte and Write uses WriteByte, which limits
  /// values to -128 to 127.
  /// </summary>
  public sbyte Daylight_start_week_in_month
  {
    get
    {
      return _daylight_start_week_in_month;
    }
    set
    {
      __isset.daylight_start_week_in_month = true;
      this._daylight_start_week_in_month = value;
    }
  }

  /// <summary>
  /// Carried as a Thrift I16 (field 5), so values are bounded only by the short range; no
  /// hour-of-day range is enforced here.
  /// </summary>
  public short Daylight_start_hour_of_day
  {
    get
    {
      return _daylight_start_hour_of_day;
    }
    set
    {
      __isset.daylight_start_hour_of_day = true;
      this._daylight_start_hour_of_day = value;
    }
  }

  public Month_in_year Daylight_end_month
  {
    get
    {
      return _daylight_end_month;
    }
    set
    {
      __isset.daylight_end_month = true;
      this._daylight_end_month = value;
    }
  }

  public Day_in_week Daylight_end_day_in_week
  {
    get
    {
      return _daylight_end_day_in_week;
    }
    set
    {
      __isset.daylight_end_day_in_week = true;
      this._daylight_end_day_in_week = value;
    }
  }

  public sbyte Daylight_end_week_in_month
  {
    get
    {
      return _daylight_end_week_in_month;
    }
    set
    {
      __isset.daylight_end_week_in_month = true;
      this._daylight_end_week_in_month = value;
    }
  }

  public short Daylight_end_hour_of_day
  {
    get
    {
      return _daylight_end_hour_of_day;
    }
    set
    {
      __isset.daylight_end_hour_of_day = true;
      this._daylight_end_hour_of_day = value;
    }
  }


  /// <summary>
  /// One public flag per optional field. Setting or clearing a flag directly changes what Write and
  /// ToString emit without touching the stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool daylight_start_month;
    public bool daylight_start_day_in_week;
    public bool daylight_start_week_in_month;
    public bool daylight_start_hour_of_day;
    public bool daylight_end_month;
    public bool daylight_end_day_in_week;
    public bool daylight_end_week_in_month;
    public bool daylight_end_hour_of_day;
  }

  public Time_customed_time_zone() {
  }

  /// <summary>
  /// Sets only the required offset and leaves every daylight flag false, so Write on such an object
  /// emits field 1 alone.
  /// </summary>
  public Time_customed_time_zone(int UTC_offset_in_quarter) : this() {
    this.UTC_offset_in_quarter = UTC_offset_in_quarter;
  }

  /// <summary>
  /// Loops until the Stop marker. A known ID arriving with a different wire type is skipped rather
  /// than rejected, and unknown IDs are skipped too, so input with extra fields still reads.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // Only the required field needs a local flag, because the optional setters record their own
    // presence in __isset.
    bool isset_UTC_offset_in_quarter = false;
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
          if (field.Type == TType.I32) {
            UTC_offset_in_quarter = iprot.ReadI32();
            isset_UTC_offset_in_quarter = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            // The enum cast keeps any integer, including values outside Month_in_year's defined
            // members.
            Daylight_start_month = (Month_in_year)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Daylight_start_day_in_week = (Day_in_week)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Byte) {
            Daylight_start_week_in_month = iprot.ReadByte();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I16) {
            Daylight_start_hour_of_day = iprot.ReadI16();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Daylight_end_month = (Month_in_year)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Daylight_end_day_in_week = (Day_in_week)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Byte) {
            Daylight_end_week_in_month = iprot.ReadByte();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I16) {
            Daylight_end_hour_of_day = iprot.ReadI16();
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
    // The check runs after ReadStructEnd, so the whole struct is consumed before the exception,
    // and any fields read earlier remain set on this object.
    if (!isset_UTC_offset_in_quarter)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Writes field 1 unconditionally, then each flagged optional field in ID order. For example,
  /// with only Daylight_start_month and Daylight_end_month set, the output holds fields 1, 2 and 6,
  /// followed by Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Time_customed_time_zone");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field, so each block must set Name, Type and ID
    // before calling WriteFieldBegin.
    TField field = new TField();
    field.Name = "UTC_offset_in_quarter";
    field.Type = TType.I32;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(UTC_offset_in_quarter);
    oprot.WriteFieldEnd();
    if (__isset.daylight_start_month) {
      field.Name = "daylight_start_month";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Daylight_start_month);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_start_day_in_week) {
      field.Name = "daylight_start_day_in_week";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Daylight_start_day_in_week);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_start_week_in_month) {
      field.Name = "daylight_start_week_in_month";
      field.Type = TType.Byte;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Daylight_start_week_in_month);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_start_hour_of_day) {
      field.Name = "daylight_start_hour_of_day";
      field.Type = TType.I16;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI16(Daylight_start_hour_of_day);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_end_month) {
      field.Name = "daylight_end_month";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Daylight_end_month);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_end_day_in_week) {
      field.Name = "daylight_end_day_in_week";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Daylight_end_day_in_week);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_end_week_in_month) {
      field.Name = "daylight_end_week_in_month";
      field.Type = TType.Byte;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Daylight_end_week_in_month);
      oprot.WriteFieldEnd();
    }
    if (__isset.daylight_end_hour_of_day) {
      field.Name = "daylight_end_hour_of_day";
      field.Type = TType.I16;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI16(Daylight_end_hour_of_day);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list, and Read relies on it to leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists the offset first, then each flagged optional field in ID order; enum values print by
  /// their member names.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Time_customed_time_zone(");
    __sb.Append(", UTC_offset_in_quarter: ");
    __sb.Append(UTC_offset_in_quarter);
    if (__isset.daylight_start_month) {
      __sb.Append(", Daylight_start_month: ");
      __sb.Append(Daylight_start_month);
    }
    if (__isset.daylight_start_day_in_week) {
      __sb.Append(", Daylight_start_day_in_week: ");
      __sb.Append(Daylight_start_day_in_week);
    }
    if (__isset.daylight_start_week_in_month) {
      __sb.Append(", Daylight_start_week_in_month: ");
      __sb.Append(Daylight_start_week_in_month);
    }
    if (__isset.daylight_start_hour_of_day) {
      __sb.Append(", Daylight_start_hour_of_day: ");
      __sb.Append(Daylight_start_hour_of_day);
    }
    if (__isset.daylight_end_month) {
      __sb.Append(", Daylight_end_month: ");
      __sb.Append(Daylight_end_month);
    }
    if (__isset.daylight_end_day_in_week) {
      __sb.Append(", Daylight_end_day_in_week: ");
      __sb.Append(Daylight_end_day_in_week);
    }
    if (__isset.daylight_end_week_in_month) {
      __sb.Append(", Daylight_end_week_in_month: ");
      __sb.Append(Daylight_end_week_in_month);
    }
    if (__isset.daylight_end_hour_of_day) {
      __sb.Append(", Daylight_end_hour_of_day: ");
      __sb.Append(Daylight_end_hour_of_day);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}
