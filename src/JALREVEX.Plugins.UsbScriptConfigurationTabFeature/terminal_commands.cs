using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;

/// <summary>
/// Container for the Thrift service contract; the nested Iface lists every command a terminal
/// client can call.
/// </summary>
public class Generic_commands
{
    /// <summary>
    /// Arguments use the Thrift wire types as they stand: sbyte for single bytes, THashSet for sets
    /// and byte[] for binary payloads, so callers convert before the call.
    /// </summary>
    public interface Iface {
        /// <summary>
        /// Add dynamic list values for jobcode
        /// 
        /// valid only for job code assembly
        /// </summary>
        void job_code_load_lists(List<Jobcode_list> list_values);

        /// <summary>
        /// Retrieve the lists and values
        /// 
        /// returns the requested lists
        /// </summary>
        List<Jobcode_list> job_code_retrieve_lists(Thrift.Collections.THashSet<short> list_numbers);

        /// <summary>
        /// 
        /// Retrieve the informations on each list
        /// 
        /// list number and size
        /// </summary>
        List<Jobcode_list> job_code_retrieve_list_indices();

        /// <summary>
        /// Indicate that a jobcode was keyed in and need to be verified against an external user
        /// </summary>
        void job_code_check_value_against_user(string user_id, int jobcode_value);

        /// <summary>
        /// Query the availabilities of lists from the list of numbers provided
        /// 
        /// valid only for job code assembly
        /// </summary>
        Dictionary<short, bool> job_code_empty_lists(Thrift.Collections.THashSet<short> list_numbers);

        /// <summary>
        /// Clear all lists
        /// </summary>
        void job_code_remove_all_lists();

        /// <summary>
        /// Get transaction log status
        /// </summary>
        Transaction_log_status transaction_log_get_status(Transaction_log_filter filter);

        /// <summary>
        /// Retrieve transaction log
        /// </summary>
        List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, Thrift.Collections.THashSet<Transaction_log_DB_fields> required_fields);

        /// <summary>
        /// Delete transaction log
        /// </summary>
        void transaction_log_delete_all();

        /// <summary>
        /// Retrieve the list of transaction log available fields
        /// </summary>
        Thrift.Collections.THashSet<Transaction_log_DB_fields> transaction_log_get_fields();

        /// <summary>
        /// Retrieve all the parameters keys (names) available
        /// </summary>
        Thrift.Collections.THashSet<string> config_get_all_params_name();

        /// <summary>
        /// Retrieve value of the parameters
        /// </summary>
        List<Variant> config_get_params(List<string> param_list_UTF8);

        /// <summary>
        /// Configure the parameters by key (name) and value
        /// </summary>
        void config_set_params(Dictionary<string, Variant> param_map);

        /// <summary>
        /// Takes the same parameter key names as config_get_params and config_set_params, but
        /// returns a Parameter_range per key instead of a value.
        /// </summary>
        Dictionary<string, Parameter_range> config_get_range(List<string> param_keys);

        /// <summary>
        /// Authenticate a user (e.g. using a card reader or a finger print reader)
        /// </summary>
        cls_authent_user_reply cls_authenticate_user(int timeout_in_sec, cls_authent_user_params authent_param);

        /// <summary>
        /// database_id and threshold are single signed bytes, so only values from -128 to 127 can
        /// be passed.
        /// </summary>
        Biofinger_control_operation_reply biofinger_identify(sbyte database_id, int timeout_in_sec, sbyte threshold, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);

