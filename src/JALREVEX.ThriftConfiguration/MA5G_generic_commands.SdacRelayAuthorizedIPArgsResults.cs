/*
 * Defines the Thrift request and response structures for triggering a relay and for listing,
 * adding, deleting and range-listing authorized IP entries, plus the serialization for the sdac
 * status response. Each args type carries one request field, and each result type carries a return
 * value in field 0 or one of several error structs. Property setters raise flags in a nested Isset
 * struct. Write and ToString check those flags to decide which fields exist, and Read sets them by
 * assigning through the same properties. Read loops over fields until the Stop marker, picks the
 * handling by field ID and wire type, and skips anything it does not recognise.
 */
using System;
using JALREVEX.ThriftConfiguration;

namespace JALREVEX.ThriftConfiguration
{
    public partial class MA5G_generic_commands
    {
        /// <summary>
        /// Result structure for get_sdac_status
        /// </summary>
        public partial class get_sdac_status_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Records which fields have been assigned. Write and ToString check these flags, not
            /// only null tests, to decide what to emit.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool success;
                public bool generic_xcept;
            }

            /// <summary>
            /// Emits a struct with at most one field: Success when its flag is set, otherwise the
            /// error when its flag is set. Because of the else-if, a flagged Success that is null
            /// writes no field, and the error branch is not tried. The field stop and struct end
            /// are always written, so an unassigned result still forms a complete, empty struct.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("get_sdac_status_result");
                oprot.WriteStructBegin(struc);

                // One TField instance is reused for whichever field gets written, and its name,
                // type and ID are filled in just before WriteFieldBegin.
                var field = new Thrift.Protocol.TField();

