/*
 * Holds one status report from the acquisition device and reads it from or writes it to a Thrift
 * protocol stream. Each property setter raises a matching flag in __isset, and Write and ToString
 * emit only the fields whose flag is raised, so a value never assigned is kept apart from one
 * assigned its default. Read walks the incoming fields until the Stop marker and routes known IDs
 * through the setters, so the flags are raised as values arrive. The field IDs 1 to 8 and their
 * wire types must agree between Read and Write for a round trip to give back the same object.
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
  /// Describe the status given by the device (BIOFINGER) during the acquisition work-flow 
  /// </summary>
  [Serializable]
  public class Biofinger_acquisition_status : TBase
  {
    /// <summary>
    /// Backing fields hold the default value of their type until a setter or Read assigns them.
    /// That default alone does not show whether a value was ever received.
    /// </summary>
    private bool _dirty_glass;
    private bool _scratched_glass;
    private Biofinger_hand_swipe_status _swipe_status;
    private Biofinger_hand_depth_status _depth_status;
    private Biofinger_hand_wave_status _wave_status;
    private bool _nb_captured_finger_status;
    private Biofinger_inter_matching_status _inter_matching_status;
    private Biofinger_device_temperature_status _temperature_status;

    public bool Dirty_glass
    {
      get
      {
        return _dirty_glass;
      }
      set
      {
        // Raising the flag here is what makes Write and ToString include field 1. Assigning
        // _dirty_glass directly would store the value but leave it out of both.
        __isset.dirty_glass = true;
        this._dirty_glass = value;
      }
    }

    public bool Scratched_glass
    {
      get
      {
        return _scratched_glass;
      }
      set
      {
        __isset.scratched_glass = true;
        this._scratched_glass = value;
      }
    }

    public Biofinger_hand_swipe_status Swipe_status
    {
      get
      {
        return _swipe_status;
      }
      set
      {
        __isset.swipe_status = true;
        this._swipe_status = value;
      }
    }

    public Biofinger_hand_depth_status Depth_status
    {
      get
      {
        return _depth_status;
      }
      set
      {
        __isset.depth_status = true;
        this._depth_status = value;
      }
    }

    public Biofinger_hand_wave_status Wave_status
    {
      get
      {
        return _wave_status;
      }
      set
      {
        __isset.wave_status = true;
        this._wave_status = value;
      }
    }

    public bool Nb_captured_finger_status
    {
      get
      {
        return _nb_captured_finger_status;
      }
      set
      {
        __isset.nb_captured_finger_status = true;
        this._nb_captured_finger_status = value;
      }
    }

    public Biofinger_inter_matching_status Inter_matching_status
    {
      get
      {
        return _inter_matching_status;
      }
      set
      {
        __isset.inter_matching_status = true;
        this._inter_matching_status = value;
      }
    }

    public Biofinger_device_temperature_status Temperature_status
    {
      get
      {
        return _temperature_status;
      }
      set
      {
        __isset.temperature_status = true;
        this._temperature_status = value;
      }
    }


    /// <summary>
    /// Public and mutable, so clearing a flag by hand drops that field from Write and ToString
    /// without changing the stored value. On a new instance every flag is false, so Write emits
    /// only the Stop marker.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool dirty_glass;
      public bool scratched_glass;
      public bool swipe_status;
      public bool depth_status;
      public bool wave_status;
      public bool nb_captured_finger_status;
      public bool inter_matching_status;
      public bool temperature_status;
    }

    /// <summary>
    /// Leaves every field and every flag at its default. Values come in through the setters or
    /// through Read.
    /// </summary>
    public Biofinger_acquisition_status() {
    }

    /// <summary>
    /// Existing values are not reset first. A field absent from the stream keeps whatever value and
    /// flag it already had, so reusing an instance can mix old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Only the Stop type ends the loop. The ID of that marker is not consulted.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
           // If field 1 arrives with a type other than Bool, its payload is skipped rather than
           // misread, and Dirty_glass and its flag stay as they were.
           if (field.Type == TType.Bool)
            {
             this.Dirty_glass = iprot.ReadBool();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool)
            {
             this.Scratched_glass = iprot.ReadBool();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32)
            {
              // The cast does not check the number against the enum. An incoming 42 is stored
              // as-is even if no member has that value.
              this.Swipe_status = (Biofinger_hand_swipe_status)iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32)
            {
              this.Depth_status = (Biofinger_hand_depth_status)iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32)
            {
              this.Wave_status = (Biofinger_hand_wave_status)iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
           if (field.Type == TType.Bool)
            {
             this.Nb_captured_finger_status = iprot.ReadBool();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32)
            {
              this.Inter_matching_status = (Biofinger_inter_matching_status)iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32)
            {
              this.Temperature_status = (Biofinger_device_temperature_status)iprot.ReadI32();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs, for example a field 9 sent by a peer with a larger schema, are skipped
            // so that the remaining fields are still read.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped ones, so the protocol's begin and end calls
        // stay paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// One TField instance is reused for every field, with Name, Type and ID overwritten before
    /// each WriteFieldBegin. Fields go out in ID order, and a field with its flag down produces no
    /// bytes at all.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Biofinger_acquisition_status");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.dirty_glass) {
        field.Name = "dirty_glass";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Dirty_glass);
        oprot.WriteFieldEnd();
      }
      if (__isset.scratched_glass) {
        field.Name = "scratched_glass";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Scratched_glass);
        oprot.WriteFieldEnd();
      }
      if (__isset.swipe_status) {
        field.Name = "swipe_status";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Swipe_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.depth_status) {
        field.Name = "depth_status";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Depth_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.wave_status) {
        field.Name = "wave_status";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Wave_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.nb_captured_finger_status) {
        field.Name = "nb_captured_finger_status";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Nb_captured_finger_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.inter_matching_status) {
        field.Name = "inter_matching_status";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Inter_matching_status);
        oprot.WriteFieldEnd();
      }
      if (__isset.temperature_status) {
        field.Name = "temperature_status";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Temperature_status);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends Read's loop on the receiving side. Without it, the reader
      // would go on into whatever data follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists only the flagged fields, in ID order, and __first suppresses the separator before the
    /// first one. For example, with only Swipe_status and Temperature_status set, the result is
    /// "Biofinger_acquisition_status(Swipe_status: A, Temperature_status: B)", where A and B are
    /// the enum names. An enum value with no named member prints as its number.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Biofinger_acquisition_status(");
      bool __first = true;
      if (__isset.dirty_glass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Dirty_glass: ");
        __sb.Append(Dirty_glass);
      }
      if (__isset.scratched_glass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Scratched_glass: ");
        __sb.Append(Scratched_glass);
      }
      if (__isset.swipe_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Swipe_status: ");
        __sb.Append(Swipe_status);
      }
      if (__isset.depth_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Depth_status: ");
        __sb.Append(Depth_status);
      }
      if (__isset.wave_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Wave_status: ");
        __sb.Append(Wave_status);
      }
      if (__isset.nb_captured_finger_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Nb_captured_finger_status: ");
        __sb.Append(Nb_captured_finger_status);
      }
      if (__isset.inter_matching_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Inter_matching_status: ");
        __sb.Append(Inter_matching_status);
      }
      if (__isset.temperature_status) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Temperature_status: ");
        __sb.Append(Temperature_status);
      }
      // When no flag is set, nothing is appended between the parentheses, giving
      // "Biofinger_acquisition_status()".
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
