/*
 * Declares the fixed sets of named integer codes used by the configuration model: serial line
 * settings, finger sensor events and statuses, card and key settings, network, file, error and
 * printer codes. Members without an explicit value are numbered from 0 in declaration order, so
 * inserting or reordering one shifts the integer of every later member, while explicitly valued
 * members keep theirs. Printer_error_code is the only enum whose members are distinct single bits
 * that can be combined with OR; the others hold one member at a time. Baud_rate, Data_bits,
 * Day_in_week and Month_in_year have no member equal to 0, so their default value matches no
 * member.
 */
namespace JALREVEX.ThriftConfiguration
{
    #region Enumerations

    /// <summary>
    ///  Defines baud rate.
    /// </summary>
    public enum Baud_rate
    {
        /// <summary>
        /// Each value is the bit rate itself, so (int)Baud_rate.baud_19200 gives 19200 with no
        /// lookup; casting an unlisted rate such as 4800 also compiles but yields a value that
        /// matches no member.
        /// </summary>
        baud_9600 = 9600,
        baud_19200 = 19200,
        baud_38400 = 38400,
        baud_57600 = 57600,
        baud_115200 = 115200,
    };

    /// <summary>
    ///  Biofinger_acquisition_threshold
    /// </summary>
    public enum Biofinger_acquisition_threshold
    {
        /// <summary>
        /// Values follow the listed order, from standard_quality_check at 0 to
        /// very_secure_quality_check at 2, so numeric comparisons follow that order.
        /// </summary>
        standard_quality_check = 0,
        secure_quality_check = 1,
        very_secure_quality_check = 2
    };

    /// <summary>
    ///  Biofinger_async_event
    /// </summary>
    public enum Biofinger_async_event
    {
        finger_positions = 0,
        low_resol_live_images = 1,
        enrollment_steps = 2,
        high_resol_captures_image = 3,
        captures_quality = 4,
        live_quality = 5
    };

    /// <summary>
    ///  Biofinger_command
    /// </summary>
    public enum Biofinger_command
    {
        /// <summary>
        /// Values 0 to 11 match the like-named Biofinger_event members; for example,
        /// biofinger_move_finger_up and move_finger_up are both 1, so an int cast between the two
        /// enums maps them. Event values 12 and above have no command counterpart.
        /// </summary>
        biofinger_move_no_finger = 0,
        biofinger_move_finger_up = 1,
        biofinger_move_finger_down = 2,
        biofinger_move_finger_left = 3,
        biofinger_move_finger_right = 4,
        biofinger_press_finger_harder = 5,
        biofinger_latent = 6,
        biofinger_remove_finger = 7,
        biofinger_finger_ok = 8,
        biofinger_finger_detected = 9,
        biofinger_finger_misplaced = 10,
        biofinger_live_ok = 11
    };

    /// <summary>
    ///  Biofinger_compression_type
    /// </summary>
    public enum Biofinger_compression_type
    {
        /// <summary>
        /// null_algo is 0 and is therefore also the default value of this type.
        /// </summary>
        null_algo = 0,
        v1_algo = 1,
        wsq_algo = 2
    };

    /// <summary>
    ///  Biofinger_consolidation_status
    /// </summary>
    public enum Biofinger_consolidation_status
    {
        /// <summary>
        /// no_status at 0 is the default, so an unset field reads as no status rather than as a
        /// quality result.
        /// </summary>
        no_status = 0,
        poor_quality = 1,
        good_quality = 2
    };

    /// <summary>
    ///  Biofinger_device_temperature_status
    /// </summary>
    public enum Biofinger_device_temperature_status
    {
        /// <summary>
        /// temperature_ok at 0 is the default; these codes 0 to 2 differ from the 33 and 34 that
        /// Biofinger_event uses for the same-named conditions.
        /// </summary>
        temperature_ok = 0,
        temperature_high = 1,
        temperature_too_high = 2
    };