        /// <summary>
        /// Adds user_id_UTF8 to the biofinger_identify arguments; database_id and threshold keep
        /// the same sbyte range.
        /// </summary>
        Biofinger_control_operation_reply biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, sbyte threshold, string user_id_UTF8, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);

        /// <summary>
        /// Takes reference templates from the caller instead of a database_id, so no stored
        /// database is named.
        /// </summary>
        Biofinger_control_operation_reply biofinger_authenticate_ref(int timeout_in_sec, sbyte threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);

        /// <summary>
        /// Enroll a user
        /// </summary>
        /// <param name="database_id">id of the biofinger database</param>
        /// <param name="enrollment_type">e.g. admin, user, normal...</param>
        /// <param name="nb_of_finger">number of finger expected (1, 2 o 3)</param>
        /// <param name="user_fields">additional fields</param>
        /// <param name="enable_intermediate_replies">when false, one reply is sent at the end of the command, when true replies are sent at each function of the command (i.e. 1st, 2nd, 3rd finger ...)</param>
        Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enrollment_type, sbyte nb_of_finger, string user_id_UTF8, User_DB_record user_fields, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param);

        /// <summary>
        /// Authenticate a user using PIN
        /// </summary>
        bool PIN_authenticate_db(int timeout_in_sec, string user_id_UTF8);

        /// <summary>
        /// Restore factory settings
        /// </summary>
        void reset_factory_settings(List<Terminal_reset_settings_type> list_of_settings);

        /// <summary>
        /// Get user DB status
        /// </summary>
        DB_status user_DB_get_status(User_type type);

        /// <summary>
        /// Returns the same field type that user_DB_get_users accepts as requested_fields.
        /// </summary>
        Thrift.Collections.THashSet<User_DB_fields> user_DB_get_fields();

        /// <summary>
        /// Add/Update users
        /// </summary>
        void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check);

        /// <summary>
        /// Delete selected user entries
        /// </summary>
        Dictionary<string, bool> user_DB_delete_records(Thrift.Collections.THashSet<string> user_IDs_UTF8);

        /// <summary>
        /// Delete all user entries
        /// </summary>
        void user_DB_delete_all_records();

        /// <summary>
        /// Retrieve selected user entries with selected data
        /// </summary>
        Dictionary<string, User_DB_record> user_DB_get_users(Thrift.Collections.THashSet<string> user_IDs_UTF8, Thrift.Collections.THashSet<User_DB_fields> requested_fields);

        /// <summary>
        /// Retrieve all user IDs for a particular user type
        /// </summary>
        Thrift.Collections.THashSet<string> user_DB_get_user_IDs(User_type type);

        /// <summary>
        /// Add / Update dynamic messages on specific list of users
        /// </summary>
        void dynamic_message_set(Dictionary<string, Dynamic_msg_DB_record> dm_list);

        /// <summary>
        /// Read dynamic messages from specific list of users
        /// </summary>
        Dictionary<string, Dynamic_msg_DB_record> dynamic_message_get(Thrift.Collections.THashSet<string> user_IDs_UTF8);

        /// <summary>
        /// Reset dynamic messages for a specific list of users
        /// </summary>
        void dynamic_message_reset(Thrift.Collections.THashSet<string> user_IDs_UTF8);

        /// <summary>
        /// Retrieve the list of user IDs with dynamic message registered
        /// </summary>
        Thrift.Collections.THashSet<string> dynamic_message_get_user_IDs();

        /// <summary>
        /// Retrieve external DB as defined in firmware
        /// </summary>
        string external_db_get_id();

        /// <summary>
        /// Verify user against external user DB
        /// </summary>
        Verify_result_code external_db_verify_user(string user_id_UTF8, User_DB_record user_data);

        /// <summary>
        /// Clear the current external DB ID
        /// </summary>
        void external_db_clear_id();

        /// <summary>
        /// Get information out of the detected card
        /// </summary>
        Cls_info cls_get_info(int timeout_in_sec);

        /// <summary>
        /// Card data comes back as raw byte arrays, with no decoding on this side.
        /// </summary>
        List<byte[]> cls_read(int timeout_in_sec, Cls_cards_definition cards);

        void cls_write(int timeout_in_sec, Cls_cards_definition cards);

        void cls_write_user_card(int timeout_in_sec, Cls_user_card card_data);

        void cls_write_admin_card(int timeout_in_sec, Cls_card_type card_type);

        void cls_erase(int timeout_in_sec, Cls_cards_definition cards);

        void key_load(Crypto_keys crypto_keys);

        /// <summary>
        /// Takes a list of card types, so several types are reset in one call.
        /// </summary>
        void key_reset(List<Cls_card_type> types);

        /// <summary>
        /// Reboot the terminal
        /// </summary>
        void terminal_reboot();

        /// <summary>
        /// Send a buffer and the terminal should respond with the same buffer
        /// </summary>
        byte[] terminal_echo(byte[] buffer);

        /// <summary>
        /// Get terminal configuration of a specific settings type (e.g. QT, FA, CLS, EXT)
        /// </summary>
        Terminal_configuration terminal_get_configuration(Terminal_configuration_type terminal_settings_type);

        /// <summary>
        /// Set terminal configuration of a specific settings type (e.g. QT, FA, CLS, EXT)
        /// </summary>
        void terminal_set_configuration(Terminal_configuration terminal_config);

        /// <summary>
        /// Retrieve the complete list of time zones recognised by the terminal
        /// </summary>
        Thrift.Collections.THashSet<string> time_get_predefined_time_zone_list();

        /// <summary>
        /// Set the state of distant session
        /// </summary>
        void distant_session_set_state(Distant_session_state state);

        /// <summary>
        /// Get the state of distant session
        /// </summary>
        Distant_session_state distant_session_get_state();

        /// <summary>
        /// Cancel operations
        /// 
        /// When there is more than 1 function to be called from input peripherals
        /// (e.g. fingerprint sensor), this function will cancel and exit from
        /// the internal fingerprint sensor loop. The loop can be: identification,
        /// enrollment, authentication.
        /// </summary>
        void cancel_operation();

        /// <summary>
        /// Get version string of a particular firmware
        /// </summary>
        string terminal_get_version(Generic_firmware_type firmware_type);

        /// <summary>
        /// Retrieve the list of terminal peripherals
        /// </summary>
        List<Terminal_peripherals> terminal_retrieve_peripherals();

        /// <summary>
        /// Adds support for a new protocol and tries to switch the default protocol to it.
        /// On the next connection, the new protocol is used.
        /// If the requested protocol couldn't be switched to, the protocol switching rollback to the previous one.
        /// </summary>
        Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol);

        Product_info product_get_info(Thrift.Collections.THashSet<Product_info_type> info_type);

        /// <summary>
        /// Each capability maps to a list of Variant values, so one capability can report several
        /// values.
        /// </summary>
        Dictionary<Capability, List<Variant>> get_terminal_capabilities(Thrift.Collections.THashSet<Capability> capability_list);

        /// <summary>
        /// Outputs a string of bits on the wiegand bus as a clock/data
        /// </summary>
        void wiegand_clock_data_send_string(byte[] data_to_send);

        /// <summary>
        /// Takes a picture from the selected input interface (Handkey, Barcode,...)
        /// Returns an array of bytes corresponding to the requested image
        /// </summary>
        byte[] picture_capture(Picture_interface input_interface, Picture_format format);


        /// <summary>
        /// Display a picture
        /// </summary>
        void picture_display(Picture_format format, byte[] picture_data, XY_coordinates coordinates, int duration_in_sec);

        /// <summary>
        /// Displays the given text on the LCD
        /// </summary>
        void display_text(string message_text, XY_coordinates coordinates, int duration_in_sec);

        /// <summary>
        /// Load a file to terminal
        /// </summary>
        void file_load(File_details file_details, File_chunk chunk);

        /// <summary>
        /// Get a file from terminal
        /// </summary>
        File_chunk file_get(File_details file_details);

        /// <summary>
        /// Get the list of file names available
        /// </summary>
        List<File_details> file_get_filenames(File_type file_type);

        /// <summary>
        /// Delete a file from terminal
        /// </summary>
        void file_erase(File_details file_details);

        Sdac_status get_sdac_status();

        void trigger_relay(int duration_in_sec);

        /// <summary>
        /// Get a list of authorized IP address as absolute address
        /// depending on the IP protocol [IP V4 or IP V6]
        /// </summary>
        List<string> authorized_IP_get_list(IP_protocol_type ip_protocol_type);        

        /// <summary>
        /// Add an Authorized IP Address depending on the IP protocol [IP V4 or IP V6]
        /// </summary>
        void authorized_IP_add(string str_ip);

        /// <summary>
        /// Delete an Authorized IP Address depending on the IP protocol [IP V4 or IP V6]
        /// </summary>
        void authorized_IP_delete(string str_ip);

        /// <summary>
        /// Get a list of authorized IP address depending on IP protocol [IP V4 or IP V6]
        /// as a range {Start Address - End Address}
        /// </summary>
        List<string> authorized_IP_get_range_list(IP_protocol_type ip_protocol_type);

        /// <summary>
        /// Add an Authorized IP Range depending on the IP protocol [IPV4 or IPV6]
        /// </summary>
        void authorized_IP_add_range(string str_start_ip, string str_end_ip);

        /// <summary>
        /// Delete an Authorized IP Range depending on the IP protocol [IPV4 or IPV6]
        /// </summary>
        void authorized_IP_delete_range(string str_start_ip, string str_end_ip);

        /// <summary>
        /// Set a password given its id
        /// </summary>
        bool password_set(int id, string password_old, string password_new);

        /// <summary>
        /// Verify that password is correct
        /// </summary>
        bool password_verify(int id, string password);

        /// <summary>
        /// Reset a password given its id
        /// </summary>
        bool password_reset(int id);

        /// <summary>
        /// Set a passphrase given its id
        /// </summary>
        bool passphrase_set(Passphrase_id id, string passphrase);

        /// <summary>
        /// Reset a passphrase given its id
        /// </summary>
        bool passphrase_reset(Passphrase_id id);

        string retrieve_keypad_input(int timeout_in_sec);

        /// <summary>
        /// Schedules are addressed by sbyte index, so indices range from -128 to 127; the same
        /// holds for holiday schedules.
        /// </summary>
        List<Access_schedule> access_schedule_retrieve(List<sbyte> schedule_index);

        void access_schedule_store(List<Access_schedule> schedule_data);

        void access_schedule_delete(List<sbyte> schedule_index);

        /// <summary>
        /// Door-open schedules take no index: retrieve and delete act on the whole set.
        /// </summary>
        List<Door_open_schedule> door_open_schedule_retrieve();

        void door_open_schedule_store(List<Door_open_schedule> schedule_data);

        void door_open_schedule_delete();

        List<Holiday_schedule> holiday_schedule_retrieve(List<sbyte> schedule_index);

        void holiday_schedule_store(List<Holiday_schedule> schedule_data);

        void holiday_schedule_delete(List<sbyte> schedule_index);

        List<WIFI_network_info> scan_WIFI_networks();

        /// <summary>
        /// Events are keyed by Transaction_log_action_code; events_get_config takes a set of the
        /// same keys.
        /// </summary>
        void events_set_config(Dictionary<Transaction_log_action_code, Event_config> events);

        Dictionary<Transaction_log_action_code, Event_config> events_get_config(Thrift.Collections.THashSet<Transaction_log_action_code> event_IDs);

        void licenses_add(byte[] license);

        List<string> licenses_get();

        List<Video_phone_params> config_get_video_phone_params();

        void config_set_video_phone_params(List<Video_phone_params> params_video_phone);

        void send_to_host(Host_configuration host_config, byte[] data);

        List<string> retrieve_language_file_list();
    }
}

