/*
 * Adds the COM-facing half of Terminal: callback setters that wrap delegates into handler objects,
 * and explicit ITerminal members that convert managed arrays to native vectors and back around the
 * proxy methods. Each listener field keeps its handler referenced by this Terminal, since the
 * native setters receive only a pointer and do not hold the managed object alive.
 */
namespace Ralsalio.ValsaRen.Maci {
  using Ralsalio.ValsaRen.Maci;

  public partial class Terminal : ITerminal {
    //COMVisible interface 
    private ITlsKeylogEventHandler keylog_listener;

    private ICommitEventHandler commit_listener;

    private IProgressEventHandler progress_listener;

    /// <summary>
    /// The delegate is wrapped into a new handler object, stored and then registered; a later call
    /// replaces the field, so the previous handler is no longer kept alive by this Terminal.
    /// </summary>
    public void SetTlsKeylogCallback(TlsKeylogEvent action) { keylog_listener = new TlsKeylogEventHandler(action); this.SetTlsKeylogListener(keylog_listener); }

    public void SetCommitCallback(CommitEvent action) { commit_listener = new CommitEventHandler(action); this.SetCommitListener(commit_listener); }

    public void SetProgressCallback(ProgressEvent action) { progress_listener = new ProgressEventHandler(action); this.SetProgressListener(progress_listener); }

    /// <summary>
    /// This variant stores the caller's own handler object instead of wrapping a delegate, then
    /// registers it the same way.
    /// </summary>
    public void SetTlsKeylogEventHandler(ITlsKeylogEventHandler callback) { keylog_listener = callback; this.SetTlsKeylogListener(keylog_listener); }

    public void SetCommitEventHandler(ICommitEventHandler callback) { commit_listener = callback; this.SetCommitListener(commit_listener); }

    public void SetProgressEventHandler(IProgressEventHandler callback) { progress_listener = callback; this.SetProgressListener(progress_listener); }

    /// <summary>
    /// The array is copied into a new native vector for each call before the vector overload runs.
    /// </summary>
    void ITerminal.FactoryReset(FactoryResetSettings[] settings) { FactoryResetSettingsVector settings_casted = new FactoryResetSettingsVector(settings); this.FactoryReset(settings_casted); }

    string[] ITerminal.GetDescriptors() { return VectorTools.ToArray(GetDescriptors()); }

    TerminalPeripheral[] ITerminal.GetPeripherals() { return VectorTools.ToArray(GetPeripherals()); }

    /// <summary>
    /// Byte arrays make a round trip: the command becomes a new ByteVector, and the native reply is
    /// copied back into a byte array by VectorTools.ToArray.
    /// </summary>
    byte[] ITerminal.SendCommand(byte[] command) { ByteVector command_casted = new ByteVector(command); return VectorTools.ToArray(this.SendCommand(command_casted)); }

    byte[] ITerminal.Ping(byte[] echo) { ByteVector echo_casted = new ByteVector(echo); return VectorTools.ToArray(this.Ping(echo_casted)); }

    string[] ITerminal.GetDiskContent(string disk_name) { return VectorTools.ToArray(GetDiskContent(disk_name)); }

    /// <summary>
    /// Only the input is converted; the StatusSet from the proxy method is returned unchanged.
    /// </summary>
    StatusSet ITerminal.UpdateSoftware(byte[] binary_update, FirmwareFileFormat file_format, bool is_reboot_required) { ByteVector binary_update_casted = new ByteVector(binary_update); return this.UpdateSoftware(binary_update_casted, file_format, is_reboot_required); }

    JobcodeCategory[] ITerminal.RetrieveJobcodeCategoriesIndexes() { return VectorTools.ToArray(RetrieveJobcodeCategoriesIndexes()); }

    JobcodeCategory[] ITerminal.RetrieveJobcodeCategories(uint[] value) { UnsignedIntVector value_casted = new UnsignedIntVector(value); return VectorTools.ToArray(this.RetrieveJobcodeCategories(value_casted)); }

    void ITerminal.AddJobcodeCategories(JobcodeCategory[] value) { JobcodeCategoryVector value_casted = new JobcodeCategoryVector(value); this.AddJobcodeCategories(value_casted); }

    StatusSet ITerminal.RemoveJobcodeCategories(uint[] value) { UnsignedIntVector value_casted = new UnsignedIntVector(value); return this.RemoveJobcodeCategories(value_casted); }

    FileDetails[] ITerminal.RetrieveAvailableFiles(FileType value) { return VectorTools.ToArray(RetrieveAvailableFiles(value)); }

    byte[] ITerminal.SpecialRequest(uint id, byte[] data) { ByteVector data_casted = new ByteVector(data); return VectorTools.ToArray(this.SpecialRequest(id, data_casted)); }

    string[] ITerminal.GetLicenses() { return VectorTools.ToArray(GetLicenses()); }

    void ITerminal.AddLicenses(byte[] license_data) { ByteVector license_data_casted = new ByteVector(license_data); this.AddLicenses(license_data_casted); }
  }
}