    /// <summary>
    ///  Biofinger_event
    /// </summary>
    public enum Biofinger_event
    {
        /// <summary>
        /// Extends the 0 to 11 range shared with Biofinger_command up to 43. Its temperature_high
        /// is 33, not the 1 used by Biofinger_device_temperature_status, so the two enums are not
        /// interchangeable by value.
        /// </summary>
        no_finger = 0,
        move_finger_up = 1,
        move_finger_down = 2,
        move_finger_left = 3,
        move_finger_right = 4,
        press_finger_harder = 5,
        latent_detected = 6,
        remove_finger = 7,
        finger_ok = 8,
        finger_detected = 9,
        finger_misplaced = 10,
        live_ok = 11,
        hand_too_fast = 12,
        hand_too_inclined = 13,
        low_quality_left_index = 14,
        low_quality_left_little = 15,
        low_quality_left_middle = 16,
        low_quality_left_ring = 17,
        low_quality_left_thumb = 18,
        low_quality_right_index = 19,
        low_quality_right_little = 20,
        low_quality_right_middle = 21,
        low_quality_right_ring = 22,
        low_quality_right_thumb = 23,
        duplicate_finger = 24,
        inconsistent_fingers = 25,
        fake_finger_detected = 26,
        wrong_finger_number = 27,
        device_dirty = 28,
        glass_scratched = 29,
        capture_started = 30,
        pre_proc_done = 31,
        coding_matching_done = 32,
        temperature_high = 33,
        temperature_too_high = 34,
        presence_detected = 35,
        capture_ended = 36,
        force_finger_ok = 37,
        bad_hand = 38,
        bad_direction = 39,
        hand_too_slow = 40,
        hand_not_deep_enough = 41,
        hand_too_deep = 42,
        low_quality_fingers = 43
    };

    /// <summary>
    ///  Biofinger_failure_cause
    /// </summary>
    public enum Biofinger_failure_cause
    {
        /// <summary>
        /// The default value 0 is Biofinger_matching_no_hit, so an unset cause reads as a no-hit.
        /// </summary>
        Biofinger_matching_no_hit = 0,
        Biofinger_matching_FFD = 1,
        Biofinger_matching_moist_finger = 2,
        Biofinger_enrollment_bad_quality = 3,
        Bio_sensor_internal_error = 4,
        Biofinger_acquisition_failure = 5
    };

    /// <summary>
    ///  Biofinger_hand
    /// </summary>
    public enum Biofinger_hand
    {
        /// <summary>
        /// right_hand is 0 and therefore the default value.
        /// </summary>
        right_hand = 0,
        left_hand = 1
    };

    /// <summary>
    ///  Biofinger_hand_depth_status
    /// </summary>
    public enum Biofinger_hand_depth_status
    {
        /// <summary>
        /// deep_enough at 0 is the default. The other two states match hand_too_deep (42) and
        /// hand_not_deep_enough (41) in Biofinger_event by name, but they use different numbers.
        /// </summary>
        deep_enough = 0,
        too_deep = 1,
        not_deep_enough = 2
    };

    /// <summary>
    ///  Biofinger_hand_swipe_status
    /// </summary>
    public enum Biofinger_hand_swipe_status
    {
        /// <summary>
        /// swipe_ok is 0. The three other codes match hand_too_fast (12), hand_too_inclined (13)
        /// and hand_too_slow (40) in Biofinger_event by name, but not by value.
        /// </summary>
        swipe_ok = 0,
        swipe_too_fast = 1,
        swipe_too_inclined = 2,
        swipe_too_slow = 3
    };

    /// <summary>
    ///  Biofinger_hand_wave_status
    /// </summary>
    public enum Biofinger_hand_wave_status
    {
        /// <summary>
        /// The four values cover each pairing of hand and direction. Bit 0 is set for an unexpected
        /// hand and bit 1 for a wrong direction; for example, 2 is the expected hand moving in the
        /// wrong direction.
        /// </summary>
        expected_hand_and_good_direction = 0,
        unexpected_hand_and_good_direction = 1,
        expected_hand_and_wrong_direction = 2,
        unexpected_hand_and_wrong_direction = 3
    };

