// COM interfaces of the wrapper classes that none of the wrapper files defines. Members: those the classes
// implement explicitly, and those callers use through the interface.
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An interface with no members still carries a Guid. Registered COM clients identify the interface
/// by that Guid, so changing it makes a different interface to them.
/// </summary>
[Guid("DCC1A390-416C-5EEE-B0D7-9C02A50A4225")]
[ComVisible(true)]
public interface IAccessParameters : IDisposable {
}

/// <summary>
/// Also derives from IWeekSchedule; this Guid identifies only the derived interface.
/// </summary>
[Guid("740B9F8F-B043-5BCA-8F33-A00EDD41FF21")]
[ComVisible(true)]
public interface IAccessSchedule : IWeekSchedule, IDisposable {
}

/// <summary>Challenge or signed answer of the terminal authenticity check.</summary>
[Guid("D85F9359-8F0B-5097-9DC3-D88D324AF144")]
[ComVisible(true)]
public interface IAuthenticityParameters : IDisposable {
  /// <summary>
  /// Each DispId is dispid_base plus an explicit offset, so GetData here is 1610743808 + 0. Offsets
  /// restart at 0 in every interface because dispatch ids are resolved per interface.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetData();
}

[Guid("18E69EFB-16EE-5136-A9E6-21284C1DA2BC")]
[ComVisible(true)]
public interface IBioData : IDisposable {
  /// <summary>
  /// COM has no overloading, so each SetBioData overload needs its own DispId: offsets 0 to 3. The
  /// longest overload, with securityLevelsCompatibility, is 1610743808 + 3 = 1610743811.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] void SetBioData(byte[] data, BioDataType type, BioDataFormat format);
  [DispId(MaciApplication.dispid_base + 1)] void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier);
  [DispId(MaciApplication.dispid_base + 2)] void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality);
  [DispId(MaciApplication.dispid_base + 3)] void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility);
  /// <summary>
  /// GetData comes after the four overloads at offset 4. The offsets are explicit, so moving this
  /// line does not change the id.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 4)] byte[] GetData();
}

[Guid("8E1F9F8E-9496-5F21-838B-A25BFA027201")]
[ComVisible(true)]
public interface IBioManager : IDisposable {
  /// <summary>
  /// The formats cross COM as a plain enum array; the getter at offset 1 returns the same element
  /// type that the setter at offset 0 takes.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] void SetAdditionalBiometricFormat(BioDataFormat[] template_list);
  [DispId(MaciApplication.dispid_base + 1)] BioDataFormat[] GetAdditionalBiometricFormat();
}

[Guid("09E5F348-9597-5D62-8DC8-14B6268A8B3B")]
[ComVisible(true)]
public interface ICardInformation : IDisposable {
}

