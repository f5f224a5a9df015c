using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// Defines a terminal access, and provides all the entry points to the ValsaRen SDK.
/// </summary>
[Guid("ACBAC476-3727-44F1-9228-1AB07247A4E9")]
[ComVisible(true)]
public interface ITerminal : IDisposable {
	/// <summary>
	/// This function returns the type of the connected terminal.
	/// </summary>
	/// <returns>Type of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 0)] TerminalType GetTerminalType();
	
	/// <summary>
	/// This function returns the type of platform of the connected terminal.
	/// </summary>
	/// <returns>Type of platform of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 1)] PlatformType GetPlatformType();

	/// <summary>
	/// This function returns the type of keyboard of the connected terminal.
	/// </summary>
	/// <returns>Type of keyboard of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 2)] KeyboardType GetKeyboardType();

	/// <summary>
	/// This function returns the type of the card reader of the connected terminal.
	/// </summary>
	/// <returns>Type of card reader of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 3)] ReaderType GetReaderType();

	/// <summary>
	/// This function returns the type of screen of the connected terminal.
	/// </summary>
	/// <returns>Type of screen of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 4)] ScreenType GetScreenType();

	/// <summary>
	/// This function returns the type of buzzer of the connected terminal.
	/// </summary>
	/// <returns>Type of buzzer of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 5)] BuzzerType GetBuzzerType();

	/// <summary>
	/// This function returns the serial number of the connected terminal.
	/// </summary>
	/// <returns>Serial number of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 6)] string GetSerialNumber();

	/// <summary>
	/// This function returns the extended serial number of the electronic part of the connected terminal.
	/// The content of this serial number is implementation-dependent; the closest thing to a serial number  
	/// for this kind of device is the MAC-48 address of the networking interface.
	/// </summary>
	/// <returns>Extended serial number of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 7)] string GetExtendedSerialNumber();

	/// <summary>
	/// This function returns the version of Maci embedded in the terminal.
	/// </summary>
	/// <returns>Version of Maci in the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 8)] string GetEmbeddedMaciVersion();

	/// <summary>
	/// This function returns the contactless-part version of the terminal, for instance "CBM5.0".
	/// </summary>
	/// <returns>Contactless-part version of the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 9)] string GetContactlessVersion();

	/// <summary>
	/// This function returns the biometric module product informations.
	/// </summary>
	/// <returns>Biometric module product informations</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 10)] string GetBioSensorProductInfo();

	/// <summary>
	/// This function returns the biometric module sensor informations.
	/// </summary>
	/// <returns>Biometric module sensor informations</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 11)] string GetBioSensorSensorInfo();

	/// <summary>
	/// This function returns the biometric module software informations.
	/// </summary>
	/// <returns>Biometric module software informations</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 12)] string GetBioSensorSoftwareInfo();

	/// <summary>
	/// This function returns the biometric module  version informations.
	/// </summary>
	/// <returns>Biometric module version informations</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 13)] string GetBioSensorVersionInfo();

	/// <summary>
	/// This function returns the name of the embedded biometric application.
	/// </summary>
	/// <returns>Biometric application name</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 14)] string GetBioApplicationName();

	/// <summary>
	/// This function returns the version of the embedded biometric application.
	/// </summary>
	/// <returns>Biometric application release number</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 15)] string GetBioApplicationVersion();

	/// <summary>
	/// This function returns the comment of the embedded biometric application.
	/// </summary>
	/// <returns>Biometric application comment</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 16)] string GetBioApplicationComment();

	/// <summary>
	/// This function returns the minor version of the firmware.
	/// </summary>
	/// <returns>Minor version of the firmware</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 17)] uint GetMinorFirmwareVersion();

	/// <summary>
	/// This function returns the major version of the firmware.
	/// </summary>
	/// <returns>Major version of the firmware</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 18)] uint GetMajorFirmwareVersion();

	/// <summary>
	/// This function returns the receipt buffer size.
	/// </summary>
	/// <returns>Receipt buffer size</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 19)] uint GetReceiptBufferSize();