    /// <summary>
    ///  Biofinger_inter_matching_status
    /// </summary>
    public enum Biofinger_inter_matching_status
    {
        /// <summary>
        /// inter_matching_ok at 0 is the default; the two failure states are separate members, and
        /// 3 is not a member.
        /// </summary>
        inter_matching_ok = 0,
        unicity_ko = 1,
        coherency_ko = 2
    };

    /// <summary>
    ///  Biofinger_sensor_matching_strategy
    /// </summary>
    public enum Biofinger_sensor_matching_strategy
    {
        standard_strategy = 0,
        advanced_strategy = 1
    };

    /// <summary>
    ///  Biofinger_sensor_security_level
    /// </summary>
    public enum Biofinger_sensor_security_level
    {
        /// <summary>
        /// Values 0 to 2 are the FFD levels and 3 to 5 the FVP levels. FFD_disabled sits at 6 after
        /// them, so a new member needs 7 or higher to avoid sharing a value.
        /// </summary>
        FFD_low = 0,
        FFD_medium = 1,
        FFD_high = 2,
        FVP_standard = 3,
        FVP_medium = 4,
        FVP_high = 5,
        FFD_disabled = 6
    };

    /// <summary>
    ///  Biofinger_status
    /// </summary>
    public enum Biofinger_status
    {
        /// <summary>
        /// safe at 0 is the default, so an unset status reads as safe.
        /// </summary>
        safe = 0,
        amputated = 1,
        bandaged = 2
    };

    /// <summary>
    ///  Biofinger_template_type
    /// </summary>
    public enum Biofinger_template_type
    {
        /// <summary>
        /// The codes are explicit and contiguous from 0 to 14, with pkcompv2 at 0 as the default.
        /// </summary>
        pkcompv2 = 0,
        pkmat = 1,
        ansi378_2004 = 2,
        iso19794_2_fmc_cs = 3,
        iso19794_2_fmc_ns = 4,
        iso19794_2_fmr = 5,
        iso19794_2_fmc_cs_aa = 6,
        minex_a = 7,
        din_v66400_cs = 8,
        din_v66400_cs_aa = 9,
        multimodal = 10,
        bioscrypt = 11,
        pklite = 12,
        ansi378_2009 = 13,
        iso19794_2_fmr_2011 = 14
    };

    /// <summary>
    ///  Capability
    /// </summary>
    public enum Capability
    {
        /// <summary>
        /// Grouped by range: 0 to 5 are maximum file sizes, 6 to 10 file extensions, 11 the upload
        /// chunk size and 12 the user record limit.
        /// </summary>
        max_file_size_video = 0,
        max_file_size_audio = 1,
        max_file_size_picture = 2,
        max_file_size_stolen_card_list = 3,
        max_file_size_language = 4,
        max_file_size_SSL_component = 5,
        file_ext_video = 6,
        file_ext_audio = 7,
        file_ext_picture = 8,
        file_ext_language = 9,
        file_ext_SSL_component = 10,
        max_file_upload_chunk_size = 11,
        max_user_DB_records = 12
    };

    /// <summary>
    ///   Defines encryption algorithm.
    /// </summary>
    public enum Cls_algo
    {
        /// <summary>
        /// No explicit values: algo_crypto1 is 0, algo_legacy3des is 1 and algo_aes128 is 2. The
        /// trailing comma adds no member.
        /// </summary>
        algo_crypto1,
        algo_legacy3des,
        algo_aes128,
    };

    /// <summary>
    /// Type of card reader.
    /// </summary>
    public enum Cls_card_mode
    {
        /// <summary>
        /// id_only is 0 and is the default; the values follow declaration order up to pin_bio at 3.
        /// </summary>
        id_only,
        bio,
        pin,
        pin_bio,
    };

