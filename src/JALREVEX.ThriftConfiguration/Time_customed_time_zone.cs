/*
 * Describes a custom time zone as a required UTC offset counted in quarter hours, plus an optional
 * daylight-saving start and end. Each end of the daylight period is given as a month, a day of the
 * week, a week in the month and an hour, and the whole structure moves to and from a Thrift
 * protocol. Each of the eight daylight fields has a flag in __isset that its setter raises, and
 * Write and ToString emit only the flagged ones. The offset has no flag and is always emitted.
 * Read loops over fields by ID until a Stop marker, accepts each field only with its expected wire
 * type, and throws after the loop if the offset was missing. None of the ranges in the property
 * comments is checked here.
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
  /// For initiation of customer time zone during offline provisioning, default to local time
  /// </summary>
  [Serializable]
  public class Time_customed_time_zone : TBase
  {
    /// <summary>
    /// These backing fields for the optional daylight values each start at their type's zero value
    /// until they are assigned or read.
    /// </summary>
    private Month_in_year _daylight_start_month;
    private Day_in_week _daylight_start_day_in_week;
    /// <summary>
    /// sbyte matches the Thrift Byte wire type used for fields 4 and 8, and holds -128 to 127.
    /// </summary>
    private sbyte _daylight_start_week_in_month;
    /// <summary>
    /// short matches the I16 wire type used for fields 5 and 9.
    /// </summary>
    private short _daylight_start_hour_of_day;
    private Month_in_year _daylight_end_month;
    private Day_in_week _daylight_end_day_in_week;
    private sbyte _daylight_end_week_in_month;
    private short _daylight_end_hour_of_day;

    /// <summary>
    ///  number of quarter of hour. multiple to 60/15 (four times) to get the hour or multiple to 15 to get the time in minute.
    /// </summary>
    public int UTC_offset_in_quarter { get; set; }

    /// <summary>
    /// 1..12
    /// </summary>
    public Month_in_year Daylight_start_month
    {
      get
      {
        return _daylight_start_month;
      }
      set
      {
        __isset.daylight_start_month = true;
        this._daylight_start_month = value;
      }
    }

    /// <summary>
    /// 1..7 (1: Sunday) 
    /// </summary>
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
    /// 1..5
    /// </summary>
    public sbyte Daylight_start_week_in_month
    {
      get
      {
        return _daylight_start_week_in_month;
      }
      // The 1..5 range is not enforced; setting 6 stores 6 and Write sends 6.
      set
      {
        __isset.daylight_start_week_in_month = true;
        this._daylight_start_week_in_month = value;
      }
    }

    /// <summary>
    /// 0..24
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

    /// <summary>
    /// 1..12
    /// </summary>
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

    /// <summary>
    /// 1..7 (1: Sunday) 
    /// </summary>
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

    /// <summary>
    /// 1..5
    /// </summary>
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

    /// <summary>
    /// 0..24
    /// </summary>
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

    public Time_customed_time_zone()
    {
    }

    /// <summary>
    /// Sets only the required offset; for example, 22 quarters is 22 × 15 = 330 minutes, or 5.5
    /// hours. All daylight flags stay false.
    /// </summary>
    public Time_customed_time_zone(int UTC_offset_in_quarter) : this()
    {
      this.UTC_offset_in_quarter = UTC_offset_in_quarter;
    }

    /// <summary>
    /// Fields may arrive in any order because the switch dispatches on ID; a repeated ID overwrites
    /// the earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Presence of the required field lives only in this local, so each Read call starts from
      // false whatever earlier calls did.
      bool isset_UTC_offset_in_quarter = false;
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
            // A field 1 of another type is skipped and not counted, which makes the final check
            // throw.
            if (field.Type == TType.I32) {
              UTC_offset_in_quarter = iprot.ReadI32();
              isset_UTC_offset_in_quarter = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The cast accepts any integer, so a month with no named enum member is stored
              // unchanged.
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
            // Field 4 must arrive as Byte; the same number sent as I32 is skipped, and the start
            // week stays unset.
            if (field.Type == TType.Byte) {
              Daylight_start_week_in_month = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I16) {
              // ReadI16 yields a short that fits the property directly, so no cast is needed,
              // unlike the enum fields.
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
          // Unknown field IDs are skipped rather than rejected.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Optional values assigned earlier in this call keep their values and flags when this
      // throws.
      if (!isset_UTC_offset_in_quarter)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits field 1 first, then the flagged daylight fields in ID order 2 to 9, each with the wire
    /// type that Read checks for, so Read accepts what Write produces.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Time_customed_time_zone");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its name, type and ID are overwritten before each field.
      TField field = new TField();
      field.Name = "UTC_offset_in_quarter";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written even if never assigned, in which case 0 goes out.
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
      // The week in month goes out as a single signed byte, matching case 4 in Read.
      if (__isset.daylight_start_week_in_month) {
        field.Name = "daylight_start_week_in_month";
        field.Type = TType.Byte;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Daylight_start_week_in_month);
        oprot.WriteFieldEnd();
      }
      // The hour of day goes out as a 16-bit integer, matching case 5 in Read.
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
      // A partial daylight rule, such as a start month with no end month, is accepted; each field
      // is emitted on its own flag.
      if (__isset.daylight_end_hour_of_day) {
        field.Name = "daylight_end_hour_of_day";
        field.Type = TType.I16;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Daylight_end_hour_of_day);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the loop in Read; without it, a reader would keep taking field
      // headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Always prints the offset, then only the daylight fields whose flags are set, in the same
    /// order as Write.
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

    /// <summary>
    /// Clearing a flag here drops that field from Write and ToString, while its value stays in the
    /// backing field.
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

  }

}