	/// <summary>
	/// This function returns the send buffer size.
	/// </summary>
	/// <returns>Send buffer size</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 20)] uint GetSendBufferSize();

	/// <summary>
	/// This function returns the number of user databases supported by the terminal.
	/// </summary>
	/// <returns>Number of user databases</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 21)] uint GetDatabaseCount();
	
	/// <summary>
	/// This function returns the maximum number of user in a database.
	/// </summary>
	/// <returns>Maximum number of users per database</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 22)] uint GetMaxNumberOfUsersPerBase();

	/// <summary>
	/// This function returns the list of available menu option descriptors to open in ManagementMenu state.
	/// </summary>
	/// <returns>Menu option descriptor</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 23)] string[] GetDescriptors();
	
	/// <summary>
	/// This function retrieves the list of peripherals on the terminal. 
	/// Those peripherals can be detached from the termnal by the user. 
	/// It only gives the status at the given time.
	/// </summary>
	/// <returns>List of peripheral description for the terminal</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 24)] TerminalPeripheral[] GetPeripherals();
	
	/// <summary>
	/// This function returns terminal's descriptors.
	/// </summary>
	/// <param name="descriptor">Descriptor name</param>
	/// <returns>Terminal descriptor value</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 25)] string GetDescriptorValue(string descriptor);

	/// <summary>
	/// This function attempts to connect to the terminal, using the specified connection parameters. No other functions of 
	/// the ITerminal interface can be called while the terminal is not connected. If the connection succeeds, several properties 
	/// of the terminal are retrieved and stored into the object.
	/// </summary>
	/// <param name="parameters">Connection parameters</param>
	/// <param name="application">Application protocol to be used with the terminal</param>
	/// <exception cref="MaciException">Connection error</exception>
	[DispId(MaciApplication.dispid_base + 26)] void Connect(ConnectionParameters parameters, ApplicationProtocol application);
	
	/// <summary>
	/// This function attempts to connect to the terminal in fast mode. No other functions of the ITerminal 
	/// interface can be called while the terminal is not connected. ONLY a few commands are available until 
	/// the connection is completed with the Connect function. 
	/// Obtained terminal type is retrieved with the GetTerminalType function.
	/// </summary>
	/// <param name="parameters">Connection parameters</param>
	/// <param name="application">Application protocol to be used with the terminal</param>
	/// <exception cref="MaciException">Connection error</exception>
	[DispId(MaciApplication.dispid_base + 65)] void FastConnect(ConnectionParameters parameters, ApplicationProtocol application);

	/// <summary>
	/// This function is used to send a frame to terminal. 
	/// It can be used to send optional function commands as "SpecialRequest" one.
	/// </summary>
	/// <param name="command">MACI request as a standard MACI request, without STX, LEN and ETX fields. It is the same with the ASCII protocol.</param>
	/// <exception cref="MaciException">Sinister borne error</exception>
	/// <returns>Sinister borne message</returns>
	[DispId(MaciApplication.dispid_base + 27)] byte[] SendCommand(byte[] command);

	/// <summary>
	/// This function creates a configuration proxy, which can be used to retrieve and set terminal settings.
	/// </summary>
	/// <returns>Configuration proxy</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>	
	[DispId(MaciApplication.dispid_base + 28)] ConfigProxy CreateConfigProxy();

	/// <summary>
	/// This function creates a database proxy, which can be used to add/delete/modify user complete or partial
	/// records in the database, with any of the defined structures: user biometric data, user control reference data, 
	/// user control check data, etc.
	/// </summary>
	/// <param name="db_id">Database identifier</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>	
	/// <returns>Database proxy</returns>
	[DispId(MaciApplication.dispid_base + 29)] DatabaseProxy CreateDatabaseProxy(uint db_id);

	/// <summary>
	/// This function creates a user interface instance, which can be used to set some control parameters that
	/// interact directly with the user.
	/// </summary>
	/// <returns>UserInterface</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 30)] UserInterface CreateUserInterface();