[Guid("EC2BE461-1971-539E-8870-2D9C434661AC")]
[ComVisible(true)]
public interface IConfigProxy : IDisposable {
  /// <summary>
  /// A registry file and its description come back as raw bytes from two separate calls, at offsets
  /// 0 and 1.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] RetrieveRegistryFile(string filename);
  [DispId(MaciApplication.dispid_base + 1)] byte[] RetrieveRegistryFileDescription(string filename);
  [DispId(MaciApplication.dispid_base + 2)] void LoadVideoPhoneConfiguration(VideoPhoneParameters[] video_phone_conf);
  [DispId(MaciApplication.dispid_base + 3)] VideoPhoneParameters[] RetrieveVideoPhoneConfiguration();
  [DispId(MaciApplication.dispid_base + 4)] void UpdateConfigurationEvents(ConfigurationEvent[] value);
  [DispId(MaciApplication.dispid_base + 5)] ConfigurationEvent[] RetrieveConfigurationEvents(LogAction[] value);
  [DispId(MaciApplication.dispid_base + 6)] string[] RetrievePredefinedTimeZoneList();
  [DispId(MaciApplication.dispid_base + 7)] IpRange[] RetrieveAuthorizedIpRanges(IpVersion value);
  [DispId(MaciApplication.dispid_base + 8)] string[] RetrieveAuthorizedIps(IpVersion value);
  [DispId(MaciApplication.dispid_base + 9)] WifiSettings[] ScanWifiNetworks();
  /// <summary>
  /// Adding and deleting take one IpRange per call, while RetrieveAuthorizedIpRanges returns every
  /// range of one IpVersion as an array.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 10)] void AddAuthorizedIpRanges(IpRange value);
  [DispId(MaciApplication.dispid_base + 11)] void DeleteAuthorizedIpRanges(IpRange value);
  /// <summary>
  /// Because parameters is out, the caller passes no array in; the method assigns it and also
  /// returns a StatusSet.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 12)] StatusSet RetrieveAllRegistryKeys(out Parameter[] parameters);
  [DispId(MaciApplication.dispid_base + 13)] StatusSet SendParameterSet(Parameter[] parameters);
  /// <summary>
  /// Because parameters is ref, the caller supplies the array and the method may replace it, so
  /// read the variable again after the call instead of keeping the old reference.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 14)] StatusSet RetrieveParameterSet(ref Parameter[] parameters);
}

[Guid("1F383436-34B3-5275-9B91-49D9923C0C5D")]
[ComVisible(true)]
public interface IConfigurationEvent : IDisposable {
}

[Guid("35A793F6-0079-5ACA-A7F8-8E4E67BFC404")]
[ComVisible(true)]
public interface IConnectionParameters : IDisposable {
}

[Guid("24128EC0-4B4B-5332-9D3C-0B537926574A")]
[ComVisible(true)]
public interface IContactlessDesfireKey : IDisposable {
  [DispId(MaciApplication.dispid_base + 0)] void SetKeyValue(byte[] key_value);
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetKeyValue();
}

[Guid("ED1A7388-298D-571A-A531-BEF2B8624763")]
[ComVisible(true)]
public interface IDatabaseProxy : IDisposable {
  /// <summary>
  /// A public field is read either by user id string or by user index; both calls also take
  /// field_index.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] RetrievePublicFieldByUserId(string user_id, uint field_index);
  [DispId(MaciApplication.dispid_base + 1)] byte[] RetrievePublicFieldByUserIndex(uint user_index, uint field_index);
  [DispId(MaciApplication.dispid_base + 2)] Record FindRecord(uint field_index, uint record_offset, byte[] data);
  /// <summary>
  /// Record ids travel as a string array, and the outcome comes back as one StatusSet, not as an
  /// exception per id.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 3)] StatusSet RemoveUsers(string[] record_ids);
  [DispId(MaciApplication.dispid_base + 4)] void AddDynamicMessages(DynamicMessage[] set);
  [DispId(MaciApplication.dispid_base + 5)] DynamicMessage[] RetrieveDynamicMessages(string[] record_ids);
  [DispId(MaciApplication.dispid_base + 6)] void RemoveDynamicMessages(string[] record_ids);
  [DispId(MaciApplication.dispid_base + 7)] string[] RetrieveRecordIdsWithDynamicMessage();
}

[Guid("F2711A99-8773-52E6-92CF-E5C634C057DB")]
[ComVisible(true)]
public interface IDateTimeSettings : IDisposable {
}

[Guid("6A38389E-B2AC-5B7A-961E-B77DCCB6A6CC")]
[ComVisible(true)]
public interface IDesfireFile : IDisposable {
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetData();
  [DispId(MaciApplication.dispid_base + 1)] void SetData(byte[] data);
}

[Guid("9187DBB0-EDFC-517C-BFD4-78FCCE358B33")]
[ComVisible(true)]
public interface IIso14443CardInformation : ICardInformation, IDisposable {
  /// <summary>
  /// Offset 0 is counted within this interface alone, so IProxCardInformation can also use offset 0
  /// for its own GetSerialNumber.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetSerialNumber();
}