/// <summary>
/// Thrift exception carrying a Factory_error_code; err_code is required on the wire and what_UTF8
/// is optional.
/// </summary>
[Serializable]
public class Fac_alsa_error : TException, TBase, TAbstractBase {
    private string _what_UTF8;
    /// <summary>
    /// Tracks only What_UTF8, because Err_code is always sent.
    /// </summary>
    public Fac_alsa_error.Isset __isset;
    public Factory_error_code Err_code {
        get;
        set;
    }

    public string What_UTF8 {
        get {
            return this._what_UTF8;
        }
        set {
            // Assigning marks the field present even for null; Write still skips a null value.
            this.__isset.what_UTF8 = true;
            this._what_UTF8 = value;
        }
    }

    public Fac_alsa_error() {
    }

    /// <summary>
    /// Sets the required field only; What_UTF8 stays unset until assigned.
    /// </summary>
    public Fac_alsa_error(Factory_error_code err_code)
        : this() {
        this.Err_code = err_code;
    }

    /// <summary>
    /// Fields may arrive in any order. Unknown IDs and fields whose wire type doesn't match are
    /// skipped, so a peer sending extra fields still decodes.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
        // Records that the required err_code arrived.
        bool flag = false;
        iprot.ReadStructBegin();
        while (true) {
            TField tfield = iprot.ReadFieldBegin();
            if (tfield.Type == TType.Stop) {
                break;
            }
            switch (tfield.ID) {
                case 1:
                    if (tfield.Type == TType.I32) {
                        // An enum cast from int does not validate, so a code outside
                        // Factory_error_code is kept as its raw number.
                        this.Err_code = (Factory_error_code)iprot.ReadI32();
                        flag = true;
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 2:
                    if (tfield.Type == TType.String) {
                        // Goes through the setter so __isset.what_UTF8 becomes true.
                        this.What_UTF8 = iprot.ReadString();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                default:
                    TProtocolUtil.Skip(iprot, tfield.Type);
                    break;
            }
            // Called after every field, skipped ones included, to keep the protocol reader in
            // step.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // A missing err_code fails the whole decode; 1 is Thrift's invalid-data exception type.
        if (!flag) {
            throw new Thrift.Protocol.TProtocolException(1);
        }
    }

    /// <summary>
    /// Field IDs and types here must match Read: changing one side only breaks decoding at the
    /// peer.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
        TStruct tstruct = new TStruct("Fac_alsa_error");
        oprot.WriteStructBegin(tstruct);
        TField tfield = new TField();
        tfield.Name = "err_code";
        tfield.Type = TType.I32;
        tfield.ID = (short)1;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI32((int)this.Err_code);
        oprot.WriteFieldEnd();
        // Written only when assigned and non-null, so a default instance sends err_code alone.
        if (this.What_UTF8 != null && this.__isset.what_UTF8) {
            tfield.Name = "what_UTF8";
            tfield.Type = TType.String;
            tfield.ID = (short)2;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteString(this.What_UTF8);
            oprot.WriteFieldEnd();
        }
        // The stop marker ends the field list; Read loops until it sees it.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Fac_alsa_error(");
        sb.Append(", Err_code: ");
        sb.Append((object)this.Err_code);
        // Shows What_UTF8 under the same condition Write uses to send it.
        if (this.What_UTF8 != null && this.__isset.what_UTF8) {
            sb.Append(", What_UTF8: ");
            sb.Append(this.What_UTF8);
        }
        sb.Append(")");
        return sb.ToString();
    }

    [Serializable]
    public struct Isset {
        public bool what_UTF8;
    }
}
/// <summary>
/// Thrift exception with a single required Generic_error_code. It has no optional fields, so there
/// is no __isset.
/// </summary>
[Serializable]
public class Cls_invalid_key_error : TException, TBase, TAbstractBase {
    public Generic_error_code Err_code {
        get;
        set;
    }