	/// <summary>
	/// This function creates an input-output control instance, which can be used to manage the I/O.
	/// </summary>
	/// <returns>ExternalLinks</returns>
	[DispId(MaciApplication.dispid_base + 31)] ExternalLinks CreateExternalLinks();

	/// <summary>
	/// This function creates a management of user transactions log instance.
	/// </summary>
	/// <param name="file_name">Log file name</param>
	/// <returns>UserLogProxy</returns>
	[DispId(MaciApplication.dispid_base + 32)] UserLogProxy CreateUserLogProxy(string file_name);

	/// <summary>
	/// This function creates a card encoder instance used to read and write cards.
	/// </summary>
	/// <param name="card_detection_timeout">Timeout for the card encoder. Terminals implementing this function can read between 1 
	/// to 5 seconds. A value of 0 is replaced by the terminal default value. A value higher than 5 seconds is clipped to 5s.</param>
	/// <returns>Encoder</returns>
	[DispId(MaciApplication.dispid_base + 33)] Encoder CreateCardEncoder(uint card_detection_timeout);

	/// <summary>
	/// This function creates a log manager which retrieves the available logs in a terminal, and can clear its logs.
	/// </summary>
	/// <returns>LogProxy</returns>
	[DispId(MaciApplication.dispid_base + 34)] LogProxy CreateLogProxy();

	/// <summary>
	/// This function creates a bio manager instance which can capture a sample or verify a capture.
	/// </summary>
	/// <returns>BioManager</returns>
	[DispId(MaciApplication.dispid_base + 35)] BioManager CreateBioManager();

	/// <summary>
	/// This function creates a Key management system instance.
	/// </summary>
	/// <returns>KeyManagementSystem</returns>
	[DispId(MaciApplication.dispid_base + 36)] KeyManagementSystem CreateKeyManagementSystem();

	/// <summary>
	/// This function creates a schedule manager instance.
	/// </summary>
	/// <returns>ScheduleManager</returns>
	[DispId(MaciApplication.dispid_base + 37)] ScheduleManager CreateScheduleManager();

	/// <summary>
	/// This function is used to check communication with the terminal embedded application.
	/// It is recommend to send messages of 70 bytes length maximum.
	/// </summary>
	/// <param name="echo">Echo request message</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <returns>Ping response in byte array</returns>
	[DispId(MaciApplication.dispid_base + 38)] byte[] Ping(byte[] echo);

	/// <summary>
	/// This function returns the terminal to its default settings.
	/// </summary>
	/// <param name="settings">Factory reset parameters</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 39)] void FactoryReset(FactoryResetSettings[] settings);

	/// <summary>
	/// This function requests a hardware reset to the terminal.
	/// </summary>
	/// <param name="keep_ethernet">Keep Ethernet communication option</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 72)] void HardReset(bool keep_ethernet);

	/// <summary>
	/// This function requests a software reset to the terminal.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 40)] void Reboot();

	/// <summary>
	/// This function starts a distant session with the terminal. 
	/// The current connection is still valid after the session.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 41)] void OpenDistantSession();

	/// <summary>
	/// This function closes the distant session with the terminal.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 42)] void CloseDistantSession();

	/// <summary>
	/// This function helps to track a distant session with the terminal.
	/// If called with manage_distant_session_open, a distant session can be started,
	/// similarily, if manage_distant_session_close is passed to the function, the distant
	/// session is ended.
	/// You can either start or stop a distant session. If you pass input parameters that
	/// correspond to start and stop the distant session at the same time, an InvalidParameter
	/// exception is emitted.
	/// To pick the cause of failure, it is recommended that you check the value of
	/// pub_DistantSessionState of the returned value.
	/// </summary>
	/// <returns>DistantSessionStatus</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 62)] DistantSessionStatus ManageDistantSession(DistantSessionState session_state, DistantSessionOptional optional_param);