    /// <summary>
    ///   Defines cls_card_type.
    /// </summary>
    public enum Cls_card_type
    {
        /// <summary>
        /// Implicit numbering runs from 0 for the first member to 9 for osdp_key.
        /// </summary>
        mifare_classic,
        mifare_aes,
        mifare_desfire_3des,
        mifare_desfire_aes,
        iclass,
        l1_site_key,
        rsa1024,
        usb_script_key,
        aes128_key,	//!< Fixed USB key for USB mode
        osdp_key,

        /// <summary>
        /// reserved_10 holds the value 10 so that card_encrypted_data_key stays at 11; deleting it
        /// would move that key to 10.
        /// </summary>
        reserved_10,

        card_encrypted_data_key,	//!< Key for encrypted template or template fingerprint in contactless card
    };

    /// <summary>
    /// Defines CLS_desfire_app_key.
    /// </summary>
    public enum Cls_desfire_app_key
    {
        /// <summary>
        /// The master key is 0, access_right_key_1 to access_right_key_13 take 1 to 13,
        /// access_right_always is 14 and access_right_never is 15, so every value fits in four
        /// bits.
        /// </summary>
        access_right_master_app_key,
        access_right_key_1,
        access_right_key_2,
        access_right_key_3,
        access_right_key_4,
        access_right_key_5,
        access_right_key_6,
        access_right_key_7,
        access_right_key_8,
        access_right_key_9,
        access_right_key_10,
        access_right_key_11,
        access_right_key_12,
        access_right_key_13,
        access_right_always,
        access_right_never
    };

    /// <summary>
    /// Desfire file security type.
    /// </summary>
    public enum Cls_desfire_file_security
    {
        plain_comm,
        macing,
        full_enciphered,
    };

    /// <summary>
    /// Legacy 3DES diversification algorithm.
    /// typedef enum _EN_CLS_DIVERSIFY_ALGO     EN_CLS_DIVERSIFY_ALGO
    /// </summary>
    public enum Cls_diversify_algo
    {
        diversify_ralsalio,
        diversify_bioscrypt,
    };

    /// <summary>
    ///  Defines Cls_iso14443_layer.
    /// </summary>
    public enum Cls_iso14443_layer
    {
        /// <summary>
        /// level_3 is 0 and level_4 is 1, so the integer is not the layer number; casting 3 or 4
        /// gives a value that matches no member.
        /// </summary>
        level_3,
        level_4
    };

    /// <summary>
    /// ISO14443 type.
    /// typedef enum _EN_CLS_ISO14443_TYPE      EN_CLS_ISO14443_TYPE
    /// </summary>
    public enum Cls_iso14443_type
    {
        type_A,
        type_B,
    };

    /// <summary>
    /// Mifare security policy.
    /// </summary>
    public enum Cls_mifare_security_policy
    {
        /// <summary>
        /// mifare_key_A_then_B is a third value, 2, and not a combination of the first two.
        /// </summary>
        mifare_key_A,
        mifare_key_B,
        mifare_key_A_then_B,
    };

    /// <summary>
    ///  Defines Cls_special_card_type.
    /// </summary>
    public enum Cls_special_card_type
    {
        hid_roller_card,
        hid_configuration_card
    };

    /// <summary>
    /// Communication system type.
    /// </summary>
    public enum Communication_system_type
    {
        /// <summary>
        /// half_duplex is 0 and therefore the default.
        /// </summary>
        half_duplex,
        full_duplex,
    };

    /// <summary>
    /// Defines data bits.
    /// </summary>
    public enum Data_bits
    {
        /// <summary>
        /// Values equal the bit count, so (int)Data_bits.data_bits_8 is 8. With no 0 member,
        /// default(Data_bits) matches no member.
        /// </summary>
        data_bits_7 = 7,
        data_bits_8 = 8,
    };

