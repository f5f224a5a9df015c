/*
 * Carries fourteen optional text values describing a unit and converts them to and from a Thrift
 * protocol stream. Every property setter marks a matching flag in __isset before storing its
 * value. Read assigns through those setters, so any field present in the stream ends up flagged.
 * Write and ToString walk the fields in the same order as their numeric IDs, and emit a field only
 * when its flag is true and its value is non-null. Because every field is a string, a value
 * assigned null is flagged but never written or printed.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public class Factory_info : TBase
{
    /// <summary>
    /// Each backing field is paired with a same-named flag in Isset and a property. Code outside
    /// the properties that writes these fields directly would leave the flag false, and Write would
    /// then omit the value.
    /// </summary>
    private string _cie_part_number_UTF8;
    private string _cie_serial_number_UTF8;
    private string _cie_revision_UTF8;
    private string _packaged_part_number_UTF8;
    private string _packaged_serial_number_UTF8;
    private string _packaged_revision_UTF8;
    private string _ethernet_MAC_address_UTF8;
    private string _specific_part_number_UTF8;
    private string _oem_part_number_UTF8;
    private string _oem_serial_number_UTF8;
    private string _oem_revision_UTF8;
    private string _pfuse_version_UTF8;
    private string _min_fw_version_UTF8;
    private string _min_dwngd_version_UTF8;

    /// <summary>
    /// Holds fourteen independent flags, all false on construction. No method here resets them, so
    /// a flag stays true once any value has been assigned, including null.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool cie_part_number_UTF8;
        public bool cie_serial_number_UTF8;
        public bool cie_revision_UTF8;
        public bool packaged_part_number_UTF8;
        public bool packaged_serial_number_UTF8;
        public bool packaged_revision_UTF8;
        public bool ethernet_MAC_address_UTF8;
        public bool specific_part_number_UTF8;
        public bool oem_part_number_UTF8;
        public bool oem_serial_number_UTF8;
        public bool oem_revision_UTF8;
        public bool pfuse_version_UTF8;
        public bool min_fw_version_UTF8;
        public bool min_dwngd_version_UTF8;
    }

    /// <summary>
    /// Every setter in this class follows this pattern: it marks the flag first, then stores the
    /// value, with no validation or trimming.
    /// </summary>
    public string Cie_part_number_UTF8
    {
        get
        {
            return _cie_part_number_UTF8;
        }
        set
        {
            __isset.cie_part_number_UTF8 = true;
            this._cie_part_number_UTF8 = value;
        }
    }

    public string Cie_serial_number_UTF8
    {
        get
        {
            return _cie_serial_number_UTF8;
        }
        set
        {
            __isset.cie_serial_number_UTF8 = true;
            this._cie_serial_number_UTF8 = value;
        }
    }

    public string Cie_revision_UTF8
    {
        get
        {
            return _cie_revision_UTF8;
        }
        set
        {
            __isset.cie_revision_UTF8 = true;
            this._cie_revision_UTF8 = value;
        }
    }

    public string Packaged_part_number_UTF8
    {
        get
        {
            return _packaged_part_number_UTF8;
        }
        set
        {
            __isset.packaged_part_number_UTF8 = true;
            this._packaged_part_number_UTF8 = value;
        }
    }

    public string Packaged_serial_number_UTF8
    {
        get
        {
            return _packaged_serial_number_UTF8;
        }
        set
        {
            __isset.packaged_serial_number_UTF8 = true;
            this._packaged_serial_number_UTF8 = value;
        }
    }

    public string Packaged_revision_UTF8
    {
        get
        {
            return _packaged_revision_UTF8;
        }
        set
        {
            __isset.packaged_revision_UTF8 = true;
            this._packaged_revision_UTF8 = value;
        }
    }

    /// <summary>
    /// Stored as plain text. This class does not parse the value or check its format.
    /// </summary>
    public string Ethernet_MAC_address_UTF8
    {
        get
        {
            return _ethernet_MAC_address_UTF8;
        }
        set
        {
            __isset.ethernet_MAC_address_UTF8 = true;
            this._ethernet_MAC_address_UTF8 = value;
        }
    }

    public string Specific_part_number_UTF8
    {
        get
        {
            return _specific_part_number_UTF8;
        }
        set
        {
            __isset.specific_part_number_UTF8 = true;
            this._specific_part_number_UTF8 = value;
        }
    }

    public string Oem_part_number_UTF8
    {
        get
        {
            return _oem_part_number_UTF8;
        }
        set
        {
            __isset.oem_part_number_UTF8 = true;
            this._oem_part_number_UTF8 = value;
        }
    }

    public string Oem_serial_number_UTF8
    {
        get
        {
            return _oem_serial_number_UTF8;
        }
        set
        {
            __isset.oem_serial_number_UTF8 = true;
            this._oem_serial_number_UTF8 = value;
        }
    }

    public string Oem_revision_UTF8
    {
        get
        {
            return _oem_revision_UTF8;
        }
        set
        {
            __isset.oem_revision_UTF8 = true;
            this._oem_revision_UTF8 = value;
        }
    }

    /// <summary>
    /// The version fields here are also plain strings. Nothing in this class compares or orders
    /// them.
    /// </summary>
    public string Pfuse_version_UTF8
    {
        get
        {
            return _pfuse_version_UTF8;
        }
        set
        {
            __isset.pfuse_version_UTF8 = true;
            this._pfuse_version_UTF8 = value;
        }
    }

    public string Min_fw_version_UTF8
    {
        get
        {
            return _min_fw_version_UTF8;
        }
        set
        {
            __isset.min_fw_version_UTF8 = true;
            this._min_fw_version_UTF8 = value;
        }
    }

    public string Min_dwngd_version_UTF8
    {
        get
        {
            return _min_dwngd_version_UTF8;
        }
        set
        {
            __isset.min_dwngd_version_UTF8 = true;
            this._min_dwngd_version_UTF8 = value;
        }
    }


    /// <summary>
    /// The flags are public and mutable. Setting one to false hides the matching field from Write
    /// and ToString without touching the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Leaves every field null and every flag false. Write on a fresh instance therefore outputs
    /// only the struct begin, a field stop and the struct end, and ToString returns Factory_info().
    /// </summary>
    public Factory_info() {
    }

    /// <summary>
    /// Loops over field headers until a Stop marker, choosing a case by numeric ID. The field's
    /// name in the stream is not used. A known ID arriving with any type other than String, and any
    /// ID outside 1 to 14, is skipped, so unexpected input drops values rather than throwing here.
    /// Existing values are not cleared first, so fields absent from the stream keep whatever they
    /// held before.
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
          // IDs 1 through 14 follow the declaration order of the fields above, and each case
          // accepts only the String wire type.
          case 1:
            if (field.Type == TType.String) {
              // Assigning through the property rather than the backing field is what marks the
              // field as present for a later Write.
              Cie_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Cie_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Cie_revision_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Packaged_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Packaged_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Packaged_revision_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Ethernet_MAC_address_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Specific_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Oem_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 10 to 14 continue the same scheme. Write must emit these same numbers for a round
          // trip to land each value back in the same property.
          case 10:
            if (field.Type == TType.String) {
              Oem_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Oem_revision_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Pfuse_version_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Min_fw_version_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Min_dwngd_version_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping consumes the whole value of whatever type arrives, so the next header read
          // starts in the right place.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, whether it was read or skipped, keeping begin/end calls on the
        // protocol balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged, non-null fields in ID order, then a Stop marker. For example, with only
    /// Oem_revision_UTF8 set to "B", the output holds a single String field with ID 11 followed by
    /// the stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Factory_info");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for all fourteen fields. Each block overwrites its name,
      // type and ID before calling WriteFieldBegin.
      TField field = new TField();
      // Both conditions are needed: the flag alone is true after assigning null, and WriteString
      // is never reached with a null value.
      if (Cie_part_number_UTF8 != null && __isset.cie_part_number_UTF8) {
        field.Name = "cie_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cie_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Cie_serial_number_UTF8 != null && __isset.cie_serial_number_UTF8) {
        field.Name = "cie_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cie_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Cie_revision_UTF8 != null && __isset.cie_revision_UTF8) {
        field.Name = "cie_revision_UTF8";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Cie_revision_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Packaged_part_number_UTF8 != null && __isset.packaged_part_number_UTF8) {
        field.Name = "packaged_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Packaged_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Packaged_serial_number_UTF8 != null && __isset.packaged_serial_number_UTF8) {
        field.Name = "packaged_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Packaged_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Packaged_revision_UTF8 != null && __isset.packaged_revision_UTF8) {
        field.Name = "packaged_revision_UTF8";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Packaged_revision_UTF8);
        oprot.WriteFieldEnd();
      }
      // The field name is written alongside the ID. Read matches on the ID alone, so renaming a
      // field here does not affect reading.
      if (Ethernet_MAC_address_UTF8 != null && __isset.ethernet_MAC_address_UTF8) {
        field.Name = "ethernet_MAC_address_UTF8";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ethernet_MAC_address_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Specific_part_number_UTF8 != null && __isset.specific_part_number_UTF8) {
        field.Name = "specific_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specific_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Oem_part_number_UTF8 != null && __isset.oem_part_number_UTF8) {
        field.Name = "oem_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Oem_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Oem_serial_number_UTF8 != null && __isset.oem_serial_number_UTF8) {
        field.Name = "oem_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Oem_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Oem_revision_UTF8 != null && __isset.oem_revision_UTF8) {
        field.Name = "oem_revision_UTF8";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Oem_revision_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Pfuse_version_UTF8 != null && __isset.pfuse_version_UTF8) {
        field.Name = "pfuse_version_UTF8";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Pfuse_version_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Min_fw_version_UTF8 != null && __isset.min_fw_version_UTF8) {
        field.Name = "min_fw_version_UTF8";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Min_fw_version_UTF8);
        oprot.WriteFieldEnd();
      }
      // ID 14 is the highest. Adding a field means choosing a new ID and adding a matching Read
      // case, Write block and ToString block, all with the same number.
      if (Min_dwngd_version_UTF8 != null && __isset.min_dwngd_version_UTF8) {
        field.Name = "min_dwngd_version_UTF8";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Min_dwngd_version_UTF8);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's loop. Without it, Read on the receiving side would go on
      // reading whatever follows as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line summary using the same inclusion test as Write. Property names are used as
    /// labels and values are appended as is, without quotes or escaping.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Factory_info(");
      // __first stays true until the first field is printed, so only later fields get a leading
      // comma. With Cie_revision_UTF8 set to "C" and Pfuse_version_UTF8 set to "2", the result is
      // Factory_info(Cie_revision_UTF8: C, Pfuse_version_UTF8: 2).
      bool __first = true;
      if (Cie_part_number_UTF8 != null && __isset.cie_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cie_part_number_UTF8: ");
        __sb.Append(Cie_part_number_UTF8);
      }
      if (Cie_serial_number_UTF8 != null && __isset.cie_serial_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cie_serial_number_UTF8: ");
        __sb.Append(Cie_serial_number_UTF8);
      }
      if (Cie_revision_UTF8 != null && __isset.cie_revision_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Cie_revision_UTF8: ");
        __sb.Append(Cie_revision_UTF8);
      }
      if (Packaged_part_number_UTF8 != null && __isset.packaged_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Packaged_part_number_UTF8: ");
        __sb.Append(Packaged_part_number_UTF8);
      }
      if (Packaged_serial_number_UTF8 != null && __isset.packaged_serial_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Packaged_serial_number_UTF8: ");
        __sb.Append(Packaged_serial_number_UTF8);
      }
      if (Packaged_revision_UTF8 != null && __isset.packaged_revision_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Packaged_revision_UTF8: ");
        __sb.Append(Packaged_revision_UTF8);
      }
      if (Ethernet_MAC_address_UTF8 != null && __isset.ethernet_MAC_address_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ethernet_MAC_address_UTF8: ");
        __sb.Append(Ethernet_MAC_address_UTF8);
      }
      if (Specific_part_number_UTF8 != null && __isset.specific_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Specific_part_number_UTF8: ");
        __sb.Append(Specific_part_number_UTF8);
      }
      if (Oem_part_number_UTF8 != null && __isset.oem_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Oem_part_number_UTF8: ");
        __sb.Append(Oem_part_number_UTF8);
      }
      if (Oem_serial_number_UTF8 != null && __isset.oem_serial_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Oem_serial_number_UTF8: ");
        __sb.Append(Oem_serial_number_UTF8);
      }
      if (Oem_revision_UTF8 != null && __isset.oem_revision_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Oem_revision_UTF8: ");
        __sb.Append(Oem_revision_UTF8);
      }
      if (Pfuse_version_UTF8 != null && __isset.pfuse_version_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Pfuse_version_UTF8: ");
        __sb.Append(Pfuse_version_UTF8);
      }
      if (Min_fw_version_UTF8 != null && __isset.min_fw_version_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Min_fw_version_UTF8: ");
        __sb.Append(Min_fw_version_UTF8);
      }
      // This is the last block, so fields always print in the same order as their IDs, whatever
      // order they were assigned in.
      if (Min_dwngd_version_UTF8 != null && __isset.min_dwngd_version_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Min_dwngd_version_UTF8: ");
        __sb.Append(Min_dwngd_version_UTF8);
      }
      // The closing parenthesis is appended even when no field printed.
      __sb.Append(")");
      return __sb.ToString();
    }

}