	/// <summary>
	/// This function retrieves the SDK timeout.
	/// Timeout is in milliseconds.
	/// </summary>
	[DispId(MaciApplication.dispid_base + 43)] uint GetTimeoutInMs();

	/// <summary>
	/// This function sets the SDK transport timeout.
	/// Timeout is in milliseconds. Default value is 60s.
	/// Note that this does not change ongoing capture events time outs.
	/// </summary>
	[DispId(MaciApplication.dispid_base + 44)] void SetTimeoutInMs(uint timeout);

	/// <summary>
	/// This function returns the files names and their sizes in a given disk of the terminal.
	/// </summary>
	/// <param name="disk_name">Disk name in which we want to retrieve the inventory.</param>
	/// <exception cref="MaciException">Database is full or metadata error</exception>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 45)] string[] GetDiskContent(string disk_name);

	/// <summary>
	/// This function is used to upload a binary file to terminal through lines connection.
	/// This function is obsolete, native data type "ByteVector" should be preferred instead.
	/// </summary>
	/// <param name="binary_update">File content in byte array</param>
	/// <param name="file_format">File format</param>
	/// <param name="is_reboot_required">Flagged if hard reset is processed after update (true) or not (false)</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <returns>Status value and set</returns>
	[Obsolete("UpdateSoftware using a byte[] is not recommended, please prefer the use of ByteVector with file path initialization.")]
	[DispId(MaciApplication.dispid_base + 46)] StatusSet UpdateSoftware(byte[] binary_update, FirmwareFileFormat file_format, bool is_reboot_required);
	
	/// <summary>
	/// This function is used to upload a binary file to terminal through lines connection.
	/// </summary>
	/// <param name="binary_update">File content in byte array</param>
	/// <param name="file_format">File format</param>
	/// <param name="is_reboot_required">Flagged if hard reset is processed after update (true) or not (false)</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <returns>Status value and set</returns>
	[DispId(MaciApplication.dispid_base + 76)] StatusSet UpdateSoftware(ByteVector binary_update, FirmwareFileFormat file_format, bool is_reboot_required);

	/// <summary>
	/// This function retrieves the firmware values/information as well as the ECU, FPGA and biometric software informations.
	/// The library has a lazy loading strategy, and must be connected to the terminal for this function to work properly.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 47)] void RetrieveVersion();

    /// <summary>
    /// This function retrieves the terminal list of jobcode categories indexes.
    /// </summary>
    /// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
    /// <returns>List of jobcode categories indexes</returns>
    [DispId(MaciApplication.dispid_base + 48)] JobcodeCategory[] RetrieveJobcodeCategoriesIndexes();

	/// <summary>
	/// This function retrieves the terminal list of jobcode categories with names for each category.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <param name="value">List of jobcode categories index to retrieve</param>
	/// <returns>List of jobcode categories</returns>
	[DispId(MaciApplication.dispid_base + 49)] JobcodeCategory[] RetrieveJobcodeCategories(uint[] value);
	
	/// <summary>
	/// This function adds a jobcode categories list to the terminal database.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <param name="value">List of jobcodes to add</param>
	[DispId(MaciApplication.dispid_base + 50)] void AddJobcodeCategories(JobcodeCategory[] value);

	/// <summary>
	/// This function erases the terminal list of jobcode categories with names for each category.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 51)] void EraseJobcodeCategories();

	/// <summary>
	/// This function removes a set of jobcode categories from the terminal database.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <param name="value">List of jobcodes to remove</param>
	/// <returns>Status value and set</returns>
	[DispId(MaciApplication.dispid_base + 52)] StatusSet RemoveJobcodeCategories(uint[] value);

    /// <summary>
    /// This function checks if a user is present in a given jobcode.
    /// </summary>
    /// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
    /// <returns>User is present</returns>
    [DispId(MaciApplication.dispid_base + 53)] bool CheckUserInJobcode(string user_id, uint job_code);

    /// <summary>
    /// Uploads a file to the device.
    /// </summary>
    /// <param name="value">File descriptor</param>
    /// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
    [DispId(MaciApplication.dispid_base + 54)] void UploadFile(FileDetails value);

