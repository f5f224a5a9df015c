/*
 * Holds one unit's hardware identity record as a Thrift struct of thirteen optional string fields
 * and moves it to and from any Thrift protocol. Each property setter stores the value and raises a
 * matching flag in the public __isset struct. Write and ToString use those flags, plus a null
 * check, to decide which fields to emit. Read walks the incoming field headers until the stop
 * marker and assigns through the same setters. A decoded object therefore flags exactly the fields
 * that arrived with the expected string type.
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
  /// Unit hardware config data.
  /// </summary>
  [Serializable]
  public class Product_info : TBase
  {
    /// <summary>
    /// The backing fields start as null and are only written through their properties, so a value
    /// stored here always has its flag raised unless a caller clears the flag directly.
    /// </summary>
    private string _terminal_packaged_part_number_UTF8;
    private string _terminal_packaged_serial_number_UTF8;
    private string _terminal_packaged_comm_name_UTF8;
    private string _sensor_packaged_part_number_UTF8;
    private string _sensor_packaged_serial_number_UTF8;
    private string _specific_part_number_UTF8;
    private string _license_identifier_UTF8;
    private string _license_name_UTF8;
    private string _mac_address_ethernet_UTF8;
    private string _mac_address_wifi_UTF8;
    private string _mac_address_3g_modem_UTF8;
    private string _RFID_Board_type_UTF8;
    private string _terminal_cie_part_number_UTF8;

    /// <summary>
    /// A public mutable struct field rather than a property, so a caller can clear a single flag in
    /// place (info.__isset.license_name_UTF8 = false). That keeps a stored value out of Write and
    /// ToString without nulling it; through a property the assignment would hit a temporary copy
    /// instead.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// The setter raises the flag even when given null. Write and ToString also test for null, so
    /// after Terminal_packaged_part_number_UTF8 = null the flag is true but field 1 is neither
    /// written nor printed.
    /// </summary>
    public string Terminal_packaged_part_number_UTF8
    {
      get
      {
        return _terminal_packaged_part_number_UTF8;
      }
      set
      {
        __isset.terminal_packaged_part_number_UTF8 = true;
        this._terminal_packaged_part_number_UTF8 = value;
      }
    }

    public string Terminal_packaged_serial_number_UTF8
    {
      get
      {
        return _terminal_packaged_serial_number_UTF8;
      }
      set
      {
        __isset.terminal_packaged_serial_number_UTF8 = true;
        this._terminal_packaged_serial_number_UTF8 = value;
      }
    }

    public string Terminal_packaged_comm_name_UTF8
    {
      get
      {
        return _terminal_packaged_comm_name_UTF8;
      }
      set
      {
        __isset.terminal_packaged_comm_name_UTF8 = true;
        this._terminal_packaged_comm_name_UTF8 = value;
      }
    }

    public string Sensor_packaged_part_number_UTF8
    {
      get
      {
        return _sensor_packaged_part_number_UTF8;
      }
      set
      {
        __isset.sensor_packaged_part_number_UTF8 = true;
        this._sensor_packaged_part_number_UTF8 = value;
      }
    }

    public string Sensor_packaged_serial_number_UTF8
    {
      get
      {
        return _sensor_packaged_serial_number_UTF8;
      }
      set
      {
        __isset.sensor_packaged_serial_number_UTF8 = true;
        this._sensor_packaged_serial_number_UTF8 = value;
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

    public string License_identifier_UTF8
    {
      get
      {
        return _license_identifier_UTF8;
      }
      set
      {
        __isset.license_identifier_UTF8 = true;
        this._license_identifier_UTF8 = value;
      }
    }

    public string License_name_UTF8
    {
      get
      {
        return _license_name_UTF8;
      }
      set
      {
        __isset.license_name_UTF8 = true;
        this._license_name_UTF8 = value;
      }
    }

    public string Mac_address_ethernet_UTF8
    {
      get
      {
        return _mac_address_ethernet_UTF8;
      }
      set
      {
        __isset.mac_address_ethernet_UTF8 = true;
        this._mac_address_ethernet_UTF8 = value;
      }
    }

    public string Mac_address_wifi_UTF8
    {
      get
      {
        return _mac_address_wifi_UTF8;
      }
      set
      {
        __isset.mac_address_wifi_UTF8 = true;
        this._mac_address_wifi_UTF8 = value;
      }
    }

    public string Mac_address_3g_modem_UTF8
    {
      get
      {
        return _mac_address_3g_modem_UTF8;
      }
      set
      {
        __isset.mac_address_3g_modem_UTF8 = true;
        this._mac_address_3g_modem_UTF8 = value;
      }
    }

    /// <summary>
    /// This field's flag keeps the capitals, __isset.RFID_Board_type_UTF8, while every other flag
    /// in Isset starts lower-case; match the spelling exactly when editing.
    /// </summary>
    public string RFID_Board_type_UTF8
    {
      get
      {
        return _RFID_Board_type_UTF8;
      }
      set
      {
        __isset.RFID_Board_type_UTF8 = true;
        this._RFID_Board_type_UTF8 = value;
      }
    }

    /// <summary>
    /// Field id 13, the last one. Adding a field here means adding a backing field, a property, an
    /// Isset flag, a Read case, a Write block and a ToString block, all with the same id and name.
    /// </summary>
    public string Terminal_cie_part_number_UTF8
    {
      get
      {
        return _terminal_cie_part_number_UTF8;
      }
      set
      {
        __isset.terminal_cie_part_number_UTF8 = true;
        this._terminal_cie_part_number_UTF8 = value;
      }
    }

    /// <summary>
    /// Leaves every string null and every flag false, so a new instance passed straight to Write
    /// produces an empty struct holding only the stop marker.
    /// </summary>
    public Product_info()
    {
    }

    /// <summary>
    /// Does not reset anything first. Reading into a reused instance keeps earlier values and flags
    /// for fields absent from the new message. If the same id appears twice, the later value
    /// overwrites the earlier one.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The protocol returns one field header per pass. The stop marker written by Write is the
        // only exit from the loop.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch needs both the id and the wire type to match. For example, id 9 with type
        // String sets Mac_address_ethernet_UTF8. Id 9 arriving as I32 is skipped, leaving that
        // property and its flag unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              // Assigns through the property rather than the backing field so the flag is raised;
              // without it, the decoded value would be dropped by Write and ToString.
              Terminal_packaged_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Terminal_packaged_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Terminal_packaged_comm_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Sensor_packaged_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Sensor_packaged_serial_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Specific_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              License_identifier_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              License_name_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Mac_address_ethernet_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Mac_address_wifi_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Mac_address_3g_modem_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              RFID_Board_type_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Terminal_cie_part_number_UTF8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 13 are consumed and discarded rather than rejected, so a sender with
          // extra fields still decodes.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, skipped ones included, so each ReadFieldBegin is paired with a
        // ReadFieldEnd.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending id order, 1 to 13. A field appears only when it is non-null and
    /// flagged, so an object with nothing set writes just the struct begin, stop marker and struct
    /// end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Product_info");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field. Each block overwrites Name, Type and ID
      // before WriteFieldBegin, so a new block must set all three or it inherits the previous
      // field's values.
      TField field = new TField();
      if (Terminal_packaged_part_number_UTF8 != null && __isset.terminal_packaged_part_number_UTF8) {
        field.Name = "terminal_packaged_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Terminal_packaged_serial_number_UTF8 != null && __isset.terminal_packaged_serial_number_UTF8) {
        field.Name = "terminal_packaged_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Terminal_packaged_comm_name_UTF8 != null && __isset.terminal_packaged_comm_name_UTF8) {
        field.Name = "terminal_packaged_comm_name_UTF8";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_packaged_comm_name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Sensor_packaged_part_number_UTF8 != null && __isset.sensor_packaged_part_number_UTF8) {
        field.Name = "sensor_packaged_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Sensor_packaged_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Sensor_packaged_serial_number_UTF8 != null && __isset.sensor_packaged_serial_number_UTF8) {
        field.Name = "sensor_packaged_serial_number_UTF8";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Sensor_packaged_serial_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Specific_part_number_UTF8 != null && __isset.specific_part_number_UTF8) {
        field.Name = "specific_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Specific_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      if (License_identifier_UTF8 != null && __isset.license_identifier_UTF8) {
        field.Name = "license_identifier_UTF8";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(License_identifier_UTF8);
        oprot.WriteFieldEnd();
      }
      if (License_name_UTF8 != null && __isset.license_name_UTF8) {
        field.Name = "license_name_UTF8";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(License_name_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Mac_address_ethernet_UTF8 != null && __isset.mac_address_ethernet_UTF8) {
        field.Name = "mac_address_ethernet_UTF8";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_ethernet_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Mac_address_wifi_UTF8 != null && __isset.mac_address_wifi_UTF8) {
        field.Name = "mac_address_wifi_UTF8";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_wifi_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Mac_address_3g_modem_UTF8 != null && __isset.mac_address_3g_modem_UTF8) {
        field.Name = "mac_address_3g_modem_UTF8";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mac_address_3g_modem_UTF8);
        oprot.WriteFieldEnd();
      }
      if (RFID_Board_type_UTF8 != null && __isset.RFID_Board_type_UTF8) {
        field.Name = "RFID_Board_type_UTF8";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RFID_Board_type_UTF8);
        oprot.WriteFieldEnd();
      }
      if (Terminal_cie_part_number_UTF8 != null && __isset.terminal_cie_part_number_UTF8) {
        field.Name = "terminal_cie_part_number_UTF8";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Terminal_cie_part_number_UTF8);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read; omitting it would make a reader
      // consume whatever follows as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Applies the same non-null-and-flagged test as Write. __first places ", " only between
    /// printed entries. For example, with only fields 2 and 9 set, the result is
    /// "Product_info(Terminal_packaged_serial_number_UTF8: A, Mac_address_ethernet_UTF8: B)". With
    /// none set, the result is "Product_info()".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Product_info(");
      bool __first = true;
      if (Terminal_packaged_part_number_UTF8 != null && __isset.terminal_packaged_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Terminal_packaged_part_number_UTF8: ");
        __sb.Append(Terminal_packaged_part_number_UTF8);
      }
      if (Terminal_packaged_serial_number_UTF8 != null && __isset.terminal_packaged_serial_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Terminal_packaged_serial_number_UTF8: ");
        __sb.Append(Terminal_packaged_serial_number_UTF8);
      }
      if (Terminal_packaged_comm_name_UTF8 != null && __isset.terminal_packaged_comm_name_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Terminal_packaged_comm_name_UTF8: ");
        __sb.Append(Terminal_packaged_comm_name_UTF8);
      }
      if (Sensor_packaged_part_number_UTF8 != null && __isset.sensor_packaged_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sensor_packaged_part_number_UTF8: ");
        __sb.Append(Sensor_packaged_part_number_UTF8);
      }
      if (Sensor_packaged_serial_number_UTF8 != null && __isset.sensor_packaged_serial_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Sensor_packaged_serial_number_UTF8: ");
        __sb.Append(Sensor_packaged_serial_number_UTF8);
      }
      if (Specific_part_number_UTF8 != null && __isset.specific_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Specific_part_number_UTF8: ");
        __sb.Append(Specific_part_number_UTF8);
      }
      if (License_identifier_UTF8 != null && __isset.license_identifier_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("License_identifier_UTF8: ");
        __sb.Append(License_identifier_UTF8);
      }
      if (License_name_UTF8 != null && __isset.license_name_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("License_name_UTF8: ");
        __sb.Append(License_name_UTF8);
      }
      if (Mac_address_ethernet_UTF8 != null && __isset.mac_address_ethernet_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mac_address_ethernet_UTF8: ");
        __sb.Append(Mac_address_ethernet_UTF8);
      }
      if (Mac_address_wifi_UTF8 != null && __isset.mac_address_wifi_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mac_address_wifi_UTF8: ");
        __sb.Append(Mac_address_wifi_UTF8);
      }
      if (Mac_address_3g_modem_UTF8 != null && __isset.mac_address_3g_modem_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Mac_address_3g_modem_UTF8: ");
        __sb.Append(Mac_address_3g_modem_UTF8);
      }
      if (RFID_Board_type_UTF8 != null && __isset.RFID_Board_type_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RFID_Board_type_UTF8: ");
        __sb.Append(RFID_Board_type_UTF8);
      }
      if (Terminal_cie_part_number_UTF8 != null && __isset.terminal_cie_part_number_UTF8) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Terminal_cie_part_number_UTF8: ");
        __sb.Append(Terminal_cie_part_number_UTF8);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// One bool per field, defaulting to false. The property setters set these to true, and nothing
    /// in the class sets them back to false.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool terminal_packaged_part_number_UTF8;
      public bool terminal_packaged_serial_number_UTF8;
      public bool terminal_packaged_comm_name_UTF8;
      public bool sensor_packaged_part_number_UTF8;
      public bool sensor_packaged_serial_number_UTF8;
      public bool specific_part_number_UTF8;
      public bool license_identifier_UTF8;
      public bool license_name_UTF8;
      public bool mac_address_ethernet_UTF8;
      public bool mac_address_wifi_UTF8;
      public bool mac_address_3g_modem_UTF8;
      public bool RFID_Board_type_UTF8;
      public bool terminal_cie_part_number_UTF8;
    }
  }

}
