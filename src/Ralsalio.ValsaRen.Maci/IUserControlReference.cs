using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to user control reference information.
/// </summary>
[Guid("29E442E1-DD78-479D-A816-C854EAE6AA0F")]
[ComVisible(true)]
public interface IUserControlReference : IDisposable {

	/// <summary>
	/// This function returns the terminal setting for control mode reference in DB.
	/// 
	/// User biometric data is searched in identified DB.
	/// </summary>
	/// <returns>"UC_DB_CTRLREF_CM_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 1)] bool GetControlModeRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for user record reference in DB.
	/// 
	/// A user reference record is searched in the identified DB to compare with a user reference record read in Smart Card or from ID.
	/// </summary>
	/// <returns>"UC_DB_CTRLREF_UD_MF_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 8)] bool GetUserRecordRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for ID check reference in DB.
	/// 
	/// The user identifier is searched in the identified DB to compare with user identify read on Smart Card or entered on ID.
	/// </summary>
	/// <returns>"UC_DB_CTRLREF_ID_CHK_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 5)] bool GetIdCheckRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for ID check reference on smart card.
	/// 
	/// The user identifier is searched in the Smart Card to compare with user identify read on DB or entered on ID.
	/// </summary>
	/// <returns>"UC_DB_CTRLREF_ID_CHK_ON_SC" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 6)] bool GetIdCheckRefOnSC();

	/// <summary>
	/// This function returns the terminal setting for finger reference in DB.
	/// 
	/// Biometric data is searched in the identified DB.
	/// </summary>
	/// <returns>"UC_DB_BIOREF_FP_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 3)] bool GetFingerRefInDB();

	/// <summary>
	/// This function returns the terminal setting for PIN reference in DB.
	/// 
	/// User reference PIN is searched in the identified DB to compare with user entered PIN.
	/// </summary>
	/// <returns>"UC_DB_BIOREF_PIN_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 7)] bool GetPinRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for expiry date reference in DB.
	/// 
	/// User reference expiry date is searched in the identified DB to compare with the system date.
	/// </summary>
	/// <returns>"UC_DB_VAL_EXP_DATE_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 2)] bool GetExpiryDateRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for access schedule reference in DB.
	/// 
	/// User reference access schedule is searched in the identified DB to compare with the system date.
	/// </summary>
	/// <returns>"UC_DB_SCHEDULE_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 0)] bool GetAccessScheduleRefInDB();
	
	/// <summary>
	/// This function returns the terminal setting for holiday reference in DB.
	/// 
	/// Holiday schedule is searched in the identified DB to compare with the system date.
	/// </summary>
	/// <returns>"UC_DB_HOLIDAY_SCHEDULE_IN_DB" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 4)] bool GetHolidayScheduleRefInDB();

	/// <summary>
	/// This function returns the available user control reference fields on that terminal.
	/// </summary>
	/// <returns>List of user control references fields</returns>
	[DispId(MaciApplication.dispid_base + 9)] string[] GetAvailableFields();
}
}