	/// <summary>
	/// This function downloads a file previously uploaded with the UploadFile function. 
	/// Downloading of background images and language files is only available on FINGER TOUCH and FACE TOUCH terminals.
	/// </summary>
	/// <param name="value">File reference</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <return>File details!</return>
	[DispId(MaciApplication.dispid_base + 55)] FileDetails DownloadFile(FileDetails value);
	
	/// <summary>
	/// Installs a previously uploaded file. Certain files cannot be installed this way
	/// and will need a reboot to be effective.
	/// </summary>
	/// <param name="reference">Previously uploaded file reference</param>
	/// <param name="reboot_on_success">Do we request a reboot when the commit succeeded?</param>
	/// <returns>Message associated with the commit</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 66)] CommitMessage CommitFile(FileDetails reference, bool reboot_on_success);

	/// <summary>
	/// Cancel commiting file to terminal.
	/// </summary>
	/// <param name="reference">Previously uploaded file reference</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 69)] void CancelFile(FileDetails reference);

	/// <summary>
	/// Deletes a file.
	/// </summary>
	/// <param name="value">File name and file type</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 56)] void DeleteFile(FileDetails value);

	/// <summary>
	/// This function retrieves file names and file types from the terminal.
	/// </summary>
	/// <param name="value">File type (can be for example BACKGROUND_IMAGE_FILE_TYPE and LANGUAGE_FILE_TYPE)</param>
	/// <returns>Table of file descriptors</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 57)] FileDetails[] RetrieveAvailableFiles(FileType value);

	/// <summary>
	/// This function loads the SSL certificates into the terminal for SSL communication.
	/// </summary>
	/// <param name="terminal_certificate_path">OpenSSL-compatible self-signed certificate, containing the terminal 
	///	certificate and the private key, to be used by the terminal to prove its identity.</param>
	/// <param name="host_ca_path">OpenSSL-compatible certificate file, containing the certificate of the authorities 
	///	supporting the certificates checked by the terminal.</param>
	/// <returns>Status value</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 58)] Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path);
	
	/// <summary>
	/// This function loads the SSL certificates into the terminal for SSL communication.
	/// </summary>
	/// <param name="terminal_certificate_path">OpenSSL-compatible self-signed certificate, containing the terminal 
	///	certificate and the private key, to be used by the terminal to prove its identity.</param>
	/// <param name="host_ca_path">OpenSSL-compatible certificate file, containing the certificate of the authorities 
	///	supporting the certificates checked by the terminal.</param>
	/// <param name="ssl_profile">SSL Profile for Ethernet and WiFi channel (0,...,3)</param>
	/// <returns>Status value</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 59)] Status LoadSSLCertificates(string terminal_certificate_path, string host_ca_path,  uint ssl_profile);
	
	/// <summary>
	/// This function returns the current security state of the terminal and whether or not
	/// the terminal can be locked.
	/// For security reasons, Terminal needs to be authenticated and get an authorization 
	/// in order to set security/authenticity parameters.
	/// </summary>
	/// <returns>Security state</returns>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 70)] TerminalSecurityState GetTerminalSecurityState();
	
	/// <summary>
	/// This function sets the security state of the terminal.
	/// For security reasons, Terminal needs to be authenticated and get an authorization 
	/// in order to set security/authenticity parameters.
	/// </summary>
	/// <param name="value">Security state of the terminal</param>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <returns>Nothing</returns>
	[DispId(MaciApplication.dispid_base + 71)] void SetTerminalSecurityState(TerminalSecurityState value);

	/// <summary>
	/// This function can be used to authenticate the terminal. This functionality can be used before
	/// setting security/authentication parameters on the terminal.
	/// </summary>
	/// <param name="challenge">Authenticity parameters containing a challenge in bytevector</param>
	/// <returns>Authenticity parameters</returns>
	[DispId(MaciApplication.dispid_base + 73)] AuthenticityParameters AuthenticateTerminal(AuthenticityParameters challenge);

