/*
 * Declares six COM-visible interfaces for COM clients. They set and read contactless card key
 * records, custom time zone daylight-saving rules and DESFire application layouts, and one
 * iterates over CryptoObject values. Every interface extends IDisposable, and nearly every Set or
 * Add member has a Get member for the same value. Each interface has a fixed Guid and each member
 * a fixed DispId, so late-bound callers find members by those numbers rather than by declaration
 * position.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	/// <summary>
	/// The Guid is the identity that COM clients register and query for. Changing it stops existing
	/// clients from finding this interface.
	/// </summary>
	[Guid("C53E50FB-B91E-47A5-A779-99DFC0D1CEF7"), ComVisible(true)]
	public interface IContactlessL1Key : IDisposable
	{
		/// <summary>
		/// DispIds start again from the same value in each interface here. That is allowed because
		/// dispatch IDs only have to be unique within one interface. Keep every value unchanged
		/// when renaming or reordering members.
		/// </summary>
		[DispId(1610743808)]
		void SetKey(byte[] key);
		[DispId(1610743809)]
		byte[] GetKey();
		[DispId(1610743810)]
		void SetSectorIndex(uint sector_index);
		[DispId(1610743811)]
		uint GetSectorIndex();
	}

	[Guid("75458E27-2B58-478A-B1D2-831D5601F4B9"), ComVisible(true)]
	public interface IContactlessMifareKey : IDisposable
	{
		[DispId(1610743808)]
		void SetSectorNumber(uint sector_number);
		[DispId(1610743809)]
		uint GetSectorNumber();
		[DispId(1610743810)]
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		[DispId(1610743811)]
		ContactlessCipherAlgo GetCipherAlgo();
		[DispId(1610743812)]
		void SetKeyA(byte[] key);
		[DispId(1610743813)]
		byte[] GetKeyA();
		[DispId(1610743814)]
		void SetKeyB(byte[] key);
		[DispId(1610743815)]
		byte[] GetKeyB();
		/// <summary>
		/// Validity dates cross the interface as plain strings, so the interface fixes no date
		/// format or range. Any checking is left to the implementing class.
		/// </summary>
		[DispId(1610743816)]
		void SetValidityStartDate(string validity_start_date);
		[DispId(1610743817)]
		string GetValidityStartDate();
		[DispId(1610743818)]
		void SetValidityEndDate(string validity_end_date);
		[DispId(1610743819)]
		string GetValidityEndDate();
		[DispId(1610743820)]
		void SetVersion(uint version);
		[DispId(1610743821)]
		uint GetVersion();
	}

	[Guid("AD4AA473-CF6E-48D3-BF1F-A418007C704D"), ComVisible(true)]
	public interface IContactlessSeosKey : IDisposable
	{
		[DispId(1610743808)]
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		[DispId(1610743809)]
		ContactlessCipherAlgo GetCipherAlgo();
		[DispId(1610743810)]
		void SetKeyId(uint key_id);
		[DispId(1610743811)]
		uint GetKeyId();
		[DispId(1610743812)]
		void SetKeyValue(byte[] key_value);
		[DispId(1610743813)]
		byte[] GetKeyValue();
		[DispId(1610743814)]
		void SetValidityStartDate(string validity_start_date);
		[DispId(1610743815)]
		string GetValidityStartDate();
		[DispId(1610743816)]
		void SetValidityEndDate(string validity_end_date);
		[DispId(1610743817)]
		string GetValidityEndDate();
	}

	[Guid("9BEB0726-BF67-4193-8FFE-81EBC972188F"), ComVisible(true)]
	public interface ICryptoObjectSetIterator : IDisposable
	{
		/// <summary>
		/// Next returns a CryptoObject with no end-of-sequence marker of its own. HasNext is
		/// therefore the only member here that tells a caller when to stop.
		/// </summary>
		[DispId(1610743808)]
		bool HasNext();
		[DispId(1610743809)]
		CryptoObject Next();
	}

	[Guid("C70973FD-5D0E-40B0-8AD5-D9162B82242D"), ComVisible(true)]
	public interface ICustomTimeZoneSettings : IDisposable
	{
		/// <summary>
		/// DispIds in this interface follow alphabetical member-name order, not declaration order.
		/// Getters take 1610743808 to 1610743817, then setters take 1610743818 to 1610743827. For
		/// example, GetDaylightEndDayInWeek holds the lowest ID even though it is declared
		/// fifteenth.
		/// </summary>
		[DispId(1610743817)]
		int GetUtcOffsetInQuarter();
		[DispId(1610743827)]
		void SetUtcOffsetInQuarter(int value);
		[DispId(1610743814)]
		MonthInYear GetDaylightStartMonth();
		[DispId(1610743824)]
		void SetDaylightStartMonth(MonthInYear value);
		[DispId(1610743815)]
		uint GetDaylightStartWeekInMonth();
		[DispId(1610743825)]
		void SetDaylightStartWeekInMonth(uint value);
		[DispId(1610743812)]
		DayInWeek GetDaylightStartDayInWeek();
		[DispId(1610743822)]
		void SetDaylightStartDayInWeek(DayInWeek value);
		[DispId(1610743813)]
		uint GetDaylightStartHourOfDay();
		[DispId(1610743823)]
		void SetDaylightStartHourOfDay(uint value);
		[DispId(1610743810)]
		MonthInYear GetDaylightEndMonth();
		[DispId(1610743820)]
		void SetDaylightEndMonth(MonthInYear value);
		[DispId(1610743811)]
		uint GetDaylightEndWeekInMonth();
		[DispId(1610743821)]
		void SetDaylightEndWeekInMonth(uint value);
		[DispId(1610743808)]
		DayInWeek GetDaylightEndDayInWeek();
		[DispId(1610743818)]
		void SetDaylightEndDayInWeek(DayInWeek value);
		[DispId(1610743809)]
		uint GetDaylightEndHourOfDay();
		[DispId(1610743819)]
		void SetDaylightEndHourOfDay(uint value);
		[DispId(1610743816)]
		bool GetObserveDaylightSavingTime();
		[DispId(1610743826)]
		void SetObserveDaylightSavingTime(bool value);
	}

	[Guid("E7BA76B8-FB8B-47CF-B150-EE2EAF0A1E56"), ComVisible(true)]
	public interface IDesfireApplication : IDisposable
	{
		[DispId(1610743808)]
		void SetApplicationId(uint application_id);
		[DispId(1610743809)]
		uint GetApplicationId();
		[DispId(1610743810)]
		void SetApplicationKeySettings(uint settings);
		[DispId(1610743811)]
		uint GetApplicationKeySettings();
		/// <summary>
		/// This interface only ever adds access keys and files one at a time and offers no member
		/// to remove them. Each getter returns the whole collected set as an array, with access
		/// keys as key-number-to-key-id pairs.
		/// </summary>
		[DispId(1610743812)]
		void AddAccessKey(ContactlessDesfireAppKeyNumber key_number, uint key_id);
		[DispId(1610743813)]
		KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] GetAccessKeys();
		[DispId(1610743814)]
		void AddFile(DesfireFile file);
		[DispId(1610743815)]
		DesfireFile[] GetFiles();
		[DispId(1610743816)]
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		[DispId(1610743817)]
		ContactlessCipherAlgo GetCipherAlgo();
		[DispId(1610743818)]
		void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
		[DispId(1610743819)]
		ContactlessDiversifyAlgo GetDiversifyAlgo();
	}
}