    /// <summary>
    /// Defines Date_display_format_type.
    /// </summary>
    public enum Date_display_format_type
    {
        /// <summary>
        /// Declaration order fixes the codes: mm_slash_dd_slash_yyyy is 0 and
        /// yyyy_slash_mm_slash_dd is 4.
        /// </summary>
        mm_slash_dd_slash_yyyy,
        dd_slash_mm_slash_yyyy,
        mmm_dash_dd_dash_yy,
        dd_dash_mmm_dash_yy,
        yyyy_slash_mm_slash_dd
    };

    /// <summary>
    /// Day in week type.
    /// </summary>
    public enum Day_in_week
    {
        /// <summary>
        /// Numbered 1 to 7 from monday, unlike System.DayOfWeek, where Sunday is 0. Casting
        /// DayOfWeek.Monday (1) gives monday, but casting DayOfWeek.Sunday (0) gives an undefined
        /// value rather than sunday (7).
        /// </summary>
        monday = 1,
        tuesday = 2,
        wednesday = 3,
        thursday = 4,
        friday = 5,
        saturday = 6,
        sunday = 7
    };

    /// <summary>
    /// Display_activation_state.
    /// </summary>
    public enum Display_activation_state
    {
        /// <summary>
        /// led_text_off at 0 is the default.
        /// </summary>
        led_text_off,
        led_text_red,
        led_text_green,
    };

    /// <summary>
    /// Defines and enumerates the display message options.
    /// </summary>
    public enum Display_message
    {
        /// <summary>
        /// The display is turned off.
        /// </summary>
        OFF,
        /// <summary>
        /// The display is turned on.
        /// </summary>
        ON
    };

    /// <summary>
    ///  Distant session state.
    /// </summary>
    public enum Distant_session_state
    {
        /// <summary>
        /// opened is 0, so the default value of this type is opened, not closed.
        /// </summary>
        opened,
        closed
    };


    /// <summary>
    /// Defines Dynamic_msg_type.
    /// </summary>
    public enum Dynamic_msg_type
    {
        /// <summary>
        /// dynamic_msg_none at 0 is the default.
        /// </summary>
        dynamic_msg_none,
        dynamic_msg_text,
        dynamic_msg_image
    };

    /// <summary>
    ///  Enrollment server type.
    /// </summary>
    public enum Enrollment_type
    {
        /// <summary>
        /// both is its own value, 2. Because store is 0, the members cannot be combined as bits.
        /// </summary>
        store,
        transfer,
        both,
    };

    /// <summary>
    /// Defines ErrorLogLevel.
    /// </summary>
    public enum ErrorLogLevel
    {
        /// <summary>
        /// Values rise from Fatal at 0 to Trace at 8, so a test such as level &lt;=
        /// ErrorLogLevel.Warning is true for Fatal, Alert, Critical, Error and Warning only.
        /// </summary>
        Fatal = 0,
        Alert = 1,
        Critical = 2,
        Error = 3,
        Warning = 4,
        Notice = 5,
        Info = 6,
        Debug = 7,
        Trace = 8
    }

    /// <summary>
    /// Factory error code.
    /// </summary>
    public enum Factory_error_code
    {
        /// <summary>
        /// Numbered implicitly from 0 to 14. These numbers overlap those of Generic_error_code, so
        /// a bare integer does not tell which enum it came from.
        /// </summary>
        err_inexistent_parameter,
        err_invalid_value,
        err_device_unmounted,
        err_read_file,
        err_write_file,
        err_file_not_found,
        err_alsa_error,
        err_fuse_already_burned,
        err_firmware_upgrade_incompatible_firmware_version,
        err_firmware_upgrade_incompatible_product,
        err_firmware_upgrade_incompatible_hardware_revision,
        err_firmware_upgrade_policy_not_uploaded,
        err_firmware_upgrade_signature_failure,
        err_fac_clear_pairing_host_data_fail,
        err_fac_clear_pairing_sensor_data_fail
    };