    public Cls_invalid_key_error() {
    }

    public Cls_invalid_key_error(Generic_error_code err_code)
        : this() {
        this.Err_code = err_code;
    }

    /// <summary>
    /// Same decode rules as Fac_alsa_error: unknown or mistyped fields are skipped and a missing
    /// err_code throws.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
        bool flag = false;
        iprot.ReadStructBegin();
        while (true) {
            TField tfield = iprot.ReadFieldBegin();
            if (tfield.Type == TType.Stop) {
                break;
            }
            switch (tfield.ID) {
                case 1:
                    if (tfield.Type == TType.I32) {
                        this.Err_code = (Generic_error_code)iprot.ReadI32();
                        flag = true;
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                default:
                    TProtocolUtil.Skip(iprot, tfield.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        if (!flag) {
            throw new Thrift.Protocol.TProtocolException(1);
        }
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
        TStruct tstruct = new TStruct("Cls_invalid_key_error");
        oprot.WriteStructBegin(tstruct);
        TField tfield = new TField();
        tfield.Name = "err_code";
        tfield.Type = TType.I32;
        tfield.ID = (short)1;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI32((int)this.Err_code);
        oprot.WriteFieldEnd();
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Cls_invalid_key_error(");
        sb.Append(", Err_code: ");
        sb.Append((object)this.Err_code);
        sb.Append(")");
        return sb.ToString();
    }
}
/// <summary>
/// All five fields are optional: Read requires none of them and Write sends only those assigned.
/// </summary>
[Serializable]
public class Cls_iclass_card : TBase, TAbstractBase {
    private sbyte _page_offset;
    private sbyte _book_number;
    private short _book_layout;
    private bool _diversify;
    private byte[] _file;
    /// <summary>
    /// Every setter marks its field set, so an explicit 0 or false is still sent, while an
    /// untouched field is omitted.
    /// </summary>
    public Cls_iclass_card.Isset __isset;

    public sbyte Page_offset {
        get {
            return this._page_offset;
        }
        set {
            this.__isset.page_offset = true;
            this._page_offset = value;
        }
    }

    public sbyte Book_number {
        get {
            return this._book_number;
        }
        set {
            this.__isset.book_number = true;
            this._book_number = value;
        }
    }

    public short Book_layout {
        get {
            return this._book_layout;
        }
        set {
            this.__isset.book_layout = true;
            this._book_layout = value;
        }
    }

    public bool Diversify {
        get {
            return this._diversify;
        }
        set {
            this.__isset.diversify = true;
            this._diversify = value;
        }
    }

    public byte[] File {
        get {
            return this._file;
        }
        set {
            this.__isset.file = true;
            this._file = value;
        }
    }

    public Cls_iclass_card() {
    }

    /// <summary>
    /// An empty struct decodes without error; absent fields keep their defaults and their __isset
    /// flags stay false.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
        iprot.ReadStructBegin();
        while (true) {
            TField tfield = iprot.ReadFieldBegin();
            if (tfield.Type == TType.Stop) {
                break;
            }
            switch (tfield.ID) {
                case 1:
                    if (tfield.Type == TType.Byte) {
                        // Thrift's byte type is signed, so Page_offset and Book_number hold -128
                        // to 127.
                        this.Page_offset = iprot.ReadByte();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 2:
                    if (tfield.Type == TType.Byte) {
                        this.Book_number = iprot.ReadByte();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 3:
                    if (tfield.Type == TType.I16) {
                        this.Book_layout = iprot.ReadI16();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 4:
                    if (tfield.Type == TType.Bool) {
                        this.Diversify = iprot.ReadBool();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 5:
                    // Binary data travels with the string wire type, so the check is for String
                    // while the value is read as bytes.
                    if (tfield.Type == TType.String) {
                        this.File = iprot.ReadBinary();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                default:
                    TProtocolUtil.Skip(iprot, tfield.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
        TStruct tstruct = new TStruct("Cls_iclass_card");
        oprot.WriteStructBegin(tstruct);
        TField tfield = new TField();
        if (this.__isset.page_offset) {
            tfield.Name = "page_offset";
            tfield.Type = TType.Byte;
            tfield.ID = (short)1;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteByte(this.Page_offset);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.book_number) {
            tfield.Name = "book_number";
            tfield.Type = TType.Byte;
            tfield.ID = (short)2;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteByte(this.Book_number);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.book_layout) {
            tfield.Name = "book_layout";
            tfield.Type = TType.I16;
            tfield.ID = (short)3;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteI16(this.Book_layout);
            oprot.WriteFieldEnd();
        }
        if (this.__isset.diversify) {
            tfield.Name = "diversify";
            tfield.Type = TType.Bool;
            tfield.ID = (short)4;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteBool(this.Diversify);
            oprot.WriteFieldEnd();
        }
        // File needs both a non-null value and its set flag; the other fields are value types and
        // need only the flag.
        if (this.File != null && this.__isset.file) {
            tfield.Name = "file";
            tfield.Type = TType.String;
            tfield.ID = (short)5;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteBinary(this.File);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Cls_iclass_card(");
        // Stays true until the first field is printed, so the separator goes only between fields.
        bool flag = true;
        if (this.__isset.page_offset) {
            if (!flag) {
                sb.Append(", ");
            }
            flag = false;
            sb.Append("Page_offset: ");
            sb.Append(this.Page_offset);
        }
        if (this.__isset.book_number) {
            if (!flag) {
                sb.Append(", ");
            }
            flag = false;
            sb.Append("Book_number: ");
            sb.Append(this.Book_number);
        }
        if (this.__isset.book_layout) {
            if (!flag) {
                sb.Append(", ");
            }
            flag = false;
            sb.Append("Book_layout: ");
            sb.Append(this.Book_layout);
        }
        if (this.__isset.diversify) {
            if (!flag) {
                sb.Append(", ");
            }
            flag = false;
            sb.Append("Diversify: ");
            sb.Append(this.Diversify);
        }
        if (this.File != null && this.__isset.file) {
            if (!flag) {
                sb.Append(", ");
            }
            flag = false;
            sb.Append("File: ");
            // Appending the array as an object prints its type name, not its bytes.
            sb.Append((object)this.File);
        }
        sb.Append(")");
        return sb.ToString();
    }

    [Serializable]
    public struct Isset {
        public bool page_offset;
        public bool book_number;
        public bool book_layout;
        public bool diversify;
        public bool file;
    }
}
/// <summary>
/// Id, Security and Access_rights are required and have no __isset flags; only File is optional.
/// </summary>
[Serializable]
public class Cls_desfire_file : TBase, TAbstractBase {
    private byte[] _file;
    public Cls_desfire_file.Isset __isset;

    public sbyte Id {
        get;
        set;
    }

    public Cls_desfire_file_security Security {
        get;
        set;
    }

    public Cls_desfire_file_access_rights Access_rights {
        get;
        set;
    }

    public byte[] File {
        get {
            return this._file;
        }
        set {
            this.__isset.file = true;
            this._file = value;
        }
    }

    public Cls_desfire_file() {
    }

    /// <summary>
    /// Sets the three required fields; File stays unset.
    /// </summary>
    public Cls_desfire_file(sbyte id, Cls_desfire_file_security security, Cls_desfire_file_access_rights access_rights)
        : this() {
        this.Id = id;
        this.Security = security;
        this.Access_rights = access_rights;
    }

    public void Read(Thrift.Protocol.TProtocol iprot) {
        // One flag per required field; Read throws after the loop if any of them never arrived.
        bool flag1 = false;
        bool flag2 = false;
        bool flag3 = false;
        iprot.ReadStructBegin();
        while (true) {
            TField tfield = iprot.ReadFieldBegin();
            if (tfield.Type == TType.Stop) {
                break;
            }
            switch (tfield.ID) {
                case 1:
                    if (tfield.Type == TType.Byte) {
                        this.Id = iprot.ReadByte();
                        flag1 = true;
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 2:
                    if (tfield.Type == TType.I32) {
                        // The int is cast without a range check, so an unknown security value is
                        // kept as its number.
                        this.Security = (Cls_desfire_file_security)iprot.ReadI32();
                        flag2 = true;
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 3:
                    if (tfield.Type == TType.Struct) {
                        // A fresh instance is created on each read, so a decoded file never shares
                        // its rights object with an earlier one.
                        this.Access_rights = new Cls_desfire_file_access_rights();
                        this.Access_rights.Read(iprot);
                        flag3 = true;
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                case 4:
                    if (tfield.Type == TType.String) {
                        this.File = iprot.ReadBinary();
                        break;
                    } else {
                        TProtocolUtil.Skip(iprot, tfield.Type);
                        break;
                    }
                default:
                    TProtocolUtil.Skip(iprot, tfield.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        if (!flag1) {
            throw new Thrift.Protocol.TProtocolException(1);
        }
        if (!flag2) {
            throw new Thrift.Protocol.TProtocolException(1);
        }
        if (!flag3) {
            throw new Thrift.Protocol.TProtocolException(1);
        }
    }

    /// <summary>
    /// Required fields are always written, even when never assigned: Id goes out as 0 and Security
    /// as its zero value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
        TStruct tstruct = new TStruct("Cls_desfire_file");
        oprot.WriteStructBegin(tstruct);
        TField tfield = new TField();
        tfield.Name = "id";
        tfield.Type = TType.Byte;
        tfield.ID = (short)1;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteByte(this.Id);
        oprot.WriteFieldEnd();
        tfield.Name = "security";
        tfield.Type = TType.I32;
        tfield.ID = (short)2;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI32((int)this.Security);
        oprot.WriteFieldEnd();
        tfield.Name = "access_rights";
        tfield.Type = TType.Struct;
        tfield.ID = (short)3;
        oprot.WriteFieldBegin(tfield);
        // Access_rights must be non-null here, or Write throws NullReferenceException before the
        // stop marker is written.
        this.Access_rights.Write(oprot);
        oprot.WriteFieldEnd();
        if (this.File != null && this.__isset.file) {
            tfield.Name = "file";
            tfield.Type = TType.String;
            tfield.ID = (short)4;
            oprot.WriteFieldBegin(tfield);
            oprot.WriteBinary(this.File);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Cls_desfire_file(");
        sb.Append(", Id: ");
        sb.Append(this.Id);
        sb.Append(", Security: ");
        sb.Append((object)this.Security);
        sb.Append(", Access_rights: ");
        // Prints "<null>" for a missing Access_rights instead of throwing.
        sb.Append(this.Access_rights == null ? "<null>" : this.Access_rights.ToString());
        if (this.File != null && this.__isset.file) {
            sb.Append(", File: ");
            sb.Append((object)this.File);
        }
        sb.Append(")");
        return sb.ToString();
    }

    [Serializable]
    public struct Isset {
        public bool file;
    }
}