[Guid("05F892AE-1FCC-522A-8320-BEBEB5CF2931")]
[ComVisible(true)]
public interface IMa5gFileDetails : IFileDetails, IDisposable {
}

[Guid("D7B6232F-07F2-5576-9B2F-A015CF345A39")]
[ComVisible(true)]
public interface IMa5gLogInformation : ILogInformation, IDisposable {
}

[Guid("E1AF27B2-3CED-550A-8358-B36BF3ED375C")]
[ComVisible(true)]
public interface IMa5gTransactionLogEntry : ILogEntry, IDisposable {
  /// <summary>
  /// The picture and the infrared picture come as separate byte arrays at offsets 0 and 1.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetPicture();
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetPictureInfrared();
  [DispId(MaciApplication.dispid_base + 2)] byte[] GetActionData();
  [DispId(MaciApplication.dispid_base + 3)] string[] GetAvailableFields();
}

[Guid("4BCD51D5-499D-5351-A1CD-BC3861D55B08")]
[ComVisible(true)]
public interface IMa5gUserAccessRule : IDisposable {
  /// <summary>
  /// DeserializeArray at offset 1 takes a byte array buffer, the same form that SerializeAsArray at
  /// offset 0 returns.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] SerializeAsArray();
  [DispId(MaciApplication.dispid_base + 1)] void DeserializeArray(byte[] buffer);
}

[Guid("49DE6B70-B9BD-59A8-8391-7DAF4FA61399")]
[ComVisible(true)]
public interface IMa5gUsersDetailedStatus : IUsersDetailedStatus, IDisposable {
}

[Guid("C6E293D2-C871-5CE5-832B-A44B8494D1AE")]
[ComVisible(true)]
public interface IMifareProfile : ICardProfile, IDisposable {
  [DispId(MaciApplication.dispid_base + 0)] void SetData(byte[] data);
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetData();
}

[Guid("2F26CDEF-2C1A-52D5-9633-963F1C9FC5EB")]
[ComVisible(true)]
public interface IMobileNetworkSettings : IDisposable {
}

[Guid("51F92650-0CA8-594B-B3E3-6F5EB123B086")]
[ComVisible(true)]
public interface IParameter : IDisposable {
}

[Guid("39FD6717-39B1-5C58-89A1-2D094CB7103B")]
[ComVisible(true)]
public interface IParameterSet : IDisposable {
}

[Guid("539609E4-A172-5AEC-AD60-AFBB21B92382")]
[ComVisible(true)]
public interface IParameterSetIterator : IDisposable {
}

[Guid("21825D3A-0908-5753-B836-B01C902CBE3A")]
[ComVisible(true)]
public interface IPredefinedTimeZoneSettings : ITimeZoneSettings, IDisposable {
}

[Guid("40D2501B-3BA5-5AF4-924B-F1750E0D2DCB")]
[ComVisible(true)]
public interface IProgressMessage : IDisposable {
}

[Guid("18B602D8-8EBE-5B0C-8098-F0A1BD42C032")]
[ComVisible(true)]
public interface IProxCardInformation : ICardInformation, IDisposable {
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetSerialNumber();
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetWiegandString();
  /// <summary>
  /// Late-bound clients find this member by this exact name or by DispId 1610743810. Renaming it
  /// breaks the lookup by name while the id stays the same.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 2)] WiegandInterfaceProtocolType GetWiegandProtocolYype();
}

[Guid("F3472C11-AAF7-5DA1-ADC3-1DEF97946738")]
[ComVisible(true)]
public interface IReadKeypadOptional : IDisposable {
}

