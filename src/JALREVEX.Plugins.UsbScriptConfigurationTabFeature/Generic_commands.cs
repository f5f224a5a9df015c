using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Generic_commands {
  public Generic_commands() {
  }

  public partial class Client : IDisposable, Generic_commands.Iface {
    /// <summary>
    /// Reads replies from the device. This can be the same object as oprot_ when the
    /// single-protocol constructor is used.
    /// </summary>
    protected TProtocol iprot_;
    /// <summary>
    /// Carries requests to the device. Every send_ method writes a whole message here and flushes
    /// it before returning.
    /// </summary>
    protected TProtocol oprot_;
    /// <summary>
    /// This value is stamped into the header of every outgoing call. Nothing shown here changes it,
    /// so every request carries the same value.
    /// </summary>
    protected int seqid_;

    /// <summary>
    /// Once this is set, Dispose does nothing more. Repeated Dispose calls then do not dispose the
    /// protocols a second time.
    /// </summary>
    private bool _IsDisposed;

    /// <summary>
    /// Uses one protocol for both directions, so requests and replies share one transport.
    /// </summary>
    public Client(TProtocol prot)
      : this(prot, prot)
    {}

    /// <summary>
    /// The client does not check either protocol for null here. A null protocol only fails later,
    /// at the first send or receive.
    /// </summary>
    public Client(TProtocol iprot, TProtocol oprot) {
      iprot_ = iprot;
      oprot_ = oprot;
    }

    public TProtocol InputProtocol {
      get { return iprot_; }
    }
    public TProtocol OutputProtocol {
      get { return oprot_; }
    }

    #region " IDisposable Support "
    /// <summary>
    /// Releases both protocols. Because the client disposes them, any transport they wrap becomes
    /// unusable for other clients sharing it.
    /// </summary>
    public void Dispose() {
      Dispose(true);
    }

    /// <summary>
    /// Standard dispose pattern. Protocols are released only when called with disposing true, but
    /// the object is marked disposed either way.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      // Protocols are released at most once. A second call finds the flag set and does nothing.
      if (!_IsDisposed) {
        if (disposing) {
          // Each protocol is checked separately, so a client with only one non-null protocol can
          // still be disposed. With the single-protocol constructor both fields hold the same
          // object, and it receives two Dispose calls.
          if (iprot_ != null) {
            ((IDisposable)iprot_).Dispose();
          }
          if (oprot_ != null) {
            ((IDisposable)oprot_).Dispose();
          }
        }
      }
      // Set outside the disposing branch, so a finalizer-style call with false also counts as
      // disposed.
      _IsDisposed = true;
    }
    #endregion
    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This is Jobcode command that let a device maker to store master jobcode lists.</summary>
    ///<param>list_values</param>
    /// </untranslated>
    ///</summary>
    /// 
    public void job_code_load_lists(List<Jobcode_list> list_values)
    {
      // Each call blocks until its reply has been read. Reads are strictly sequential, so two
      // threads sharing this client could consume each other's replies.
      send_job_code_load_lists(list_values);
      recv_job_code_load_lists();
    }

    public void send_job_code_load_lists(List<Jobcode_list> list_values)
    {
      // The method name written here must match the service definition on the device, or the
      // device rejects the call.
      oprot_.WriteMessageBegin(new TMessage("job_code_load_lists", TMessageType.Call, seqid_));
      job_code_load_lists_args args = new job_code_load_lists_args();
      args.List_values = list_values;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Without this flush a buffered transport may keep the request, and the following receive
      // would wait for a reply that can never arrive.
      oprot_.Transport.Flush();
    }

    public void recv_job_code_load_lists()
    {
      // Reads the reply header first. Its type tells the client whether a service failure follows
      // instead of a result struct.
      TMessage msg = iprot_.ReadMessageBegin();
      // A protocol-level failure, such as an unknown method or an internal server error, arrives
      // as an Exception message rather than as a declared result.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        // The message end is consumed before throwing, so the stream stays aligned for the next
        // call on this client.
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_load_lists_result result = new job_code_load_lists_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The declared exceptions are tested in a fixed order. If a reply ever set more than one,
      // only the first in this order would be thrown.
      if (result.__isset.jc_invalid_list_ex) {
        throw result.Jc_invalid_list_ex;
      }
      if (result.__isset.jc_list_full_ex) {
        throw result.Jc_list_full_ex;
      }
      if (result.__isset.jc_invalid_array_length_ex) {
        throw result.Jc_invalid_array_length_ex;
      }
      // The generic exception is checked last, so a more specific device error always takes
      // precedence.
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // A void command succeeds when the reply sets none of its exception fields.
      return;
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command gets all the jobcode lists in the hashing list based on the list numbers.</summary>
    ///<param>list_numbers</param>
    ///<returns>
    /// This struct give a full Jobcode list that validated as well as full fields if exist.
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public List<Jobcode_list> job_code_retrieve_lists(THashSet<short> list_numbers)
    {
      // list_numbers is a set, so each list number can be requested only once per call.
      send_job_code_retrieve_lists(list_numbers);
      return recv_job_code_retrieve_lists();
    }

    public void send_job_code_retrieve_lists(THashSet<short> list_numbers)
    {
      oprot_.WriteMessageBegin(new TMessage("job_code_retrieve_lists", TMessageType.Call, seqid_));
      job_code_retrieve_lists_args args = new job_code_retrieve_lists_args();
      args.List_numbers = list_numbers;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Jobcode_list> recv_job_code_retrieve_lists()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_retrieve_lists_result result = new job_code_retrieve_lists_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A result marked as set is returned before any exception field is looked at, so success
      // always wins.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.jc_invalid_list_ex) {
        throw result.Jc_invalid_list_ex;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      // Reached only when the reply sets neither the result nor any declared exception. This is
      // reported as a missing result instead of returning null.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "job_code_retrieve_lists failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command retrieve all the jobcode information that are already in the device.</summary>
    ///<returns>
    /// This struct give a Jobcode list without full Jobcodes.
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public List<Jobcode_list> job_code_retrieve_list_indices()
    {
      // Takes no arguments; the device returns every list it holds. Per the existing description,
      // the lists come back without their full job codes.
      send_job_code_retrieve_list_indices();
      return recv_job_code_retrieve_list_indices();
    }

    public void send_job_code_retrieve_list_indices()
    {
      oprot_.WriteMessageBegin(new TMessage("job_code_retrieve_list_indices", TMessageType.Call, seqid_));
      job_code_retrieve_list_indices_args args = new job_code_retrieve_list_indices_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Jobcode_list> recv_job_code_retrieve_list_indices()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_retrieve_list_indices_result result = new job_code_retrieve_list_indices_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A successful reply may still carry an empty list when the device holds no lists.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "job_code_retrieve_list_indices failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<mathjax>Algorithm to verify Jobcode\\
    ///	\\
    ///	Jobcodes are authorized to use for different users.\\
    ///	User A can use a jobcode that user B can NOT use.\\
    ///	We need to verify what jobcode is assigned to what employee.\\
    ///	The administrator needs to setup a maping scheme that will allow each user to take/clock on appropriate jobcodes.\\
    ///	There is usually a default jobcode to every user, though it is still needed to setup proper mapping to verify the jobcode.\\
    ///	Default jobcode is jobcode 999, the 0 validation.\\
    ///	This jobcode 999 does not prevent entries even though it is NOT verified in all modes. (ie: Lose mode or other)\\
    ///	\\
    ///	Data type\\
    ///	uint32_t index; // index into jobcode list, don't care (ex: 5)\\
    ///	string input; // string that's not null-terminated (ex: "562-77-4562")\\
    ///	char input_length = 11; // length of jobcode (ex: 11)\\
    ///	uint32_t start_date = 0; // don't care (ex: 0)\\
    ///	uint32_t end_date = 0; // don't care (ex: 0)\\
    ///	\\
    /// </mathjax>
    ///</summary>
    /// <summary>
    ///This command allows the device maker to check if the jobcode being typed by the user is valid.</summary>
    ///<param>user_id</param>
    ///<param>jobcode_value</param>
    /// </untranslated>
    ///</summary>
    /// 
    public void job_code_check_value_against_user(string user_id, int jobcode_value)
    {
      // Success is signalled only by the absence of an exception. A job code rejected for this
      // user surfaces as the validation-failed exception thrown by the receive step.
      send_job_code_check_value_against_user(user_id, jobcode_value);
      recv_job_code_check_value_against_user();
    }

    public void send_job_code_check_value_against_user(string user_id, int jobcode_value)
    {
      oprot_.WriteMessageBegin(new TMessage("job_code_check_value_against_user", TMessageType.Call, seqid_));
      job_code_check_value_against_user_args args = new job_code_check_value_against_user_args();
      args.User_id = user_id;
      args.Jobcode_value = jobcode_value;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_job_code_check_value_against_user()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_check_value_against_user_result result = new job_code_check_value_against_user_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The validation failure is tested before the generic error, so a rejected code is never
      // reported as a generic failure.
      if (result.__isset.jc_validation_failed_ex) {
        throw result.Jc_validation_failed_ex;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command let a device maker to query if lists are empty.</summary>
    ///<param>list_numbers</param>
    ///<returns>
    /// list number (key), false(not empty)/true( empty) boolean(value)
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public Dictionary<short, bool> job_code_empty_lists(THashSet<short> list_numbers)
    {
      // In the returned map, true means the list is empty and false means it holds entries, as the
      // existing description states. Each requested list number appears as a key at most once.
      send_job_code_empty_lists(list_numbers);
      return recv_job_code_empty_lists();
    }

    public void send_job_code_empty_lists(THashSet<short> list_numbers)
    {
      oprot_.WriteMessageBegin(new TMessage("job_code_empty_lists", TMessageType.Call, seqid_));
      job_code_empty_lists_args args = new job_code_empty_lists_args();
      args.List_numbers = list_numbers;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<short, bool> recv_job_code_empty_lists()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_empty_lists_result result = new job_code_empty_lists_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "job_code_empty_lists failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command let a device maker to clear all master lists in the device (Hashing table)</summary>
    /// </untranslated>
    ///</summary>
    /// 
    public void job_code_remove_all_lists()
    {
      // Clears every master list on the device in one call. Nothing is returned to confirm how
      // many lists were removed.
      send_job_code_remove_all_lists();
      recv_job_code_remove_all_lists();
    }

    public void send_job_code_remove_all_lists()
    {
      oprot_.WriteMessageBegin(new TMessage("job_code_remove_all_lists", TMessageType.Call, seqid_));
      job_code_remove_all_lists_args args = new job_code_remove_all_lists_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_job_code_remove_all_lists()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      job_code_remove_all_lists_result result = new job_code_remove_all_lists_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    // <summary>
    ///	<summary>
    ///This command retrieve status information only of the transaction log.</summary>
    ///<param>filter</param>
    ///<returns>
    /// This struct provides status information.
    ///</returns>
    ///</summary>
    /// 
    public Transaction_log_status transaction_log_get_status(Transaction_log_filter filter)
    {
      // Returns status only, not records. Use transaction_log_retrieve to get the entries that
      // match the same filter.
      send_transaction_log_get_status(filter);
      return recv_transaction_log_get_status();
    }

    public void send_transaction_log_get_status(Transaction_log_filter filter)
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_get_status", TMessageType.Call, seqid_));
      transaction_log_get_status_args args = new transaction_log_get_status_args();
      args.Filter = filter;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Transaction_log_status recv_transaction_log_get_status()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_get_status_result result = new transaction_log_get_status_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // An invalid filter is rejected with its own exception rather than producing an empty
      // status.
      if (result.__isset.invalid_arg_xcept) {
        throw result.Invalid_arg_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "transaction_log_get_status failed: unknown result");
    }

    // <summary>
    ///	<summary>
    ///This command retrieve transaction log.</summary>
    ///<param>filter</param>
    ///<param>required_fields</param>
    ///<returns>
    /// This struct provides DB record of the transaction log.
    ///</returns>
    ///</summary>
    /// 
    public List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields)
    {
      // required_fields limits which columns come back. Its members are values of
      // Transaction_log_DB_fields, such as those reported by transaction_log_get_fields.
      send_transaction_log_retrieve(filter, required_fields);
      return recv_transaction_log_retrieve();
    }

    public void send_transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields)
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_retrieve", TMessageType.Call, seqid_));
      transaction_log_retrieve_args args = new transaction_log_retrieve_args();
      args.Filter = filter;
      args.Required_fields = required_fields;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Transaction_log_DB_record> recv_transaction_log_retrieve()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_retrieve_result result = new transaction_log_retrieve_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // A filter the device refuses raises the invalid-argument exception. A valid filter that
      // matches nothing is a separate case and is not signalled by an exception here.
      if (result.__isset.invalid_arg_xcept) {
        throw result.Invalid_arg_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "transaction_log_retrieve failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command deletes all the transaction log from the device.</summary>
    /// </untranslated>
    ///</summary>
    /// 
    public void transaction_log_delete_all()
    {
      // Removes the whole transaction log on the device. No filter is sent, so there is no partial
      // delete through this call.
      send_transaction_log_delete_all();
      recv_transaction_log_delete_all();
    }

    public void send_transaction_log_delete_all()
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_delete_all", TMessageType.Call, seqid_));
      transaction_log_delete_all_args args = new transaction_log_delete_all_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_transaction_log_delete_all()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_delete_all_result result = new transaction_log_delete_all_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command obtains available fields of the transaction log.</summary>
    ///<returns>
    /// @@A bit pattern of Transaction_log_DB_fields enum's, the return value of this command.
    ///
    ///@@NOTE: A plugin is able to insert its own fields at random place (+1).  JALREVEX will then treat the +1 value  as the plugin's first element.
    ///@@ the fields in this command is defined in Transaction_log_DB_fields's enumerations.</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public THashSet<Transaction_log_DB_fields> transaction_log_get_fields()
    {
      // The returned set may include field values added by a plugin beyond the defined
      // enumeration, as the existing note describes. Such values may not map to a named member.
      send_transaction_log_get_fields();
      return recv_transaction_log_get_fields();
    }

    public void send_transaction_log_get_fields()
    {
      oprot_.WriteMessageBegin(new TMessage("transaction_log_get_fields", TMessageType.Call, seqid_));
      transaction_log_get_fields_args args = new transaction_log_get_fields_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public THashSet<Transaction_log_DB_fields> recv_transaction_log_get_fields()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      transaction_log_get_fields_result result = new transaction_log_get_fields_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "transaction_log_get_fields failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command retrieve all the parameter name from Parameter DB.</summary>
    ///<returns>
    /// This list provides a set of list of strings (parameter name).
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public THashSet<string> config_get_all_params_name()
    {
      // Returns names only. Pass them to config_get_params or config_get_range to read values or
      // limits.
      send_config_get_all_params_name();
      return recv_config_get_all_params_name();
    }

    public void send_config_get_all_params_name()
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_all_params_name", TMessageType.Call, seqid_));
      config_get_all_params_name_args args = new config_get_all_params_name_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public THashSet<string> recv_config_get_all_params_name()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_all_params_name_result result = new config_get_all_params_name_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_all_params_name failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command retrieve any parameters given an set of list of strings (parameter keys).</summary>
    ///<param>param_list_UTF8</param>
    ///<returns>
    /// This list provides a set of parameter value given a list of parameter name.
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public List<Variant> config_get_params(List<string> param_list_UTF8)
    {
      // The values come back as a list, not a map. Each Variant is expected to line up by position
      // with param_list_UTF8, so the caller should keep that order.
      send_config_get_params(param_list_UTF8);
      return recv_config_get_params();
    }

    public void send_config_get_params(List<string> param_list_UTF8)
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_params", TMessageType.Call, seqid_));
      config_get_params_args args = new config_get_params_args();
      args.Param_list_UTF8 = param_list_UTF8;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<Variant> recv_config_get_params()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_params_result result = new config_get_params_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // One unknown name fails the whole request with this exception; no partial list is returned.
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_params failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<mathjax>Authorization & Privilege level 
    ///	Authorization and Privilege levels are device dependent, as well as plugin dependent.
    ///	A device maker is able to set an privilege requirement for each parameters, and plugin maker should not set it.
    ///	A plugin maker excersises the priivege level adjustment in remote access as well as the local access.
    ///	In our device, whitelisting IP(s) is a prerequisite to privilege level.
    ///	</mathjax>
    ///</summary>
    /// <summary>
    ///This command assignes any parameters given an map of list (key) of strings (parameter keys), (value) of Variants (parameter value).</summary>
    ///<param>param_map</param>
    /// </untranslated>
    ///</summary>
    /// 
    public void config_set_params(Dictionary<string, Variant> param_map)
    {
      // All entries are sent in one request. The device reports one exception for the whole map,
      // so the caller cannot tell from this call which entry caused it.
      send_config_set_params(param_map);
      recv_config_set_params();
    }

    public void send_config_set_params(Dictionary<string, Variant> param_map)
    {
      oprot_.WriteMessageBegin(new TMessage("config_set_params", TMessageType.Call, seqid_));
      config_set_params_args args = new config_set_params_args();
      args.Param_map = param_map;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_config_set_params()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_set_params_result result = new config_set_params_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // These checks run in the order inexistent parameter, invalid value, license, SD card, then
      // generic. That order decides which failure the caller sees if the reply carries several.
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.invalid_value_xcept) {
        throw result.Invalid_value_xcept;
      }
      if (result.__isset.license_not_xcept) {
        throw result.License_not_xcept;
      }
      if (result.__isset.sd_card_not_found_xcept) {
        throw result.Sd_card_not_found_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      return;
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command retrieve any parameters range (if existed) given an list of strings (parameter keys).</summary>
    ///<param>param_keys</param>
    ///<returns>
    /// Range struct (if existed) given a list of parameter (strings).
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public Dictionary<string, Parameter_range> config_get_range(List<string> param_keys)
    {
      // Per the existing description, the returned map holds ranges only where one exists, so a
      // requested key may be absent from it.
      send_config_get_range(param_keys);
      return recv_config_get_range();
    }

    public void send_config_get_range(List<string> param_keys)
    {
      oprot_.WriteMessageBegin(new TMessage("config_get_range", TMessageType.Call, seqid_));
      config_get_range_args args = new config_get_range_args();
      args.Param_keys = param_keys;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<string, Parameter_range> recv_config_get_range()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      config_get_range_result result = new config_get_range_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // A key the device does not know fails the whole request here, rather than simply being left
      // out of the map.
      if (result.__isset.inexistant_param_xcept) {
        throw result.Inexistant_param_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "config_get_range failed: unknown result");
    }

    // <summary>
    /// <untranslated>
    ///	<summary>
    ///This command attempts to identify the sample (user based on biometric samples).</summary>
    ///<param>timeout_in_sec</param>
    ///<param>authent_param</param>
    ///<returns>
    /// Authent_user_reply struct that contains an outcome of the authentication.
    ///</returns>
    /// </untranslated>
    ///</summary>
    /// 
    public cls_authent_user_reply cls_authenticate_user(int timeout_in_sec, cls_authent_user_params authent_param)
    {
      // timeout_in_sec is passed to the device as given. The call blocks on the reply read for as
      // long as the device takes, so a transport read timeout shorter than this value can cut the
      // call off first.
      send_cls_authenticate_user(timeout_in_sec, authent_param);
      return recv_cls_authenticate_user();
    }

    public void send_cls_authenticate_user(int timeout_in_sec, cls_authent_user_params authent_param)
    {
      oprot_.WriteMessageBegin(new TMessage("cls_authenticate_user", TMessageType.Call, seqid_));
      cls_authenticate_user_args args = new cls_authenticate_user_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Authent_param = authent_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public cls_authent_user_reply recv_cls_authenticate_user()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      cls_authenticate_user_result result = new cls_authenticate_user_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // A device-side timeout is reported as its own exception, separate from cancellation and
      // finger-placement failures.
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.misplaced_finger_xcept) {
        throw result.Misplaced_finger_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "cls_authenticate_user failed: unknown result");
    }

    // <summary>
    /// <mathjax>Authentication of fingerprint.
    ///</summary>
    ///<param>database_id</param>
    ///<param>timeout_in_sec</param>
    ///<param>threshold</param>
    ///<param>enable_intermediate_replies</param>
    ///<param>optional_param</param>
    /// </untranslated>
    ///</summary>
    /// 
    public Biofinger_control_operation_reply biofinger_identify(sbyte database_id, int timeout_in_sec, sbyte threshold, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      // database_id and threshold are sbyte, so only values from -128 to 127 can be sent. Larger
      // numbers do not fit these parameters.
      send_biofinger_identify(database_id, timeout_in_sec, threshold, enable_intermediate_replies, optional_param);
      return recv_biofinger_identify();
    }

    public void send_biofinger_identify(sbyte database_id, int timeout_in_sec, sbyte threshold, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      oprot_.WriteMessageBegin(new TMessage("biofinger_identify", TMessageType.Call, seqid_));
      biofinger_identify_args args = new biofinger_identify_args();
      args.Database_id = database_id;
      args.Timeout_in_sec = timeout_in_sec;
      args.Threshold = threshold;
      args.Enable_intermediate_replies = enable_intermediate_replies;
      args.Optional_param = optional_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Biofinger_control_operation_reply recv_biofinger_identify()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      biofinger_identify_result result = new biofinger_identify_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // An empty database is tested first, ahead of timeout and argument errors.
      if (result.__isset.DB_empty_xcept) {
        throw result.DB_empty_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.misplaced_finger_xcept) {
        throw result.Misplaced_finger_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "biofinger_identify failed: unknown result");
    }

    // <summary>
    /// <mathjax>Authentication against database.
    ///</summary>
    ///<param>database_id</param>
    ///<param>timeout_in_sec</param>
    ///<param>threshold</param>
    ///<param>user_id_UTF8</param>
    ///<param>enable_intermediate_replies</param>
    ///<param>optional_param</param>
    /// </untranslated>
    ///</summary>
    /// 
    public Biofinger_control_operation_reply biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, sbyte threshold, string user_id_UTF8, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      // Like biofinger_identify, but checks the sample against the single user named by
      // user_id_UTF8 in the chosen database.
      send_biofinger_authenticate_db(database_id, timeout_in_sec, threshold, user_id_UTF8, enable_intermediate_replies, optional_param);
      return recv_biofinger_authenticate_db();
    }

    public void send_biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, sbyte threshold, string user_id_UTF8, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      oprot_.WriteMessageBegin(new TMessage("biofinger_authenticate_db", TMessageType.Call, seqid_));
      biofinger_authenticate_db_args args = new biofinger_authenticate_db_args();
      args.Database_id = database_id;
      args.Timeout_in_sec = timeout_in_sec;
      args.Threshold = threshold;
      args.User_id_UTF8 = user_id_UTF8;
      args.Enable_intermediate_replies = enable_intermediate_replies;
      args.Optional_param = optional_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Biofinger_control_operation_reply recv_biofinger_authenticate_db()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      biofinger_authenticate_db_result result = new biofinger_authenticate_db_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // An unknown user is reported before an empty database. If the device sets both, the caller
      // sees only the missing-user exception.
      if (result.__isset.inexistant_user_xcept) {
        throw result.Inexistant_user_xcept;
      }
      if (result.__isset.DB_empty_xcept) {
        throw result.DB_empty_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.misplaced_finger_xcept) {
        throw result.Misplaced_finger_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "biofinger_authenticate_db failed: unknown result");
    }

    // <summary>
    /// <mathjax>Authentication against external reference templates.</mathjax>
    ///<param>timeout_in_sec</param>
    ///<param>threshold</param>
    ///<param>ref_template_list</param>
    ///<param>enable_intermediate_replies</param>
    ///<param>optional_param</param>
    /// </untranslated>
    ///</summary>
    /// 
    public Biofinger_control_operation_reply biofinger_authenticate_ref(int timeout_in_sec, sbyte threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      // Matches against the templates supplied in ref_template_list instead of a device database,
      // so no database_id is sent.
      send_biofinger_authenticate_ref(timeout_in_sec, threshold, ref_template_list, enable_intermediate_replies, optional_param);
      return recv_biofinger_authenticate_ref();
    }

    public void send_biofinger_authenticate_ref(int timeout_in_sec, sbyte threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, Biofinger_control_optional_param optional_param)
    {
      oprot_.WriteMessageBegin(new TMessage("biofinger_authenticate_ref", TMessageType.Call, seqid_));
      biofinger_authenticate_ref_args args = new biofinger_authenticate_ref_args();
      args.Timeout_in_sec = timeout_in_sec;
      args.Threshold = threshold;
      args.Ref_template_list = ref_template_list;
      args.Enable_intermediate_replies = enable_intermediate_replies;
      args.Optional_param = optional_param;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Biofinger_control_operation_reply recv_biofinger_authenticate_ref()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      biofinger_authenticate_ref_result result = new biofinger_authenticate_ref_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // Template problems are checked first: unsupported format, then an incompatible reference.
      // Only after those come timeout, argument, cancellation and finger errors.
      if (result.__isset.unsupported_format_xcept) {
        throw result.Unsupported_format_xcept;
      }
      if (result.__isset.incomptible_ref_xcept) {
        throw result.Incomptible_ref_xcept;
      }
      if (result.__isset.timeout_xcept) {
        throw result.Timeout_xcept;
      }
      if (result.__isset.invalid_argument_xcept) {
        throw result.Invalid_argument_xcept;
      }
      if (result.__isset.cancelled_xcept) {
        throw result.Cancelled_xcept;
      }
      if (result.__isset.misplaced_finger_xcept) {
        throw result.Misplaced_finger_xcept;
      }
      if (result.__isset.generic_xcept) {
        throw result.Generic_xcept;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "biofinger_authenticate_ref failed: unknown result");
    }

  }

}
