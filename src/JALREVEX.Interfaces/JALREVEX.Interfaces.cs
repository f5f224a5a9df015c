namespace JALREVEX.Interfaces
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;
    
    
    /// <summary>Carries IPSettings related information between application classes.</summary>
    public class IPSettings
    {
        /// <summary>
        /// Nullable, so an unset channel (null) stays distinct from an explicit NO_CHANNEL (0).
        /// </summary>
        public Nullable<IPChannel> Channel { get; set; }
        
        /// <summary>
        /// Nullable, so an unset version (null) stays distinct from an explicit NO_VERSION (0).
        /// </summary>
        public Nullable<IPVersion> Version { get; set; }
        
        /// <summary>
        /// Three states: true, false, or null when not given.
        /// </summary>
        public Nullable<bool> DHCP { get; set; }
        
        public string IPAddress { get; set; }
        
        public string NetworkMaskOrPrefixLength { get; set; }
        
        public string GatewayAddress { get; set; }

        public string HostName { get; set; }

        public string PreferredDNS { get; set; }

        public string AlternateDNS { get; set; }
    }
    
    /// <summary>Carries information about a WiFi network between application classes.</summary>
    public class WifiNetworkInfo
    {
        /// <summary>
        /// Field rather than property, like the rest of this class. A new instance holds nulls and
        /// zeros.
        /// </summary>
        public string SSID;
        
        public string BSSID;
        
        public uint frequency;
        
        public uint signalLevel;
        
        public WifiEncryptionType encryption;
        
        public string password;
        
        /// <summary>
        /// Plain uint, so no range is enforced by this type.
        /// </summary>
        public uint wepKeyIndex;
    }
    
    /// <summary>Carries information need to configure the serial link between application classes.</summary>
    public class SerialSettings
    {
        /// <summary>
        /// BaudRate has no member with value 0, so a new SerialSettings holds an undefined baud
        /// rate until one is assigned. Casting a defined member to int gives the bit rate itself,
        /// for example 19200.
        /// </summary>
        public BaudRate baudRate;
        
        public SerialCommunicationSystemType communicationSystemType;
        
        /// <summary>
        /// DataBits has no 0 member either. A new instance holds an undefined value, and the
        /// defined members cast to the bit count, 7 or 8.
        /// </summary>
        public DataBits dataBits;
        
        /// <summary>
        /// Plain uint, so no range is enforced by this type.
        /// </summary>
        public uint netID;
        
        /// <summary>
        /// Defaults to NO_PARITY because that member is 0.
        /// </summary>
        public ParityBit parityBit;
        
        public StopBits stopBits;
    }
    
    /// <summary>Carries information the mobile network settings between application classes.</summary>
    public class MobileNetworkConfig
    {
        public string AccessNumber;

        public string AccessPointName;

        public string Username;

        public string PinCode;
    }
    
    /// <summary>Carries the configuration of a terminal event between application classes.</summary>
    public class EventConfig
    {
        public bool Enable { get; set; }
        
        public bool SendToController { get; set; }
        
        public string ClockNDataID { get; set; }
        
        public bool TriggerTTL0 { get; set; }
        
        public bool TriggerTTL1 { get; set; }
        
        public bool TriggerTTL2 { get; set; }
    }
    
    /// <summary>Carries information about a Multimedia File between application classes.</summary>
    public class JALREVEXFile
    {	
		/// <summary>
		/// Leaves Type, SubType and Action null and Data null. Callers fill these through the
		/// properties.
		/// </summary>
		public JALREVEXFile() { }
		public JALREVEXFile(FileType type, string name)
		{
			this.Type = type;
			this.Name = name;
		}
		/// <summary>
		/// Chains to the two-argument constructor first, then sets SubType.
		/// </summary>
		public JALREVEXFile(FileType type, FileSubType subType, string name) : this(type, name)
		{
			this.SubType = subType;
		}

		public string Name { get; set; }

		/// <summary>
		/// Nullable, so "not set" stays distinct from NO_TYPE (0).
		/// </summary>
		public Nullable<FileType> Type { get; set; }

		/// <summary>
		/// Nullable, so "not set" stays distinct from NO_SUBTYPE (0).
		/// </summary>
		public Nullable<FileSubType> SubType { get; set; }

		/// <summary>
		/// Nullable, so "not set" stays distinct from NOTHING (0).
		/// </summary>
		public Nullable<FileAction> Action { get; set; }

		/// <summary>
		/// Stored by reference. Changes the caller makes to the array afterwards are visible
		/// through this property.
		/// </summary>
		public byte[] Data { get; set; }
    }
    
    /// <summary>Carries information about a Job Code category between application classes.</summary>
    public class JobCodeCategory
    {
        public uint id;
        
        public string name;
        
        /// <summary>
        /// Stays null when the parameterless or two-argument constructor is used, so readers must
        /// check for null before enumerating it.
        /// </summary>
        public System.Collections.Generic.List<uint> values;
        
        public JobCodeCategory()
        {
        }
        
        public JobCodeCategory(uint id, string name)
        {
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy of it.
        /// </summary>
        public JobCodeCategory(uint id, string name, System.Collections.Generic.List<uint> values)
            : this(id, name)
        {
            this.values = values;
        }
    }
    
    /// <summary>Carries information about an Holiday Schedule between application classes.</summary>
    public class HolidaySchedule
    {
        public uint index;
        
        public string name;

        /// <summary>
        /// Created eagerly, so timeRange is non-null on every new instance, though its start and
        /// stop strings begin null.
        /// </summary>
        public TimeRange timeRange = new TimeRange();
    }
	
	/// <summary>Carries information about a week schedule.</summary>
	public class WeekSchedule 
	{
		/// <summary>
		/// Inside this namespace, DayOfWeek is the enum declared below, not System.DayOfWeek, even
		/// though System is imported. The names and numbers happen to agree with System.DayOfWeek,
		/// but the two types are distinct, so converting between them needs a cast.
		/// </summary>
		public WeekSchedule() 
		{
			// Seven slots, one per DayOfWeek value from SUNDAY (0) to SATURDAY (6). Every slot
			// starts null and stays null until setDaySchedule fills it.
			daySchedules = new System.Collections.Generic.List<TimeRange>[7];
		}

		/// <summary>
		/// Stores the list reference itself, so later changes the caller makes to that list show up
		/// in this schedule. Passing null clears the day, and getDaySchedule then reads it back as
		/// empty.
		/// </summary>
		public void setDaySchedule(DayOfWeek day, System.Collections.Generic.List<TimeRange> ranges) 
		{
			// An enum variable can hold any int, for example (DayOfWeek)7 or (DayOfWeek)(-1).
			// Those values would fall outside the seven-slot array, so they are rejected here with
			// ArgumentException rather than IndexOutOfRangeException.
			if ((int) day < 0 || (int) day > 6)
				throw new System.ArgumentException();

			daySchedules[(int) day] = ranges;
		}

		/// <summary>
		/// Never returns null. For a day that was never set, it returns a new empty list that is
		/// not stored, so items added to that list are lost unless it is passed back through
		/// setDaySchedule.
		/// </summary>
		public System.Collections.Generic.List<TimeRange> getDaySchedule(DayOfWeek day) 
		{
			// Same 0..6 guard as setDaySchedule, so an out-of-range value gives ArgumentException
			// instead of an index error.
			if ((int) day < 0 || (int) day > 6)
				throw new System.ArgumentException();

			int index = (int) day;
			// Null and an empty list look the same to callers. Both mean that no time range is
			// recorded for that day.
			if (daySchedules[index] == null) return new System.Collections.Generic.List<TimeRange>();

			return daySchedules[index];
		}

		/// <summary>
		/// Holds exactly seven entries. Any code that walks this array must index it by
		/// (int)DayOfWeek.
		/// </summary>
		private System.Collections.Generic.List<TimeRange>[] daySchedules;
	};
    
    /// <summary>Carries information about an Access Schedule between application classes.</summary>
    public class AccessSchedule : WeekSchedule
    {
        public uint index;
        
        public string name;
    }
    
    /// <summary>Carries information about a time range.</summary>
    public class TimeRange
    {
        /// <summary>
        /// Free text with no format check here. A null start or stop is allowed.
        /// </summary>
        public string start;

        public string stop;

		public TimeRange() {}

		/// <summary>
		/// Stores both strings as given, without comparing start to stop.
		/// </summary>
		public TimeRange(string start, string stop)
		{
			this.start = start;
			this.stop = stop;
		}
    }
    
    /// <summary>Carries information about a video-phone profile between application classes.</summary>
    public class VideophoneParams
    {
        public string profileName;
        
        public string ipAddress;
        
        /// <summary>
        /// uint, so values above 65535 are not rejected by this type, even though TCP ports fit in
        /// 16 bits.
        /// </summary>
        public uint portNumber;
        
        public VideophoneParams()
        {
        }
        
        /// <summary>
        /// The name argument is stored in profileName.
        /// </summary>
        public VideophoneParams(string name, string ipAddress, uint portNumber)
        {
            this.profileName = name;
            this.ipAddress = ipAddress;
            this.portNumber = portNumber;
        }
    }
    
    /// <summary>Carries information about a configurable Mifare key in a MIFARE classic or plus card, between application classes.</summary>
    public class MifareKey
    {
        public uint SectorNumber;
        
        public ContactlessCipherAlgo cipherAlgo;
        
        public byte[] keyA;
        
        public byte[] keyB;
        
        public string startValidityDate;
        public string endValidityDate;
        
        /// <summary>
        /// Plain uint with no "was set" flag, unlike AESKey, so a version of 0 cannot be told apart
        /// from one that was never assigned.
        /// </summary>
        public uint version;
        
        /// <summary>
        /// Being private, this constructor forces outside code to use the full constructor and
        /// supply every field.
        /// </summary>
        private MifareKey()
        {
        }
        
        /// <summary>
        /// The key arrays and strings are stored as given and are not checked. Null or wrong-length
        /// keys pass through unchanged.
        /// </summary>
        public MifareKey(uint sectorNumber, ContactlessCipherAlgo cipherAlgo, byte[] keyA, byte[] keyB, string startDate, string endDate, uint version)
        {
            this.SectorNumber = sectorNumber;
            this.cipherAlgo = cipherAlgo;
            this.keyA = keyA;
            this.keyB = keyB;
            this.startValidityDate = startDate;
            this.endValidityDate = endDate;
            this.version = version;
        }
    }
    
    /// <summary>Carries information about a configurable DESFire key, between application classes.</summary>
    public class DESFireKey
    {
        /// <summary>
        /// Numbering is offset by one for the application keys: APP_KEY_0 is 1 and APP_KEY_1 is 2.
        /// Cast by name, not by assuming that the value equals the key number.
        /// </summary>
        public DESFireKeyId keyId;
        
        public ContactlessCipherAlgo cipherAlgo;
        
        public byte[] keyValue;
        
        public string startValidityDate;
        public string endValidityDate;
        
        /// <summary>
        /// DESFireKey has a public parameterless default, so every field can be left unset. An
        /// unset keyId is PICC_MASTER_KEY (0), and keyValue is null.
        /// </summary>
        public uint version;
    }
    
    /// <summary>Carries information about a configurable SEOS credential, between application classes.</summary>
    public class SeosKey
    {
        /// <summary>
        /// An unset KeyId holds the default for SeosKeyId. No constructor forces it to be given.
        /// </summary>
        public SeosKeyId KeyId { get; set; }
        
        public ContactlessCipherAlgo CipherAlgo { get; set; }
        
        public byte[] KeyValue { get; set; }
        
        public string StartValidityDate { get; set; }
        
        public string EndValidityDate { get; set; }
    }
    
    /// <summary>Carries information about a configurable iClass key in a HID iClass card, between application classes.</summary>
    public class IClassKey
    {
        public uint PageIndex;
        
        public byte[] key1;
        
        public byte[] key2;
        
        public string startValidityDate;
        public string endValidityDate;
        
        /// <summary>
        /// Same as MifareKey: a version of 0 is indistinguishable from one that was never assigned.
        /// </summary>
        public uint version;
        
        /// <summary>
        /// Being private, this constructor forces outside code to use the full constructor and
        /// supply every field.
        /// </summary>
        private IClassKey()
        {
        }
        
        /// <summary>
        /// The index argument is stored in PageIndex. The key arrays are stored as given, with no
        /// length or null check.
        /// </summary>
        public IClassKey(uint index, byte[] key1, byte[] key2, string startDate, string endDate, uint version)
        {
            this.PageIndex = index;
            this.key1 = key1;
            this.key2 = key2;
            this.startValidityDate = startDate;
            this.endValidityDate = endDate;
            this.version = version;
        }
    }
    
    /// <summary>Carries information about a configurable SCP key used as SSCP Key.</summary>
    public class AESKey
    {
        /// <summary>
        /// Becomes true on the first assignment to version and is never cleared. The flag starts
        /// false on a new instance.
        /// </summary>
        private bool _isSetVersion;
        private uint _version;
        
        /// <summary>
        /// AESKeyId values are 20, 21 and 23, with no member at 0. A new AESKey therefore holds an
        /// undefined keyId until one is assigned.
        /// </summary>
        public AESKeyId keyId;
        
        public byte[] keyValue;
        
        public string startValidityDate;
        
        public string endValidityDate;
        
        /// <summary>
        /// Setting the version, even to 0, also sets isSetVersion. The flag lets a reader tell an
        /// explicit version 0 apart from a key whose version was never assigned.
        /// </summary>
        public uint version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
                _isSetVersion = true;
            }
        }

        /// <summary>
        /// Read-only. The only way to make it true is to assign version.
        /// </summary>
        public bool isSetVersion
        {
            get
            {
                return _isSetVersion;
            }
        }
    }
    
    /// <summary>Caries common entities on the configuration view</summary>
    public class ExportXMLCommonEntity
    {
        public string Key { get; set; }
        
        public string Value { get; set; }
    }
    
    /// <summary>Carries information about the status of an upload</summary>
    public class UploadEventArgs : EventArgs
    {
        /// <summary>
        /// Count of units sent so far, out of Total. For example, Progress 512 with Total 2048 is
        /// 25 percent. Check that Total is non-zero before dividing, and note that Progress * 100
        /// overflows uint once Progress exceeds about 42.9 million.
        /// </summary>
        public uint Progress { get; set; }

        /// <summary>
        /// Can be 0 on an instance that was never filled in, so treat 0 as unknown rather than
        /// divide by it.
        /// </summary>
        public uint Total { get; set; }
    }
    
    /// <summary>Carries information about the status of a commit</summary>
    public class CommitEventArgs : EventArgs
    {
        /// <summary>
        /// Signed 16-bit, which matches the width of ErrorCode.
        /// </summary>
        public short CommitMessage { get; set; }

        /// <summary>
        /// Meaningful only when HasErrorCode is true. Otherwise it holds whatever default it was
        /// left with, normally 0.
        /// </summary>
        public short ErrorCode { get; set; }

        /// <summary>
        /// Shows whether ErrorCode carries a value, since 0 alone cannot tell "no error" apart from
        /// a real code 0.
        /// </summary>
        public bool HasErrorCode { get; set; }
    }
    
    /// <summary>Carries information about the custom time zone</summary>
    public class CustomTimezone
    {
        /// <summary>
        /// Signed offset from UTC counted in quarter hours. For example, UTC+5:30 is 22 (5.5 × 4),
        /// and UTC-3:00 is -12.
        /// </summary>
        public int UTCOffsetInQuarter;
        
        /// <summary>
        /// A new instance leaves this at NO_MONTH (0), as with all enum fields whose default is 0.
        /// Callers have to set both the start and end months explicitly.
        /// </summary>
        public MonthInYear daylightStartMonth;
        
        /// <summary>
        /// Uses DayInWeek, which runs MONDAY = 1 to SUNDAY = 7 with NO_DAY = 0. This numbering
        /// differs from DayOfWeek (SUNDAY = 0), so Sunday is 7 here but 0 there.
        /// </summary>
        public DayInWeek daylightStartDayInWeek;
        
        /// <summary>
        /// Plain uint, so no range is enforced by this type.
        /// </summary>
        public uint daylightStartWeekInMonth;
        
        /// <summary>
        /// Plain uint, so no range is enforced by this type.
        /// </summary>
        public uint daylightStartHourOfDay;
        
        public MonthInYear daylightEndMonth;
        
        /// <summary>
        /// Uses the same DayInWeek numbering as daylightStartDayInWeek. Sunday is 7 here, not 0.
        /// </summary>
        public DayInWeek daylightEndDayInWeek;
        
        public uint daylightEndWeekInMonth;
        
        public uint daylightEndHourOfDay;
    }
    
    /// <summary>Carries information about a transaction log</summary>
    public class TransactionLogEntry
    {
        /// <summary>
        /// Enum fields left unset take their 0 member.
        /// </summary>
        public TransactionLogActionType ActionType;
        
        public byte[] ActionData;
        
        public TransactionLogActionStatus Status;
        
        /// <summary>
        /// Raw uint. No mapping to IPChannel is made in this class.
        /// </summary>
        public uint Channel;
        
        public string CSN;
        
        public string Date;
        
        public UserControlCheck DoneUserControl;
        
        public uint DurationInSeconds;
        
        public uint ErrorCode;
        
        public string FirstName;
        
        public uint JobCode;
        
        public uint MatchBiometricId;
        
        /// <summary>
        /// Signed 64-bit, unlike the other numeric fields, which are uint.
        /// </summary>
        public long MatchingScore;
        
        public string Name;
        
        public byte[] Picture;
        
        public uint PressedKey;
        
        public UserControlReference ReferencedUserControl;
        
        public UserControlCheck ToDoUserControl;
        
        public string UserId;
        
        public uint UserRole;
        
        public string UniqueID;
        
        /// <summary>
        /// Nullable, so a log entry can say "not reported" (null) separately from "no mask"
        /// (false).
        /// </summary>
        public Nullable<bool> MaskDetected;
        public byte[] PictureIR;
    }
    
    /// <summary>Carries information about the user control reference</summary>
    public class UserControlReference
    {   
        public bool AccessScheduleRefInDB;
        
        public bool ControlModeRefInDB;
        
        public bool ExpiryDateRefInDB;
        
        public bool FingerRefInDB;
        
        public bool HolidayScheduleRefInDB;
        
        public bool IdCheckRefInDB;
        
        public bool IdCheckRefOnSC;
        
        public bool PinRefInDB;
        
        public bool UserRecordRefInDB;
    }
    
    /// <summary>Carries information about the user control check</summary>
    public class UserControlCheck
    {
        public bool AccessScheduleCheck;
        
        public bool BioCheck;
        
        public bool BiopinCheck;
        
        public bool DuressCheck;
        
        public bool ExpiryDateCheck;
        
        public bool FaceDetectionCheck;
        
        public bool FaceDetectionMandatory;
        
        public bool FaceDetectionPhotoCheck;
        
        public bool HolidayScheduleCheck;
        
        public bool IdCheckDB;
        
        public bool IdCheckSC;
        
        public bool JobCodeListCheck;
        
        public bool MultiUsrCheck;
        
        public bool PinCheck;
        
        public bool StolenSCListCheck;
        
        public bool TnaExtModeCheck;
        
        public bool UsrRuleCheck;
        
        public bool VIPListCheck;
        
        public bool WhiteListCheck;
    }
    
    /// <summary>Carries information about the transction log filter</summary>
    public class TransactionLogFilter
    {
        /// <summary>
        /// Enum fields left unset take the member whose value is 0.
        /// </summary>
        public TransactionLogFilterType Type;
        
        public TransactionLogActionStatus Status;
        
        public TransactionLogActionType ActionType;
        
        public TransactionLogReadStatus ReadStatus;
        
        /// <summary>
        /// Compact date-time text in the form yyyyMMdd'T'HHmmss. DateFrom must use the same layout,
        /// because no parsing or validation happens in this class.
        /// </summary>
        public string DateTo = "20200101T000000";
        
        /// <summary>
        /// Lower bound of the date window. It uses the same compact format as DateTo, and with the
        /// defaults it is earlier than DateTo.
        /// </summary>
        public string DateFrom = "20130101T000000";
        
        /// <summary>
        /// Initialised to an empty string, not null, so readers can compare it without a null
        /// check. The same applies to the UniqueId bounds.
        /// </summary>
        public string UserID = "";
        
        /// <summary>
        /// Defaults to true, unlike the other bool fields in this file, which default to false.
        /// </summary>
        public bool PhotoPresence = true;
        
        public string UniqueIdFrom = "";
        
        public string UniqueIdTo = "";
    }
    
    /// <summary>AESKeyId</summary>
    public enum AESKeyId : uint
    {
        /// <summary>OSDP_SECURE_CHANNEL_BASE_KEY</summary>
        OSDP_SECURE_CHANNEL_BASE_KEY = 20,
        
        /// <summary>CARD_DATA_KEY</summary>
        CARD_DATA_KEY = 21,

        /// <summary>SSCP_KEY</summary>
        SSCP_KEY = 23,
    }
    
    /// <summary>BaudRate</summary>
    public enum BaudRate
    {
        /// <summary>BAUD_9600</summary>
        BAUD_9600 = 9600,
        
        /// <summary>BAUD_19200</summary>
        BAUD_19200 = 19200,
        
        /// <summary>BAUD_38400</summary>
        BAUD_38400 = 38400,
        
        /// <summary>BAUD_57600</summary>
        BAUD_57600 = 57600,
        
        /// <summary>BAUD_115200</summary>
        BAUD_115200 = 115200,
    }
    
    /// <summary>Represents the source of a camera image capture: camera, screen</summary>
    public enum CaptureImageSource
    {
        /// <summary>Capture from the Camera.</summary>
        CAMERA,
        
        /// <summary>Capture from the Screen.</summary>
        SCREEN,
    }
    
    /// <summary>Represents the format of an image capture: jpeg, bpm, png</summary>
    public enum CaptureImageType
    {
        /// <summary>JPEG image format.</summary>
        JPEG,
        
        /// <summary>BMP image format.</summary>
        BMP,
        
        /// <summary>PNG image format.</summary>
        PNG,
    }
    
    /// <summary>Connection types:IP, serial, USB</summary>
    public enum ConnectionType
    {
        /// <summary>No connection type.</summary>
        NONE,
        
        /// <summary>Connection type IP.</summary>
        IP,
        
        /// <summary>Connection type serial.</summary>
        SERIAL,
        
        /// <summary>Connection type USB.</summary>
        USB,
    }
    
    /// <summary>Contactless cipher algorithm</summary>
    public enum ContactlessCipherAlgo
    {
        /// <summary>Proprietary algorithm used for mifare classic cards (48-bit key)</summary>
        CRYPTO1,
        
        /// <summary>Legacy triple DES (112-bit double key, plus 8-bit of parity)</summary>
        LEGACY3DES,
        
        /// <summary>Standard AES-128 cipher (it is assumed that an external key is used)</summary>
        AES128,
    }
    
    /// <summary>CryptographicKeyType</summary>
    public enum CryptographicKeyType
    {
        /// <summary>MIFARE_CLASSIC_KEYS</summary>
        MIFARE_CLASSIC_KEYS,
        
        /// <summary>MIFARE_PLUS_KEYS</summary>
        MIFARE_PLUS_KEYS,
        
        /// <summary>MIFARE_DESFIRE_3DES_KEYS</summary>
        MIFARE_DESFIRE_3DES_KEYS,
        
        /// <summary>MIFARE_DESFIRE_AES_KEYS</summary>
        MIFARE_DESFIRE_AES_KEYS,
        
        /// <summary>HID_ICLASS_KEYS</summary>
        HID_ICLASS_KEYS,
        
        /// <summary>L1_SITE_KEYS</summary>
        L1_SITE_KEYS,
        
        /// <summary>RSA1024_KEYS</summary>
        RSA1024_KEYS,
        
        /// <summary>USB_SCRIPT_KEY</summary>
        USB_SCRIPT_KEY,
        
        /// <summary>OSDP_KEY</summary>
        OSDP_KEY,
        
        /// <summary>SSCP_KEY</summary>
        SSCP_KEY,
        
        /// <summary>SEOS_KEYS</summary>
        SEOS_KEYS,
    }
    
    /// <summary>DESFireKeyId</summary>
    public enum DESFireKeyId : uint
    {
        /// <summary>PICC_MASTER_KEY</summary>
        PICC_MASTER_KEY = 0,
        
        /// <summary>APP_KEY_0</summary>
        APP_KEY_0 = 1,
        
        /// <summary>APP_KEY_1</summary>
        APP_KEY_1 = 2,
    }
    
    /// <summary>DataBits</summary>
    public enum DataBits
    {
        /// <summary>DATA_BITS_7</summary>
        DATA_BITS_7 = 7,
        
        /// <summary>DATA_BITS_8</summary>
        DATA_BITS_8 = 8,
    }
    
    /// <summary>Type of date display</summary>
    public enum DateDisplayFormat
    {
        /// <summary>MM/DD/YYYY</summary>
        MM_SLASH_DD_SLASH_YYYY = 1,
        
        /// <summary>DD/MM/YYYY</summary>
        DD_SLASH_MM_SLASH_YYYY = 2,
        
        /// <summary>MM-DD-YY</summary>
        MM_DASH_DD_DASH_YY = 3,
        
        /// <summary>DD-MM-YY</summary>
        DD_DASH_MM_DASH_YY = 4,
        
        /// <summary>YYYY/MM/DD</summary>
        YYYY_SLASH_MM_SLASH_DD = 5,
    }
    
    /// <summary>DayInWeek</summary>
    public enum DayInWeek
    {
        /// <summary>NO_DAY</summary>
        NO_DAY = 0,
        
        /// <summary>MONDAY</summary>
        MONDAY = 1,
        
        /// <summary>TUESDAY</summary>
        TUESDAY = 2,
        
        /// <summary>WEDNESDAY</summary>
        WEDNESDAY = 3,
        
        /// <summary>THURSDAY</summary>
        THURSDAY = 4,
        
        /// <summary>FRIDAY</summary>
        FRIDAY = 5,
        
        /// <summary>SATURDAY</summary>
        SATURDAY = 6,
        
        /// <summary>SUNDAY</summary>
        SUNDAY = 7,
    }
    
    /// <summary>Type of day. This enum is used to index [0;6] fixed-size arrays.</summary>
    public enum DayOfWeek
    {
        /// <summary>SUNDAY</summary>
        SUNDAY = 0,
        
        /// <summary>MONDAY</summary>
        MONDAY = 1,
        
        /// <summary>TUESDAY</summary>
        TUESDAY = 2,
        
        /// <summary>WEDNESDAY</summary>
        WEDNESDAY = 3,
        
        /// <summary>THURSDAY</summary>
        THURSDAY = 4,
        
        /// <summary>FRIDAY</summary>
        FRIDAY = 5,
        
        /// <summary>SATURDAY</summary>
        SATURDAY = 6,
    }
    
    /// <summary>EventId</summary>
    public enum EventId
    {
        /// <summary>UNKNOWN_EVENT</summary>
        UNKNOWN_EVENT,
        
        /// <summary>DURESS_FINGER</summary>
        DURESS_FINGER,
        
        /// <summary>FAKE_FINGER</summary>
        FAKE_FINGER,
        
        /// <summary>USER_CONTROL_SUCCESSFUL</summary>
        USER_CONTROL_SUCCESSFUL,
        
        /// <summary>BIOMETRIC_MISMATCH</summary>
        BIOMETRIC_MISMATCH,
        
        /// <summary>PIN_MISMATCH</summary>
        PIN_MISMATCH,
        
        /// <summary>USER_ID_NOT_IN_DATABASE</summary>
        USER_ID_NOT_IN_DATABASE,
        
        /// <summary>CONTROL_TIMED_OUT</summary>
        CONTROL_TIMED_OUT,
        
        /// <summary>REJECTED_BY_SCHEDULE</summary>
        REJECTED_BY_SCHEDULE,
        
        /// <summary>USER_TEMPORAL_VALIDITY_EXPIRED</summary>
        USER_TEMPORAL_VALIDITY_EXPIRED,
        
        /// <summary>USER_NOT_IN_WHITE_LIST</summary>
        USER_NOT_IN_WHITE_LIST,
        
        /// <summary>BLACK_LISTED_CARD</summary>
        BLACK_LISTED_CARD,
        
        /// <summary>FACE_NOT_DETECTED</summary>
        FACE_NOT_DETECTED,
        
        /// <summary>TRANSACTION_LOG_FILE_FULL</summary>
        TRANSACTION_LOG_FILE_FULL,
        
        /// <summary>CONTROLLER_FEEDBACK</summary>
        CONTROLLER_FEEDBACK,
        
        /// <summary>JOB_CODE_CHECK_FAILURE</summary>
        JOB_CODE_CHECK_FAILURE,
        
        /// <summary>USER_RULE_CHECK_FAILURE</summary>
        USER_RULE_CHECK_FAILURE,
        
        /// <summary>DOOR_OPEN_FOR_TOO_LONG</summary>
        DOOR_OPEN_FOR_TOO_LONG,
        
        /// <summary>FORCED_DOOR_OPEN</summary>
        FORCED_DOOR_OPEN,
        
        /// <summary>DOOR_CLOSED_AFTER_ALARM</summary>
        DOOR_CLOSED_AFTER_ALARM,
        
        /// <summary>DOOR_UNLOCKED</summary>
        DOOR_UNLOCKED,
        
        /// <summary>DOOR_LOCK_BACK</summary>
        DOOR_LOCK_BACK,
        
        /// <summary>MANAGEMENT_MENU_LOGIN</summary>
        MANAGEMENT_MENU_LOGIN,
        
        /// <summary>MANAGEMENT_MENU_LOGOUT</summary>
        MANAGEMENT_MENU_LOGOUT,
        
        /// <summary>DATABASE_DELETED</summary>
        DATABASE_DELETED,
        
        /// <summary>ENROLLMENT_COMPLETED</summary>
        ENROLLMENT_COMPLETED,
        
        /// <summary>DELETION_COMPLETED</summary>
        DELETION_COMPLETED,
        
        /// <summary>USER_MODIFICATION_COMPLETED</summary>
        USER_MODIFICATION_COMPLETED,
        
        /// <summary>CONTACTLESS_CARD_ENCODED</summary>
        CONTACTLESS_CARD_ENCODED,
        
        /// <summary>CONTACTLESS_CARD_RESET</summary>
        CONTACTLESS_CARD_RESET,
        
        /// <summary>SETTINGS_CHANGED</summary>
        SETTINGS_CHANGED,
        
        /// <summary>CONTACTLESS_SECURITY_KEYS_RESET</summary>
        CONTACTLESS_SECURITY_KEYS_RESET,
        
        /// <summary>SECURITY_POLICY_CHANGED</summary>
        SECURITY_POLICY_CHANGED,
        
        /// <summary>TAMPER_DETECTED</summary>
        TAMPER_DETECTED,
        
        /// <summary>TAMPER_CLEARED</summary>
        TAMPER_CLEARED,
        
        /// <summary>TERMINAL_BOOT_COMPLETED</summary>
        TERMINAL_BOOT_COMPLETED,
        
        /// <summary>FIRMWARE_UPGRADE</summary>
        FIRMWARE_UPGRADE,
        
        /// <summary>USER_ADDED</summary>
        USER_ADDED,
        
        /// <summary>REBOOT_INITIATED</summary>
        REBOOT_INITIATED,
        
        /// <summary>MULTI_USER_INTERMEDIATE_ID</summary>
        MULTI_USER_INTERMEDIATE_ID,
        
        /// <summary>TRIGGERS_BLOCKED</summary>
        TRIGGERS_BLOCKED,
        
        /// <summary>TRIGGERS_BACK_TO_NORMAL</summary>
        TRIGGERS_BACK_TO_NORMAL,
        
        /// <summary>USR_TIMED_ANTI_PASSBACK</summary>
        USR_TIMED_ANTI_PASSBACK,
        
        /// <summary>SENSOR_RECOVERY_START</summary>
        SENSOR_RECOVERY_START,
        
        /// <summary>SENSOR_RECOVERY_END</summary>
        SENSOR_RECOVERY_END,
        
        /// <summary>SCRATCHED_SENSOR</summary>
        SCRATCHED_SENSOR,
        
        /// <summary>DIRTY_SENSOR</summary>
        DIRTY_SENSOR,
        
        /// <summary>TAMPER_SUSPENDED</summary>
        TAMPER_SUSPENDED,
        
        /// <summary>TAMPER_BACK_TO_MONITOR</summary>
        TAMPER_BACK_TO_MONITOR,
        
        /// <summary>PROTECTED_DATA_CLEARED_ON_CORRUPTION</summary>
        PROTECTED_DATA_CLEARED_ON_CORRUPTION,
        
        /// <summary>INVALID_QR_CODE</summary>
        INVALID_QR_CODE,
        
        /// <summary>TOR_MODE_STARTED</summary>
        TOR_MODE_STARTED,
        
        /// <summary>TOR_MODE_FINISHED</summary>
        TOR_MODE_FINISHED,
        
        /// <summary>TOR_MODE_INTERRUPTED</summary>
        TOR_MODE_INTERRUPTED,
        
        /// <summary>TOR_MESSAGE_TO_CONTROLLER</summary>
        TOR_MESSAGE_TO_CONTROLLER,
        
        /// <summary>INVALID_CARD</summary>
        INVALID_CARD,
        
        /// <summary>INVALID_USER_DATA</summary>
        INVALID_USER_DATA,
        
        /// <summary>USER_WITHOUT_MASK</summary>
        USER_WITHOUT_MASK,
        
        /// <summary>MASK_NOT_DETECTED</summary>
        MASK_NOT_DETECTED,
        
        /// <summary>SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE</summary>
        SMARTCARD_PROCESSOR_FIRMWARE_UPGRADE,
    }
    
    /// <summary>List resettable settings</summary>
    public enum FactoryResetSettings
    {
        /// <summary>FACTORY_CONFIGURATION_PARAMETERS</summary>
        FACTORY_CONFIGURATION_PARAMETERS,
        
        /// <summary>FACTORY_DATE_TIME</summary>
        FACTORY_DATE_TIME,
        
        /// <summary>FACTORY_ETHERNET</summary>
        FACTORY_ETHERNET,
        
        /// <summary>FACTORY_SERIAL</summary>
        FACTORY_SERIAL,
        
        /// <summary>FACTORY_WIFI</summary>
        FACTORY_WIFI,
        
        /// <summary>FACTORY_VIDEO_PHONE</summary>
        FACTORY_VIDEO_PHONE,
        
        /// <summary>FACTORY_CRYPTO_KEYS</summary>
        FACTORY_CRYPTO_KEYS,
        
        /// <summary>FACTORY_PASSWORDS</summary>
        FACTORY_PASSWORDS,
        
        /// <summary>FACTORY_SSL_COMPONENTS</summary>
        FACTORY_SSL_COMPONENTS,
        
        /// <summary>FACTORY_STOLEN_CARD_LIST</summary>
        FACTORY_STOLEN_CARD_LIST,
        
        /// <summary>FACTORY_JOB_CODE_LISTS</summary>
        FACTORY_JOB_CODE_LISTS,
        
        /// <summary>FACTORY_ACCESS_SCHEDULES</summary>
        FACTORY_ACCESS_SCHEDULES,
        
        /// <summary>FACTORY_HOLIDAY_SCHEDULES</summary>
        FACTORY_HOLIDAY_SCHEDULES,
        
        /// <summary>FACTORY_DOOR_SCHEDULE</summary>
        FACTORY_DOOR_SCHEDULE,
        
        /// <summary>FACTORY_AUTHORIZED_IP_LIST</summary>
        FACTORY_AUTHORIZED_IP_LIST,
        
        /// <summary>FACTORY_LOGS</summary>
        FACTORY_LOGS,
        
        /// <summary>FACTORY_PASSPHRASES</summary>
        FACTORY_PASSPHRASES,
        
        /// <summary>FACTORY_LANGUAGES</summary>
        FACTORY_LANGUAGES,
        
        /// <summary>FACTORY_MULTIMEDIA_FILES</summary>
        FACTORY_MULTIMEDIA_FILES,
        
        /// <summary>FACTORY_USER_DB</summary>
        FACTORY_USER_DB,
        
        /// <summary>FACTORY_WHITE_LIST</summary>
        FACTORY_WHITE_LIST,
        
        /// <summary>FACTORY_DYNAMIC_MSG</summary>
        FACTORY_DYNAMIC_MSG,
        
        /// <summary>FACTORY_VIP_LIST</summary>
        FACTORY_VIP_LIST,
        
        /// <summary>FACTORY_EVENTS</summary>
        FACTORY_EVENTS,
        
        /// <summary>FACTORY_MIFARE_KEYS</summary>
        FACTORY_MIFARE_KEYS,
        
        /// <summary>FACTORY_DESFIRE_KEYS</summary>
        FACTORY_DESFIRE_KEYS,
        
        /// <summary>FACTORY_ERROR_LOG</summary>
        FACTORY_ERROR_LOG,

        /// <summary>FACTORY_MOBILE_NETWORK_SETTINGS</summary>
        FACTORY_MOBILE_NETWORK_SETTINGS,
    }
    
    /// <summary>FileAction</summary>
    public enum FileAction
    {
        /// <summary>NOTHING</summary>
        NOTHING = 0,
        
        /// <summary>PLAY</summary>
        PLAY = 1,
        
        /// <summary>FORCE_LOAD</summary>
        FORCE_LOAD = 2,
    }
    
	/// <summary>FileSubType</summary>
    public enum FileSubType
    {
        /// <summary>NO_SUBTYPE</summary>
        NO_SUBTYPE = 0,
        
        /// <summary>AUDIO_VERIFICATION_FAILED</summary>
        AUDIO_VERIFICATION_FAILED = 1,
        
        /// <summary>AUDIO_VERIFICATION_SUCCEEDED</summary>
        AUDIO_VERIFICATION_SUCCEEDED = 2,
        
        /// <summary>AUDIO_MESSAGE_ATTENTION</summary>
        AUDIO_MESSAGE_ATTENTION = 3,
        
        /// <summary>AUDIO_TAMPER</summary>
        AUDIO_TAMPER = 4,
        
        /// <summary>AUDIO_TEST</summary>
        AUDIO_TEST = 5,
        
        /// <summary>PICTURE_DYNAMIC_MESSAGE</summary>
        PICTURE_DYNAMIC_MESSAGE = 6,
        
        /// <summary>PICTURE_WALLPAPER</summary>
        PICTURE_WALLPAPER = 7,
        
        /// <summary>SSL_PROFILE_0</summary>
        SSL_PROFILE_0 = 8,
        
        /// <summary>SSL_PROFILE_1</summary>
        SSL_PROFILE_1 = 9,
        
        /// <summary>TLS_WEBSERVER</summary>
        TLS_WEBSERVER = 10,

        /// <summary>LOCALIZATION_GUI</summary>
        LOCALIZATION_GUI = 11,

        /// <summary>LOCALIZATION_WEBSERVER</summary>
        LOCALIZATION_WEBSERVER = 12,
        
        /// <summary>PICTURE_ACCESS_GRANTED</summary>
        PICTURE_ACCESS_GRANTED = 13,
        
        /// <summary>PICTURE_ACCESS_DENIED</summary>
        PICTURE_ACCESS_DENIED = 14,
        
        /// <summary>PICTURE_CARD_ANIMATION</summary>
        PICTURE_CARD_ANIMATION = 15,
        
        /// <summary>PICTURE_BIOMETRIC_ANIMATION</summary>
        PICTURE_BIOMETRIC_ANIMATION = 16,
        
        /// <summary>PICTURE_QR_CODE_ANIMATION</summary>
        PICTURE_QR_CODE_ANIMATION = 17,
        
        /// <summary>PICTURE_CARD_BIO_ANIMATION</summary>
        PICTURE_CARD_BIO_ANIMATION = 18,
        
        /// <summary>PICTURE_BIO_QR_ANIMATION</summary>
        PICTURE_BIO_QR_ANIMATION = 19,
        
        /// <summary>PICTURE_CARD_QR_ANIMATION</summary>
        PICTURE_CARD_QR_ANIMATION = 20,
        
        /// <summary>PICTURE_CARD_BIO_QR_ANIMATION</summary>
        PICTURE_CARD_BIO_QR_ANIMATION = 21,
        
        /// <summary>AUDIO_TOR_LAST_SECONDS_ALERT</summary>
        AUDIO_TOR_LAST_SECONDS_ALERT = 22,
        
        /// <summary>PICTURE_PLACE_FINGER</summary>
        PICTURE_PLACE_FINGER = 23,
        
        /// <summary>PICTURE_REMOVE_FINGER</summary>
        PICTURE_REMOVE_FINGER = 24,
        
        /// <summary>PICTURE_RETRY</summary>
        PICTURE_RETRY = 25,
        
        /// <summary>PICTURE_PLACE_CARD</summary>
        PICTURE_PLACE_CARD = 26,
        
        /// <summary>PICTURE_REMOVE_CARD</summary>
        PICTURE_REMOVE_CARD = 27,
        
        /// <summary>SSL_PROFILE_2</summary>
        SSL_PROFILE_2 = 28,
        
        /// <summary>SSL_PROFILE_3</summary>
        SSL_PROFILE_3 = 29,
    }
    
    /// <summary>FileType</summary>
    public enum FileType
    {
        /// <summary>NO_TYPE</summary>
        NO_TYPE = 0,
        
        /// <summary>VIDEO</summary>
        VIDEO = 1,
        
        /// <summary>AUDIO</summary>
        AUDIO = 2,
        
        /// <summary>PICTURE</summary>
        PICTURE = 3,
        
        /// <summary>BLACK_LIST</summary>
        BLACK_LIST = 4,
        
        /// <summary>DIAGNOSTIC_INFO</summary>
        DIAGNOSTIC_INFO = 5,
        
        /// <summary>SSL_COMPONENT</summary>
        SSL_COMPONENT = 6,
        
        /// <summary>LANGUAGE</summary>
        LANGUAGE = 7,
        
        /// <summary>FONT</summary>
        FONT = 8,
    }
    
    /// <summary>Access logs operations : get and erase</summary>
    public interface IAccessLogsDevice
    {
        /// <summary>Reads and decompress the compressed access logs file.</summary>
        /// <returns>Plain text output</returns>
        string GetAccessLogs();
        
        /// <summary>Erases the access logs.</summary>
        void EraseAccessLogs();
    }
    
    /// <summary>Support for authentic operations</summary>
    public interface IAuthenticDevice
    {
        /// <summary>SupportsChallengeResponseAuthentication</summary>
        bool SupportsChallengeResponseAuthentication
        {
            // Callers should check this before calling ProcessChallenge.
            get;
        }

        /// <summary>Sends a challenge to the device and returns the computed response</summary>
        /// <param name="challenge">A random data provided by the host</param>
        /// <returns>A cryptographic checksum of the challenge and internal private data to be used to verify the integrity of the device</returns>
        byte[] ProcessChallenge(byte[] challenge);
    }
    
    /// <summary>Configuration of the different communication layers</summary>
    public interface IConfigCommLayersDevice
    {
        /// <summary>Identifies if this device supports Ethernet configuration</summary>
        bool isEthernetConfigurable();
        
        /// <summary>Identifies if this device supports WiFi configuration</summary>
        bool isWifiConfigurable();
        
        /// <summary>Identifies if this device supports Mobile Network configuration</summary>
        bool isMobileNetworkConfigurable();
        
        /// <summary>Identifies if this device supports Serial configuration</summary>
        bool isSerialConfigurable();
        
        /// <summary>Gets the IP settings for the specified IP channel</summary>
        void getIpConfig(IPChannel channel, IPVersion version, out IPSettings ipSettings);
        
        /// <summary>Sets the IP settings for the specified IP channel</summary>
        void setIpConfig(IPSettings ipSettings);
        
        /// <summary>Gets WiFi settings for the WiFi file system object</summary>
        /// <param name="wifiInfo">Current configured network settings</param>
        void getWifiConfig(out WifiNetworkInfo wifiInfo);
        
        /// <summary>Sets WiFi settings for the WiFi file system object</summary>
        void setWifiConfig(WifiNetworkInfo wifiInfo);
        
        /// <summary>Get a list of available WiFi network</summary>
        /// <param name="wifiNetworkList">List of detected WiFi networks</param>
        void getAvailableWifiNetworks(out List<WifiNetworkInfo> wifiNetworkList);
        
        /// <summary>Get the Serial settings for the serial communication</summary>
        void getSerialConfig(out SerialSettings settings);
        
        /// <summary>Set the Serial settings for the serial communication</summary>
        void setSerialConfig(SerialSettings settings);
        
        /// <summary>Get the mobile network settings</summary>
        void getMobileNetworkConfig(out MobileNetworkConfig settings);
        
        /// <summary>Set the mobile network settings</summary>
        void setMobileNetworkConfig(MobileNetworkConfig settings);
    }
    
    /// <summary>Management of general configuration values</summary>
    public interface IConfigDevice
    {
        /// <summary>SupportsPreCheckPanelState</summary>
        bool SupportsPreCheckPanelState
        {
            // Capability flag, read-only for callers.
            get;
        }
        
        /// <summary>Gets a configuration value based on a parameter name</summary>
        /// <param name="keyName">The name of the configuration parameter to read</param>
        /// <returns>Returns the parameter requested if found; null otherwise</returns>
        string GetConfig(string keyName);
        
        /// <summary>Sets a configuration value based on a parameter name</summary>
        /// <param name="keyName">The name of the configuration parameter</param>
        /// <param name="keyValue">The value to be assigned on the configuration parameter</param>
        void SetConfig(string keyName, string keyValue);
        
        /// <summary>Retrieves the current configuration, as per a full retrieve set command</summary>
        Hashtable GetFullConfig();
        
        /// <summary>Configures the mobility terminal, as per a full configuration command</summary>
        void SetFullConfig(Hashtable config);
        
        /// <summary>Factory resets the terminal, to the specified Resettable Settings</summary>
        void ResetConfigToFactory(List<FactoryResetSettings> list);
        
        /// <summary>Factory resets the specified cryptographic keys on the terminal</summary>
        void ResetCryptoKeysToFactory(List<CryptographicKeyType> list);
        
        /// <summary>Indicates if wiegand settings are configurable or not</summary>
        bool IsWiegandConfigurable();
        
        /// <summary>Indicates if UCC settings are configurable or not</summary>
        bool IsUCCConfigurable();
    }
    
    /// <summary>Configuration of events management</summary>
    public interface IConfigEventsDevice
    {
        /// <summary>IsMultipleUserIdSendConfigurable</summary>
        bool IsMultipleUserIdSendConfigurable
        {
            // Capability flag, read-only for callers.
            get;
        }
        
        /// <summary>Retrieves the event settings for terminal events for a set of requested event ids</summary>
        void GetEventsConfiguration(List<EventId> requestedEventIds, out List<EventId> RetrievedEventIds, out List<EventConfig> RetrievedEventConfigs);
        
        /// <summary>Sets the event settings for terminal events for a set of requested event ids</summary>
        void SetEventsConfiguration(List<EventId> EventIds, List<EventConfig> EventConfigs);
        
        /// <summary>Gets the supported events (and associated IDs) of the current device</summary>
        List<EventId> GetSupportedEvents();
    }
    
    /// <summary>Configuration of files</summary>
    public interface IConfigFilesDevice
    {
        /// <summary>SupportsModifiableFileListRetrieval</summary>
        bool SupportsModifiableFileListRetrieval
        {
            // Capability flag, read-only for callers.
            get;
        }
        
        /// <summary>Loads (uploads) a given file into a terminal, which was previously queried from the terminal or constructed using builder methods.</summary>
        void LoadFile(JALREVEXFile file);
        
        /// <summary>Gets (downloads) a given file from a terminal, which was previously queried by listing all existing terminal files.</summary>
        void GetFile(ref JALREVEXFile file, uint? msTimeout = null);
        
        /// <summary>Erases (deletes) a given file from a terminal, which was previously queried from the terminal or constructed using builder methods.</summary>
        void EraseFile(JALREVEXFile file);
        
        /// <summary>Gets the files currently stored on the controller, according to a specific filter.</summary>
        void GetFileList(FileType type, out List<JALREVEXFile> files);
    }
    
    /// <summary>Configures restriction of incoming IP address</summary>
    public interface IConfigIPRestrictionDevice
    {
        /// <summary>Add an authorized IP address</summary>
        void addAuthorizedIP(string ipAddress);
        
        /// <summary>Add an authorized IP address range</summary>
        void addAuthorizedIPRange(string firstIPAddress, string lastIPAddress);
        
        /// <summary>Deletes one authorized IP address Only one is expected.</summary>
        void deleteAuthorizedIP(string ipAddress);
        
        /// <summary>Deletes the authorized IP address range.</summary>
        void deleteAuthorizedIPRange(string firstIPAddress, string lastIPAddress);
        
        /// <summary>Get all authorized IP addresses.</summary>
        void getAuthorizedIP(IPVersion version, out List<string> ipAddresses);
        
        /// <summary>Get all authorized IP address ranges.</summary>
        void getAuthorizedIPRange(IPVersion version, out List<string> firstIPAddress, out List<string> lastIPAddress);
    }
    
    /// <summary>Configuration of JobCode</summary>
    public interface IConfigJobcodesDevice
    {
        /// <summary>Add Job code categories</summary>
        void addJobCodeCategories(List<JobCodeCategory> list);
        
        /// <summary>Get Job code categories </summary>
        List<JobCodeCategory> getJobCodeCategories(List<uint> jobCodeIds);
        
        /// <summary>Get all job code categories indexes</summary>
        List<JobCodeCategory> getAllJobCodeCategoriesIndexes();
        
        /// <summary>Erase job code categories</summary>
        void eraseJobCodeCategories(List<uint> jobCodeIds);
        
        /// <summary>Erase all job code categories</summary>
        void eraseAllJobCodeCategories();
    }
    

    /// <summary>InterfaceLicenses</summary>
    public interface IConfigLicensesDevice
    {
        /// <summary>SupportsLicensesManagement</summary>
        bool SupportsLicensesManagement
        {
            // Callers should check this before using Licenses or AddLicenses.
            get;
        }
        
        /// <summary>Licenses</summary>
        string[] Licenses
        {
            // Settable through the interface, unlike the other capability members, which only have
            // getters.
            get;
            set;
        }
        
        /// <summary>HasLicense</summary>
        bool HasLicense(string lic);
        
        /// <summary>Add Licenses to device using a '.txt |' Verisys converted file.</summary>
        void AddLicenses(string filePath);
        
        /// <summary>Gets All Licenses on device.</summary>
        string[] GetLicenses();
        
        /// <summary>Gets the license Id.</summary>
        string GetLicenseId();
    }
    
    /// <summary>Reset various categories of terminal settings</summary>
    public interface IConfigResetSettingsDevice
    {
        /// <summary>SupportsHardReset</summary>
        bool SupportsHardReset
        {
            // Callers should check this before calling HardReset.
            get;
        }
        
        /// <summary>Resets the list of settings specified</summary>
        void resetSettings(List<ResetSettings> settings);
        
        /// <summary>Performs a hard reset on the controller's main processor</summary>
        void HardReset(bool keep_ethernet);
    }
    
    /// <summary>Configuration of Access and Holiday schedules</summary>
    public interface IConfigSchedulesDevice
    {
        /// <summary>Gets the schedule of an access schedule</summary>
        AccessSchedule getAccessSchedule(uint index);
        
        /// <summary>Sets the list of access schedule on the device</summary>
        void setAccessSchedule(List<AccessSchedule> schedules);
        
        /// <summary>Deletes an access schedule</summary>
        void deleteAccessSchedule(uint index);
        
        /// <summary>Gets the schedule of the door open</summary>
        WeekSchedule getDoorOpenSchedule();
        
        /// <summary>Sets the door open schedule</summary>
        void setDoorOpenSchedule(WeekSchedule schedule);
        
        /// <summary>deletes the schedule of the door open</summary>
        void deleteDoorOpenSchedule();
        
        /// <summary>Gets the schedule of an holiday</summary>
        HolidaySchedule getHolidaySchedule(uint index);
        
        /// <summary>Sets a list a holiday schedule on the device</summary>
        void setHolidaySchedule(List<HolidaySchedule> schedules);
        
        /// <summary>Deletes an holiday</summary>
        void deleteHolidaySchedule(uint index);
    }
    
    /// <summary>Configuration of the video-phone application</summary>
    public interface IConfigVideophoneDevice
    {
        /// <summary>Sets the list of parameters of the video-phone profiles</summary>
        void setVideophoneParameters(List<VideophoneParams> parameters);
        
        /// <summary>Returns the list of all found Video-phone profiles</summary>
        List<VideophoneParams> getVideophoneParameters();
    }

    /// <summary>Exposes some useful connection parameters</summary>
    public interface IConnectionParameters
	{
        /// <summary>Gets the hostname or IP address of the communication channel</summary>
        string Host { get; }
        
        /// <summary>Gets the TCP port of the communication channel</summary>
        ushort Port { get; }
        
        /// <summary>Gets the profile id to use when communicating on the communication channel</summary>
        ProfileId Profile { get; }
	}

	/// <summary>Management of all cryptographic keys and type of keys used for encryption</summary>
    public interface ICryptoDevice
    {
        /// <summary>isAESKeyConfigurable</summary>
        bool isAESKeyConfigurable();
        
        /// <summary>isUSBKeyConfigurable</summary>
        bool isUSBKeyConfigurable();
        
        /// <summary>isOSDPKeyConfigurable</summary>
        bool isOSDPKeyConfigurable();
        
        /// <summary>SupportsSSCP</summary>
        bool SupportsSSCP
        {
            // Capability exposed as a property here, while most neighbouring checks are methods.
            get;
        }
        
        /// <summary>IsCardDataKeyConfigurable</summary>
        bool IsCardDataKeyConfigurable();
        
        /// <summary>isCustomKeyConfigurable</summary>
        bool isCustomKeyConfigurable();
        
        /// <summary>isMifareClassicConfigurable</summary>
        bool isMifareClassicConfigurable();
        
        /// <summary>isMifarePlusConfigurable</summary>
        bool isMifarePlusConfigurable();
        
        /// <summary>isDESFireConfigurable</summary>
        bool isDESFireConfigurable();
        
        /// <summary>SupportsSEOS</summary>
        bool SupportsSEOS
        {
            // Capability exposed as a property here, while most neighbouring checks are methods.
            get;
        }
        
        /// <summary>isIClassConfigurable</summary>
        bool isIClassConfigurable();

        /// <summary>IsL1KeyConfigurable</summary>
        bool IsL1KeyConfigurable();

        /// <summary>isPasswordConfigurable</summary>
        bool isPasswordConfigurable();
        
        /// <summary>isPassphraseConfigurable</summary>
        bool isPassphraseConfigurable();
        
        /// <summary>Configure only one or multiple configurable mifare key(s)</summary>
        void SetMifareKeys(List<MifareKey> mifareKeys);
        
        /// <summary>Configure only one or multiple configurable DESFire key(s)</summary>
        void SetDESfireKeys(List<DESFireKey> desfireKeys);
        
        /// <summary>Configure only one or multiple configurable SEOS key(s)</summary>
        void SetSEOSKeys(List<SeosKey> seosKeys);
        
        /// <summary>Configure only one or multiple configurable IClass key(s)</summary>
        void SetIClassKeys(List<IClassKey> iClassKeys);

        /// <summary>Configure Primary/Secondary value(s) of SIO site key(s)</summary>
        void SetL1ContactlessKey(byte[] primaryKey, byte[] secondaryKey);

        /// <summary>SetUSBKeys</summary>
        void SetUSBKeys(byte[] usbKey);
        
        /// <summary>Set cryptographic keys (one or multiple)</summary>
        void SetAESKeys(List<AESKey> aesKeys);
        
        /// <summary>Configure the special card type value used during enumeration mode.</summary>
        void SetSpecialCardTypeValue(string specialCardTypeValue);
        
        /// <summary>Set password</summary>
        void SetPassword(PasswordId id, string oldPassword, string newPassword);

        /// <summary>Set passphrase.</summary>
        void SetPassphrase(PassphraseId id, string newPassphrase);
    }
    
    /// <summary>Command to send a raw HID packet to the device and return its result</summary>
    public interface ICustomCommand
    {
        /// <summary>Exchanges a HID packet between the host and the terminal without understanding its content and reports the response back (might cause issue with the internal state machine of the terminal)</summary>
        byte[] CustomCommand(byte[] cmd);
    }
    
    /// <summary>Basic operation for mobility terminals</summary>
    public interface IDevice
    {
        /// <summary>Type</summary>
        string Type
        {
            // Read-only identity of the device.
            get;
        }

        /// <summary>ConnectionType</summary>
        ConnectionType ConnectionType
        {
            // NONE is the 0 member, and so it is the value an unset field of this enum would hold.
            get;
        }
        
        /// <summary>Manages connection of device</summary>
        void IsConnected();

        /// <summary>Sends a software reset request to the terminal</summary>
        void Reboot();

        /// <summary>Queries and refreshes the information/operations supported by the device</summary>
        void RefreshDeviceInformation();
    }
    
    /// <summary>Identify any connected device</summary>
    public interface IDeviceEnumeration
    {
        /// <summary>Enumerate serial port connected on USB.</summary>
        string[] EnumerateUsbDevice();
    }
    
    /// <summary>Misc Information about diagnostic capabilities</summary>
    public interface IDiagnosticDevice
    {
        /// <summary>Identifies if the terminal can be used as a camera to be displayed on the host</summary>
        bool HasCamera
        {
            // Read-only capability flag.
            get;
        }
    }
    
    /// <summary>Support for diagnostic export</summary>
    public interface IExportable
    {
        /// <summary>ExportableName</summary>
        string ExportableName
        {
            // Read-only name used for diagnostic export.
            get;
        }
        
        /// <summary>Indicates whether the specified device can be exported from by this plugin</summary>
        bool CanExportFrom(object device);

        /// <summary>Generates the diagnostic export of the current instance</summary>
        XmlNode GenerateDiagnosticExportNode(object device, object pluginHost, bool isAllSelected);
    }
    
    /// <summary>Manages upgrade of firmware on a device</summary>
    public interface IFirmwareUpgrade
    {
        /// <summary>UpgradeRequiresRetrofitTool</summary>
        bool UpgradeRequiresRetrofitTool
        {
            // Read-only capability flag.
            get;
        }

        /// <summary>Notification progress event</summary>
        event EventHandler<UploadEventArgs> ProgressNotification;
        
        /// <summary>Notification commit event</summary>
        event EventHandler<CommitEventArgs> CommitNotification;

        /// <summary>This method tries to open the file read-only and keep it open. This file is the reference to do the firmware upgrade.</summary>
        /// <returns><see langword="true" /> if the file has been correctly opened; <see langword="false" /> otherwise</returns>
        bool FirmwareUpgradeOpen();
        
        /// <summary>Upgrades the firmware with the specified file path, sending it to the Xsecutorcom process via the specified executable path, for a specified delay.</summary>
        /// <returns>Upgrade process status</returns>
        UpgradeProcessStatus UpgradeFirmware(string filePath, string exePath, TimeSpan timeout, string upgradeFirmwareUtilityFlags);
        
        /// <summary>This method closes the file and return the status.</summary>
        /// <returns><see langword="true" /> if the file has been closed correctly; <see langword="false" /> otherwise</returns>
        bool FirmwareUpgradeClose();

        /// <summary>Uploads a wave-sensor file and waits for its completion (for a maximum number of 'timeoutSensor' seconds).</summary>
        bool UpgradeWaveSensorFile(string filepath, TimeSpan timeoutSensor);
    }
    
    /// <summary>Management of legacy devices</summary>
    public interface ILegacyDevice
    {
        /// <summary>isNewterminalInLegacyModeDevice</summary>
        bool isNewterminalInLegacyModeDevice();

        /// <summary>getAvailableWifiNetworks</summary>
        void getAvailableWifiNetworks(out List<WifiNetworkInfo> wifiNetworkList);
        
        /// <summary>isWifiConfigurable</summary>
        bool isWifiConfigurable();
        
        /// <summary>Gets WiFi settings for the WiFi file system object</summary>
        void getWifiConfig(out WifiNetworkInfo wifiInfo, out bool isConnected);
        
        /// <summary>Sets WiFi settings for the WiFi file system object</summary>
        void setWifiConfig(WifiNetworkInfo wifiInfo);
        
        /// <summary>Load Secured content.</summary>
        void loadSecuredContent(byte profileNumber, byte[] securityData, string passphrase);
        
        /// <summary>Update certificate(s) using legacy commands</summary>
        void loadLegacySslFiles(uint profileNumber, string terminalCertificatePath, string peerCertificateAuthorityPath);
    }
    
    /// <summary>Miscellaneous operations</summary>
    public interface IMiscDevice
    {
        /// <summary>Determines if the calibration of the touchscreen is possible</summary>
        bool isTouchscreenCalibrationPossible();

        /// <summary>Triggers the calibration of the touchscreen</summary>
        void calibrateTouchscreen();

        /// <summary>Determines if screen capture is possible</summary>
        bool isScreenCapturePossible();

        /// <summary>Returns the captured screen</summary>
        void captureScreen(CaptureImageSource source, CaptureImageType format, out byte[] image_binary);
    }

    /// <summary>IP channel identifiers.</summary>
    public enum IPChannel
    {
        /// <summary>Undefined.</summary>
        NO_CHANNEL = 0,
        
        /// <summary>Ethernet.</summary>
        ETHERNET = 1,
        
        /// <summary>WiFi.</summary>
        WIFI = 2,
        
        /// <summary>Cellular.</summary>
        GPRS = 3,
    }

    /// <summary>IP version identifiers.</summary>
    public enum IPVersion
    {
        /// <summary>Undefined.</summary>
        NO_VERSION = 0,
        
        /// <summary>IPv4.</summary>
        IPv4 = 1,
        
        /// <summary>IPv6.</summary>
        IPv6 = 2,
    }
    
    /// <summary>Real Time Clock Management</summary>
    public interface IRTCDevice
    {
        /// <summary>Determines if configuration of date, time and display is possible</summary>
        bool isDateTimeDisplayConfigurable();

        /// <summary>Determines if configuration of timezone is possible</summary>
        bool isTimezoneConfigurable();

        /// <summary>Gets the current date and time from the device, which is what is locally displayed</summary>
        DateTime GetDateTime();

        /// <summary>Sets the date and time on the device to the specified value</summary>
        void SetDateTime(DateTime dateTime);

        /// <summary>Gets the display format for date, time and hour.</summary>
        void GetDisplayFormat(out DateDisplayFormat dateFormat, out TimeDisplayFormat timeFormat, out TimeHourDisplay hourDisplay);

        /// <summary>Sets the display format for date, time and hour.</summary>
        void SetDisplayFormat(DateDisplayFormat dateFormat, TimeDisplayFormat timeFormat, TimeHourDisplay hourDisplay);

        /// <summary>Gets the configuration for timezone</summary>
        void GetTimezone(out bool observeDaylightSavingTime, out string predefinedTimezone, out CustomTimezone customTimezone);

        /// <summary>Sets the configuration for timezone</summary>
        void SetTimezone(bool observeDaylightSavingTime, string predefinedTimezone, CustomTimezone customTimezone);

        /// <summary>Requests the terminal to return a list of pre-defined time zones</summary>
        List<string> GetPredefinedTimeZones();
    }
    
    /// <summary>Management of TLS and certificates</summary>
    public interface ISecuredDevice
    {
        /// <summary>SupportsSecuredTlsRotation</summary>
        bool SupportsSecuredTlsRotation
        {
            // Read-only capability flag.
            get;
        }
        
        /// <summary>SupportsSecurityState</summary>
        bool SupportsSecurityState
        {
            // Callers should check this before reading SecurityState or calling SetSecurityState.
            get;
        }
        
        /// <summary>ActiveInChannelTlsProfile</summary>
        ProfileId ActiveInChannelTlsProfile
        {
            // Read-only. It reports the TLS profile currently in use on the inbound channel.
            get;
        }
        
        /// <summary>SecurityState</summary>
        SecurityState SecurityState
        {
            // Read-only. Changes go through SetSecurityState.
            get;
        }
        
        /// <summary>Gets the unsecured communication channel when it is enabled, or null if it is disabled</summary>
        IConnectionParameters GetUnsecuredChannel();
        
        /// <summary>Enables the unsecured communication channel and returns its parameters</summary>
        IConnectionParameters EnableUnsecuredChannel();
        
        /// <summary>Disables the unsecured communication channel</summary>
        bool DisableUnsecuredChannel();
        
        /// <summary>Gets the secured communication channel when it is enabled, or null if it is disabled</summary>
        IConnectionParameters GetSecuredChannel();

        /// <summary>Updates an X.509 certificate on the terminal</summary>
        /// <param name="certificate">Certificate to update on the terminal</param>
        /// <param name="passphrase">Passphrase to use to encrypt the private part of the certificate</param>
        void UpdateCertificate(JALREVEXFile certificate, string passphrase);

        /// <summary>Commits the X.509 certificates on the terminal, after the specified name has been updated.</summary>
        /// <param name="certificate">Base information about the certificate to commit</param>
        /// <param name="reboot_on_success">Instructs the terminal whether to perform a software reset after a successful commit</param>
        void CommitCertificate(JALREVEXFile certificate, bool reboot_on_success);

        /// <summary>Cancels the last update of the X.509 certificates on the terminal</summary>
        /// <param name="certificate">Base information about the certificate to cancel</param>
        bool CancelCertificate(JALREVEXFile certificate);

        /// <summary>Converts the specified TLS profile ID to its equivalent file sub-type</summary>
        FileSubType ToFileSubType(ProfileId id);

        /// <summary>Disables the device, preventing normal operation</summary>
        /// <param name="state">New state</param>
        bool SetSecurityState(SecurityState state);
    }

    /// <summary>Transaction logs operations : get and erase</summary>
    public interface ITransactionLogsDevice
    {
        /// <summary>Advanced transaction log support for SC4.2 and upwards</summary>
        bool IsAdvanceTransactionLogSupported();

        /// <summary>Erases the logs.</summary>
        void EraseLogs();

        /// <summary>Erases the logs with the specified filter.</summary>
        void EraseLogs(TransactionLogFilter filter);

        /// <summary>Gets the available fields in the logs.</summary>
        List<string> GetAvailableLogFields();

        /// <summary>Gets the size of the log and the allocated memory for watching on a transaction log filter</summary>
        /// <param name="filter">The transaction log filter</param>
        /// <param name="capacity">Total allocated memory</param>
        /// <param name="size">Size of current log</param>
        void GetLogStatus(TransactionLogFilter filter, out uint capacity, out uint size);

        /// <summary>Gets reads and decompress the compressed transaction logs file.</summary>
        /// <param name="filter">The transaction log filter</param>
        /// <param name="fields">The white listed fields in the desired order</param>
        List<TransactionLogEntry> GetLogs(TransactionLogFilter filter, List<string> fields);
    }
    
    /// <summary>Requests all necessary actions to update the application on the host</summary>
    public interface IUpdateDevice
    {
        /// <summary>Performs the operation at hand</summary>
        void Update(string pathLoad);
    }

    /// <summary>MonthInYear</summary>
    public enum MonthInYear
    {
        /// <summary>
        /// 0 is the default for any unset MonthInYear field, so real months run from 1 to 12 and
        /// match the calendar month number.
        /// </summary>
        NO_MONTH = 0,

        JANUARY = 1,

        FEBRUARY = 2,

        MARCH = 3,

        APRIL = 4,

        MAY = 5,

        JUNE = 6,

        JULY = 7,

        AUGUST = 8,

        SEPTEMBER = 9,

        OCTOBER = 10,

        NOVEMBER = 11,

        DECEMBER = 12,
    }
    
    /// <summary>ParityBit</summary>
    public enum ParityBit
    {
        /// <summary>
        /// Default for a new SerialSettings, because it is the 0 member.
        /// </summary>
        NO_PARITY = 0,
        
        ODD_PARITY = 1,
        
        EVEN_PARITY = 2,
    }
    
    /// <summary>PassphraseId</summary>
    public enum PassphraseId
    {
        /// <summary>Passphrase Id of SSL profile 0.</summary>
        PASSPHRASE_ID_SSL_PROFILE_0 = 0,
        
        /// <summary>Passphrase Id of SSL profile 1.</summary>
        PASSPHRASE_ID_SSL_PROFILE_1 = 1,
        
        /// <summary>Passphrase Id of SSL profile 2.</summary>
        PASSPHRASE_ID_SSL_PROFILE_2 = 2,
        
        /// <summary>Passphrase Id of SSL profile 3.</summary>
        PASSPHRASE_ID_SSL_PROFILE_3 = 3,
    }
    
    /// <summary>PasswordId</summary>
    public enum PasswordId
    {
        /// <summary>Id of local menu's passwords</summary>
        LOCAL_MENU = 0,
        
        /// <summary>Id of web server's password</summary>
        WEBSERVER = 1,
    }
    
    /// <summary>ProfileId</summary>
    public enum ProfileId
    {
        /// <summary>TLS_PROFILE_0</summary>
        TLS_PROFILE_0 = 0,
        
        /// <summary>TLS_PROFILE_1</summary>
        TLS_PROFILE_1 = 1,
        
        /// <summary>TLS_PROFILE_2</summary>
        TLS_PROFILE_2 = 2,
        
        /// <summary>TLS_PROFILE_3</summary>
        TLS_PROFILE_3 = 3,
    }
}