	/// <summary>
	/// This function is used by customers to send optional messages to their own devices.
	/// </summary>
	/// <param name="id">ID Channel</param>
	/// <param name="data">Privake frame</param>
	/// <exception cref="MaciException">Unknown optional function, etc.</exception>
	/// <returns>Functionnal depending frame</returns>
	[DispId(MaciApplication.dispid_base + 60)] byte[] SpecialRequest(uint id, byte[] data);

	/// <summary>
	/// This function is used to cancel any ongoing operation when the MaciSDK has gone off limit
	/// due to slow-speed connection, and the like. It basically disconnects communication with the
	/// terminal from the SDK, hence needing another connection session to enusre successful operation.
	/// </summary>
	[DispId(MaciApplication.dispid_base + 61)] void CancelOperation();

	/// <summary>
	/// This function retrieves the list of terminal licenses.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	/// <returns>List of terminal licenses</returns>
	[DispId(MaciApplication.dispid_base + 63)] string[] GetLicenses();

	/// <summary>
	/// This function sets a new terminal license.
	/// </summary>
	/// <exception cref="MaciException">The terminal has not been successfully connected or no response is received or there is a communication issue</exception>
	[DispId(MaciApplication.dispid_base + 64)] void AddLicenses(byte[] license_data);

    /// <summary>
    /// DispIds in this interface are assigned out of source order, so the handler and callback
    /// setters sit at 67 to 80. Each DispId is part of the COM contract; renumbering one, or
    /// reusing a number already taken (0 to 80 are in use here), breaks late-bound clients that
    /// call by id. New members should take the next free offset from dispid_base. This setter
    /// registers an object implementing ITlsKeylogEventHandler to receive TLS keylog events from
    /// the connection.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 79)] void SetTlsKeylogEventHandler(ITlsKeylogEventHandler callback);
    /// <summary>
    /// Registers an ICommitEventHandler to be notified about file commits, as started by
    /// CommitFile. This is the COM-friendly counterpart of SetCommitCallback: an interface object
    /// can be passed through COM, where a .NET delegate is awkward for unmanaged clients.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 67)] void SetCommitEventHandler(ICommitEventHandler callback);
    /// <summary>
    /// Registers an IProgressEventHandler to receive progress notifications. The paired delegate
    /// setter is SetProgressCallback, at DispId 75.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 74)] void SetProgressEventHandler(IProgressEventHandler callback);

    /// <summary>
    /// Delegate forms of the three handler setters above, for .NET callers that prefer a delegate
    /// to an interface implementation. Each pair takes consecutive DispIds (79/80, 67/68, 74/75).
    /// How the terminal combines a handler and a callback registered for the same event is decided
    /// by the implementation, not by this interface.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 80)] void SetTlsKeylogCallback(TlsKeylogEvent action);
    /// <summary>
    /// Delegate counterpart of SetCommitEventHandler, for commit events raised after CommitFile.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 68)] void SetCommitCallback(CommitEvent action);
    /// <summary>
    /// Delegate counterpart of SetProgressEventHandler, for progress events.
    /// </summary>
    [DispId(MaciApplication.dispid_base + 75)] void SetProgressCallback(ProgressEvent action);
}

/// <summary>
/// This interface provides access to Terminal Security State.
/// </summary>
[Guid("0AE51CA0-0231-45A8-AC09-E081F21BB53E")]
[ComVisible(true)]
public interface ITerminalSecurityState : IDisposable {

	/// <summary>
	/// This function returns security state of the terminal.
	/// </summary>
	/// <returns>Terminal Security State</returns>
	[DispId(MaciApplication.dispid_base + 0)] SecurityState GetSecurityState();

	/// <summary>
	/// This function sets security state of the terminal.
	/// </summary>
	/// <param name="security_state">Terminal Security State</param>
	/// <returns>Nothing</returns>
	[DispId(MaciApplication.dispid_base + 1)] void SetSecurityState(SecurityState security_state);
}
}