    /// <summary>
    /// File action type.
    /// </summary>
    public enum File_action
    {
        nothing,
        play,
    }

    /// <summary>
    ///  Defines file subtype.
    /// </summary>
    public enum File_subtype
    {
        /// <summary>
        /// no_subtype is 0. SSL_profile_0 here is 8, while Passphrase_id.SSL_profile_0 is 0, so
        /// same-named members of the two enums do not share values.
        /// </summary>
        no_subtype,
        audio_verification_failed,
        audio_verification_succeeded,
        audio_message_attention,
        audio_tamper,
        audio_test,
        picture_dynamic_message,
        picture_wallpaper,
        SSL_profile_0,
        SSL_profile_1,
        customer_application,
        customer_key,
        SSL_webserver,
        firmware,
        localization_gui,
        localization_webserver,
    }

    /// <summary>
    /// Defines File type.
    /// </summary>
    public enum File_type
    {
        /// <summary>
        /// video is 0 and the default; font is 9.
        /// </summary>
        video,
        audio,
        picture,
        stolen_card_list,
        diagnostic_info,
        language,
        SSL_component,
        firmware_upgrade,
        biometric_sensor,
        font,
    }

    /// <summary>
    /// Generic error code.
    /// </summary>
    public enum Generic_error_code
    {
        /// <summary>
        /// err_unknown at 0 is the default, and the list runs to err_name_too_long_for_sc at 27;
        /// inserting a code mid-list renumbers every code after it.
        /// </summary>
        err_unknown,
        err_size_invalid,
        err_size_negative,
        err_size_zero,
        err_buffer_overflow,
        err_buffer_underflow,
        err_config_inexistent_parameter,
        err_config_invalid_value,
        err_core_inexistent_user_id,
        err_core_timeout,
        err_core_out_of_memory,
        err_security_default_password,
        err_WIFI_module_not_connected,
        err_no_space_left_on_device,
        err_not_compatible_with_current_license,
        err_ethernet_config_not_found,
        err_ethernet_configuration_failed,
        err_job_code_validation_failed,
        err_job_code_list_data_invalid,
        err_invalid_job_code_array_length,
        err_job_code_list_array_full,
        err_wiegand_invalid_wiegand_string,
        err_wiegand_output_disabled,
        err_host_not_found,
        err_license_not_found,
        err_sd_card_not_found,
        err_sensor_incompatible_version,
        err_name_too_long_for_sc
    };

    /// <summary>
    ///  Defines Generic firmware type.
    /// </summary>
    public enum Generic_firmware_type
    {
        terminal_firmware,
        sensor_firmware
    };

    /// <summary>
    ///  Defines IP channel.
    /// </summary>
    public enum IP_channel
    {
        /// <summary>
        /// Explicit values 0 to 2, with ethernet as the default.
        /// </summary>
        ethernet = 0,
        wifi = 1,
        gprs = 2
    };

    /// <summary>
    /// Defines IP protocol type.
    /// </summary>
    public enum IP_protocol_type
    {
        /// <summary>
        /// all is its own value, 2, and not ipv4 | ipv6, which would be 1 because ipv4 is 0.
        /// </summary>
        ipv4,
        ipv6,
        all
    };

    /// <summary>
    /// Ip version type.
    /// </summary>
    public enum Ip_version_type
    {
        /// <summary>
        /// Shares the integers of the first two IP_protocol_type members (0 for version 4, 1 for
        /// version 6) but has no member for both.
        /// </summary>
        ip_v4,
        ip_v6
    };

    /// <summary>
    /// The keyboard type.
    /// </summary>
    public enum Keyboard_type
    {
        alphanumeric,
        numeric
    };

    /// <summary>
    ///  message type.
    /// </summary>
    public enum MMI_message_type
    {
        /// <summary>
        /// access_granted is 0, so the default value of this type is access_granted.
        /// </summary>
        access_granted,
        access_denied
    };

