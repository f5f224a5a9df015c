/*
 * Carries the local date and time, the time zone and three display format choices, and moves them
 * to and from a Thrift protocol; every field is optional. For fields 1 and 2, which are nested
 * structs, Read builds a fresh object and fills it by calling its own Read on the same protocol,
 * and Write hands it the protocol through its own Write. Fields 3 to 5 are enums sent as I32. Each
 * setter raises a flag in __isset. Write and ToString emit a nested struct only when its flag is
 * set and it is not null, and emit an enum whenever its flag is set.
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
  /// Local time is forwarded to a GW from ES for presentation. Format of time presentation according to the initial provisioning. Updated at local date time setting.
  /// </summary>
  /// <remarks>
  /// The GW will present this time locally, in the selected format and time zone.
  /// </remarks>
  [Serializable]
  public class Time_local_date_time_settings : TBase
  {
    /// <summary>
    /// The two structs start null and the three enums start at zero, and none is emitted until its
    /// setter runs.
    /// </summary>
    private Date_time _date_time;
    private Time_time_zone _time_zone;
    private Date_display_format_type _date_display_type;
    private Time_display_format_type _time_display_type;
    private Time_hour_display_type _hour_display_type;

    /// <summary>
    /// the current date and time from the GW NTP up-dating
    /// </summary>
    public Date_time Date_time
    {
      get
      {
        return _date_time;
      }
      // Assigning null raises the flag, but the null check in Write still leaves the field out.
      set
      {
        __isset.date_time = true;
        this._date_time = value;
      }
    }

    /// <summary>
    /// the current time zone the GW is located in
    /// </summary>
    public Time_time_zone Time_zone
    {
      get
      {
        return _time_zone;
      }
      set
      {
        __isset.time_zone = true;
        this._time_zone = value;
      }
    }

    /// <summary>
    /// Date display formate  (I.e. day, date, month and year) 
    /// </summary>
    public Date_display_format_type Date_display_type
    {
      get
      {
        return _date_display_type;
      }
      set
      {
        __isset.date_display_type = true;
        this._date_display_type = value;
      }
    }

    /// <summary>
    /// Time display format (I.e. hours and minutes)
    /// </summary>
    public Time_display_format_type Time_display_type
    {
      get
      {
        return _time_display_type;
      }
      set
      {
        __isset.time_display_type = true;
        this._time_display_type = value;
      }
    }

    /// <summary>
    /// Hour display format -24 or 12 hours
    /// </summary>
    public Time_hour_display_type Hour_display_type
    {
      get
      {
        return _hour_display_type;
      }
      set
      {
        __isset.hour_display_type = true;
        this._hour_display_type = value;
      }
    }

    public Time_local_date_time_settings()
    {
    }

    /// <summary>
    /// Fields may come in any order, and a repeated ID replaces the earlier value. With no required
    /// field, input holding only a Stop marker leaves everything unset and throws nothing.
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
            if (field.Type == TType.Struct) {
              // The assignment runs the setter, so the flag is already true before the nested Read
              // runs and stays true if that Read throws. Any previous Date_time object is
              // replaced, not updated.
              Date_time = new Date_time();
              Date_time.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Time_zone = new Time_time_zone();
              // The nested Time_time_zone reads its own contents from the same protocol, and this
              // loop resumes with the next field after it returns.
              Time_zone.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // The cast accepts any integer, so a value with no named member is stored unchanged.
            if (field.Type == TType.I32) {
              Date_display_type = (Date_display_format_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Time_display_type = (Time_display_format_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Hour_display_type = (Time_hour_display_type)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, whatever their type.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Time_local_date_time_settings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both checks matter: a flag left set after assigning null still leaves the field out.
      if (Date_time != null && __isset.date_time) {
        field.Name = "date_time";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The nested object writes itself into this field through its own Write.
        Date_time.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Time_zone != null && __isset.time_zone) {
        field.Name = "time_zone";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Time_zone.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Enums go out as their underlying integer, matching the I32 check in Read.
      if (__isset.date_display_type) {
        field.Name = "date_display_type";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Date_display_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.time_display_type) {
        field.Name = "time_display_type";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Time_display_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.hour_display_type) {
        field.Name = "hour_display_type";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Hour_display_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Time_local_date_time_settings(");
      // __first puts ", " only between parts. With only Hour_display_type set, the output is
      // "Time_local_date_time_settings(Hour_display_type: " followed by the enum value and ")".
      bool __first = true;
      if (Date_time != null && __isset.date_time) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Date_time: ");
        // Nested structs are printed through their own ToString.
        __sb.Append(Date_time == null ? "<null>" : Date_time.ToString());
      }
      if (Time_zone != null && __isset.time_zone) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time_zone: ");
        __sb.Append(Time_zone == null ? "<null>" : Time_zone.ToString());
      }
      if (__isset.date_display_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Date_display_type: ");
        __sb.Append(Date_display_type);
      }
      if (__isset.time_display_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Time_display_type: ");
        __sb.Append(Time_display_type);
      }
      if (__isset.hour_display_type) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Hour_display_type: ");
        __sb.Append(Hour_display_type);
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
      public bool date_time;
      public bool time_zone;
      public bool date_display_type;
      public bool time_display_type;
      public bool hour_display_type;
    }

  }

}
