using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// This interface provides access to user control checking information.
/// </summary>
[Guid("BA5D37E0-9F3F-45DA-90AC-643A2AC90E1B")]
[ComVisible(true)]
public interface IUserControlCheck : IDisposable {

	/// <summary>
	/// This function returns the terminal setting value of DB ID CHECK.
	/// 
	/// When it is ON, the user reference in DB must contain an ID.
	/// </summary>
	/// <returns>"DB_ID_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 9)] bool GetIdCheckDB();
	
	/// <summary>
	/// This function returns the terminal setting value of SC ID CHECK.
	/// 
	/// When it is ON, a smart card containing a user is required to identify during an identification process.
	/// </summary>
	/// <returns>"SC_ID_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 10)] bool GetIdCheckSC();
	
	/// <summary>
	/// This function returns the terminal setting value of BIO CHECK.
	/// 
	/// When it is OFF, the user is identified without doing any biometric check.
	/// </summary>
	/// <returns>"BIO_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 1)] bool GetBioCheck();

	/// <summary>
	/// This function returns the terminal setting value of PIN CHECK.
	/// 
	/// When it is ON, the user must enter a pin code during an identification or authentication process. 
	/// </summary>
	/// <returns>"PIN_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 12)] bool GetPinCheck();

	///<summary>
	///This function returns the terminal setting value of USR RULE CHECK.
	///</summary>
	///<returns>"USR_RULE_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 14)] bool GetUsrRuleCheck();

	/// <summary>
	/// This function returns the terminal setting value of BIOPIN CHECK.
	///  
	/// When it is ON, the user must enter a pin code or fingerprint during an authentication process. 
	/// </summary>
	/// <returns>"BIOPIN_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 2)] bool GetBiopinCheck();

	/// <summary>
	/// This function returns the terminal setting value for FACE DETECTION CHECK.
	/// </summary>
	/// <returns>"FD_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 5)] bool GetFaceDetectionCheck();

	/// <summary>
	/// This function returns the terminal setting value for FACE DETECTION MANDATORY.
	/// </summary>
	/// <returns>"FD_MANDATORY" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 6)] bool GetFaceDetectionMandatory();
	
	/// <summary>
	/// This function returns the terminal setting value for FACE DETECTION CHECK PHOTO.
	/// 
	///  If true, a photo must be provided for face detection testing.
	/// </summary>
	/// <returns>"FD_CHECK_PHOTO" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 7)] bool GetFaceDetectionPhotoCheck();

    /// <summary>
    /// This function returns the terminal setting value of WHIT_LIST_CHECK.
    /// 
    /// When it is ON, the user must be included in white list.
    /// </summary>
    /// <returns>"WHIT_LIST_CHECK" parameter value</returns>
    [DispId(MaciApplication.dispid_base + 16)] bool GetWhiteListCheck();

    /// <summary>
    /// This function returns the terminal setting value of VIP_LIST_CHECK.
    /// 
    /// When it is ON, the user must be included in VIP list.
    /// </summary>
    /// <returns>"VIP_LIST_CHECK" parameter value</returns>
    [DispId(MaciApplication.dispid_base + 15)] bool GetVIPListCheck();

    /// <summary>
    /// This function returns the terminal setting value of STOLEN_SC_LIST_CHECK.
    /// 
    /// When it is ON, the user must be not in a stolen smart card list.
    /// </summary>
    /// <returns>"STOLEN_SC_LIST_CHECK" parameter value</returns>
    [DispId(MaciApplication.dispid_base + 13)] bool GetStolenSCListCheck();

	/// <summary>
	/// This function returns the terminal setting value of MULTI_USR_CHECK.
	/// 
	/// When it is ON, the user must be validated by multi user operation.
	/// </summary>
	/// <returns>"MULTI_USR_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 11)] bool GetMultiUsrCheck();
	
	/// <summary>
	/// This function returns the terminal setting value of DURESS_CHECK.
	/// 
	/// When it is ON, the user must be not in a duress list.
	/// </summary>
	/// <returns>"DURESS_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 3)] bool GetDuressCheck();

	/// <summary>
	/// This function returns the terminal setting value of ACCESS SCHEDULE CHECK.
	/// 
	/// When it is ON, the user cannot identify during an unauthorized time range.
	/// </summary>
	/// <returns>"USR_SCHEDULE_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 0)] bool GetAccessScheduleCheck();
	
	/// <summary>
	/// This function returns the terminal setting value of HOLIDAY SCHEDULE CHECK.
	/// 
	/// When it is ON, the user cannot identify during a holiday time range.
	/// </summary>
	/// <returns>"HOLIDAY_SCHEDULE_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 8)] bool GetHolidayScheduleCheck();

	/// <summary>
	/// This function returns the terminal setting value of EXPIRY DATE CHECK.
	/// 
	/// When it is ON, the user cannot identify if the validity period is expired.
	/// </summary>
	/// <returns>"EXPIRY_DATE_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 4)] bool GetExpiryDateCheck();
	
	/// <summary>
	/// This function returns the terminal setting value of TNA_EXT_MODE_CHECK.
	/// </summary>
	/// <returns>"TNA_EXT_MODE_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 17)] bool GetTnaExtModeCheck();

	/// <summary>
	/// This function returns the terminal setting value of JOBCODE_LIST_CHECK.
	/// 
	/// When it is ON, the user must be valid on a list of jobcode.
	/// </summary>
	/// <returns>"JOBCODE_LIST_CHECK" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 18)] bool GetJobCodeListCheck();

	/// <summary>
	/// This function returns whether in and out counters exist on the terminal.
	/// 
	/// The counters enable the use of the timed anti-passback
	/// feature on the terminal.
	/// </summary>
	/// <returns>"DB_COUNTER" parameter value</returns>
	[DispId(MaciApplication.dispid_base + 20)] bool GetTimedAntiPassbackCheck();

	/// <summary>
	/// This function returns the user control check fields that the terminal provides.
	/// </summary>
	/// <returns>List of user coontrol check fields</returns>
	[DispId(MaciApplication.dispid_base + 19)] string[] GetAvailableFields();
}
}