    /// <summary>
    /// Month in year type.
    /// </summary>
    public enum Month_in_year
    {
        /// <summary>
        /// Numbered 1 to 12 like DateTime.Month, so (Month_in_year)date.Month gives the matching
        /// member; the default value 0 matches none.
        /// </summary>
        january = 1,
        february = 2,
        march = 3,
        april = 4,
        may = 5,
        june = 6,
        july = 7,
        august = 8,
        september = 9,
        october = 10,
        november = 11,
        december = 12,
    };

    /// <summary>
    /// Order by type.
    /// </summary>
    public enum Order_by
    {
        /// <summary>
        /// asc is 0 and therefore the default.
        /// </summary>
        asc,
        desc,
    };

    /// <summary>
    /// Param data types.
    /// </summary>
    public enum Param_data_types
    {
        /// <summary>
        /// db_integer is 0 and db_unsigned_int is 1; db_binary is then set to 5 and db_string
        /// follows at 6, so 2 to 4 are not members.
        /// </summary>
        db_integer,
        db_unsigned_int,
        db_binary = 5,
        db_string,
    };

    /// <summary>
    /// The parity bits.
    /// </summary>
    public enum Parity_bits
    {
        /// <summary>
        /// no_parity is 0 and the default.
        /// </summary>
        no_parity,
        odd_parity,
        even_parity,
    };

    /// <summary>
    /// Passphrase ids.
    /// </summary>
    public enum Passphrase_id
    {
        /// <summary>
        /// SSL_profile_0 is 0 and SSL_profile_1 is 1 here, against 8 and 9 in File_subtype.
        /// </summary>
        SSL_profile_0,
        SSL_profile_1,
    };

    /// <summary>
    /// Defines Picture_format.
    /// </summary>
    public enum Picture_format
    {
        JPEG,
        BMP,
        PNG
    };

    /// <summary>
    /// Defines Picture_interface.
    /// </summary>
    public enum Picture_interface
    {
        front_camera,
        screen,
    }

    /// <summary>
    /// printer_error_code.
    /// </summary>
    public enum Printer_error_code
    {
        /// <summary>
        /// printer_noerror is 0 and means no bit is set. Every other member is one bit, 1 &lt;&lt;
        /// n, so several can be ORed into one code and tested with a mask. For example,
        /// printer_paper_low | printer_paper_out is 3, and (code &amp; printer_paper_out) != 0
        /// checks one condition.
        /// </summary>
        printer_noerror = 0x00,
        printer_paper_low = (1 << 0x00),
        printer_paper_out = (1 << 0x01),
        printer_temp_toohot = (1 << 0x02),
        printer_cover_open = (1 << 0x03),
        printer_cutter_err = (1 << 0x04),
        printer_buffer_full = (1 << 0x05),
        printer_send_err = (1 << 0x06),
        printer_not_plugged = (1 << 0x07),
        printer_bad_serial = (1 << 0x08),
        printer_download_err = (1 << 0x09),
        printer_error = (1 << 0x0A),
        printer_memory_err = (1 << 0x0B),
        printer_connected = (1 << 0x0C),
        printer_bad_file_format = (1 << 0x0D),
        printer_initialization = (1 << 0x0E),
        printer_not_complete = (1 << 0x0F),
        /// <summary>
        /// printer_send_timeout is 65536 (bit 16) and printer_cover_close is 131072 (bit 17); bits
        /// 18 to 23 have no member.
        /// </summary>
        printer_send_timeout = (1 << 0x10),
        printer_cover_close = (1 << 0x11),
        /// <summary>
        /// 1 &lt;&lt; 0x18 is bit 24, 16777216. With no Flags attribute, ToString on a combined
        /// value such as 3 returns the number rather than member names.
        /// </summary>
        printer_print_bitmap = (1 << 0x18)
    }

    #endregion
}
