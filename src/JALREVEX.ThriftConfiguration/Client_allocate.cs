/*
 * Defines five Thrift structs that carry terminal settings, per-user check flags, a binary key, a
 * license status and a timeout error, each able to read and write itself through a TProtocol.
 * Every Read loops over the fields on the wire until a Stop marker, matches each one by its
 * numeric ID and expected type, and skips any field whose ID is unknown or whose type does not
 * match. Required fields are tracked in local flags and checked only after the whole struct is
 * read, so a missing one throws TProtocolException. Optional fields record their presence in a
 * public Isset struct, which their setters flip on; Write and ToString emit an optional field only
 * when its flag is set.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Holds twenty boolean check switches with wire IDs 1 to 20. Twelve are required: Read rejects a
/// struct that lacks them and Write emits them unconditionally. Eight are optional, with backing
/// fields and Isset flags, and travel only when explicitly assigned.
/// </summary>
[Serializable]
public class Usr_ctrl_check : TBase
{
    /// <summary>
    /// Backing stores for the eight optional flags, kept separate so each setter can also mark its
    /// field as present in __isset.
    /// </summary>
    private bool _pin_check;
    private bool _biopin_check;
    private bool _face_detection_check;
    private bool _face_detection_mandatory;
    private bool _face_detection_photo_check;
    private bool _tna_ext_mode_check;
    private bool _job_code_list_check;
    private bool _timed_anti_passback_check;

    /// <summary>
    /// Presence flags for the optional fields. They are public and are set by the property setters
    /// or by Read, and nothing in this class clears them, so a field once assigned stays marked
    /// until a caller resets the flag directly.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Required fields are plain auto-properties with no presence tracking, because Write emits
    /// them whatever their value.
    /// </summary>
    public bool Id_check_DB { get; set; }

    public bool Id_check_SC { get; set; }

    public bool Bio_check { get; set; }

    public bool Pin_check
    {
        get
        {
            return _pin_check;
        }
        set
        {
            // The flag is set before the value is stored, and it is set even when the value is
            // false. Assigning false therefore still sends an explicit false on the wire, while
            // never assigning sends nothing.
            __isset.pin_check = true;
            this._pin_check = value;
        }
    }

    /// <summary>
    /// Field ID 5 is required even though it sits between the optional IDs 4 and 6, so it has no
    /// Isset entry.
    /// </summary>
    public bool Usr_rule_check { get; set; }

    public bool Biopin_check
    {
        get
        {
            return _biopin_check;
        }
        set
        {
            __isset.biopin_check = true;
            this._biopin_check = value;
        }
    }

    public bool Face_detection_check
    {
        get
        {
            return _face_detection_check;
        }
        set
        {
            __isset.face_detection_check = true;
            this._face_detection_check = value;
        }
    }

    public bool Face_detection_mandatory
    {
        get
        {
            return _face_detection_mandatory;
        }
        set
        {
            __isset.face_detection_mandatory = true;
            this._face_detection_mandatory = value;
        }
    }

    public bool Face_detection_photo_check
    {
        get
        {
            return _face_detection_photo_check;
        }
        set
        {
            __isset.face_detection_photo_check = true;
            this._face_detection_photo_check = value;
        }
    }

    public bool White_list_check { get; set; }

    public bool VIP_list_check { get; set; }

    public bool Stolen_SC_list_check { get; set; }

    public bool Multi_usr_check { get; set; }

    public bool Duress_check { get; set; }

    public bool Access_schedule_check { get; set; }

    public bool Holiday_schedule_check { get; set; }

    public bool Expiry_date_check { get; set; }

    public bool Tna_ext_mode_check
    {
        get
        {
            return _tna_ext_mode_check;
        }
        set
        {
            __isset.tna_ext_mode_check = true;
            this._tna_ext_mode_check = value;
        }
    }

    public bool Job_code_list_check
    {
        get
        {
            return _job_code_list_check;
        }
        set
        {
            __isset.job_code_list_check = true;
            this._job_code_list_check = value;
        }
    }

    public bool Timed_anti_passback_check
    {
        get
        {
            return _timed_anti_passback_check;
        }
        set
        {
            __isset.timed_anti_passback_check = true;
            this._timed_anti_passback_check = value;
        }
    }


    public Usr_ctrl_check() {
    }

    /// <summary>
    /// Takes only the twelve required values. The optional flags keep their default false and stay
    /// unmarked, so Write omits them until their properties are assigned.
    /// </summary>
    public Usr_ctrl_check(bool id_check_DB, bool id_check_SC, bool bio_check, bool usr_rule_check, bool white_list_check, bool VIP_list_check, bool stolen_SC_list_check, bool multi_usr_check, bool duress_check, bool access_schedule_check, bool holiday_schedule_check, bool expiry_date_check) : this() {
        this.Id_check_DB = id_check_DB;
        this.Id_check_SC = id_check_SC;
        this.Bio_check = bio_check;
        this.Usr_rule_check = usr_rule_check;
        this.White_list_check = white_list_check;
        this.VIP_list_check = VIP_list_check;
        this.Stolen_SC_list_check = stolen_SC_list_check;
        this.Multi_usr_check = multi_usr_check;
        this.Duress_check = duress_check;
        this.Access_schedule_check = access_schedule_check;
        this.Holiday_schedule_check = holiday_schedule_check;
        this.Expiry_date_check = expiry_date_check;
    }

    /// <summary>
    /// Fills this instance from the protocol. Fields are assigned as they arrive, so if a later
    /// required-field check throws, the instance is already partly populated. Read does not reset
    /// the object first, so reading into a reused instance keeps earlier optional values and their
    /// Isset flags for any field the stream lacks.
    /// </summary>
    public void Read (TProtocol iprot)
    {
        // Local presence flags, one per required field, reset on every call. Optional fields need
        // none because their setters record presence in __isset.
        bool isset_id_check_DB = false;
        bool isset_id_check_SC = false;
        bool isset_bio_check = false;
        bool isset_usr_rule_check = false;
        bool isset_White_list_check = false;
        bool isset_VIP_list_check = false;
        bool isset_Stolen_SC_list_check = false;
        bool isset_Multi_usr_check = false;
        bool isset_Duress_check = false;
        bool isset_Access_schedule_check = false;
        bool isset_Holiday_schedule_check = false;
        bool isset_Expiry_date_check = false;
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
            // The protocol marks the end of the struct with a field whose type is Stop. Its ID is
            // not meaningful, so the loop breaks before the switch.
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            // Dispatch is by field ID, not by name, so renaming a property does not change the
            // wire format while renumbering does. If an ID appears twice, the later value
            // overwrites the earlier one.
            switch (field.ID)
            {
              case 1:
                // A field with the right ID but the wrong wire type is skipped rather than
                // misread. For example, ID 1 sent as I32 leaves Id_check_DB untouched and its
                // local flag false, so the required check at the end then throws.
                if (field.Type == TType.Bool) {
                  Id_check_DB = iprot.ReadBool();
                  isset_id_check_DB = true;
                } else { 
                  // Skip consumes the whole value of the given type, nested contents included, so
                  // the next ReadFieldBegin starts at a field boundary.
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Bool) {
                  Id_check_SC = iprot.ReadBool();
                  isset_id_check_SC = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Bool) {
                  Bio_check = iprot.ReadBool();
                  isset_bio_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Bool) {
                  // Going through the property setter also marks __isset.pin_check, so a struct
                  // read from the wire writes this field back out.
                  Pin_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Bool) {
                  Usr_rule_check = iprot.ReadBool();
                  isset_usr_rule_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.Bool) {
                  Biopin_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 7:
                if (field.Type == TType.Bool) {
                  Face_detection_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 8:
                if (field.Type == TType.Bool) {
                  Face_detection_mandatory = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 9:
                if (field.Type == TType.Bool) {
                  Face_detection_photo_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 10:
                if (field.Type == TType.Bool) {
                  White_list_check = iprot.ReadBool();
                  isset_White_list_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 11:
                if (field.Type == TType.Bool) {
                  VIP_list_check = iprot.ReadBool();
                  isset_VIP_list_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 12:
                if (field.Type == TType.Bool) {
                  Stolen_SC_list_check = iprot.ReadBool();
                  isset_Stolen_SC_list_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 13:
                if (field.Type == TType.Bool) {
                  Multi_usr_check = iprot.ReadBool();
                  isset_Multi_usr_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 14:
                if (field.Type == TType.Bool) {
                  Duress_check = iprot.ReadBool();
                  isset_Duress_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 15:
                if (field.Type == TType.Bool) {
                  Access_schedule_check = iprot.ReadBool();
                  isset_Access_schedule_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 16:
                if (field.Type == TType.Bool) {
                  Holiday_schedule_check = iprot.ReadBool();
                  isset_Holiday_schedule_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 17:
                if (field.Type == TType.Bool) {
                  Expiry_date_check = iprot.ReadBool();
                  isset_Expiry_date_check = true;
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 18:
                if (field.Type == TType.Bool) {
                  Tna_ext_mode_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 19:
                if (field.Type == TType.Bool) {
                  Job_code_list_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 20:
                if (field.Type == TType.Bool) {
                  Timed_anti_passback_check = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are consumed and ignored, which lets this reader accept structs
              // carrying fields it does not define.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Every field read, whether skipped or not, is closed before the next ReadFieldBegin
            // so the protocol keeps its framing state consistent.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // The required checks run only after ReadStructEnd, so the stream is fully consumed even
        // when validation fails. For example, a struct carrying IDs 1 to 16 but not 17 reaches
        // this point and throws at the Expiry_date_check test.
        if (!isset_id_check_DB)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_id_check_SC)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_bio_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_usr_rule_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_White_list_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_VIP_list_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Stolen_SC_list_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Multi_usr_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Duress_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Access_schedule_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Holiday_schedule_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_Expiry_date_check)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in ascending ID order. The twelve required fields are written unconditionally,
    /// and each optional field only when its Isset flag is true, then a Stop marker closes the
    /// struct.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("Usr_ctrl_check");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field. Name, Type and ID are all overwritten
        // before each WriteFieldBegin, so none of them may be left out when a field is added.
        TField field = new TField();
        field.Name = "id_check_DB";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Id_check_DB);
        oprot.WriteFieldEnd();
        field.Name = "id_check_SC";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Id_check_SC);
        oprot.WriteFieldEnd();
        field.Name = "bio_check";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Bio_check);
        oprot.WriteFieldEnd();
        // An optional field is emitted only when marked present, whatever its current value. A
        // default-constructed object therefore writes just IDs 1–3, 5 and 10–17.
        if (__isset.pin_check) {
          field.Name = "pin_check";
          field.Type = TType.Bool;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Pin_check);
          oprot.WriteFieldEnd();
        }
        field.Name = "usr_rule_check";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Usr_rule_check);
        oprot.WriteFieldEnd();
        if (__isset.biopin_check) {
          field.Name = "biopin_check";
          field.Type = TType.Bool;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Biopin_check);
          oprot.WriteFieldEnd();
        }
        if (__isset.face_detection_check) {
          field.Name = "face_detection_check";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Face_detection_check);
          oprot.WriteFieldEnd();
        }
        if (__isset.face_detection_mandatory) {
          field.Name = "face_detection_mandatory";
          field.Type = TType.Bool;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Face_detection_mandatory);
          oprot.WriteFieldEnd();
        }
        if (__isset.face_detection_photo_check) {
          field.Name = "face_detection_photo_check";
          field.Type = TType.Bool;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Face_detection_photo_check);
          oprot.WriteFieldEnd();
        }
        field.Name = "white_list_check";
        field.Type = TType.Bool;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(White_list_check);
        oprot.WriteFieldEnd();
        field.Name = "VIP_list_check";
        field.Type = TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(VIP_list_check);
        oprot.WriteFieldEnd();
        field.Name = "stolen_SC_list_check";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Stolen_SC_list_check);
        oprot.WriteFieldEnd();
        field.Name = "multi_usr_check";
        field.Type = TType.Bool;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Multi_usr_check);
        oprot.WriteFieldEnd();
        field.Name = "duress_check";
        field.Type = TType.Bool;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Duress_check);
        oprot.WriteFieldEnd();
        field.Name = "access_schedule_check";
        field.Type = TType.Bool;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Access_schedule_check);
        oprot.WriteFieldEnd();
        field.Name = "holiday_schedule_check";
        field.Type = TType.Bool;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Holiday_schedule_check);
        oprot.WriteFieldEnd();
        field.Name = "expiry_date_check";
        field.Type = TType.Bool;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Expiry_date_check);
        oprot.WriteFieldEnd();
        if (__isset.tna_ext_mode_check) {
          field.Name = "tna_ext_mode_check";
          field.Type = TType.Bool;
          field.ID = 18;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Tna_ext_mode_check);
          oprot.WriteFieldEnd();
        }
        if (__isset.job_code_list_check) {
          field.Name = "job_code_list_check";
          field.Type = TType.Bool;
          field.ID = 19;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Job_code_list_check);
          oprot.WriteFieldEnd();
        }
        if (__isset.timed_anti_passback_check) {
          field.Name = "timed_anti_passback_check";
          field.Type = TType.Bool;
          field.ID = 20;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Timed_anti_passback_check);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the read loop on the receiving side. Without it, a reader
        // would try to treat the next bytes as another field.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a readable dump in ID order that lists required fields always and optional fields
    /// only when set. Bool values print as True or False through StringBuilder.Append(bool).
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("Usr_ctrl_check(");
        __sb.Append(", Id_check_DB: ");
        __sb.Append(Id_check_DB);
        __sb.Append(", Id_check_SC: ");
        __sb.Append(Id_check_SC);
        __sb.Append(", Bio_check: ");
        __sb.Append(Bio_check);
        // This mirrors the Write condition, so the text shows exactly the optional fields that
        // would go on the wire.
        if (__isset.pin_check) {
          __sb.Append(", Pin_check: ");
          __sb.Append(Pin_check);
        }
        __sb.Append(", Usr_rule_check: ");
        __sb.Append(Usr_rule_check);
        if (__isset.biopin_check) {
          __sb.Append(", Biopin_check: ");
          __sb.Append(Biopin_check);
        }
        if (__isset.face_detection_check) {
          __sb.Append(", Face_detection_check: ");
          __sb.Append(Face_detection_check);
        }
        if (__isset.face_detection_mandatory) {
          __sb.Append(", Face_detection_mandatory: ");
          __sb.Append(Face_detection_mandatory);
        }
        if (__isset.face_detection_photo_check) {
          __sb.Append(", Face_detection_photo_check: ");
          __sb.Append(Face_detection_photo_check);
        }
        __sb.Append(", White_list_check: ");
        __sb.Append(White_list_check);
        __sb.Append(", VIP_list_check: ");
        __sb.Append(VIP_list_check);
        __sb.Append(", Stolen_SC_list_check: ");
        __sb.Append(Stolen_SC_list_check);
        __sb.Append(", Multi_usr_check: ");
        __sb.Append(Multi_usr_check);
        __sb.Append(", Duress_check: ");
        __sb.Append(Duress_check);
        __sb.Append(", Access_schedule_check: ");
        __sb.Append(Access_schedule_check);
        __sb.Append(", Holiday_schedule_check: ");
        __sb.Append(Holiday_schedule_check);
        __sb.Append(", Expiry_date_check: ");
        __sb.Append(Expiry_date_check);
        if (__isset.tna_ext_mode_check) {
          __sb.Append(", Tna_ext_mode_check: ");
          __sb.Append(Tna_ext_mode_check);
        }
        if (__isset.job_code_list_check) {
          __sb.Append(", Job_code_list_check: ");
          __sb.Append(Job_code_list_check);
        }
        if (__isset.timed_anti_passback_check) {
          __sb.Append(", Timed_anti_passback_check: ");
          __sb.Append(Timed_anti_passback_check);
        }
        __sb.Append(")");
        return __sb.ToString();
    }

    /// <summary>
    /// One flag per optional field, named after its wire name. As a struct, it is copied by value
    /// when assigned, so copying __isset from another instance snapshots its flags.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool pin_check;
        public bool biopin_check;
        public bool face_detection_check;
        public bool face_detection_mandatory;
        public bool face_detection_photo_check;
        public bool tna_ext_mode_check;
        public bool job_code_list_check;
        public bool timed_anti_passback_check;
    }

}


/// <summary>
/// Wraps a single required binary payload under field ID 1.
/// </summary>
[Serializable]
public class USB_script_key : TBase
{

    /// <summary>
    /// The raw bytes exchanged as the struct's only field. It has no presence tracking, so Write
    /// emits whatever it holds.
    /// </summary>
    public byte[] Data { get; set; }


    public USB_script_key() {
    }

    public USB_script_key(byte[] data) : this() {
        this.Data = data;
    }

    public void Read (TProtocol iprot)
    {
        
        bool isset_data = false;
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
                // Binary values travel under the String wire type in Thrift, so that is the type
                // accepted here. ReadBinary returns the raw bytes without any text decoding.
                if (field.Type == TType.String) {
                  Data = iprot.ReadBinary();
                  isset_data = true;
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
        // A struct with no field 1, or with field 1 of another type, is rejected after the end of
        // the struct is consumed.
        if (!isset_data)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Always emits field 1 followed by the Stop marker, so the output contains exactly one field.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("USB_script_key");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        field.Name = "data";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Data);
        oprot.WriteFieldEnd();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("USB_script_key(");
        __sb.Append(", Data: ");
        // StringBuilder.Append(object) on a byte array writes the array's type name, not its
        // contents, so the bytes themselves do not appear in the text.
        __sb.Append(Data);
        __sb.Append(")");
        return __sb.ToString();
    }

}


/// <summary>
/// An error struct that can also be thrown, because it derives from TException. Its single required
/// field is an error code sent as a 32-bit integer.
/// </summary>
[Serializable]
public class Timeout_error : TException, TBase
{

    /// <summary>
    /// Held as the enum type but carried as I32 on the wire.
    /// </summary>
    public Generic_error_code Err_code { get; set; }


    public Timeout_error() {
    }

    public Timeout_error(Generic_error_code err_code) : this() {
        this.Err_code = err_code;
    }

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
                  // The cast from int to the enum does not validate the number. A value with no
                  // matching enum member is still stored, and ToString would then print it as a
                  // plain number.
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
        // A Timeout_error read without field 1 is rejected, so Err_code is never left at its
        // default because of a missing field.
        if (!isset_err_code)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("Timeout_error");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        field.Name = "err_code";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum is written back out as its underlying integer, matching the I32 type that Read
        // expects.
        oprot.WriteI32((int)Err_code);
        oprot.WriteFieldEnd();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        StringBuilder __sb = new StringBuilder("Timeout_error(");
        __sb.Append(", Err_code: ");
        __sb.Append(Err_code);
        __sb.Append(")");
        return __sb.ToString();
    }

}


/// <summary>
/// Groups four optional nested settings structs under IDs 1 to 4. It has no required fields, so an
/// empty struct, just a Stop marker, is valid input and output.
/// </summary>
[Serializable]
public class Terminal_configuration : TBase
{
    /// <summary>
    /// Backing fields for the four nested structs. Each one is reached through a property whose
    /// setter marks it present.
    /// </summary>
    private Time_local_date_time_settings _date_time_settings;
    private IP_settings _ip_settings;
    private WIFI_settings _wifi_settings;
    private Serial_params_settings _serial_params;

    /// <summary>
    /// Presence flags for the nested structs. Write and ToString also require a non-null value, so
    /// assigning null marks the field present but still keeps it off the wire.
    /// </summary>
    public Isset __isset;

    public Time_local_date_time_settings Date_time_settings
    {
        get
        {
            return _date_time_settings;
        }
        set
        {
            __isset.date_time_settings = true;
            this._date_time_settings = value;
        }
    }

    public IP_settings Ip_settings
    {
        get
        {
            return _ip_settings;
        }
        set
        {
            __isset.ip_settings = true;
            this._ip_settings = value;
        }
    }

    public WIFI_settings Wifi_settings
    {
        get
        {
            return _wifi_settings;
        }
        set
        {
            __isset.wifi_settings = true;
            this._wifi_settings = value;
        }
    }

    public Serial_params_settings Serial_params
    {
        get
        {
            return _serial_params;
        }
        set
        {
            __isset.serial_params = true;
            this._serial_params = value;
        }
    }


    /// <summary>
    /// One flag per nested settings field. None of them is set by the parameterless constructor.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool date_time_settings;
        public bool ip_settings;
        public bool wifi_settings;
        public bool serial_params;
    }

    public Terminal_configuration() {
    }

    /// <summary>
    /// Reads up to four nested structs and delegates the decoding of each one to that struct's own
    /// Read. No fields are required, so a missing field leaves the previous value and its flag as
    /// they were.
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
                  // A fresh instance is assigned through the setter before decoding, so the
                  // presence flag is set and any earlier object is replaced rather than merged. A
                  // second occurrence of ID 1 replaces the first.
                  Date_time_settings = new Time_local_date_time_settings();
                  // The nested Read consumes that struct through its own Stop marker, which leaves
                  // the stream positioned for this loop's ReadFieldEnd.
                  Date_time_settings.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  Ip_settings = new IP_settings();
                  Ip_settings.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  Wifi_settings = new WIFI_settings();
                  Wifi_settings.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  Serial_params = new Serial_params_settings();
                  Serial_params.Read(iprot);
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
    /// Emits each nested struct only when it is both present and non-null, and hands the actual
    /// writing of its content to that struct's Write.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("Terminal_configuration");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Both checks are needed: __isset alone could be true for an assigned null, and a non-null
        // value alone could come from a field that was never marked.
        if (Date_time_settings != null && __isset.date_time_settings) {
          field.Name = "date_time_settings";
          field.Type = TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Date_time_settings.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Ip_settings != null && __isset.ip_settings) {
          field.Name = "ip_settings";
          field.Type = TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Ip_settings.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Wifi_settings != null && __isset.wifi_settings) {
          field.Name = "wifi_settings";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Wifi_settings.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Serial_params != null && __isset.serial_params) {
          field.Name = "serial_params";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Serial_params.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists only the nested structs that would be written, separated by commas. For example, with
    /// only Ip_settings set, the result is "Terminal_configuration(Ip_settings: …)" with the nested
    /// struct's own text inside.
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("Terminal_configuration(");
        // Tracks whether any entry has been written yet, so the separator goes between entries and
        // not before the first one.
        bool __first = true;
        if (Date_time_settings != null && __isset.date_time_settings) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Date_time_settings: ");
          __sb.Append(Date_time_settings== null ? "<null>" : Date_time_settings.ToString());
        }
        if (Ip_settings != null && __isset.ip_settings) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Ip_settings: ");
          __sb.Append(Ip_settings== null ? "<null>" : Ip_settings.ToString());
        }
        if (Wifi_settings != null && __isset.wifi_settings) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Wifi_settings: ");
          __sb.Append(Wifi_settings== null ? "<null>" : Wifi_settings.ToString());
        }
        if (Serial_params != null && __isset.serial_params) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Serial_params: ");
          __sb.Append(Serial_params== null ? "<null>" : Serial_params.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
    }

}


/// <summary>
/// Carries a license flag and a capacity count, both optional under IDs 1 and 2. An instance with
/// neither set writes only the Stop marker.
/// </summary>
[Serializable]
public class Module_license_status : TBase
{
    /// <summary>
    /// Backing fields for the two optional values. The defaults, false and 0, are indistinguishable
    /// from real values unless __isset is consulted.
    /// </summary>
    private bool _license_status;
    private int _capacity;

    /// <summary>
    /// Tells an explicit false or 0 apart from a value never assigned. Only fields flagged here are
    /// written or printed.
    /// </summary>
    public Isset __isset;

    public bool License_status
    {
        get
        {
            return _license_status;
        }
        set
        {
            __isset.license_status = true;
            this._license_status = value;
        }
    }

    public int Capacity
    {
        get
        {
            return _capacity;
        }
        set
        {
            __isset.capacity = true;
            this._capacity = value;
        }
    }


    /// <summary>
    /// One flag for each of the two optional fields.
    /// </summary>
    [Serializable]
    public struct Isset {
        public bool license_status;
        public bool capacity;
    }

    public Module_license_status() {
    }

    /// <summary>
    /// Reads whichever of the two fields are present. Nothing is required, so an empty struct
    /// succeeds and leaves both flags as they were.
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
                if (field.Type == TType.Bool) {
                  License_status = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                // Capacity must arrive as I32. Any other type for ID 2 is skipped and leaves the
                // capacity unmarked.
                if (field.Type == TType.I32) {
                  Capacity = iprot.ReadI32();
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
    /// Writes each field only when flagged. For example, after setting only Capacity = 5, the
    /// output holds field 2 and then Stop.
    /// </summary>
    public void Write(TProtocol oprot) {
        TStruct struc = new TStruct("Module_license_status");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.license_status) {
          field.Name = "license_status";
          field.Type = TType.Bool;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(License_status);
          oprot.WriteFieldEnd();
        }
        if (__isset.capacity) {
          field.Name = "capacity";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Capacity);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the flagged fields in ID order. With License_status = true and Capacity = 5, the
    /// result is "Module_license_status(License_status: True, Capacity: 5)", and with neither set
    /// it is "Module_license_status()".
    /// </summary>
    public override string ToString() {
        StringBuilder __sb = new StringBuilder("Module_license_status(");
        // Starts true so the first printed field gets no leading separator. It becomes false after
        // any field is appended.
        bool __first = true;
        if (__isset.license_status) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("License_status: ");
          __sb.Append(License_status);
        }
        if (__isset.capacity) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Capacity: ");
          __sb.Append(Capacity);
        }
        __sb.Append(")");
        return __sb.ToString();
    }

}