                if (this.__isset.success)
                {
                    if (this.Success != null) {
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.TType.Struct;
                        // By Thrift convention ID 0 holds a call's return value, and the error
                        // structs take IDs from 1 upward. A reader must use the same numbers.
                        field.ID = 0;
                        oprot.WriteFieldBegin(field);
                        // The nested struct writes its own begin, fields and stop inside this
                        // field.
                        this.Success.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.generic_xcept)
                {
                    if (this.Generic_xcept!= null) {
                        field.Name = "Generic_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        this.Generic_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                // The stop marker ends the field list. A reader's field loop exits only when it
                // meets this marker.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Lists only fields that are both flagged and non-null, giving for example
            /// get_sdac_status_result(Success: ...). __first suppresses the separator before the
            /// first entry, so two entries print as "A, B".
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("get_sdac_status_result(");
                bool __first = true;
                if (this.Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(this.Success== null ? "<null>" : this.Success.ToString());
                }
                if (this.Generic_xcept != null && __isset.generic_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Generic_xcept: ");
                    __sb.Append(this.Generic_xcept== null ? "<null>" : this.Generic_xcept.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Arguments for trigger_relay
        /// </summary>
        [Serializable]
        public class trigger_relay_args : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Set by the Duration_in_sec setter, including when Read assigns the value. An int
            /// cannot be null, so this flag alone decides whether the field is sent.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool duration_in_sec;
            }
            public Isset __isset;
            /// <summary>
            /// Holds 0 until assigned. Because Write checks the flag, an unassigned 0 is never
            /// written.
            /// </summary>
            private int _duration_in_sec;
            public int Duration_in_sec {
                get {
                    return _duration_in_sec;
                }
                set {
                    __isset.duration_in_sec = true;
                    this._duration_in_sec = value;
                }
            }
            /// <summary>
            /// Leaves every flag false, so a fresh instance serializes as an empty struct.
            /// </summary>
            public trigger_relay_args() {
            }
            /// <summary>
            /// Reads fields until the Stop marker. A field 1 of type I32 is stored through the
            /// property, which also raises its flag. A field 1 of any other type, and any other ID,
            /// is skipped so the struct still parses when the peer sends extra or differently typed
            /// fields. Values already on this instance are not cleared first.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) {
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.I32) {
                                // Going through the property instead of the backing field is what
                                // marks the duration as present for a later Write.
                                Duration_in_sec = iprot.ReadI32();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            // An unknown field ID is consumed and discarded rather than raising an
                            // error.
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    // ReadFieldEnd follows every field, skipped ones included, so the protocol's
                    // position stays in step.
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Writes the duration as I32 field 1 only when flagged. For example, Duration_in_sec =
            /// 5 produces a single field holding 5, while an untouched instance produces only the
            /// stop marker.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("trigger_relay_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (__isset.duration_in_sec) {
                    field.Name = "duration_in_sec";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(Duration_in_sec);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Prints trigger_relay_args(Duration_in_sec: 5) when the value is flagged and
            /// trigger_relay_args() when it is not.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("trigger_relay_args(");
                bool __first = true;
                if (__isset.duration_in_sec) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Duration_in_sec: ");
                    __sb.Append(Duration_in_sec);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Result structure for trigger_relay
        /// </summary>
        [Serializable]
        public class trigger_relay_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// There is no success flag. The call returns no value, so this result can only carry
            /// one of two error structs.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool invalid_argument_xcept;
                public bool generic_xcept;
            }
            public Isset __isset;
            private Invalid_argument_error _invalid_argument_xcept;
            /// <summary>
            /// Assigning through this setter, even with null, raises the flag.
            /// </summary>
            public Invalid_argument_error Invalid_argument_xcept {
                get {
                    return _invalid_argument_xcept;
                }
                set {
                    __isset.invalid_argument_xcept = true;
                    this._invalid_argument_xcept = value;
                }
            }

            private Generic_error _generic_xcept;
            public Generic_error Generic_xcept {
                get {
                    return _generic_xcept;
                }
                set {
                    __isset.generic_xcept = true;
                    this._generic_xcept = value;
                }
            }
            
            public trigger_relay_result() {
            }

            /// <summary>
            /// Field 1 is decoded as Invalid_argument_error and field 2 as Generic_error. Each
            /// error is created fresh and fills itself by reading the nested struct. A wrong wire
            /// type or an unknown ID is skipped.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                // The new object is assigned before its Read runs, so the flag is
                                // already raised when the nested fields are parsed into it.
                                Invalid_argument_xcept = new Invalid_argument_error();
                                Invalid_argument_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Generic_xcept = new Generic_error();
                                Generic_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Writes at most one error. The invalid-argument error wins over the generic one when
            /// both are flagged. With neither flagged the output is an empty struct, which Read
            /// decodes as both errors null.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("trigger_relay_result");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();
                if (this.__isset.invalid_argument_xcept)
                {
                    if (this.Invalid_argument_xcept != null) { 
                        field.Name = "Invalid_argument_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        // IDs 1 and 2 here must match the case labels in Read. If only one side
                        // changes, the other side skips the field as unknown.
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        this.Invalid_argument_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.generic_xcept)
                {
                    if (this.Generic_xcept != null) { 
                        field.Name = "Generic_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        this.Generic_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Lists each error that is flagged and non-null. Both can appear here even though
            /// Write would send only the first.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("trigger_relay_result(");
                bool __first = true;
                if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Invalid_argument_xcept: ");
                    __sb.Append(this.Invalid_argument_xcept== null ? "<null>" : this.Invalid_argument_xcept.ToString());
                }
                if (Generic_xcept != null && __isset.generic_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Generic_xcept: ");
                    __sb.Append(this.Generic_xcept== null ? "<null>" : this.Generic_xcept.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Arguments for authorized_IP_get_list
        /// </summary>
        [Serializable]
        public class authorized_IP_get_list_args : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Raised by the Ip_protocol_type setter. An enum is a value type, so this flag alone
            /// decides whether the field is sent.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool ip_protocol_type;
            }
            public Isset __isset;
            /// <summary>
            /// Starts at the enum's zero value, which is not sent unless it is assigned through the
            /// property.
            /// </summary>
            private IP_protocol_type _ip_protocol_type;
            public IP_protocol_type Ip_protocol_type {
                get {
                    return _ip_protocol_type;
                }
                set {
                    __isset.ip_protocol_type = true;
                    this._ip_protocol_type = value;
                }
            }

            public authorized_IP_get_list_args() {
            }

            /// <summary>
            /// Field 1 is read as I32 and cast to IP_protocol_type with no range check. An integer
            /// that matches no enum member is kept as that raw number.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.I32) {
                                // The cast and assignment go through the setter, so the flag is
                                // raised whatever the integer value is.
                                Ip_protocol_type = (IP_protocol_type)iprot.ReadI32();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Sends the enum as its underlying integer in I32 field 1, and only when flagged. Read
            /// casts it back the same way.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_get_list_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (__isset.ip_protocol_type) {
                    field.Name = "ip_protocol_type";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32((int)Ip_protocol_type);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Appending the enum prints its member name, or the plain number when no member
            /// matches.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_get_list_args(");
                bool __first = true;
                if (__isset.ip_protocol_type) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Ip_protocol_type: ");
                    __sb.Append(Ip_protocol_type);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Result structure for authorized_IP_get_list
        /// </summary>
        [Serializable]
        public class authorized_IP_get_list_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Success and Generic_xcept are tracked separately. Write still sends only one of
            /// them, preferring Success.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool success;
                public bool generic_xcept;
            }
            public Isset __isset;
            /// <summary>
            /// The returned list of strings, carried in field 0. It is null until Read or a caller
            /// assigns it.
            /// </summary>
            private System.Collections.Generic.List<string> _success;
            public System.Collections.Generic.List<string> Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }

            private Generic_error _generic_xcept;
            public Generic_error Generic_xcept {
                get {
                    return _generic_xcept;
                }
                set {
                    __isset.generic_xcept = true;
                    this._generic_xcept = value;
                }
            }
            
            public authorized_IP_get_list_result() {
            }

            /// <summary>
            /// A field 0 of type List replaces any previous Success with a new list holding exactly
            /// the count of strings given in the list header. A field 1 of type Struct becomes the
            /// generic error. A header with count 0 yields an empty list that is non-null and
            /// flagged, which is different from an absent field.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 0:
                            if (field.Type == Thrift.Protocol.TType.List) {
                                {
                                    // The list is assigned before it is filled, which raises the
                                    // flag. The loop then adds elements to this same instance
                                    // through the getter.
                                    Success = new System.Collections.Generic.List<string>();
                                    var _list76 = iprot.ReadListBegin();
                                    // The loop relies on the header's count. For example, a count
                                    // of 3 reads three strings in wire order and then expects the
                                    // list end.
                                    for (int _i77 = 0; _i77 < _list76.Count; ++_i77)
                                    {
                                        string _elem78;
                                        _elem78 = iprot.ReadString();
                                        Success.Add(_elem78);
                                    }
                                    iprot.ReadListEnd();
                                }
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                // A fresh Generic_error is created and filled from the nested
                                // struct, and Success is left untouched.
                                Generic_xcept = new Generic_error();
                                Generic_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Success takes priority over the error. When Success is flagged and non-null, it goes
            /// out as field 0 with a list header of element type String and its current count,
            /// followed by each string in enumeration order.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_get_list_result");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();

                if (this.__isset.success)
                {
                    if (this.Success != null) {
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.TType.List;
                        field.ID = 0;
                        oprot.WriteFieldBegin(field);
                        {
                            // The header count must equal the number of strings written after it,
                            // because readers loop on that count. A two-entry list writes a header
                            // of (String, 2) followed by two strings.
                            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Success.Count));
                            foreach (string _iter79 in Success)
                            {
                                oprot.WriteString(_iter79);
                            }
                            oprot.WriteListEnd();
                        }
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.generic_xcept)
                {
                    // Reached only when Success is not flagged, so a flagged error is dropped
                    // whenever Success is also flagged.
                    if (this.Generic_xcept!= null) {
                        field.Name = "Generic_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        this.Generic_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Uses the same flag-and-null test as Write for each field, but both entries can
            /// appear when both are set.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_get_list_result(");
                bool __first = true;
                if (this.Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(this.Success);
                }
                if (this.Generic_xcept != null && __isset.generic_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Generic_xcept: ");
                    __sb.Append(this.Generic_xcept== null ? "<null>" : this.Generic_xcept.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Arguments for authorized_IP_add
        /// </summary>
        [Serializable]
        public class authorized_IP_add_args : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Raised by the Str_ip setter, even when the assigned value is null.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool str_ip;
            }
            public Isset __isset;
            /// <summary>
            /// A reference type, so the field can be flagged while holding null. Write and ToString
            /// treat that case as absent.
            /// </summary>
            private string _str_ip;
            public string Str_ip {
                get {
                    return _str_ip;
                }
                set {
                    __isset.str_ip = true;
                    this._str_ip = value;
                }
            }
            
            public authorized_IP_add_args() {
            }
            
            /// <summary>
            /// A field 1 of type String fills Str_ip through the setter. Any other type or ID is
            /// skipped, which leaves Str_ip and its flag as they were.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.String) {
                                Str_ip = iprot.ReadString();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Requires both the flag and a non-null value. A flagged null sends no field, and the
            /// receiver's Read then leaves its own Str_ip unflagged.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_add_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (Str_ip != null && __isset.str_ip) {
                    field.Name = "str_ip";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(Str_ip);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Prints the string as is, with no quoting, for example authorized_IP_add_args(Str_ip:
            /// value).
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_add_args(");
                bool __first = true;
                if (Str_ip != null && __isset.str_ip) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Str_ip: ");
                    __sb.Append(Str_ip);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Result structure for authorized_IP_add
        /// </summary>
        [Serializable]
        public class authorized_IP_add_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Three error slots and no return-value field. Write sends at most one of them.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool DB_full_xcept;
                public bool invalid_argument_xcept;
                public bool generic_xcept;
            }
            public Isset __isset;
            /// <summary>
            /// Sent and read as field 1, the first slot checked by Write.
            /// </summary>
            private DB_full_error _DB_full_xcept;
            public DB_full_error DB_full_xcept {
                get {
                    return _DB_full_xcept;
                }
                set {
                    __isset.DB_full_xcept = true;
                    this._DB_full_xcept = value;
                }
            }

            private Invalid_argument_error _invalid_argument_xcept;
            public Invalid_argument_error Invalid_argument_xcept {
                get {
                    return _invalid_argument_xcept;
                }
                set {
                    __isset.invalid_argument_xcept = true;
                    this._invalid_argument_xcept = value;
                }
            }

            private Generic_error _generic_xcept;
            public Generic_error Generic_xcept {
                get {
                    return _generic_xcept;
                }
                set {
                    __isset.generic_xcept = true;
                    this._generic_xcept = value;
                }
            }
            
            public authorized_IP_add_result() {
            }

            /// <summary>
            /// Field IDs 1, 2 and 3 map to DB_full_error, Invalid_argument_error and Generic_error,
            /// in that order. Write uses the same IDs, so the numbering must change on both sides
            /// together.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                // Each error case builds a new object before reading, so an
                                // earlier value on this instance is replaced rather than merged.
                                DB_full_xcept = new DB_full_error();
                                DB_full_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Invalid_argument_xcept = new Invalid_argument_error();
                                Invalid_argument_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Generic_xcept = new Generic_error();
                                Generic_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Writes only the first flagged error, checked in the order DB full, invalid argument,
            /// generic. For example, with invalid argument and generic both flagged, only field 2
            /// is written. A flagged error that is null stops the chain without trying later ones.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_add_result");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();
                if (this.__isset.DB_full_xcept)
                {
                    if (this.DB_full_xcept != null) {
                        field.Name = "DB_full_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        this.DB_full_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.invalid_argument_xcept)
                {
                    if (this.Invalid_argument_xcept != null) {
                        field.Name = "Invalid_argument_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        this.Invalid_argument_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.generic_xcept)
                {
                    if (this.Generic_xcept != null) { 
                        field.Name = "Generic_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        this.Generic_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            /// <summary>
            /// Lists every error that is flagged and non-null, in field-ID order, separated by
            /// commas.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_add_result(");
                bool __first = true;
                if (DB_full_xcept != null && __isset.DB_full_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("DB_full_xcept: ");
                    __sb.Append(this.DB_full_xcept== null ? "<null>" : this.DB_full_xcept.ToString());
                }
                if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Invalid_argument_xcept: ");
                    __sb.Append(this.Invalid_argument_xcept== null ? "<null>" : this.Invalid_argument_xcept.ToString());
                }
                if (Generic_xcept != null && __isset.generic_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Generic_xcept: ");
                    __sb.Append(this.Generic_xcept== null ? "<null>" : this.Generic_xcept.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Arguments for authorized_IP_delete
        /// </summary>
        [Serializable]
        public class authorized_IP_delete_args : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Raised by the Str_ip setter, null assignments included.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool str_ip;
            }
            public Isset __isset;
            /// <summary>
            /// Same string shape as the add arguments, also sent as string field 1.
            /// </summary>
            private string _str_ip;
            public string Str_ip {
                get {
                    return _str_ip;
                }
                set {
                    __isset.str_ip = true;
                    this._str_ip = value;
                }
            }
            
            public authorized_IP_delete_args() {
            }
            
            /// <summary>
            /// A field 1 of type String fills Str_ip. Any other field is consumed and ignored, so
            /// an instance reused across reads keeps its previous value when field 1 is absent.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.String) {
                                Str_ip = iprot.ReadString();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Like the add arguments, it needs both the flag and a non-null value before field 1
            /// is emitted. Otherwise only the stop marker is written.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_delete_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (Str_ip != null && __isset.str_ip) {
                    field.Name = "str_ip";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(Str_ip);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Prints authorized_IP_delete_args(Str_ip: value) when present and
            /// authorized_IP_delete_args() otherwise.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_delete_args(");
                bool __first = true;
                if (Str_ip != null && __isset.str_ip) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Str_ip: ");
                    __sb.Append(Str_ip);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Result structure for authorized_IP_delete
        /// </summary>
        [Serializable]
        public class authorized_IP_delete_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Two error slots and no return value, with the same layout as the relay result.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool invalid_argument_xcept;
                public bool generic_xcept;
            }
            public Isset __isset;
            private Invalid_argument_error _invalid_argument_xcept;
            public Invalid_argument_error Invalid_argument_xcept {
                get {
                    return _invalid_argument_xcept;
                }
                set {
                    __isset.invalid_argument_xcept = true;
                    this._invalid_argument_xcept = value;
                }
            }

            private Generic_error _generic_xcept;
            public Generic_error Generic_xcept {
                get {
                    return _generic_xcept;
                }
                set {
                    __isset.generic_xcept = true;
                    this._generic_xcept = value;
                }
            }
            
            public authorized_IP_delete_result() {
            }

            /// <summary>
            /// Field 1 is the invalid-argument error and field 2 the generic error. Write uses the
            /// same numbering.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Invalid_argument_xcept = new Invalid_argument_error();
                                Invalid_argument_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Generic_xcept = new Generic_error();
                                Generic_xcept.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// The invalid-argument error takes priority. If neither flag is set, the struct
            /// carries only the stop marker.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_delete_result");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (this.__isset.invalid_argument_xcept)
                {
                    if (this.Invalid_argument_xcept != null) {
                        field.Name = "Invalid_argument_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        this.Invalid_argument_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.generic_xcept)
                {
                    if (this.Generic_xcept != null) { 
                        field.Name = "Generic_xcept";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        this.Generic_xcept.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            /// <summary>
            /// Both errors can be listed here even though Write sends at most one.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_delete_result(");
                bool __first = true;
                if (Invalid_argument_xcept != null && __isset.invalid_argument_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Invalid_argument_xcept: ");
                    __sb.Append(this.Invalid_argument_xcept== null ? "<null>" : this.Invalid_argument_xcept.ToString());
                }
                if (Generic_xcept != null && __isset.generic_xcept) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Generic_xcept: ");
                    __sb.Append(this.Generic_xcept== null ? "<null>" : this.Generic_xcept.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Arguments for authorized_IP_get_range_list
        /// </summary>
        [Serializable]
        public class authorized_IP_get_range_list_args : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Raised by the Ip_protocol_type setter, so an unassigned zero enum value is never
            /// written.
            /// </summary>
            [Serializable]
            public struct Isset {
                public bool ip_protocol_type;
            }
            public Isset __isset;
            /// <summary>
            /// Same I32-encoded enum as the list-request arguments, carried in field 1.
            /// </summary>
            private IP_protocol_type _ip_protocol_type;
            public IP_protocol_type Ip_protocol_type {
                get {
                    return _ip_protocol_type;
                }
                set {
                    __isset.ip_protocol_type = true;
                    this._ip_protocol_type = value;
                }
            }

            public authorized_IP_get_range_list_args() {
            }
            /// <summary>
            /// Field 1 of type I32 is cast to IP_protocol_type with no check that a matching member
            /// exists. Other fields are skipped.
            /// </summary>
            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.ReadStructBegin();
                for (;;)
                {
                    var field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop) { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.I32) {
                                Ip_protocol_type = (IP_protocol_type)iprot.ReadI32();
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }

            /// <summary>
            /// Writes the enum's integer value as field 1 when flagged, and writes the stop marker
            /// either way.
            /// </summary>
            public void Write(Thrift.Protocol.TProtocol oprot) {
                var struc = new Thrift.Protocol.TStruct("authorized_IP_get_range_list_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (__isset.ip_protocol_type) {
                    field.Name = "ip_protocol_type";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32((int)Ip_protocol_type);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }

            /// <summary>
            /// Shows the enum's member name, or its number when no member matches, only when the
            /// field is flagged.
            /// </summary>
            public override string ToString() {
                var __sb = new System.Text.StringBuilder("authorized_IP_get_range_list_args(");
                bool __first = true;
                if (__isset.ip_protocol_type) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Ip_protocol_type: ");
                    __sb.Append(Ip_protocol_type);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        /// <summary>
        /// Result structure for authorized_IP_get_range_list
        /// </summary>
        [Serializable]
        public partial class authorized_IP_get_range_list_result : Thrift.Protocol.TBase
        {
            /// <summary>
            /// Holds the success and generic_xcept flags, each raised by the matching setter below.
            /// </summary>
            public Isset __isset;
            /// <summary>
            /// The returned list of strings, expected in field 0 as with the other list result. It
            /// is null until assigned.
            /// </summary>
            private System.Collections.Generic.List<string> _success;
            public System.Collections.Generic.List<string> Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }

            /// <summary>
            /// Assigning any value here, including null, raises the generic_xcept flag.
            /// </summary>
            private Generic_error _generic_xcept;
            public Generic_error Generic_xcept {
                get {
                    return _generic_xcept;
                }
                set {
                    __isset.generic_xcept = true;
                    this._generic_xcept = value;
                }
            }
            
            /// <summary>
            /// Creates an instance with both flags false and both values null.
            /// </summary>
            public authorized_IP_get_range_list_result() {
            }
        }
    }
}
