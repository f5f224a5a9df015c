using System.Collections.Generic;
using System.Linq;

using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace JALREVEX.ThriftConfiguration
{
  public partial class MA5G_generic_commands {
    /// <summary>
    /// Service contract for terminal-specific commands; it extends Common_generic_commands.Iface,
    /// so any implementation must also provide every command declared there. Thrift messages
    /// identify a call by its method name and each argument by its position, so renaming a method
    /// or reordering, retyping or removing a parameter stops it from matching a peer built from the
    /// other definition. Every method here is synchronous and returns only when the reply arrives
    /// or an exception is raised, so calls that take a timeout_in_sec argument can hold the caller
    /// for about that many seconds. Run them off any thread that has to stay responsive.
    /// </summary>
    public interface Iface : Common_generic_commands.Iface {
      /// <summary>
      /// Parameters:
      ///  - list_values
      /// </summary>
      void job_code_load_lists(List<Jobcode_list> list_values);
      /// <summary>
      /// Retrieve the full content of the requested lists.
      /// 
      /// Parameters:
      ///  - list_numbers
      /// </summary>
      List<Jobcode_list> job_code_retrieve_lists(THashSet<short> list_numbers);
      /// <summary>
      /// Retrieve the list_index and the letter corresponding to each Jobcode_list item
      /// </summary>
      List<Jobcode_list> job_code_retrieve_list_indices();
      /// <summary>
      /// User_short_info contains name and selected dynamic message. Raise USER_NOT_AUTHORIZED if check is not OK.
      /// 
      /// Parameters:
      ///  - user_id
      ///  - jobcode_value
      /// </summary>
      void job_code_check_value_against_user(string user_id, int jobcode_value);
      /// <summary>
      /// Empty the selected list(s).
      /// If the list(s) are not used, raises ELEMENT_NOT_FOUND.
      /// Returns a map of any removed list (empty list means no lists were removed).
      /// 
      /// Parameters:
      ///  - list_numbers
      /// </summary>
      Dictionary<short, bool> job_code_empty_lists(THashSet<short> list_numbers);
      /// <summary>
      /// Remove all jobcode lists and defaut jobcode value (if any).
      /// All lists are removed, even if they are not used.
      /// </summary>
      void job_code_remove_all_lists();
      /// <summary>
      /// Transaction log general information.
      /// OUT_OF_RANGE_DATE is raised in case of wrong date_from/date_to parameters.
      /// 
      /// Parameters:
      ///  - filter
      /// </summary>
      Transaction_log_status transaction_log_get_status(Transaction_log_filter filter);
      /// <summary>
      /// Get the list of events in the transaction log.
      /// OUT_OF_RANGE_NB_RECORDS is raised in case of wrong start/nb of records parameters.
      /// OUT_OF_RANGE_DATE is raised in case of wrong date_from/date_to parameters.
      /// 
      /// Parameters:
      ///  - filter
      ///  - required_fields
      /// </summary>
      List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields);
      /// <summary>
      /// Delete all records in the transaction log.
      /// </summary>
      void transaction_log_delete_all();
      /// <summary>
      /// Get the list of enabled fields in the transaction log. 
      /// </summary>
      THashSet<Transaction_log_DB_fields> transaction_log_get_fields();
      /// <summary>
      /// Delete records in the transaction log according to the filter.
      /// ELEMENT_NOT_FOUND is raised if no records are deleted.
      /// OUT_OF_RANGE_DATE is raised in case of wrong date_from/date_to parameters.
      /// 
      /// Parameters:
      ///  - filter
      /// </summary>
      void transaction_log_delete(Transaction_log_filter filter);
      /// <summary>
      /// Use the terminal reader then store  the RFID UID and IClass UID into the terminal transaction log.
      /// OUT_OF_RANGE error is raised in case of wrong filter content.
      /// </summary>
      void transaction_log_tag_read(Transaction_log_filter filter);
      /// <summary>
      /// Retrieve the terminal configuration parameters name
      /// </summary>
      THashSet<string> config_get_all_params_name();
      /// <summary>
      /// Get a list of configuration parameters
      /// *DEPRECATED*
      /// 
      /// Parameters:
      ///  - param_list_UTF8
      /// </summary>
      List<Variant> config_get_params(List<string> param_list_UTF8);
      /// <summary>
      /// Set a list of configuration parameters
      /// PARAMETER_NOT_AVAILABLE: one of the listed parameters is not available
      /// OUT_OF_RANGE: the parameter value is out of range, the exception contains a list 
      ///               of links to the out of range parameters with their own range.
      /// 
      /// Parameters:
      ///  - param_map
      /// </summary>
      void config_set_params(Dictionary<string, Variant> param_map);
      /// <summary>
      /// Get the range of configuration parameters
      /// 
      /// Parameters:
      ///  - param_keys
      /// </summary>
      Dictionary<string, Parameter_range> config_get_range(List<string> param_keys);
      /// <summary>
      /// Command for an external application using our biometric capabilities
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - authent_param
      /// </summary>
      cls_authent_user_reply cls_authenticate_user(int timeout_in_sec, cls_authent_user_params authent_param);
      /// <summary>
      /// Command to identify a user within a given database
      /// 
      /// Parameters:
      ///  - database_id
      ///  - timeout_in_sec
      ///  - threshold
      ///  - enable_intermediate_replies
      ///  - optional_param
      /// </summary>
      Biofinger_control_operation_reply biofinger_identify(sbyte database_id, int timeout_in_sec, sbyte threshold, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);
      /// <summary>
      /// Command to check if a user is present in a given database.
      /// 
      /// If the user is present, the return value will include his fingerprint template (optional).
      /// 
      /// Parameters:
      ///  - database_id
      ///  - timeout_in_sec
      ///  - threshold
      ///  - user_id_UTF8
      ///  - enable_intermediate_replies
      ///  - optional_param
      /// </summary>
      Biofinger_control_operation_reply biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, sbyte threshold, string user_id_UTF8, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);
      /// <summary>
      /// Command to check if a user is present in a enrolled reference list.
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - threshold
      ///  - ref_template_list
      ///  - enable_intermediate_replies
      ///  - optional_param
      /// </summary>
      Biofinger_control_operation_reply biofinger_authenticate_ref(int timeout_in_sec, sbyte threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param);
      /// <summary>
      /// Command to enroll a user within a given database or in the background if enrollment_type is ENROLL_TEMPORARY.
      /// 
      /// When enrolling in the background (ENROLL_TEMPORARY), the user fingerprints are not saved into the terminal memory. 
      /// 
      /// Enrollment in background is currently limited to one session at a time.
      /// 
      /// Call retrieve_keypad_input to pause or stop the enrollment.
      /// 
      /// Calling retrieve_keypad_input_advanced can shortcut the pause state.
      /// 
      /// Call set_parameters to modify the number of finger of the current in-background enrollment session.
      /// 
      /// Parameters:
      ///  - database_id
      ///  - timeout_in_sec
      ///  - enrollment_type
      ///  - nb_of_finger
      ///  - user_id_UTF8
      ///  - user_fields
      ///  - enable_intermediate_replies
      ///  - optional_param
      /// </summary>
      Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enrollment_type, sbyte nb_of_finger, string user_id_UTF8, User_DB_record user_fields, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param);
      /// <summary>
      /// Command to check if a user ID is present in the terminal
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - user_id_UTF8
      /// </summary>
      bool PIN_authenticate_db(int timeout_in_sec, string user_id_UTF8);
      /// <summary>
      /// Reset general settings so that they reset to their default value.
      /// 
      /// Parameters:
      ///  - list_of_settings
      /// </summary>
      void reset_factory_settings(List<Terminal_reset_settings_type> list_of_settings);
      /// <summary>
      /// Get the user database modification and content count statuses
      /// 
      /// Parameters:
      ///  - type
      /// </summary>
      DB_status user_DB_get_status(User_type type);
      /// <summary>
      /// Get the list of enabled fields in the user database. 
      /// </summary>
      THashSet<User_DB_fields> user_DB_get_fields();
      /// <summary>
      /// Set a list of user records in the terminal database
      /// AFV (Anti Fat Verification) is updated with these setting
      /// At the end of the process, a DB_STATUS_UPDATE_EVENT event is generated
      /// OUT_OF_RANGE: RFID or user_id is too long (> 31 bytes).
      /// 
      /// Parameters:
      ///  - users
      ///  - enable_similar_finger_check
      /// </summary>
      void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check);
      /// <summary>
      /// Delete a list of user records in the terminal database
      /// Return true/false if user records have been deleted/not deleted
      /// At the end of the process, a DB_STATUS_UPDATE_EVENT event is generated
      /// 
      /// Parameters:
      ///  - user_IDs_UTF8
      /// </summary>
      Dictionary<string, bool> user_DB_delete_records(THashSet<string> user_IDs_UTF8);
      /// <summary>
      /// Delete all records in the user database
      /// At the end of the process, a DB_STATUS_UPDATE_EVENT event is generated
      /// </summary>
      void user_DB_delete_all_records();
      /// <summary>
      /// Parameters:
      ///  - user_IDs_UTF8
      ///  - requested_fields
      /// </summary>
      Dictionary<string, User_DB_record> user_DB_get_users(THashSet<string> user_IDs_UTF8, THashSet<User_DB_fields> requested_fields);
      /// <summary>
      /// Get all user IDs from the terminal
      /// 
      /// Parameters:
      ///  - type
      /// </summary>
      THashSet<string> user_DB_get_user_IDs(User_type type);
      /// <summary>
      /// Store template dynamic messages in the terminal database
      /// At least one template is needed the in the database to allow operation.
      /// (If only one template is stored in the database, it will be automatically selected)
      /// 
      /// Parameters:
      ///  - dm_list
      /// </summary>
      void dynamic_message_set(Dictionary<string, Dynamic_msg_DB_record> dm_list);
      /// <summary>
      /// Retrieve template dynamic messages in the terminal database filtered by the optional user_IDs. If the list is empty retrieve all available data.
      /// 
      /// Parameters:
      ///  - user_IDs_UTF8
      /// </summary>
      Dictionary<string, Dynamic_msg_DB_record> dynamic_message_get(THashSet<string> user_IDs_UTF8);
      /// <summary>
      /// Reset template dynamic messages in the terminal database filtered by the optional user_IDs. If the list is empty reset all the messages.
      /// 
      /// Parameters:
      ///  - user_IDs_UTF8
      /// </summary>
      void dynamic_message_reset(THashSet<string> user_IDs_UTF8);
      /// <summary>
      /// Retrieve the user IDs with dynamic messages.
      /// </summary>
      THashSet<string> dynamic_message_get_user_IDs();
      /// <summary>
      /// Sending a user entry to verification on an external secure element using a selected identifier.
      /// External_db_id_not_found in case of the identifier value is empty.
      /// External_db_id_not_found in case of the cache contains the requested identifier.
      /// External_db_verification_failed in other case
      /// </summary>
      string external_db_get_id();
      /// <summary>
      /// External_db_id_not_found in case of the identifier retrieved by the SAM bundle cannot be found in the terminal cache.
      /// External_db_verification_failed: in case the hash of secure bundle retrieved by the operator cannot be found in the cache
      /// </summary>
      /// <param name="user_id_UTF8">
      /// maximum length to 31 characters, one character corresponds to one byte. 
      /// </param>
      /// <param name="user_data">
      /// If some users are identified on the terminal database or a 
      /// fake user identifier (first record data only) is required to be sent to the extarnal database party
      /// </param>
      Verify_result_code external_db_verify_user(string user_id_UTF8, User_DB_record user_data);
      /// <summary>
      /// Remove filtering data information on the terminal.
      /// </summary>
      void external_db_clear_id();
      /// <summary>
      /// Command to get CLS (Contactless cards) information from a card/tag.
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      /// </summary>
      Cls_info cls_get_info(int timeout_in_sec);
      /// <summary>
      /// Command to write CLS cards: user card, admin card, key card
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - cards
      /// </summary>
      void cls_write(int timeout_in_sec, Cls_cards_definition cards);
      /// <summary>
      /// Write a user card with optional Anti-Fat-Finger (AFV) configuration
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - card_data
      /// </summary>
      void cls_write_user_card(int timeout_in_sec, Cls_user_card card_data);
      /// <summary>
      /// Write an admin card
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - card_type
      /// </summary>
      void cls_write_admin_card(int timeout_in_sec, Cls_card_type card_type);
      /// <summary>
      /// Command to erase CLS cards: user card, admin card, key card.
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - cards
      /// </summary>
      void cls_erase(int timeout_in_sec, Cls_cards_definition cards);
      /// <summary>
      /// Load a set of crypto keys for enrollment transfer
      /// 
      /// Parameters:
      ///  - crypto_keys
      /// </summary>
      void key_load(Crypto_keys crypto_keys);
      /// <summary>
      /// Reset crypto keys loaded for enrollment transfer
      /// 
      /// Parameters:
      ///  - types
      /// </summary>
      void key_reset(List<Cls_card_type> types);
      /// <summary>
      /// Command to handle special card: generate keys, create new configurations
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      ///  - card_type
      /// </summary>
      void cls_process_special_card(int timeout_in_sec, Cls_special_card_type card_type);
      /// <summary>
      /// Retrieve terminal time, terminal name, network (proxy, dhcp, host name, domain name), various timeouts and 
      /// additional protocol configuration settings
      /// 
      /// Parameters:
      ///  - terminal_settings_type
      /// </summary>
      Terminal_configuration terminal_get_configuration(Terminal_configuration_type terminal_settings_type);
      /// <summary>
      /// Get a list of supported Time Zone names
      /// </summary>
      THashSet<string> time_get_predefined_time_zone_list();
      /// <summary>
      /// Set the Distant session state to Enable in order to create a distant session
      /// or to Disable. 
      /// 
      /// Parameters:
      ///  - state
      /// </summary>
      void distant_session_set_state(Distant_session_state state);
      /// <summary>
      /// Set the Distant session state to Enable in order to create a distant session
      /// or to Disable. 
      /// 
      /// Parameters:
      ///  - state
      ///  - optional_param
      /// </summary>
      Get_distant_session_state distant_session_set_state_advanced(Distant_session_state state, Distant_session_optional_param optional_param);
      /// <summary>
      /// Get the Distant session state
      /// </summary>
      Distant_session_state distant_session_get_state();
      /// <summary>
      /// Cancel an operation on relevant interfaces and clear event list. According to the current interface, the operation is immediately canceled or stopped with no order.
      /// </summary>
      void cancel_operation();
      /// <summary>
      /// Switch the chosen async protocol periodic events
      /// 
      /// Parameters:
      ///  - protocol
      /// </summary>
      Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol);
      /// <summary>
      /// Retrieve general information about terminal capabilities
      /// 
      /// Parameters:
      ///  - capability_list
      /// </summary>
      Dictionary<Capability, List<Variant>> get_terminal_capabilities(THashSet<Capability> capability_list);
      /// <summary>
      /// Command to send data as OEM Wiegand data via onboard Wiegand interface
      /// 
      /// Parameters:
      ///  - data_to_send
      /// </summary>
      void wiegand_clock_data_send_string(byte[] data_to_send);
      /// <summary>
      /// Print a given string within a given time on the embedded display (valid only during the server command session)
      /// 
      /// Parameters:
      ///  - message_text
      ///  - coordinates
      ///  - duration_in_sec
      /// </summary>
      void display_text(string message_text, XY_coordinates coordinates, int duration_in_sec);
      /// <summary>
      /// Print a given string within a given time with some options on the embedded display (valid only during the server command session)
      /// 
      /// Parameters:
      ///  - message_text
      ///  - coordinates
      ///  - duration_in_sec
      ///  - display_text_optional_param
      /// </summary>
      void display_text_advanced(string message_text, XY_coordinates coordinates, int duration_in_sec, Display_text_optional_param display_text_optional_param);
      /// <summary>
      /// Command to download a files to the terminal
      /// This command allows to send several chunks of the file sequentially.
      /// Return the file MD5 when flags = WITH_DATA and offset = -1 (see command call structure in File_details)
      /// 
      /// Parameters:
      ///  - file_details
      /// </summary>
      File_chunk file_get(File_details file_details);
      /// <summary>
      /// Get file names of a specified type on terminal memory
      /// 
      /// Parameters:
      ///  - file_type
      /// </summary>
      List<File_details> file_get_filenames(File_type file_type);
      /// <summary>
      /// Get the status of the terminal SDAC
      /// </summary>
      Sdac_status get_sdac_status();
      /// <summary>
      /// Trigger the normal open of the relay for a specified duration
      /// 
      /// Parameters:
      ///  - duration_in_sec
      /// </summary>
      void trigger_relay(int duration_in_sec);
      /// <summary>
      /// Get the list of authorized IP of a given protocol type
      /// 
      /// Parameters:
      ///  - ip_protocol_type
      /// </summary>
      List<string> authorized_IP_get_list(IP_protocol_type ip_protocol_type);
      /// <summary>
      /// Add a forbidden IP
      /// 
      /// Parameters:
      ///  - str_ip
      /// </summary>
      void authorized_IP_add(string str_ip);
      /// <summary>
      /// Delete a previously filtered IP
      /// 
      /// Parameters:
      ///  - str_ip
      /// </summary>
      void authorized_IP_delete(string str_ip);
      /// <summary>
      /// Get the list of authorized IP ranges of a given protocol type
      /// 
      /// Parameters:
      ///  - ip_protocol_type
      /// </summary>
      List<string> authorized_IP_get_range_list(IP_protocol_type ip_protocol_type);
      /// <summary>
      /// Add an authorized IPs range
      /// 
      /// Parameters:
      ///  - str_start_ip
      ///  - str_end_ip
      /// </summary>
      void authorized_IP_add_range(string str_start_ip, string str_end_ip);
      /// <summary>
      /// Delete a previously filtered IPs range
      /// 
      /// Parameters:
      ///  - str_start_ip
      ///  - str_end_ip
      /// </summary>
      void authorized_IP_delete_range(string str_start_ip, string str_end_ip);
      /// <summary>
      /// Set a password with the specified ID
      /// 
      /// Parameters:
      ///  - id
      ///  - password_old
      ///  - password_new
      /// </summary>
      bool password_set(int id, string password_old, string password_new);
      /// <summary>
      /// Verify a password with the specified ID
      /// 
      /// Parameters:
      ///  - id
      ///  - password
      /// </summary>
      bool password_verify(int id, string password);
      /// <summary>
      /// Reset a password with the specified ID
      /// 
      /// Parameters:
      ///  - id
      /// </summary>
      bool password_reset(int id);
      /// <summary>
      /// Set a passphrase with the specified ID
      /// 
      /// Parameters:
      ///  - id
      ///  - passphrase
      /// </summary>
      bool passphrase_set(Passphrase_id id, string passphrase);
      /// <summary>
      /// Reset a passphrase with the specified ID
      /// 
      /// Parameters:
      ///  - id
      /// </summary>
      bool passphrase_reset(Passphrase_id id);
      /// <summary>
      /// Retrieve all key entry from the user. Use short timeout.
      /// 
      /// Parameters:
      ///  - timeout_in_sec
      /// </summary>
      string retrieve_keypad_input(int timeout_in_sec);
      /// <summary>
      /// Retrieve all key entry from the user with optional parameters
      /// 
      /// Parameters:
      ///  - keypad_optional_param
      /// </summary>
      Keypad_input retrieve_keypad_input_advanced(Keypad_optional_param keypad_optional_param);
      /// <summary>
      /// Retrieve access schedule in terminal memory
      /// OUT_OF_RANGE is raised if the index is invalid
      /// ELEMENT_NOT_FOUND: no schedule found in terminal memory
      /// 
      /// Parameters:
      ///  - schedule_index
      /// </summary>
      List<Access_schedule> access_schedule_retrieve(List<sbyte> schedule_index);
      /// <summary>
      /// Store the access schedule in terminal memory
      /// OUT_OF_RANGE is raised if a previously stored schedule's names don't match
      /// PARAMETER_NOT_AVAILABLE is raised if the command call contains more than 8 schedules 
      /// 
      /// Parameters:
      ///  - schedule_data
      /// </summary>
      void access_schedule_store(List<Access_schedule> schedule_data);
      /// <summary>
      /// Delete the access schedule(s) from terminal memory
      /// 
      /// Parameters:
      ///  - schedule_index
      /// </summary>
      void access_schedule_delete(List<sbyte> schedule_index);
      /// <summary>
      /// Retrieve door open schedule in terminal memory
      /// </summary>
      List<Door_open_schedule> door_open_schedule_retrieve();
      /// <summary>
      /// Store the door open schedule in terminal memory
      /// OUT_OF_RANGE is raised if the name doesn't match with Access_schedule one
      /// 
      /// Parameters:
      ///  - schedule_data
      /// </summary>
      void door_open_schedule_store(List<Door_open_schedule> schedule_data);
      /// <summary>
      /// Delete the door open schedule from terminal memory
      /// </summary>
      void door_open_schedule_delete();
      /// <summary>
      /// Retrieve holiday schedule in terminal memory
      /// OUT_OF_RANGE is raised if the index is invalid
      /// ELEMENT_NOT_FOUND: no schedule found in terminal memory
      /// 
      /// Parameters:
      ///  - schedule_index
      /// </summary>
      List<Holiday_schedule> holiday_schedule_retrieve(List<sbyte> schedule_index);
      /// <summary>
      /// Store the holiday schedule in terminal memory
      /// OUT_OF_RANGE is raised if a previously stored schedule's names don't match
      /// PARAMETER_NOT_AVAILABLE is raised if the command call contains more than 8 schedules 
      /// 
      /// Parameters:
      ///  - schedule_data
      /// </summary>
      void holiday_schedule_store(List<Holiday_schedule> schedule_data);
      /// <summary>
      /// Delete the holiday schedule from terminal memory
      /// 
      /// Parameters:
      ///  - schedule_index
      /// </summary>
      void holiday_schedule_delete(List<sbyte> schedule_index);
      /// <summary>
      /// Scan WIFI networks and return the list in a descending order according to the RSSI
      /// </summary>
      List<WIFI_network_info> scan_WIFI_networks();
      /// <summary>
      /// Set a list of event configuration for the terminal.
      /// 
      /// Parameters:
      ///  - events
      /// </summary>
      void events_set_config(Dictionary<Transaction_log_action_code, Event_config> events);
      /// <summary>
      /// Get a list of event configuration for the terminal.
      /// 
      /// Parameters:
      ///  - event_IDs
      /// </summary>
      Dictionary<Transaction_log_action_code, Event_config> events_get_config(THashSet<Transaction_log_action_code> event_IDs);
      /// <summary>
      /// Save a new license into the terminal to enable some features
      /// 
      /// Parameters:
      ///  - license
      /// </summary>
      void licenses_add(byte[] license);
      /// <summary>
      /// Get a list of installed licenses
      /// </summary>
      List<string> licenses_get();
      /// <summary>
      /// Json data file containing all video phone parameters
      /// </summary>
      List<Video_phone_params> config_get_video_phone_params();
      /// <summary>
      /// Json data file containing all video phone parameters
      /// 
      /// Parameters:
      ///  - params_video_phone
      /// </summary>
      void config_set_video_phone_params(List<Video_phone_params> params_video_phone);
      /// <summary>
      /// Send a data to the host in a generic way: in HTTP or UDP for the moment
      /// OUT_OF_RANGE is raised if the data content is too large (TBD: threshold is = 2048 bytes)
      /// 
      /// Parameters:
      ///  - host_config
      ///  - data
      /// </summary>
      void send_to_host(Host_configuration host_config, byte[] data);
      /// <summary>
      /// Retrieve a full list of available languages
      /// </summary>
      List<string> retrieve_language_file_list();
      /// <summary>
      /// Force firmware Upgrade interface(s), even if they are disabled in the terminal_serveur.conf file, in a given period of time
      /// The maximum timeout is 1 hour (more may be used)
      /// OUT OF RANGE the period of time is exceeded the time limit allowed
      /// COMMAND FAILED the upgrade interface cannot be force
      /// INVALID_INPUT the input parameter is not allowed. (all === GUI + Thrift + HTTP) 
      /// 
      /// Parameters:
      ///  - type
      /// </summary>
      void start_firmware_upgrade(Upgrade_type type);
      /// <summary>
      /// Play a specific heartbeat periodic event setting unable = false or the default PIRT behavior with unable = true.
      /// 
      /// Parameters:
      ///  - mmi_config
      /// </summary>
      void MMI_play(MMI_config mmi_config);
      /// <summary>
      /// Play a specific heartbeat periodic event overriding the terminal_server.cfg parameters.
      /// 
      /// Parameters:
      ///  - mmi_play_params
      /// </summary>
      void MMI_play_advanced(MMI_play_params mmi_play_params);
      /// <summary>
      /// Force terminal to enroll mode.
      /// </summary>
      void force_enroll();
    }
  }
}