[Guid("8FF7F002-968C-525C-AC09-6A2C581B8A00")]
[ComVisible(true)]
public interface IRecord : IDisposable {
  [DispId(MaciApplication.dispid_base + 0)] string[] GetUserDataNamesList();
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetUserDataField(string name);
  [DispId(MaciApplication.dispid_base + 2)] void SetUserDataField(string name, byte[] value);
}

[Guid("B199E519-FF1D-52AC-ADDB-578557CB88EC")]
[ComVisible(true)]
public interface IRecordSet : IDisposable {
}

[Guid("EC04C257-11B6-5905-B14E-B689258F0D63")]
[ComVisible(true)]
public interface IRecordSetIterator : IDisposable {
}

[Guid("31268D76-4E38-5AC3-BFD8-AD1E07760D03")]
[ComVisible(true)]
public interface IRelayConfigOptional : IDisposable {
}

[Guid("2EAFF82B-B817-5435-B96D-73D33D585E23")]
[ComVisible(true)]
public interface IRsaKey : IDisposable {
  /// <summary>
  /// Each key part is a byte array, with a setter at an even offset and its getter at the next odd
  /// one: private exponent 0 and 1, modulo 2 and 3, public exponent 4 and 5.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] void SetPrivateExponent(byte[] private_exponent);
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetPrivateExponent();
  [DispId(MaciApplication.dispid_base + 2)] void SetModulo(byte[] modulo);
  [DispId(MaciApplication.dispid_base + 3)] byte[] GetModulo();
  [DispId(MaciApplication.dispid_base + 4)] void SetPublicExponent(byte[] public_exponent);
  [DispId(MaciApplication.dispid_base + 5)] byte[] GetPublicExponent();
}

/// <summary>COM view of the schedule manager: schedules read and deleted by index.</summary>
[Guid("1998444A-7496-58A6-93BE-3771B5FC31C3")]
[ComVisible(true)]
public interface IScheduleManager : IDisposable {
  /// <summary>
  /// Takes a uint[] and returns an array because COM cannot marshal the vector wrappers;
  /// ScheduleManager's explicit members convert between the two forms.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] AccessSchedule[] RetrieveAccessScheduleByIndex(uint[] indexes);
  [DispId(MaciApplication.dispid_base + 1)] HolidaySchedule[] RetrieveHolidayScheduleByIndex(uint[] indexes);
  [DispId(MaciApplication.dispid_base + 2)] void DeleteAccessSchedule(uint[] indexes);
  /// <summary>
  /// The only member here without an index list, since there is a single door-open schedule.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 3)] void DeleteDoorOpenSchedule();
  [DispId(MaciApplication.dispid_base + 4)] void DeleteHolidaySchedule(uint[] indexes);
}

[Guid("3EBB568B-F7D6-54EC-A78C-7A714C1ED96A")]
[ComVisible(true)]
public interface ISerialCommunicationSettings : IDisposable {
}

[Guid("46AA2A25-093E-5392-A296-D722F55555BA")]
[ComVisible(true)]
public interface ISerialConnectionParameters : IConnectionParameters, IDisposable {
}

[Guid("9BE135DE-B51E-5919-A058-21927007FA09")]
[ComVisible(true)]
public interface ISoundConfigOptional : IDisposable {
}

[Guid("56A11E5F-0C74-5F6A-8363-1F3D07B2FC99")]
[ComVisible(true)]
public interface ISslConnectionParameters : ITcpConnectionParameters, IConnectionParameters, IDisposable {
  /// <summary>
  /// Offsets 0 and 1 are counted within ISslConnectionParameters alone, not after the members of
  /// ITcpConnectionParameters.
  /// </summary>
  [DispId(MaciApplication.dispid_base + 0)] byte[] GetClientCertData();
  [DispId(MaciApplication.dispid_base + 1)] byte[] GetTerminalCaData();
}

[Guid("D1818071-D69F-5D97-9CDD-BFF802192020")]
[ComVisible(true)]
public interface ITcpConnectionParameters : IConnectionParameters, IDisposable {
}

}
