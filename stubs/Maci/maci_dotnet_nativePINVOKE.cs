// Stand-in for the terminal SDK's native library (maci_dotnet_native): the entry points the SWIG
// wrapper classes of Ralsalio.ValsaRen.Maci call. Plain stand-in in managed code: every entry point goes to
// MaciNative, which keeps the native objects in a handle table and answers as the terminal from memory.
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

internal partial class maci_dotnet_nativePINVOKE {
  /// <summary>
  /// Every entry point forwards to MaciNative.Call with its own name, the name of the type its
  /// result stands for (or null), and its arguments unchanged, so no native library is loaded.
  /// SWIG's generated wrapper class instead declares these as extern methods that P/Invoke into the
  /// native library. Getters, setters, the vector and set operations, the upcasts, and the new_ and
  /// delete_ functions all take this one path, and their results come only from MaciNative. The six
  /// InstantiateConcrete methods go to MaciNative.Concrete instead, with the pointer and the
  /// ownership flag.
  /// </summary>
  public static IntPtr AccessParameters_GetDisplayConfig(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AccessParameters_GetDisplayConfig", "DisplayConfigOptional", jarg1); }
  public static IntPtr AccessParameters_GetLedConfig(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AccessParameters_GetLedConfig", "LedConfigOptional", jarg1); }
  public static IntPtr AccessParameters_GetRelayConfig(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AccessParameters_GetRelayConfig", "RelayConfigOptional", jarg1); }
  public static IntPtr AccessParameters_GetScreenConfig(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AccessParameters_GetScreenConfig", "ScreenConfigOptional", jarg1); }
  public static IntPtr AccessParameters_GetSoundConfig(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AccessParameters_GetSoundConfig", "SoundConfigOptional", jarg1); }
  public static void AccessParameters_SetDisplayConfig(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessParameters_SetDisplayConfig", null, jarg1, jarg2); }
  public static void AccessParameters_SetLedConfig(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessParameters_SetLedConfig", null, jarg1, jarg2); }
  public static void AccessParameters_SetRelayConfig(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessParameters_SetRelayConfig", null, jarg1, jarg2); }
  public static void AccessParameters_SetScreenConfig(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessParameters_SetScreenConfig", null, jarg1, jarg2); }
  public static void AccessParameters_SetSoundConfig(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessParameters_SetSoundConfig", null, jarg1, jarg2); }
  public static void AccessScheduleVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessScheduleVector_Add", null, jarg1, jarg2); }
  public static void AccessScheduleVector_AddRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AccessScheduleVector_AddRange", null, jarg1, jarg2); }
  public static void AccessScheduleVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("AccessScheduleVector_Clear", null, jarg1); }
  public static IntPtr AccessScheduleVector_GetRange(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("AccessScheduleVector_GetRange", null, jarg1, jarg2, jarg3); }
  public static void AccessScheduleVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("AccessScheduleVector_Insert", null, jarg1, jarg2, jarg3); }
  public static void AccessScheduleVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("AccessScheduleVector_InsertRange", null, jarg1, jarg2, jarg3); }
  public static void AccessScheduleVector_RemoveAt(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("AccessScheduleVector_RemoveAt", null, jarg1, jarg2); }
  public static void AccessScheduleVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("AccessScheduleVector_RemoveRange", null, jarg1, jarg2, jarg3); }
  public static IntPtr AccessScheduleVector_Repeat(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("AccessScheduleVector_Repeat", null, jarg1, jarg2); }
  public static void AccessScheduleVector_Reverse__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("AccessScheduleVector_Reverse__SWIG_0", null, jarg1); }
  public static void AccessScheduleVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("AccessScheduleVector_Reverse__SWIG_1", null, jarg1, jarg2, jarg3); }
  public static void AccessScheduleVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("AccessScheduleVector_SetRange", null, jarg1, jarg2, jarg3); }
  public static uint AccessScheduleVector_capacity(HandleRef jarg1) { return MaciNative.Call<uint>("AccessScheduleVector_capacity", null, jarg1); }
  public static IntPtr AccessScheduleVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("AccessScheduleVector_getitem", "AccessSchedule", jarg1, jarg2); }
  public static IntPtr AccessScheduleVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("AccessScheduleVector_getitemcopy", "AccessSchedule", jarg1, jarg2); }
  public static void AccessScheduleVector_reserve(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("AccessScheduleVector_reserve", null, jarg1, jarg2); }
  public static void AccessScheduleVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("AccessScheduleVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint AccessScheduleVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("AccessScheduleVector_size", null, jarg1); }
  public static uint AccessSchedule_GetScheduleIndex(HandleRef jarg1) { return MaciNative.Call<uint>("AccessSchedule_GetScheduleIndex", null, jarg1); }
  public static string AccessSchedule_GetScheduleName(HandleRef jarg1) { return MaciNative.Call<string>("AccessSchedule_GetScheduleName", null, jarg1); }
  /// <summary>
  /// In SWIG's generated code, an upcast entry point converts a derived-class pointer to its
  /// base-class pointer in native code; here the raw pointer is handed to MaciNative.Call, and no
  /// result type name is given.
  /// </summary>
  public static IntPtr AccessSchedule_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("AccessSchedule_SWIGUpcast", null, jarg1); }
  public static void AccessSchedule_SetScheduleIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("AccessSchedule_SetScheduleIndex", null, jarg1, jarg2); }
  public static void AccessSchedule_SetScheduleName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("AccessSchedule_SetScheduleName", null, jarg1, jarg2); }
  public static IntPtr AcquisitionResult_GetRecord(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AcquisitionResult_GetRecord", "Record", jarg1); }
  public static int AcquisitionResult_GetStatus(HandleRef jarg1) { return MaciNative.Call<int>("AcquisitionResult_GetStatus", null, jarg1); }
  public static void AesKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AesKeyVector_Add", null, jarg1, jarg2); }
  public static void AesKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("AesKeyVector_Clear", null, jarg1); }
  public static IntPtr AesKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("AesKeyVector_getitem", "AesKey", jarg1, jarg2); }
  public static IntPtr AesKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("AesKeyVector_getitemcopy", "AesKey", jarg1, jarg2); }
  public static void AesKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("AesKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint AesKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("AesKeyVector_size", null, jarg1); }
  public static uint AesKey_GetKeyId(HandleRef jarg1) { return MaciNative.Call<uint>("AesKey_GetKeyId", null, jarg1); }
  public static IntPtr AesKey_GetKeyValue(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AesKey_GetKeyValue", "ByteVector", jarg1); }
  public static string AesKey_GetValidityEndDate(HandleRef jarg1) { return MaciNative.Call<string>("AesKey_GetValidityEndDate", null, jarg1); }
  public static string AesKey_GetValidityStartDate(HandleRef jarg1) { return MaciNative.Call<string>("AesKey_GetValidityStartDate", null, jarg1); }
  public static uint AesKey_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("AesKey_GetVersion", null, jarg1); }
  public static void AesKey_SetKeyId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("AesKey_SetKeyId", null, jarg1, jarg2); }
  public static void AesKey_SetKeyValue(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("AesKey_SetKeyValue", null, jarg1, jarg2); }
  public static void AesKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("AesKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void AesKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("AesKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static void AesKey_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("AesKey_SetVersion", null, jarg1, jarg2); }
  public static IntPtr AuthenticityParameters_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("AuthenticityParameters_GetData", "ByteVector", jarg1); }
  public static void BioDataFormatVector_Add(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioDataFormatVector_Add", null, jarg1, jarg2); }
  public static void BioDataFormatVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("BioDataFormatVector_Clear", null, jarg1); }
  public static int BioDataFormatVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("BioDataFormatVector_getitem", null, jarg1, jarg2); }
  public static int BioDataFormatVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("BioDataFormatVector_getitemcopy", null, jarg1, jarg2); }
  public static void BioDataFormatVector_setitem(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("BioDataFormatVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint BioDataFormatVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("BioDataFormatVector_size", null, jarg1); }
  public static void BioDataVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioDataVector_Add", null, jarg1, jarg2); }
  public static void BioDataVector_AddRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioDataVector_AddRange", null, jarg1, jarg2); }
  public static void BioDataVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("BioDataVector_Clear", null, jarg1); }
  public static IntPtr BioDataVector_GetRange(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("BioDataVector_GetRange", null, jarg1, jarg2, jarg3); }
  public static void BioDataVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("BioDataVector_Insert", null, jarg1, jarg2, jarg3); }
  public static void BioDataVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("BioDataVector_InsertRange", null, jarg1, jarg2, jarg3); }
  public static void BioDataVector_RemoveAt(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioDataVector_RemoveAt", null, jarg1, jarg2); }
  public static void BioDataVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("BioDataVector_RemoveRange", null, jarg1, jarg2, jarg3); }
  public static IntPtr BioDataVector_Repeat(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("BioDataVector_Repeat", null, jarg1, jarg2); }
  public static void BioDataVector_Reverse__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("BioDataVector_Reverse__SWIG_0", null, jarg1); }
  public static void BioDataVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("BioDataVector_Reverse__SWIG_1", null, jarg1, jarg2, jarg3); }
  public static void BioDataVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("BioDataVector_SetRange", null, jarg1, jarg2, jarg3); }
  public static uint BioDataVector_capacity(HandleRef jarg1) { return MaciNative.Call<uint>("BioDataVector_capacity", null, jarg1); }
  public static IntPtr BioDataVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("BioDataVector_getitem", "BioData", jarg1, jarg2); }
  public static IntPtr BioDataVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("BioDataVector_getitemcopy", "BioData", jarg1, jarg2); }
  public static void BioDataVector_reserve(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("BioDataVector_reserve", null, jarg1, jarg2); }
  public static void BioDataVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("BioDataVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint BioDataVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("BioDataVector_size", null, jarg1); }
  public static int BioData_GetBioDataType(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetBioDataType", null, jarg1); }
  public static IntPtr BioData_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("BioData_GetData", "ByteVector", jarg1); }
  public static int BioData_GetDuress(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetDuress", null, jarg1); }
  public static int BioData_GetFormat(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetFormat", null, jarg1); }
  public static int BioData_GetIdentifier(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetIdentifier", null, jarg1); }
  public static uint BioData_GetQuality(HandleRef jarg1) { return MaciNative.Call<uint>("BioData_GetQuality", null, jarg1); }
  public static int BioData_GetSecurityLevelsCompatibility(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetSecurityLevelsCompatibility", null, jarg1); }
  public static int BioData_GetStatus(HandleRef jarg1) { return MaciNative.Call<int>("BioData_GetStatus", null, jarg1); }
  public static void BioData_SetBioData__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4) { MaciNative.Call<object>("BioData_SetBioData__SWIG_0", null, jarg1, jarg2, jarg3, jarg4); }
  public static void BioData_SetBioData__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5) { MaciNative.Call<object>("BioData_SetBioData__SWIG_1", null, jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static void BioData_SetBioData__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, uint jarg6) { MaciNative.Call<object>("BioData_SetBioData__SWIG_2", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static void BioData_SetBioData__SWIG_3(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, uint jarg6, int jarg7) { MaciNative.Call<object>("BioData_SetBioData__SWIG_3", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7); }
  public static void BioData_SetDuress(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioData_SetDuress", null, jarg1, jarg2); }
  public static void BioData_SetStatus(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioData_SetStatus", null, jarg1, jarg2); }
  public static IntPtr BioManager_Acquire(HandleRef jarg1, int jarg2, uint jarg3, uint jarg4, int jarg5, uint jarg6) { return MaciNative.Call<IntPtr>("BioManager_Acquire", "AcquisitionResult", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static int BioManager_AcquireRecord(HandleRef jarg1, HandleRef jarg2, int jarg3, uint jarg4, int jarg5, uint jarg6) { return MaciNative.Call<int>("BioManager_AcquireRecord", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static IntPtr BioManager_Enroll(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8) { return MaciNative.Call<IntPtr>("BioManager_Enroll", "EnrollmentResult", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8); }
  public static bool BioManager_GetAcquireDuressFinger(HandleRef jarg1) { return MaciNative.Call<bool>("BioManager_GetAcquireDuressFinger", null, jarg1); }
  public static uint BioManager_GetAcquisitionQualityThreshold(HandleRef jarg1) { return MaciNative.Call<uint>("BioManager_GetAcquisitionQualityThreshold", null, jarg1); }
  public static int BioManager_GetAcquisitionSecurityThreshold(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetAcquisitionSecurityThreshold", null, jarg1); }
  public static IntPtr BioManager_GetAdditionalBiometricFormat(HandleRef jarg1) { return MaciNative.Call<IntPtr>("BioManager_GetAdditionalBiometricFormat", "BioDataFormatVector", jarg1); }
  public static uint BioManager_GetBioPresenceDetectionMode(HandleRef jarg1) { return MaciNative.Call<uint>("BioManager_GetBioPresenceDetectionMode", null, jarg1); }
  public static int BioManager_GetBiometricCoder(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetBiometricCoder", null, jarg1); }
  public static int BioManager_GetExportFingerprintQuality(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetExportFingerprintQuality", null, jarg1); }
  public static int BioManager_GetFFDSecurityLevel(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetFFDSecurityLevel", null, jarg1); }
  public static int BioManager_GetFVPSecurityLevel(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetFVPSecurityLevel", null, jarg1); }
  public static int BioManager_GetFingerprintLatentDetection(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetFingerprintLatentDetection", null, jarg1); }
  public static int BioManager_GetImageCategory(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetImageCategory", null, jarg1); }
  public static int BioManager_GetMatchingOrder(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetMatchingOrder", null, jarg1); }
  public static int BioManager_GetSecurityLevelCompatibility(HandleRef jarg1) { return MaciNative.Call<int>("BioManager_GetSecurityLevelCompatibility", null, jarg1); }
  public static IntPtr BioManager_Identify(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4, int jarg5, uint jarg6) { return MaciNative.Call<IntPtr>("BioManager_Identify", "IdentificationResult", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static void BioManager_Reset(HandleRef jarg1) { MaciNative.Call<object>("BioManager_Reset", null, jarg1); }
  public static void BioManager_SetAcquireDuressFinger(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("BioManager_SetAcquireDuressFinger", null, jarg1, jarg2); }
  public static void BioManager_SetAcquisitionQualityThreshold(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("BioManager_SetAcquisitionQualityThreshold", null, jarg1, jarg2); }
  public static void BioManager_SetAcquisitionSecurityThreshold(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetAcquisitionSecurityThreshold", null, jarg1, jarg2); }
  public static void BioManager_SetAdditionalBiometricFormat(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetAdditionalBiometricFormat", null, jarg1, jarg2); }
  public static void BioManager_SetBioPresenceDetectionMode(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("BioManager_SetBioPresenceDetectionMode", null, jarg1, jarg2); }
  public static void BioManager_SetBiometricCoder(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetBiometricCoder", null, jarg1, jarg2); }
  public static void BioManager_SetBiometryListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetBiometryListener", null, jarg1, jarg2); }
  public static void BioManager_SetEnrollmentListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetEnrollmentListener", null, jarg1, jarg2); }
  public static void BioManager_SetExportFingerprintQuality(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetExportFingerprintQuality", null, jarg1, jarg2); }
  public static void BioManager_SetFFDSecurityLevel(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetFFDSecurityLevel", null, jarg1, jarg2); }
  public static void BioManager_SetFVPSecurityLevel(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetFVPSecurityLevel", null, jarg1, jarg2); }
  public static void BioManager_SetFingerListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetFingerListener", null, jarg1, jarg2); }
  public static void BioManager_SetFingerprintLatentDetection(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetFingerprintLatentDetection", null, jarg1, jarg2); }
  public static void BioManager_SetImageCategory(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetImageCategory", null, jarg1, jarg2); }
  public static void BioManager_SetImageListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetImageListener", null, jarg1, jarg2); }
  public static void BioManager_SetMatchingOrder(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetMatchingOrder", null, jarg1, jarg2); }
  public static void BioManager_SetQualityListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("BioManager_SetQualityListener", null, jarg1, jarg2); }
  public static void BioManager_SetSecurityLevelCompatibility(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("BioManager_SetSecurityLevelCompatibility", null, jarg1, jarg2); }
  public static IntPtr BioManager_Verify(HandleRef jarg1, HandleRef jarg2, uint jarg3, int jarg4, uint jarg5) { return MaciNative.Call<IntPtr>("BioManager_Verify", "VerificationResult", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static int BiometryMessage_Format_get(HandleRef jarg1) { return MaciNative.Call<int>("BiometryMessage_Format_get", null, jarg1); }
  public static IntPtr BiometryMessage_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("BiometryMessage_GetData", "ByteVector", jarg1); }
  public static int BiometryMessage_Index_get(HandleRef jarg1) { return MaciNative.Call<int>("BiometryMessage_Index_get", null, jarg1); }
  public static bool BiometryMessage_IsEqual(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<bool>("BiometryMessage_IsEqual", null, jarg1, jarg2); }
  public static int BiometryMessage_MessageType_get(HandleRef jarg1) { return MaciNative.Call<int>("BiometryMessage_MessageType_get", null, jarg1); }
  public static void ByteVectorVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ByteVectorVector_Add", null, jarg1, jarg2); }
  public static void ByteVectorVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ByteVectorVector_Clear", null, jarg1); }
  public static IntPtr ByteVectorVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ByteVectorVector_getitem", "ByteVector", jarg1, jarg2); }
  public static IntPtr ByteVectorVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ByteVectorVector_getitemcopy", "ByteVector", jarg1, jarg2); }
  public static void ByteVectorVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ByteVectorVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ByteVectorVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ByteVectorVector_size", null, jarg1); }
  public static void ByteVector_Add(HandleRef jarg1, byte jarg2) { MaciNative.Call<object>("ByteVector_Add", null, jarg1, jarg2); }
  public static void ByteVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ByteVector_Clear", null, jarg1); }
  public static byte ByteVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<byte>("ByteVector_getitem", null, jarg1, jarg2); }
  public static byte ByteVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<byte>("ByteVector_getitemcopy", null, jarg1, jarg2); }
  public static void ByteVector_setitem(HandleRef jarg1, int jarg2, byte jarg3) { MaciNative.Call<object>("ByteVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ByteVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ByteVector_size", null, jarg1); }
  public static int CardInformation_GetCardType(HandleRef jarg1) { return MaciNative.Call<int>("CardInformation_GetCardType", null, jarg1); }
  public static void CardProfileSet_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("CardProfileSet_Add", null, jarg1, jarg2); }
  public static void CardProfileSet_Clear(HandleRef jarg1) { MaciNative.Call<object>("CardProfileSet_Clear", null, jarg1); }
  public static bool CardProfileSet_Contains(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<bool>("CardProfileSet_Contains", null, jarg1, jarg2); }
  public static uint CardProfileSet_Count(HandleRef jarg1) { return MaciNative.Call<uint>("CardProfileSet_Count", null, jarg1); }
  public static bool CardProfileSet_Remove(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<bool>("CardProfileSet_Remove", null, jarg1, jarg2); }
  public static int CardProfile_GetProfileType(HandleRef jarg1) { return MaciNative.Call<int>("CardProfile_GetProfileType", null, jarg1); }
  public static IntPtr CardProfile_GetReadData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("CardProfile_GetReadData", "ByteVectorVector", jarg1); }
  public static bool CardProfile_IsEqual(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<bool>("CardProfile_IsEqual", null, jarg1, jarg2); }
  public static short CommitMessage_ErrorCode_get(HandleRef jarg1) { return MaciNative.Call<short>("CommitMessage_ErrorCode_get", null, jarg1); }
  public static bool CommitMessage_HasErrorCode(HandleRef jarg1) { return MaciNative.Call<bool>("CommitMessage_HasErrorCode", null, jarg1); }
  public static short CommitMessage_ProgressPercentage_get(HandleRef jarg1) { return MaciNative.Call<short>("CommitMessage_ProgressPercentage_get", null, jarg1); }
  public static void ConfigProxy_AddAuthorizedIp(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ConfigProxy_AddAuthorizedIp", null, jarg1, jarg2); }
  public static void ConfigProxy_AddAuthorizedIpRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_AddAuthorizedIpRange", null, jarg1, jarg2); }
  public static void ConfigProxy_DeleteAuthorizedIp(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ConfigProxy_DeleteAuthorizedIp", null, jarg1, jarg2); }
  public static void ConfigProxy_DeleteAuthorizedIpRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_DeleteAuthorizedIpRange", null, jarg1, jarg2); }
  public static void ConfigProxy_LoadVideoPhoneConfiguration(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_LoadVideoPhoneConfiguration", null, jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveAllRegistryKeys(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveAllRegistryKeys", "StatusSet", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveAuthorizedIpRanges(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveAuthorizedIpRanges", "IpRangeVector", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveAuthorizedIps(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveAuthorizedIps", "StringVector", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveConfigurationEvents(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveConfigurationEvents", "ConfigurationEventVector", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveIpSettings(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveIpSettings", "IpSettings", jarg1, jarg2, jarg3); }
  public static IntPtr ConfigProxy_RetrieveLocalDateTimeSettings(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveLocalDateTimeSettings", "DateTimeSettings", jarg1); }
  public static IntPtr ConfigProxy_RetrieveMobileNetworkSettings(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveMobileNetworkSettings", "MobileNetworkSettings", jarg1); }
  public static IntPtr ConfigProxy_RetrieveParameterSet(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveParameterSet", "StatusSet", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrievePredefinedTimeZoneList(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrievePredefinedTimeZoneList", "StringVector", jarg1); }
  public static IntPtr ConfigProxy_RetrieveRegistryFile(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveRegistryFile", "ByteVector", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveRegistryFileDescription(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveRegistryFileDescription", "ByteVector", jarg1, jarg2); }
  public static IntPtr ConfigProxy_RetrieveSerialCommunicationSettings(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveSerialCommunicationSettings", "SerialCommunicationSettings", jarg1); }
  public static IntPtr ConfigProxy_RetrieveVideoPhoneConfiguration(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveVideoPhoneConfiguration", "VideoPhoneParametersVector", jarg1); }
  public static IntPtr ConfigProxy_RetrieveWifiSettings(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_RetrieveWifiSettings", "WifiSettings", jarg1); }
  public static IntPtr ConfigProxy_ScanWifiNetworks(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ConfigProxy_ScanWifiNetworks", "WifiSettingsVector", jarg1); }
  public static IntPtr ConfigProxy_SendParameterSet(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ConfigProxy_SendParameterSet", "StatusSet", jarg1, jarg2); }
  public static void ConfigProxy_UpdateConfigurationEvents(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateConfigurationEvents", null, jarg1, jarg2); }
  public static void ConfigProxy_UpdateIpSettings(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateIpSettings", null, jarg1, jarg2); }
  public static void ConfigProxy_UpdateLocalDateTimeSettings(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateLocalDateTimeSettings", null, jarg1, jarg2); }
  public static void ConfigProxy_UpdateMobileNetworkSettings(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateMobileNetworkSettings", null, jarg1, jarg2); }
  public static void ConfigProxy_UpdateSerialCommunicationSettings(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateSerialCommunicationSettings", null, jarg1, jarg2); }
  public static void ConfigProxy_UpdateWifiSettings(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigProxy_UpdateWifiSettings", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigurationEventVector_Add", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_AddRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ConfigurationEventVector_AddRange", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ConfigurationEventVector_Clear", null, jarg1); }
  public static IntPtr ConfigurationEventVector_GetRange(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("ConfigurationEventVector_GetRange", null, jarg1, jarg2, jarg3); }
  public static void ConfigurationEventVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ConfigurationEventVector_Insert", null, jarg1, jarg2, jarg3); }
  public static void ConfigurationEventVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ConfigurationEventVector_InsertRange", null, jarg1, jarg2, jarg3); }
  public static void ConfigurationEventVector_RemoveAt(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ConfigurationEventVector_RemoveAt", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("ConfigurationEventVector_RemoveRange", null, jarg1, jarg2, jarg3); }
  public static IntPtr ConfigurationEventVector_Repeat(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ConfigurationEventVector_Repeat", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_Reverse__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("ConfigurationEventVector_Reverse__SWIG_0", null, jarg1); }
  public static void ConfigurationEventVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("ConfigurationEventVector_Reverse__SWIG_1", null, jarg1, jarg2, jarg3); }
  public static void ConfigurationEventVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ConfigurationEventVector_SetRange", null, jarg1, jarg2, jarg3); }
  public static uint ConfigurationEventVector_capacity(HandleRef jarg1) { return MaciNative.Call<uint>("ConfigurationEventVector_capacity", null, jarg1); }
  public static IntPtr ConfigurationEventVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ConfigurationEventVector_getitem", "ConfigurationEvent", jarg1, jarg2); }
  public static IntPtr ConfigurationEventVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ConfigurationEventVector_getitemcopy", "ConfigurationEvent", jarg1, jarg2); }
  public static void ConfigurationEventVector_reserve(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ConfigurationEventVector_reserve", null, jarg1, jarg2); }
  public static void ConfigurationEventVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ConfigurationEventVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ConfigurationEventVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ConfigurationEventVector_size", null, jarg1); }
  public static string ConfigurationEvent_GetClockNDataId(HandleRef jarg1) { return MaciNative.Call<string>("ConfigurationEvent_GetClockNDataId", null, jarg1); }
  public static bool ConfigurationEvent_GetEnable(HandleRef jarg1) { return MaciNative.Call<bool>("ConfigurationEvent_GetEnable", null, jarg1); }
  public static int ConfigurationEvent_GetEventId(HandleRef jarg1) { return MaciNative.Call<int>("ConfigurationEvent_GetEventId", null, jarg1); }
  public static bool ConfigurationEvent_GetSendToController(HandleRef jarg1) { return MaciNative.Call<bool>("ConfigurationEvent_GetSendToController", null, jarg1); }
  public static int ConfigurationEvent_GetThriftNumericId(HandleRef jarg1) { return MaciNative.Call<int>("ConfigurationEvent_GetThriftNumericId", null, jarg1); }
  public static bool ConfigurationEvent_GetTriggerTTL0(HandleRef jarg1) { return MaciNative.Call<bool>("ConfigurationEvent_GetTriggerTTL0", null, jarg1); }
  public static bool ConfigurationEvent_GetTriggerTTL1(HandleRef jarg1) { return MaciNative.Call<bool>("ConfigurationEvent_GetTriggerTTL1", null, jarg1); }
  public static bool ConfigurationEvent_GetTriggerTTL2(HandleRef jarg1) { return MaciNative.Call<bool>("ConfigurationEvent_GetTriggerTTL2", null, jarg1); }
  public static void ConfigurationEvent_SetClockNDataId(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetClockNDataId", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetEnable(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetEnable", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetEventId(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetEventId", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetSendToController(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetSendToController", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetThriftNumericId(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetThriftNumericId", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetTriggerTTL0(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetTriggerTTL0", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetTriggerTTL1(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetTriggerTTL1", null, jarg1, jarg2); }
  public static void ConfigurationEvent_SetTriggerTTL2(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("ConfigurationEvent_SetTriggerTTL2", null, jarg1, jarg2); }
  public static void ContactlessDesfireKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessDesfireKeyVector_Add", null, jarg1, jarg2); }
  public static void ContactlessDesfireKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessDesfireKeyVector_Clear", null, jarg1); }
  public static IntPtr ContactlessDesfireKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessDesfireKeyVector_getitem", "ContactlessDesfireKey", jarg1, jarg2); }
  public static IntPtr ContactlessDesfireKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessDesfireKeyVector_getitemcopy", "ContactlessDesfireKey", jarg1, jarg2); }
  public static void ContactlessDesfireKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ContactlessDesfireKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessDesfireKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessDesfireKeyVector_size", null, jarg1); }
  public static int ContactlessDesfireKey_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("ContactlessDesfireKey_GetCipherAlgo", null, jarg1); }
  public static uint ContactlessDesfireKey_GetKeyId(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessDesfireKey_GetKeyId", null, jarg1); }
  public static IntPtr ContactlessDesfireKey_GetKeyValue(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ContactlessDesfireKey_GetKeyValue", null, jarg1); }
  public static string ContactlessDesfireKey_GetValidityEndDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessDesfireKey_GetValidityEndDate", null, jarg1); }
  public static string ContactlessDesfireKey_GetValidityStartDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessDesfireKey_GetValidityStartDate", null, jarg1); }
  public static uint ContactlessDesfireKey_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessDesfireKey_GetVersion", null, jarg1); }
  public static void ContactlessDesfireKey_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetCipherAlgo", null, jarg1, jarg2); }
  public static void ContactlessDesfireKey_SetKeyId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetKeyId", null, jarg1, jarg2); }
  public static void ContactlessDesfireKey_SetKeyValue(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetKeyValue", null, jarg1, jarg2); }
  public static void ContactlessDesfireKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void ContactlessDesfireKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static void ContactlessDesfireKey_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessDesfireKey_SetVersion", null, jarg1, jarg2); }
  public static void ContactlessIclassKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessIclassKeyVector_Add", null, jarg1, jarg2); }
  public static void ContactlessIclassKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessIclassKeyVector_Clear", null, jarg1); }
  public static IntPtr ContactlessIclassKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessIclassKeyVector_getitem", "ContactlessIclassKey", jarg1, jarg2); }
  public static IntPtr ContactlessIclassKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessIclassKeyVector_getitemcopy", "ContactlessIclassKey", jarg1, jarg2); }
  public static void ContactlessIclassKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ContactlessIclassKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessIclassKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessIclassKeyVector_size", null, jarg1); }
  public static void ContactlessIclassKey_SetKey1(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetKey1", null, jarg1, jarg2); }
  public static void ContactlessIclassKey_SetKey2(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetKey2", null, jarg1, jarg2); }
  public static void ContactlessIclassKey_SetPageIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetPageIndex", null, jarg1, jarg2); }
  public static void ContactlessIclassKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void ContactlessIclassKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static void ContactlessIclassKey_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessIclassKey_SetVersion", null, jarg1, jarg2); }
  public static void ContactlessKeysTypeVector_Add(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ContactlessKeysTypeVector_Add", null, jarg1, jarg2); }
  public static void ContactlessKeysTypeVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessKeysTypeVector_Clear", null, jarg1); }
  public static int ContactlessKeysTypeVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("ContactlessKeysTypeVector_getitem", null, jarg1, jarg2); }
  public static int ContactlessKeysTypeVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("ContactlessKeysTypeVector_getitemcopy", null, jarg1, jarg2); }
  public static void ContactlessKeysTypeVector_setitem(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("ContactlessKeysTypeVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessKeysTypeVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessKeysTypeVector_size", null, jarg1); }
  public static void ContactlessL1KeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessL1KeyVector_Add", null, jarg1, jarg2); }
  public static void ContactlessL1KeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessL1KeyVector_Clear", null, jarg1); }
  public static IntPtr ContactlessL1KeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessL1KeyVector_getitem", "ContactlessL1Key", jarg1, jarg2); }
  public static IntPtr ContactlessL1KeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessL1KeyVector_getitemcopy", "ContactlessL1Key", jarg1, jarg2); }
  public static void ContactlessL1KeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ContactlessL1KeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessL1KeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessL1KeyVector_size", null, jarg1); }
  public static IntPtr ContactlessL1Key_GetKey(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ContactlessL1Key_GetKey", "ByteVector", jarg1); }
  public static uint ContactlessL1Key_GetSectorIndex(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessL1Key_GetSectorIndex", null, jarg1); }
  public static void ContactlessL1Key_SetKey(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessL1Key_SetKey", null, jarg1, jarg2); }
  public static void ContactlessL1Key_SetSectorIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessL1Key_SetSectorIndex", null, jarg1, jarg2); }
  public static void ContactlessMifareKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessMifareKeyVector_Add", null, jarg1, jarg2); }
  public static void ContactlessMifareKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessMifareKeyVector_Clear", null, jarg1); }
  public static IntPtr ContactlessMifareKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessMifareKeyVector_getitem", "ContactlessMifareKey", jarg1, jarg2); }
  public static IntPtr ContactlessMifareKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessMifareKeyVector_getitemcopy", "ContactlessMifareKey", jarg1, jarg2); }
  public static void ContactlessMifareKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ContactlessMifareKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessMifareKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessMifareKeyVector_size", null, jarg1); }
  public static int ContactlessMifareKey_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("ContactlessMifareKey_GetCipherAlgo", null, jarg1); }
  public static IntPtr ContactlessMifareKey_GetKeyA(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ContactlessMifareKey_GetKeyA", "ByteVector", jarg1); }
  public static IntPtr ContactlessMifareKey_GetKeyB(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ContactlessMifareKey_GetKeyB", "ByteVector", jarg1); }
  public static uint ContactlessMifareKey_GetSectorNumber(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessMifareKey_GetSectorNumber", null, jarg1); }
  public static string ContactlessMifareKey_GetValidityEndDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessMifareKey_GetValidityEndDate", null, jarg1); }
  public static string ContactlessMifareKey_GetValidityStartDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessMifareKey_GetValidityStartDate", null, jarg1); }
  public static uint ContactlessMifareKey_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessMifareKey_GetVersion", null, jarg1); }
  public static void ContactlessMifareKey_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetCipherAlgo", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetKeyA(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetKeyA", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetKeyB(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetKeyB", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetSectorNumber(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetSectorNumber", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static void ContactlessMifareKey_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessMifareKey_SetVersion", null, jarg1, jarg2); }
  public static void ContactlessSeosKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessSeosKeyVector_Add", null, jarg1, jarg2); }
  public static void ContactlessSeosKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("ContactlessSeosKeyVector_Clear", null, jarg1); }
  public static IntPtr ContactlessSeosKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessSeosKeyVector_getitem", "ContactlessSeosKey", jarg1, jarg2); }
  public static IntPtr ContactlessSeosKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("ContactlessSeosKeyVector_getitemcopy", "ContactlessSeosKey", jarg1, jarg2); }
  public static void ContactlessSeosKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("ContactlessSeosKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint ContactlessSeosKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessSeosKeyVector_size", null, jarg1); }
  public static int ContactlessSeosKey_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("ContactlessSeosKey_GetCipherAlgo", null, jarg1); }
  public static uint ContactlessSeosKey_GetKeyId(HandleRef jarg1) { return MaciNative.Call<uint>("ContactlessSeosKey_GetKeyId", null, jarg1); }
  public static IntPtr ContactlessSeosKey_GetKeyValue(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ContactlessSeosKey_GetKeyValue", "ByteVector", jarg1); }
  public static string ContactlessSeosKey_GetValidityEndDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessSeosKey_GetValidityEndDate", null, jarg1); }
  public static string ContactlessSeosKey_GetValidityStartDate(HandleRef jarg1) { return MaciNative.Call<string>("ContactlessSeosKey_GetValidityStartDate", null, jarg1); }
  public static void ContactlessSeosKey_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ContactlessSeosKey_SetCipherAlgo", null, jarg1, jarg2); }
  public static void ContactlessSeosKey_SetKeyId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("ContactlessSeosKey_SetKeyId", null, jarg1, jarg2); }
  public static void ContactlessSeosKey_SetKeyValue(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ContactlessSeosKey_SetKeyValue", null, jarg1, jarg2); }
  public static void ContactlessSeosKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessSeosKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void ContactlessSeosKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ContactlessSeosKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static int Criteria_GetAccessLineOffset(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetAccessLineOffset", null, jarg1); }
  public static int Criteria_GetAccessNbLine(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetAccessNbLine", null, jarg1); }
  public static int Criteria_GetActionStatus(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetActionStatus", null, jarg1); }
  public static string Criteria_GetDateFrom(HandleRef jarg1) { return MaciNative.Call<string>("Criteria_GetDateFrom", null, jarg1); }
  public static string Criteria_GetDateTo(HandleRef jarg1) { return MaciNative.Call<string>("Criteria_GetDateTo", null, jarg1); }
  public static int Criteria_GetDbLineOffset(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetDbLineOffset", null, jarg1); }
  public static int Criteria_GetDbNbLine(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetDbNbLine", null, jarg1); }
  public static IntPtr Criteria_GetDbPattern(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Criteria_GetDbPattern", "ByteVector", jarg1); }
  public static ulong Criteria_GetEndUniqueId(HandleRef jarg1) { return MaciNative.Call<ulong>("Criteria_GetEndUniqueId", null, jarg1); }
  public static int Criteria_GetFilter(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetFilter", null, jarg1); }
  public static int Criteria_GetLogAction(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetLogAction", null, jarg1); }
  public static int Criteria_GetLogLineOffset(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetLogLineOffset", null, jarg1); }
  public static int Criteria_GetLogNbLine(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetLogNbLine", null, jarg1); }
  public static bool Criteria_GetPhotoStatus(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_GetPhotoStatus", null, jarg1); }
  public static int Criteria_GetReadStatus(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetReadStatus", null, jarg1); }
  public static ulong Criteria_GetStartUniqueId(HandleRef jarg1) { return MaciNative.Call<ulong>("Criteria_GetStartUniqueId", null, jarg1); }
  public static int Criteria_GetThriftNumericAction(HandleRef jarg1) { return MaciNative.Call<int>("Criteria_GetThriftNumericAction", null, jarg1); }
  public static string Criteria_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Criteria_GetUserId", null, jarg1); }
  public static bool Criteria_IsAccessLineOffsetSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsAccessLineOffsetSet", null, jarg1); }
  public static bool Criteria_IsAccessNbLineSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsAccessNbLineSet", null, jarg1); }
  public static bool Criteria_IsActionStatusSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsActionStatusSet", null, jarg1); }
  public static bool Criteria_IsDateFromSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsDateFromSet", null, jarg1); }
  public static bool Criteria_IsDateToSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsDateToSet", null, jarg1); }
  public static bool Criteria_IsDbLineOffsetSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsDbLineOffsetSet", null, jarg1); }
  public static bool Criteria_IsDbNbLineSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsDbNbLineSet", null, jarg1); }
  public static bool Criteria_IsDbPatternSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsDbPatternSet", null, jarg1); }
  public static bool Criteria_IsEndUniqueIdSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsEndUniqueIdSet", null, jarg1); }
  public static bool Criteria_IsFilterSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsFilterSet", null, jarg1); }
  public static bool Criteria_IsLogActionSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsLogActionSet", null, jarg1); }
  public static bool Criteria_IsLogLineOffsetSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsLogLineOffsetSet", null, jarg1); }
  public static bool Criteria_IsLogNbLineSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsLogNbLineSet", null, jarg1); }
  public static bool Criteria_IsPhotoStatusSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsPhotoStatusSet", null, jarg1); }
  public static bool Criteria_IsReadStatusSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsReadStatusSet", null, jarg1); }
  public static bool Criteria_IsStartUniqueIdSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsStartUniqueIdSet", null, jarg1); }
  public static bool Criteria_IsUserIdSet(HandleRef jarg1) { return MaciNative.Call<bool>("Criteria_IsUserIdSet", null, jarg1); }
  public static void Criteria_SetAccessLineOffset(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetAccessLineOffset", null, jarg1, jarg2); }
  public static void Criteria_SetAccessNbLine(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetAccessNbLine", null, jarg1, jarg2); }
  public static void Criteria_SetActionStatus(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetActionStatus", null, jarg1, jarg2); }
  public static void Criteria_SetDateFrom(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Criteria_SetDateFrom", null, jarg1, jarg2); }
  public static void Criteria_SetDateTo(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Criteria_SetDateTo", null, jarg1, jarg2); }
  public static void Criteria_SetDbLineOffset(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetDbLineOffset", null, jarg1, jarg2); }
  public static void Criteria_SetDbNbLine(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetDbNbLine", null, jarg1, jarg2); }
  public static void Criteria_SetDbPattern(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Criteria_SetDbPattern", null, jarg1, jarg2); }
  public static void Criteria_SetEndUniqueId(HandleRef jarg1, ulong jarg2) { MaciNative.Call<object>("Criteria_SetEndUniqueId", null, jarg1, jarg2); }
  public static void Criteria_SetFilter(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetFilter", null, jarg1, jarg2); }
  public static void Criteria_SetLogAction(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetLogAction", null, jarg1, jarg2); }
  public static void Criteria_SetLogLineOffset(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetLogLineOffset", null, jarg1, jarg2); }
  public static void Criteria_SetLogNbLine(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetLogNbLine", null, jarg1, jarg2); }
  public static void Criteria_SetPhotoStatus(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Criteria_SetPhotoStatus", null, jarg1, jarg2); }
  public static void Criteria_SetReadStatus(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetReadStatus", null, jarg1, jarg2); }
  public static void Criteria_SetStartUniqueId(HandleRef jarg1, ulong jarg2) { MaciNative.Call<object>("Criteria_SetStartUniqueId", null, jarg1, jarg2); }
  public static void Criteria_SetThriftNumericAction(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Criteria_SetThriftNumericAction", null, jarg1, jarg2); }
  public static void Criteria_SetUserId(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Criteria_SetUserId", null, jarg1, jarg2); }
  public static uint CryptoObject_GetActivationDate(HandleRef jarg1) { return MaciNative.Call<uint>("CryptoObject_GetActivationDate", null, jarg1); }
  public static IntPtr CryptoObject_GetAdditionalData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("CryptoObject_GetAdditionalData", "ByteVector", jarg1); }
  public static IntPtr CryptoObject_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("CryptoObject_GetData", "ByteVector", jarg1); }
  public static uint CryptoObject_GetIdentifier(HandleRef jarg1) { return MaciNative.Call<uint>("CryptoObject_GetIdentifier", null, jarg1); }
  public static string CryptoObject_GetName(HandleRef jarg1) { return MaciNative.Call<string>("CryptoObject_GetName", null, jarg1); }
  public static int CryptoObject_GetObjectType(HandleRef jarg1) { return MaciNative.Call<int>("CryptoObject_GetObjectType", null, jarg1); }
  public static uint CryptoObject_GetValidityDuration(HandleRef jarg1) { return MaciNative.Call<uint>("CryptoObject_GetValidityDuration", null, jarg1); }
  public static uint CryptoObject_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("CryptoObject_GetVersion", null, jarg1); }
  public static bool CryptoObject_HasExecuteAccessRight(HandleRef jarg1) { return MaciNative.Call<bool>("CryptoObject_HasExecuteAccessRight", null, jarg1); }
  public static bool CryptoObject_HasReadAccessRight(HandleRef jarg1) { return MaciNative.Call<bool>("CryptoObject_HasReadAccessRight", null, jarg1); }
  public static bool CryptoObject_HasWriteAccessRight(HandleRef jarg1) { return MaciNative.Call<bool>("CryptoObject_HasWriteAccessRight", null, jarg1); }
  public static void CryptoObject_SetActivationDate(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CryptoObject_SetActivationDate", null, jarg1, jarg2); }
  public static void CryptoObject_SetAdditionalData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("CryptoObject_SetAdditionalData", null, jarg1, jarg2); }
  public static void CryptoObject_SetData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("CryptoObject_SetData", null, jarg1, jarg2); }
  public static void CryptoObject_SetExecuteAccessRight(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("CryptoObject_SetExecuteAccessRight", null, jarg1, jarg2); }
  public static void CryptoObject_SetIdentifier(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CryptoObject_SetIdentifier", null, jarg1, jarg2); }
  public static void CryptoObject_SetName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("CryptoObject_SetName", null, jarg1, jarg2); }
  public static void CryptoObject_SetObjectType(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CryptoObject_SetObjectType", null, jarg1, jarg2); }
  public static void CryptoObject_SetReadAccessRight(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("CryptoObject_SetReadAccessRight", null, jarg1, jarg2); }
  public static void CryptoObject_SetValidityDuration(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CryptoObject_SetValidityDuration", null, jarg1, jarg2); }
  public static void CryptoObject_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CryptoObject_SetVersion", null, jarg1, jarg2); }
  public static void CryptoObject_SetWriteAccessRight(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("CryptoObject_SetWriteAccessRight", null, jarg1, jarg2); }
  public static void CryptoObject_reset(HandleRef jarg1) { MaciNative.Call<object>("CryptoObject_reset", null, jarg1); }
  public static int CustomTimeZoneSettings_GetDaylightEndDayInWeek(HandleRef jarg1) { return MaciNative.Call<int>("CustomTimeZoneSettings_GetDaylightEndDayInWeek", null, jarg1); }
  public static uint CustomTimeZoneSettings_GetDaylightEndHourOfDay(HandleRef jarg1) { return MaciNative.Call<uint>("CustomTimeZoneSettings_GetDaylightEndHourOfDay", null, jarg1); }
  public static int CustomTimeZoneSettings_GetDaylightEndMonth(HandleRef jarg1) { return MaciNative.Call<int>("CustomTimeZoneSettings_GetDaylightEndMonth", null, jarg1); }
  public static uint CustomTimeZoneSettings_GetDaylightEndWeekInMonth(HandleRef jarg1) { return MaciNative.Call<uint>("CustomTimeZoneSettings_GetDaylightEndWeekInMonth", null, jarg1); }
  public static int CustomTimeZoneSettings_GetDaylightStartDayInWeek(HandleRef jarg1) { return MaciNative.Call<int>("CustomTimeZoneSettings_GetDaylightStartDayInWeek", null, jarg1); }
  public static uint CustomTimeZoneSettings_GetDaylightStartHourOfDay(HandleRef jarg1) { return MaciNative.Call<uint>("CustomTimeZoneSettings_GetDaylightStartHourOfDay", null, jarg1); }
  public static int CustomTimeZoneSettings_GetDaylightStartMonth(HandleRef jarg1) { return MaciNative.Call<int>("CustomTimeZoneSettings_GetDaylightStartMonth", null, jarg1); }
  public static uint CustomTimeZoneSettings_GetDaylightStartWeekInMonth(HandleRef jarg1) { return MaciNative.Call<uint>("CustomTimeZoneSettings_GetDaylightStartWeekInMonth", null, jarg1); }
  public static bool CustomTimeZoneSettings_GetObserveDaylightSavingTime(HandleRef jarg1) { return MaciNative.Call<bool>("CustomTimeZoneSettings_GetObserveDaylightSavingTime", null, jarg1); }
  public static int CustomTimeZoneSettings_GetUtcOffsetInQuarter(HandleRef jarg1) { return MaciNative.Call<int>("CustomTimeZoneSettings_GetUtcOffsetInQuarter", null, jarg1); }
  public static IntPtr CustomTimeZoneSettings_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("CustomTimeZoneSettings_SWIGSmartPtrUpcast", null, jarg1); }
  public static void CustomTimeZoneSettings_SetDaylightEndDayInWeek(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightEndDayInWeek", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightEndHourOfDay(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightEndHourOfDay", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightEndMonth(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightEndMonth", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightEndWeekInMonth(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightEndWeekInMonth", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightStartDayInWeek(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightStartDayInWeek", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightStartHourOfDay(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightStartHourOfDay", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightStartMonth(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightStartMonth", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetDaylightStartWeekInMonth(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetDaylightStartWeekInMonth", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetObserveDaylightSavingTime(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetObserveDaylightSavingTime", null, jarg1, jarg2); }
  public static void CustomTimeZoneSettings_SetUtcOffsetInQuarter(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("CustomTimeZoneSettings_SetUtcOffsetInQuarter", null, jarg1, jarg2); }
  public static void DatabaseProxy_AddDynamicMessages(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DatabaseProxy_AddDynamicMessages", null, jarg1, jarg2); }
  public static IntPtr DatabaseProxy_AddUsers(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_AddUsers", "StatusSet", jarg1, jarg2); }
  public static void DatabaseProxy_CreateDatabase(HandleRef jarg1, HandleRef jarg2, uint jarg3) { MaciNative.Call<object>("DatabaseProxy_CreateDatabase", null, jarg1, jarg2, jarg3); }
  public static void DatabaseProxy_DestroyDatabase(HandleRef jarg1) { MaciNative.Call<object>("DatabaseProxy_DestroyDatabase", null, jarg1); }
  public static void DatabaseProxy_EraseDatabase(HandleRef jarg1) { MaciNative.Call<object>("DatabaseProxy_EraseDatabase", null, jarg1); }
  public static IntPtr DatabaseProxy_FindRecord(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4) { return MaciNative.Call<IntPtr>("DatabaseProxy_FindRecord", "Record", jarg1, jarg2, jarg3, jarg4); }
  public static uint DatabaseProxy_GetDatabaseId(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetDatabaseId", null, jarg1); }
  public static uint DatabaseProxy_GetFieldCount(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetFieldCount", null, jarg1); }
  public static IntPtr DatabaseProxy_GetFormat(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DatabaseProxy_GetFormat", "DatabaseFormat", jarg1); }
  public static uint DatabaseProxy_GetFreeRecords(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetFreeRecords", null, jarg1); }
  public static uint DatabaseProxy_GetMaxBioDataCount(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetMaxBioDataCount", null, jarg1); }
  public static uint DatabaseProxy_GetMaxRecords(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetMaxRecords", null, jarg1); }
  public static string DatabaseProxy_GetTimestamp(HandleRef jarg1) { return MaciNative.Call<string>("DatabaseProxy_GetTimestamp", null, jarg1); }
  public static uint DatabaseProxy_GetUsedRecords(HandleRef jarg1) { return MaciNative.Call<uint>("DatabaseProxy_GetUsedRecords", null, jarg1); }
  public static IntPtr DatabaseProxy_GetUsersDetailedStatus(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DatabaseProxy_GetUsersDetailedStatus", null, jarg1); }
  public static bool DatabaseProxy_IsValid(HandleRef jarg1) { return MaciNative.Call<bool>("DatabaseProxy_IsValid", null, jarg1); }
  public static void DatabaseProxy_RemoveDynamicMessages(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DatabaseProxy_RemoveDynamicMessages", null, jarg1, jarg2); }
  public static IntPtr DatabaseProxy_RemoveUsers(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_RemoveUsers", "StatusSet", jarg1, jarg2); }
  public static IntPtr DatabaseProxy_RetrieveAllPublicFields(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrieveAllPublicFields", "RecordSet", jarg1, jarg2); }
  public static IntPtr DatabaseProxy_RetrieveDynamicMessages(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrieveDynamicMessages", "DynamicMessageVector", jarg1, jarg2); }
  public static IntPtr DatabaseProxy_RetrievePublicFieldByUserId(HandleRef jarg1, string jarg2, uint jarg3) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrievePublicFieldByUserId", "ByteVector", jarg1, jarg2, jarg3); }
  public static IntPtr DatabaseProxy_RetrievePublicFieldByUserIndex(HandleRef jarg1, uint jarg2, uint jarg3) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrievePublicFieldByUserIndex", "ByteVector", jarg1, jarg2, jarg3); }
  public static IntPtr DatabaseProxy_RetrieveRecordIdsWithDynamicMessage(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrieveRecordIdsWithDynamicMessage", "StringVector", jarg1); }
  public static IntPtr DatabaseProxy_RetrieveUsers(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_RetrieveUsers", "StatusSet", jarg1, jarg2); }
  public static IntPtr DatabaseProxy_UpdatePublicFields(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_UpdatePublicFields", "StatusSet", jarg1, jarg2); }
  public static IntPtr DatabaseProxy_UpdateTerminal(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("DatabaseProxy_UpdateTerminal", "StatusSet", jarg1, jarg2); }
  public static int DateTimeSettings_GetDateDisplayFormat(HandleRef jarg1) { return MaciNative.Call<int>("DateTimeSettings_GetDateDisplayFormat", null, jarg1); }
  public static string DateTimeSettings_GetDateTime(HandleRef jarg1) { return MaciNative.Call<string>("DateTimeSettings_GetDateTime", null, jarg1); }
  public static int DateTimeSettings_GetHourDisplayFormat(HandleRef jarg1) { return MaciNative.Call<int>("DateTimeSettings_GetHourDisplayFormat", null, jarg1); }
  public static int DateTimeSettings_GetTimeDisplayFormat(HandleRef jarg1) { return MaciNative.Call<int>("DateTimeSettings_GetTimeDisplayFormat", null, jarg1); }
  public static IntPtr DateTimeSettings_GetTimeZone(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DateTimeSettings_GetTimeZone", null, jarg1); }
  public static void DateTimeSettings_SetDateDisplayFormat(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DateTimeSettings_SetDateDisplayFormat", null, jarg1, jarg2); }
  public static void DateTimeSettings_SetDateTime(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("DateTimeSettings_SetDateTime", null, jarg1, jarg2); }
  public static void DateTimeSettings_SetHourDisplayFormat(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DateTimeSettings_SetHourDisplayFormat", null, jarg1, jarg2); }
  public static void DateTimeSettings_SetTimeDisplayFormat(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DateTimeSettings_SetTimeDisplayFormat", null, jarg1, jarg2); }
  public static void DateTimeSettings_SetTimeZone(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DateTimeSettings_SetTimeZone", null, jarg1, jarg2); }
  public static uint DesfireAccessKeysMap_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<uint>("DesfireAccessKeysMap_getitem", null, jarg1, jarg2); }
  public static int DesfireAccessKeysMap_getkey(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("DesfireAccessKeysMap_getkey", null, jarg1, jarg2); }
  public static int DesfireAccessKeysMap_size(HandleRef jarg1) { return MaciNative.Call<int>("DesfireAccessKeysMap_size", null, jarg1); }
  public static void DesfireApplicationVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireApplicationVector_Add", null, jarg1, jarg2); }
  public static void DesfireApplicationVector_AddRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireApplicationVector_AddRange", null, jarg1, jarg2); }
  public static void DesfireApplicationVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("DesfireApplicationVector_Clear", null, jarg1); }
  public static IntPtr DesfireApplicationVector_GetRange(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("DesfireApplicationVector_GetRange", null, jarg1, jarg2, jarg3); }
  public static void DesfireApplicationVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DesfireApplicationVector_Insert", null, jarg1, jarg2, jarg3); }
  public static void DesfireApplicationVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DesfireApplicationVector_InsertRange", null, jarg1, jarg2, jarg3); }
  public static void DesfireApplicationVector_RemoveAt(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireApplicationVector_RemoveAt", null, jarg1, jarg2); }
  public static void DesfireApplicationVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("DesfireApplicationVector_RemoveRange", null, jarg1, jarg2, jarg3); }
  public static IntPtr DesfireApplicationVector_Repeat(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DesfireApplicationVector_Repeat", null, jarg1, jarg2); }
  public static void DesfireApplicationVector_Reverse__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("DesfireApplicationVector_Reverse__SWIG_0", null, jarg1); }
  public static void DesfireApplicationVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("DesfireApplicationVector_Reverse__SWIG_1", null, jarg1, jarg2, jarg3); }
  public static void DesfireApplicationVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DesfireApplicationVector_SetRange", null, jarg1, jarg2, jarg3); }
  public static uint DesfireApplicationVector_capacity(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireApplicationVector_capacity", null, jarg1); }
  public static IntPtr DesfireApplicationVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DesfireApplicationVector_getitem", "DesfireApplication", jarg1, jarg2); }
  public static IntPtr DesfireApplicationVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DesfireApplicationVector_getitemcopy", "DesfireApplication", jarg1, jarg2); }
  public static void DesfireApplicationVector_reserve(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireApplicationVector_reserve", null, jarg1, jarg2); }
  public static void DesfireApplicationVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DesfireApplicationVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint DesfireApplicationVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireApplicationVector_size", null, jarg1); }
  public static void DesfireApplication_AddAccessKey(HandleRef jarg1, int jarg2, uint jarg3) { MaciNative.Call<object>("DesfireApplication_AddAccessKey", null, jarg1, jarg2, jarg3); }
  public static void DesfireApplication_AddFile(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireApplication_AddFile", null, jarg1, jarg2); }
  public static IntPtr DesfireApplication_GetAccessKeys(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DesfireApplication_GetAccessKeys", "DesfireAccessKeysMap", jarg1); }
  public static uint DesfireApplication_GetApplicationId(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireApplication_GetApplicationId", null, jarg1); }
  public static uint DesfireApplication_GetApplicationKeySettings(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireApplication_GetApplicationKeySettings", null, jarg1); }
  public static int DesfireApplication_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("DesfireApplication_GetCipherAlgo", null, jarg1); }
  public static int DesfireApplication_GetDiversifyAlgo(HandleRef jarg1) { return MaciNative.Call<int>("DesfireApplication_GetDiversifyAlgo", null, jarg1); }
  public static IntPtr DesfireApplication_GetFiles(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DesfireApplication_GetFiles", "DesfireFileVector", jarg1); }
  public static void DesfireApplication_SetApplicationId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireApplication_SetApplicationId", null, jarg1, jarg2); }
  public static void DesfireApplication_SetApplicationKeySettings(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireApplication_SetApplicationKeySettings", null, jarg1, jarg2); }
  public static void DesfireApplication_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireApplication_SetCipherAlgo", null, jarg1, jarg2); }
  public static void DesfireApplication_SetDiversifyAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireApplication_SetDiversifyAlgo", null, jarg1, jarg2); }
  public static void DesfireFileVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireFileVector_Add", null, jarg1, jarg2); }
  public static void DesfireFileVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("DesfireFileVector_Clear", null, jarg1); }
  public static IntPtr DesfireFileVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DesfireFileVector_getitem", "DesfireFile", jarg1, jarg2); }
  public static IntPtr DesfireFileVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DesfireFileVector_getitemcopy", "DesfireFile", jarg1, jarg2); }
  public static void DesfireFileVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DesfireFileVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint DesfireFileVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireFileVector_size", null, jarg1); }
  public static int DesfireFile_GetAccessRights(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("DesfireFile_GetAccessRights", null, jarg1, jarg2); }
  public static int DesfireFile_GetCommunicationSettings(HandleRef jarg1) { return MaciNative.Call<int>("DesfireFile_GetCommunicationSettings", null, jarg1); }
  public static IntPtr DesfireFile_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DesfireFile_GetData", "ByteVector", jarg1); }
  public static uint DesfireFile_GetIdentifier(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireFile_GetIdentifier", null, jarg1); }
  public static void DesfireFile_SetAccessRights(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("DesfireFile_SetAccessRights", null, jarg1, jarg2, jarg3); }
  public static void DesfireFile_SetCommunicationSettings(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireFile_SetCommunicationSettings", null, jarg1, jarg2); }
  public static void DesfireFile_SetData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireFile_SetData", null, jarg1, jarg2); }
  public static void DesfireFile_SetIdentifier(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireFile_SetIdentifier", null, jarg1, jarg2); }
  public static void DesfireProfile_AddApplication(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DesfireProfile_AddApplication", null, jarg1, jarg2); }
  public static IntPtr DesfireProfile_GetApplications(HandleRef jarg1) { return MaciNative.Call<IntPtr>("DesfireProfile_GetApplications", "DesfireApplicationVector", jarg1); }
  public static uint DesfireProfile_GetCardKeySettings(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireProfile_GetCardKeySettings", null, jarg1); }
  public static uint DesfireProfile_GetCardMasterKeyId(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireProfile_GetCardMasterKeyId", null, jarg1); }
  public static int DesfireProfile_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("DesfireProfile_GetCipherAlgo", null, jarg1); }
  public static int DesfireProfile_GetDiversifyAlgo(HandleRef jarg1) { return MaciNative.Call<int>("DesfireProfile_GetDiversifyAlgo", null, jarg1); }
  public static uint DesfireProfile_GetSpecialParameters(HandleRef jarg1) { return MaciNative.Call<uint>("DesfireProfile_GetSpecialParameters", null, jarg1); }
  public static IntPtr DesfireProfile_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("DesfireProfile_SWIGSmartPtrUpcast", null, jarg1); }
  public static void DesfireProfile_SetCardKeySettings(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireProfile_SetCardKeySettings", null, jarg1, jarg2); }
  public static void DesfireProfile_SetCardMasterKeyId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireProfile_SetCardMasterKeyId", null, jarg1, jarg2); }
  public static void DesfireProfile_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireProfile_SetCipherAlgo", null, jarg1, jarg2); }
  public static void DesfireProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DesfireProfile_SetDiversifyAlgo", null, jarg1, jarg2); }
  public static void DesfireProfile_SetSpecialParameters(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DesfireProfile_SetSpecialParameters", null, jarg1, jarg2); }
  public static int DisplayConfigOptional_GetDisplayState(HandleRef jarg1) { return MaciNative.Call<int>("DisplayConfigOptional_GetDisplayState", null, jarg1); }
  public static uint DisplayConfigOptional_GetDisplayTimeout(HandleRef jarg1) { return MaciNative.Call<uint>("DisplayConfigOptional_GetDisplayTimeout", null, jarg1); }
  public static bool DisplayConfigOptional_IsDisplayStateSet(HandleRef jarg1) { return MaciNative.Call<bool>("DisplayConfigOptional_IsDisplayStateSet", null, jarg1); }
  public static bool DisplayConfigOptional_IsMessageTimeoutSet(HandleRef jarg1) { return MaciNative.Call<bool>("DisplayConfigOptional_IsMessageTimeoutSet", null, jarg1); }
  public static void DisplayConfigOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("DisplayConfigOptional_Reset", null, jarg1); }
  public static void DisplayConfigOptional_SetDisplayState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DisplayConfigOptional_SetDisplayState", null, jarg1, jarg2); }
  public static void DisplayConfigOptional_SetDisplayTimeout(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DisplayConfigOptional_SetDisplayTimeout", null, jarg1, jarg2); }
  public static uint DisplayTextOptional_GetBackgroundColor(HandleRef jarg1) { return MaciNative.Call<uint>("DisplayTextOptional_GetBackgroundColor", null, jarg1); }
  public static uint DisplayTextOptional_GetFontSize(HandleRef jarg1) { return MaciNative.Call<uint>("DisplayTextOptional_GetFontSize", null, jarg1); }
  public static uint DisplayTextOptional_GetTextColor(HandleRef jarg1) { return MaciNative.Call<uint>("DisplayTextOptional_GetTextColor", null, jarg1); }
  public static bool DisplayTextOptional_IsBackgroundColorSet(HandleRef jarg1) { return MaciNative.Call<bool>("DisplayTextOptional_IsBackgroundColorSet", null, jarg1); }
  public static bool DisplayTextOptional_IsFontSizeSet(HandleRef jarg1) { return MaciNative.Call<bool>("DisplayTextOptional_IsFontSizeSet", null, jarg1); }
  public static bool DisplayTextOptional_IsTextColorSet(HandleRef jarg1) { return MaciNative.Call<bool>("DisplayTextOptional_IsTextColorSet", null, jarg1); }
  public static void DisplayTextOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("DisplayTextOptional_Reset", null, jarg1); }
  public static void DisplayTextOptional_SetBackgroundColor(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DisplayTextOptional_SetBackgroundColor", null, jarg1, jarg2); }
  public static void DisplayTextOptional_SetFontSize(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DisplayTextOptional_SetFontSize", null, jarg1, jarg2); }
  public static void DisplayTextOptional_SetTextColor(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("DisplayTextOptional_SetTextColor", null, jarg1, jarg2); }
  public static int DistantSessionOptional_GetSessionMessage(HandleRef jarg1) { return MaciNative.Call<int>("DistantSessionOptional_GetSessionMessage", null, jarg1); }
  public static bool DistantSessionOptional_IsSessionMessageSet(HandleRef jarg1) { return MaciNative.Call<bool>("DistantSessionOptional_IsSessionMessageSet", null, jarg1); }
  public static void DistantSessionOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("DistantSessionOptional_Reset", null, jarg1); }
  public static void DistantSessionOptional_SetSessionMessage(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DistantSessionOptional_SetSessionMessage", null, jarg1, jarg2); }
  public static int DistantSessionStatus_GetCurrentDistantSessionState(HandleRef jarg1) { return MaciNative.Call<int>("DistantSessionStatus_GetCurrentDistantSessionState", null, jarg1); }
  public static int DistantSessionStatus_GetPreviousDistantSessionState(HandleRef jarg1) { return MaciNative.Call<int>("DistantSessionStatus_GetPreviousDistantSessionState", null, jarg1); }
  public static void DistantSessionStatus_SetCurrentDistantSessionState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DistantSessionStatus_SetCurrentDistantSessionState", null, jarg1, jarg2); }
  public static void DistantSessionStatus_SetPreviousDistantSessionState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("DistantSessionStatus_SetPreviousDistantSessionState", null, jarg1, jarg2); }
  public static void DynamicMessageVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("DynamicMessageVector_Add", null, jarg1, jarg2); }
  public static void DynamicMessageVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("DynamicMessageVector_Clear", null, jarg1); }
  public static IntPtr DynamicMessageVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DynamicMessageVector_getitem", "DynamicMessage", jarg1, jarg2); }
  public static IntPtr DynamicMessageVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("DynamicMessageVector_getitemcopy", "DynamicMessage", jarg1, jarg2); }
  public static void DynamicMessageVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("DynamicMessageVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint DynamicMessageVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("DynamicMessageVector_size", null, jarg1); }
  public static void Encoder_EraseCard(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Encoder_EraseCard", null, jarg1, jarg2); }
  public static void Encoder_ProcessSpecialCard(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Encoder_ProcessSpecialCard", null, jarg1, jarg2); }
  public static IntPtr Encoder_ReadCard(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Encoder_ReadCard", "CardProfile", jarg1, jarg2); }
  public static IntPtr Encoder_RetrieveCardInformation(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Encoder_RetrieveCardInformation", "CardInformation", jarg1); }
  public static void Encoder_WriteCard(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Encoder_WriteCard", null, jarg1, jarg2); }
  public static void FactoryResetSettingsVector_Add(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("FactoryResetSettingsVector_Add", null, jarg1, jarg2); }
  public static void FactoryResetSettingsVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("FactoryResetSettingsVector_Clear", null, jarg1); }
  public static int FactoryResetSettingsVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("FactoryResetSettingsVector_getitem", null, jarg1, jarg2); }
  public static int FactoryResetSettingsVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("FactoryResetSettingsVector_getitemcopy", null, jarg1, jarg2); }
  public static void FactoryResetSettingsVector_setitem(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("FactoryResetSettingsVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint FactoryResetSettingsVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("FactoryResetSettingsVector_size", null, jarg1); }
  public static void FactoryTlsConnectionParameters_EnableHostNameVerification(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("FactoryTlsConnectionParameters_EnableHostNameVerification", null, jarg1, jarg2); }
  public static bool FactoryTlsConnectionParameters_IsHostNameVerificationEnabled(HandleRef jarg1) { return MaciNative.Call<bool>("FactoryTlsConnectionParameters_IsHostNameVerificationEnabled", null, jarg1); }
  public static IntPtr FactoryTlsConnectionParameters_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("FactoryTlsConnectionParameters_SWIGUpcast", null, jarg1); }
  public static void FileDetailsPtrVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("FileDetailsPtrVector_Add", null, jarg1, jarg2); }
  public static void FileDetailsPtrVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("FileDetailsPtrVector_Clear", null, jarg1); }
  public static IntPtr FileDetailsPtrVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("FileDetailsPtrVector_getitem", null, jarg1, jarg2); }
  public static IntPtr FileDetailsPtrVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("FileDetailsPtrVector_getitemcopy", null, jarg1, jarg2); }
  public static void FileDetailsPtrVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("FileDetailsPtrVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint FileDetailsPtrVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("FileDetailsPtrVector_size", null, jarg1); }
  public static IntPtr FileDetails_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("FileDetails_GetData", "ByteVector", jarg1); }
  public static int FileDetails_GetFileDetailsType(HandleRef jarg1) { return MaciNative.Call<int>("FileDetails_GetFileDetailsType", null, jarg1); }
  public static int FileDetails_GetFileType(HandleRef jarg1) { return MaciNative.Call<int>("FileDetails_GetFileType", null, jarg1); }
  public static string FileDetails_GetName(HandleRef jarg1) { return MaciNative.Call<string>("FileDetails_GetName", null, jarg1); }
  public static void FileDetails_SetData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("FileDetails_SetData", null, jarg1, jarg2); }
  public static void FileDetails_SetFileType(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("FileDetails_SetFileType", null, jarg1, jarg2); }
  public static void FileDetails_SetName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("FileDetails_SetName", null, jarg1, jarg2); }
  public static int FingerImageMessage_FingerId_get(HandleRef jarg1) { return MaciNative.Call<int>("FingerImageMessage_FingerId_get", null, jarg1); }
  public static IntPtr FingerImageMessage_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("FingerImageMessage_SWIGUpcast", null, jarg1); }
  public static void HolidayScheduleVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("HolidayScheduleVector_Add", null, jarg1, jarg2); }
  public static void HolidayScheduleVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("HolidayScheduleVector_Clear", null, jarg1); }
  public static IntPtr HolidayScheduleVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("HolidayScheduleVector_getitem", "HolidaySchedule", jarg1, jarg2); }
  public static IntPtr HolidayScheduleVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("HolidayScheduleVector_getitemcopy", "HolidaySchedule", jarg1, jarg2); }
  public static void HolidayScheduleVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("HolidayScheduleVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint HolidayScheduleVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("HolidayScheduleVector_size", null, jarg1); }
  public static uint HolidaySchedule_GetScheduleIndex(HandleRef jarg1) { return MaciNative.Call<uint>("HolidaySchedule_GetScheduleIndex", null, jarg1); }
  public static string HolidaySchedule_GetScheduleName(HandleRef jarg1) { return MaciNative.Call<string>("HolidaySchedule_GetScheduleName", null, jarg1); }
  public static IntPtr HolidaySchedule_GetTimeRange(HandleRef jarg1) { return MaciNative.Call<IntPtr>("HolidaySchedule_GetTimeRange", "TimeRange", jarg1); }
  public static void HolidaySchedule_SetScheduleIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("HolidaySchedule_SetScheduleIndex", null, jarg1, jarg2); }
  public static void HolidaySchedule_SetScheduleName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("HolidaySchedule_SetScheduleName", null, jarg1, jarg2); }
  public static void HolidaySchedule_SetTimeRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("HolidaySchedule_SetTimeRange", null, jarg1, jarg2); }
  public static void IBiometryEventHandler_OnBiometryEvent(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IBiometryEventHandler_OnBiometryEvent", null, jarg1, jarg2); }
  public static void IBiometryEventHandler_OnBiometryEventSwigExplicitIBiometryEventHandler(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IBiometryEventHandler_OnBiometryEventSwigExplicitIBiometryEventHandler", null, jarg1, jarg2); }
  public static void IBiometryEventHandler_director_connect(HandleRef jarg1, IBiometryEventHandler.SwigDelegateIBiometryEventHandler_0 jarg2) { MaciNative.Call<object>("IBiometryEventHandler_director_connect", null, jarg1, jarg2); }
  public static void ICommitEventHandler_OnCommitEvent(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ICommitEventHandler_OnCommitEvent", null, jarg1, jarg2); }
  public static void ICommitEventHandler_OnCommitEventSwigExplicitICommitEventHandler(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ICommitEventHandler_OnCommitEventSwigExplicitICommitEventHandler", null, jarg1, jarg2); }
  public static void ICommitEventHandler_director_connect(HandleRef jarg1, ICommitEventHandler.SwigDelegateICommitEventHandler_0 jarg2) { MaciNative.Call<object>("ICommitEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IEnrollmentEventHandler_OnEnrollmentEvent(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("IEnrollmentEventHandler_OnEnrollmentEvent", null, jarg1, jarg2, jarg3); }
  public static void IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("IEnrollmentEventHandler_OnEnrollmentEventSwigExplicitIEnrollmentEventHandler", null, jarg1, jarg2, jarg3); }
  public static void IEnrollmentEventHandler_director_connect(HandleRef jarg1, IEnrollmentEventHandler.SwigDelegateIEnrollmentEventHandler_0 jarg2) { MaciNative.Call<object>("IEnrollmentEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IFingerEventHandler_OnFingerEvent(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IFingerEventHandler_OnFingerEvent", null, jarg1, jarg2); }
  public static void IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IFingerEventHandler_OnFingerEventSwigExplicitIFingerEventHandler", null, jarg1, jarg2); }
  public static void IFingerEventHandler_director_connect(HandleRef jarg1, IFingerEventHandler.SwigDelegateIFingerEventHandler_0 jarg2) { MaciNative.Call<object>("IFingerEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IImageEventHandler_OnImageEvent(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8) { MaciNative.Call<object>("IImageEventHandler_OnImageEvent", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8); }
  public static void IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5, int jarg6, int jarg7, int jarg8) { MaciNative.Call<object>("IImageEventHandler_OnImageEventSwigExplicitIImageEventHandler", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7, jarg8); }
  public static void IImageEventHandler_director_connect(HandleRef jarg1, IImageEventHandler.SwigDelegateIImageEventHandler_0 jarg2) { MaciNative.Call<object>("IImageEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IProgressEventHandler_OnProgressEvent(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IProgressEventHandler_OnProgressEvent", null, jarg1, jarg2); }
  public static void IProgressEventHandler_OnProgressEventSwigExplicitIProgressEventHandler(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IProgressEventHandler_OnProgressEventSwigExplicitIProgressEventHandler", null, jarg1, jarg2); }
  public static void IProgressEventHandler_director_connect(HandleRef jarg1, IProgressEventHandler.SwigDelegateIProgressEventHandler_0 jarg2) { MaciNative.Call<object>("IProgressEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IQualityEventHandler_OnQualityEvent(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IQualityEventHandler_OnQualityEvent", null, jarg1, jarg2); }
  public static void IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IQualityEventHandler_OnQualityEventSwigExplicitIQualityEventHandler", null, jarg1, jarg2); }
  public static void IQualityEventHandler_director_connect(HandleRef jarg1, IQualityEventHandler.SwigDelegateIQualityEventHandler_0 jarg2) { MaciNative.Call<object>("IQualityEventHandler_director_connect", null, jarg1, jarg2); }
  public static void ISystemEventHandler_OnSystemEvent(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ISystemEventHandler_OnSystemEvent", null, jarg1, jarg2); }
  public static void ISystemEventHandler_OnSystemEventSwigExplicitISystemEventHandler(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("ISystemEventHandler_OnSystemEventSwigExplicitISystemEventHandler", null, jarg1, jarg2); }
  public static void ISystemEventHandler_director_connect(HandleRef jarg1, ISystemEventHandler.SwigDelegateISystemEventHandler_0 jarg2) { MaciNative.Call<object>("ISystemEventHandler_director_connect", null, jarg1, jarg2); }
  public static void ITlsKeylogEventHandler_OnTlsKeylogEvent(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ITlsKeylogEventHandler_OnTlsKeylogEvent", null, jarg1, jarg2); }
  public static void ITlsKeylogEventHandler_OnTlsKeylogEventSwigExplicitITlsKeylogEventHandler(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ITlsKeylogEventHandler_OnTlsKeylogEventSwigExplicitITlsKeylogEventHandler", null, jarg1, jarg2); }
  public static void ITlsKeylogEventHandler_director_connect(HandleRef jarg1, ITlsKeylogEventHandler.SwigDelegateITlsKeylogEventHandler_0 jarg2) { MaciNative.Call<object>("ITlsKeylogEventHandler_director_connect", null, jarg1, jarg2); }
  public static void IUsbEventHandler_OnUsbEvent(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IUsbEventHandler_OnUsbEvent", null, jarg1, jarg2); }
  public static void IUsbEventHandler_OnUsbEventSwigExplicitIUsbEventHandler(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IUsbEventHandler_OnUsbEventSwigExplicitIUsbEventHandler", null, jarg1, jarg2); }
  public static void IUsbEventHandler_director_connect(HandleRef jarg1, IUsbEventHandler.SwigDelegateIUsbEventHandler_0 jarg2) { MaciNative.Call<object>("IUsbEventHandler_director_connect", null, jarg1, jarg2); }
  public static uint IclassProfile_GetBookLayout(HandleRef jarg1) { return MaciNative.Call<uint>("IclassProfile_GetBookLayout", null, jarg1); }
  public static uint IclassProfile_GetBookNumber(HandleRef jarg1) { return MaciNative.Call<uint>("IclassProfile_GetBookNumber", null, jarg1); }
  public static IntPtr IclassProfile_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("IclassProfile_GetData", "ByteVector", jarg1); }
  public static int IclassProfile_GetDiversifyAlgo(HandleRef jarg1) { return MaciNative.Call<int>("IclassProfile_GetDiversifyAlgo", null, jarg1); }
  public static uint IclassProfile_GetPageOffset(HandleRef jarg1) { return MaciNative.Call<uint>("IclassProfile_GetPageOffset", null, jarg1); }
  public static bool IclassProfile_IsBookLayoutSet(HandleRef jarg1) { return MaciNative.Call<bool>("IclassProfile_IsBookLayoutSet", null, jarg1); }
  public static bool IclassProfile_IsBookNumberSet(HandleRef jarg1) { return MaciNative.Call<bool>("IclassProfile_IsBookNumberSet", null, jarg1); }
  public static bool IclassProfile_IsDiversifyAlgoSet(HandleRef jarg1) { return MaciNative.Call<bool>("IclassProfile_IsDiversifyAlgoSet", null, jarg1); }
  public static bool IclassProfile_IsPageOffsetSet(HandleRef jarg1) { return MaciNative.Call<bool>("IclassProfile_IsPageOffsetSet", null, jarg1); }
  public static void IclassProfile_Reset(HandleRef jarg1) { MaciNative.Call<object>("IclassProfile_Reset", null, jarg1); }
  public static IntPtr IclassProfile_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("IclassProfile_SWIGSmartPtrUpcast", null, jarg1); }
  public static void IclassProfile_SetBookLayout(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("IclassProfile_SetBookLayout", null, jarg1, jarg2); }
  public static void IclassProfile_SetBookNumber(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("IclassProfile_SetBookNumber", null, jarg1, jarg2); }
  public static void IclassProfile_SetData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IclassProfile_SetData", null, jarg1, jarg2); }
  public static void IclassProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IclassProfile_SetDiversifyAlgo", null, jarg1, jarg2); }
  public static void IclassProfile_SetPageOffset(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("IclassProfile_SetPageOffset", null, jarg1, jarg2); }
  public static uint IdentificationResult_GetMatchingScore(HandleRef jarg1) { return MaciNative.Call<uint>("IdentificationResult_GetMatchingScore", null, jarg1); }
  public static IntPtr IdentificationResult_GetRecord(HandleRef jarg1) { return MaciNative.Call<IntPtr>("IdentificationResult_GetRecord", "Record", jarg1); }
  public static int IdentificationResult_GetStatus(HandleRef jarg1) { return MaciNative.Call<int>("IdentificationResult_GetStatus", null, jarg1); }
  public static uint IdentificationResult_GetUserDbIndex(HandleRef jarg1) { return MaciNative.Call<uint>("IdentificationResult_GetUserDbIndex", null, jarg1); }
  public static int ImageMessage_BiometryId_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_BiometryId_get", null, jarg1); }
  public static int ImageMessage_BitDepth_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_BitDepth_get", null, jarg1); }
  public static int ImageMessage_ColorSpace_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_ColorSpace_get", null, jarg1); }
  public static int ImageMessage_CompressionAlgorithm_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_CompressionAlgorithm_get", null, jarg1); }
  public static int ImageMessage_ConsolidationStatus_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_ConsolidationStatus_get", null, jarg1); }
  public static int ImageMessage_Height_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_Height_get", null, jarg1); }
  public static int ImageMessage_HorizontalResolution_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_HorizontalResolution_get", null, jarg1); }
  public static int ImageMessage_ImageCategory_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_ImageCategory_get", null, jarg1); }
  public static bool ImageMessage_IsReferenceImage(HandleRef jarg1) { return MaciNative.Call<bool>("ImageMessage_IsReferenceImage", null, jarg1); }
  public static IntPtr ImageMessage_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("ImageMessage_SWIGUpcast", null, jarg1); }
  public static int ImageMessage_VerticalResolution_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_VerticalResolution_get", null, jarg1); }
  public static int ImageMessage_Width_get(HandleRef jarg1) { return MaciNative.Call<int>("ImageMessage_Width_get", null, jarg1); }
  /// <summary>
  /// Unlike the other entry points, this one and the five after it build the managed wrapper object
  /// through MaciNative.Concrete rather than returning a pointer, passing on the pointer and the
  /// ownership flag as given.
  /// </summary>
  public static BiometryMessage InstantiateConcreteBiometryMessageObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<BiometryMessage>(jarg1, jarg2); }
  public static FileDetails InstantiateConcreteFileDetailsObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<FileDetails>(jarg1, jarg2); }
  public static LogEntry InstantiateConcreteLogEntryObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<LogEntry>(jarg1, jarg2); }
  public static LogInformation InstantiateConcreteLogInformationObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<LogInformation>(jarg1, jarg2); }
  public static TimeZoneSettings InstantiateConcreteTimeZoneSettingsObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<TimeZoneSettings>(jarg1, jarg2); }
  public static UsersDetailedStatus InstantiateConcreteUsersDetailedStatusObject(IntPtr jarg1, bool jarg2) { return MaciNative.Concrete<UsersDetailedStatus>(jarg1, jarg2); }
  public static void IpRangeVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("IpRangeVector_Add", null, jarg1, jarg2); }
  public static void IpRangeVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("IpRangeVector_Clear", null, jarg1); }
  public static IntPtr IpRangeVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("IpRangeVector_getitem", "IpRange", jarg1, jarg2); }
  public static IntPtr IpRangeVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("IpRangeVector_getitemcopy", "IpRange", jarg1, jarg2); }
  public static void IpRangeVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("IpRangeVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint IpRangeVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("IpRangeVector_size", null, jarg1); }
  public static string IpRange_GetEndIp(HandleRef jarg1) { return MaciNative.Call<string>("IpRange_GetEndIp", null, jarg1); }
  public static string IpRange_GetStartIp(HandleRef jarg1) { return MaciNative.Call<string>("IpRange_GetStartIp", null, jarg1); }
  public static void IpRange_SetEndIp(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpRange_SetEndIp", null, jarg1, jarg2); }
  public static void IpRange_SetStartIp(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpRange_SetStartIp", null, jarg1, jarg2); }
  public static string IpSettings_GetAlternateDnsAddress(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetAlternateDnsAddress", null, jarg1); }
  public static string IpSettings_GetGatewayAddress(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetGatewayAddress", null, jarg1); }
  public static string IpSettings_GetHostName(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetHostName", null, jarg1); }
  public static string IpSettings_GetIpAddress(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetIpAddress", null, jarg1); }
  public static int IpSettings_GetIpChannel(HandleRef jarg1) { return MaciNative.Call<int>("IpSettings_GetIpChannel", null, jarg1); }
  public static int IpSettings_GetIpVersion(HandleRef jarg1) { return MaciNative.Call<int>("IpSettings_GetIpVersion", null, jarg1); }
  public static bool IpSettings_GetIsDhcpMode(HandleRef jarg1) { return MaciNative.Call<bool>("IpSettings_GetIsDhcpMode", null, jarg1); }
  public static string IpSettings_GetNetMaskOrPrefixLength(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetNetMaskOrPrefixLength", null, jarg1); }
  public static string IpSettings_GetPreferredDnsAddress(HandleRef jarg1) { return MaciNative.Call<string>("IpSettings_GetPreferredDnsAddress", null, jarg1); }
  public static void IpSettings_SetAlternateDnsAddress(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetAlternateDnsAddress", null, jarg1, jarg2); }
  public static void IpSettings_SetGatewayAddress(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetGatewayAddress", null, jarg1, jarg2); }
  public static void IpSettings_SetHostName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetHostName", null, jarg1, jarg2); }
  public static void IpSettings_SetIpAddress(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetIpAddress", null, jarg1, jarg2); }
  public static void IpSettings_SetIpChannel(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IpSettings_SetIpChannel", null, jarg1, jarg2); }
  public static void IpSettings_SetIpVersion(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("IpSettings_SetIpVersion", null, jarg1, jarg2); }
  public static void IpSettings_SetIsDhcpMode(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("IpSettings_SetIsDhcpMode", null, jarg1, jarg2); }
  public static void IpSettings_SetNetMaskOrPrefixLength(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetNetMaskOrPrefixLength", null, jarg1, jarg2); }
  public static void IpSettings_SetPreferredDnsAddress(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("IpSettings_SetPreferredDnsAddress", null, jarg1, jarg2); }
  public static IntPtr Iso14443CardInformation_GetSerialNumber(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Iso14443CardInformation_GetSerialNumber", "ByteVector", jarg1); }
  public static string Iso14443CardInformation_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Iso14443CardInformation_GetUserId", null, jarg1); }
  public static IntPtr Iso14443CardInformation_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Iso14443CardInformation_SWIGSmartPtrUpcast", null, jarg1); }
  public static void JobcodeCategoryVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("JobcodeCategoryVector_Add", null, jarg1, jarg2); }
  public static void JobcodeCategoryVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("JobcodeCategoryVector_Clear", null, jarg1); }
  public static IntPtr JobcodeCategoryVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("JobcodeCategoryVector_getitem", "JobcodeCategory", jarg1, jarg2); }
  public static IntPtr JobcodeCategoryVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("JobcodeCategoryVector_getitemcopy", "JobcodeCategory", jarg1, jarg2); }
  public static void JobcodeCategoryVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("JobcodeCategoryVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint JobcodeCategoryVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("JobcodeCategoryVector_size", null, jarg1); }
  public static IntPtr JobcodeCategory_GetCodes(HandleRef jarg1) { return MaciNative.Call<IntPtr>("JobcodeCategory_GetCodes", "UnsignedIntVector", jarg1); }
  public static uint JobcodeCategory_GetId(HandleRef jarg1) { return MaciNative.Call<uint>("JobcodeCategory_GetId", null, jarg1); }
  public static string JobcodeCategory_GetTitle(HandleRef jarg1) { return MaciNative.Call<string>("JobcodeCategory_GetTitle", null, jarg1); }
  public static void JobcodeCategory_SetCodes(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("JobcodeCategory_SetCodes", null, jarg1, jarg2); }
  public static void JobcodeCategory_SetId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("JobcodeCategory_SetId", null, jarg1, jarg2); }
  public static void JobcodeCategory_SetTitle(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("JobcodeCategory_SetTitle", null, jarg1, jarg2); }
  public static void KeyManagementSystem_ChangePassphrase(HandleRef jarg1, int jarg2, string jarg3) { MaciNative.Call<object>("KeyManagementSystem_ChangePassphrase", null, jarg1, jarg2, jarg3); }
  public static void KeyManagementSystem_ChangePassword(HandleRef jarg1, uint jarg2, string jarg3, string jarg4) { MaciNative.Call<object>("KeyManagementSystem_ChangePassword", null, jarg1, jarg2, jarg3, jarg4); }
  public static bool KeyManagementSystem_CheckPassword(HandleRef jarg1, uint jarg2, string jarg3) { return MaciNative.Call<bool>("KeyManagementSystem_CheckPassword", null, jarg1, jarg2, jarg3); }
  public static void KeyManagementSystem_LoadAesKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadAesKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadDesfireKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadDesfireKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadIclassKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadIclassKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadL1Keys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadL1Keys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadMifareKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadMifareKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadRsaKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadRsaKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadSeosKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadSeosKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_LoadUsbScriptKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_LoadUsbScriptKeys", null, jarg1, jarg2); }
  public static IntPtr KeyManagementSystem_PerformCryptoOperation(HandleRef jarg1, int jarg2, int jarg3, uint jarg4, HandleRef jarg5) { return MaciNative.Call<IntPtr>("KeyManagementSystem_PerformCryptoOperation", "ByteVector", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static void KeyManagementSystem_ResetContactlessKeys(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_ResetContactlessKeys", null, jarg1, jarg2); }
  public static void KeyManagementSystem_ResetPassphrase(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("KeyManagementSystem_ResetPassphrase", null, jarg1, jarg2); }
  public static void KeyManagementSystem_ResetPassword(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("KeyManagementSystem_ResetPassword", null, jarg1, jarg2); }
  public static IntPtr KeyManagementSystem_RetrieveCryptoObject(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("KeyManagementSystem_RetrieveCryptoObject", "CryptoObject", jarg1, jarg2); }
  public static IntPtr KeyManagementSystem_SendCryptoObjects(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("KeyManagementSystem_SendCryptoObjects", "StatusSet", jarg1, jarg2); }
  public static void KeyManagementSystem_SetTerminalKey(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("KeyManagementSystem_SetTerminalKey", null, jarg1, jarg2); }
  public static string KeypadInput_GetInputText(HandleRef jarg1) { return MaciNative.Call<string>("KeypadInput_GetInputText", null, jarg1); }
  public static void KeypadInput_SetInputText(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("KeypadInput_SetInputText", null, jarg1, jarg2); }
  public static int LedConfigOptional_GetLedOffColor(HandleRef jarg1) { return MaciNative.Call<int>("LedConfigOptional_GetLedOffColor", null, jarg1); }
  public static uint LedConfigOptional_GetLedOffDurationMilliseconds(HandleRef jarg1) { return MaciNative.Call<uint>("LedConfigOptional_GetLedOffDurationMilliseconds", null, jarg1); }
  public static int LedConfigOptional_GetLedOnColor(HandleRef jarg1) { return MaciNative.Call<int>("LedConfigOptional_GetLedOnColor", null, jarg1); }
  public static uint LedConfigOptional_GetLedOnDurationMilliseconds(HandleRef jarg1) { return MaciNative.Call<uint>("LedConfigOptional_GetLedOnDurationMilliseconds", null, jarg1); }
  public static uint LedConfigOptional_GetLedTimerSeconds(HandleRef jarg1) { return MaciNative.Call<uint>("LedConfigOptional_GetLedTimerSeconds", null, jarg1); }
  public static bool LedConfigOptional_IsLedOffColorSet(HandleRef jarg1) { return MaciNative.Call<bool>("LedConfigOptional_IsLedOffColorSet", null, jarg1); }
  public static bool LedConfigOptional_IsLedOffDurationMillisecondsSet(HandleRef jarg1) { return MaciNative.Call<bool>("LedConfigOptional_IsLedOffDurationMillisecondsSet", null, jarg1); }
  public static bool LedConfigOptional_IsLedOnColorSet(HandleRef jarg1) { return MaciNative.Call<bool>("LedConfigOptional_IsLedOnColorSet", null, jarg1); }
  public static bool LedConfigOptional_IsLedOnDurationMillisecondsSet(HandleRef jarg1) { return MaciNative.Call<bool>("LedConfigOptional_IsLedOnDurationMillisecondsSet", null, jarg1); }
  public static bool LedConfigOptional_IsLedTimerSecondsSet(HandleRef jarg1) { return MaciNative.Call<bool>("LedConfigOptional_IsLedTimerSecondsSet", null, jarg1); }
  public static void LedConfigOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("LedConfigOptional_Reset", null, jarg1); }
  public static void LedConfigOptional_SetLedOffColor(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("LedConfigOptional_SetLedOffColor", null, jarg1, jarg2); }
  public static void LedConfigOptional_SetLedOffDurationMilliseconds(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("LedConfigOptional_SetLedOffDurationMilliseconds", null, jarg1, jarg2); }
  public static void LedConfigOptional_SetLedOnColor(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("LedConfigOptional_SetLedOnColor", null, jarg1, jarg2); }
  public static void LedConfigOptional_SetLedOnDurationMilliseconds(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("LedConfigOptional_SetLedOnDurationMilliseconds", null, jarg1, jarg2); }
  public static void LedConfigOptional_SetLedTimerSeconds(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("LedConfigOptional_SetLedTimerSeconds", null, jarg1, jarg2); }
  public static void LogActionVector_Add(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("LogActionVector_Add", null, jarg1, jarg2); }
  public static void LogActionVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("LogActionVector_Clear", null, jarg1); }
  public static int LogActionVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("LogActionVector_getitem", null, jarg1, jarg2); }
  public static int LogActionVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("LogActionVector_getitemcopy", null, jarg1, jarg2); }
  public static void LogActionVector_setitem(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("LogActionVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint LogActionVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("LogActionVector_size", null, jarg1); }
  public static int LogEntry_GetLogEntryType(HandleRef jarg1) { return MaciNative.Call<int>("LogEntry_GetLogEntryType", null, jarg1); }
  public static int LogInformation_GetLogInformationType(HandleRef jarg1) { return MaciNative.Call<int>("LogInformation_GetLogInformationType", null, jarg1); }
  public static IntPtr LogInterpreter_AuthenticationIterator(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogInterpreter_AuthenticationIterator", "LogIterator", jarg1); }
  public static IntPtr LogInterpreter_GetLogAsRawBinary(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogInterpreter_GetLogAsRawBinary", "ByteVectorVector", jarg1); }
  public static IntPtr LogInterpreter_IdentificationIterator(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogInterpreter_IdentificationIterator", "LogIterator", jarg1); }
  public static IntPtr LogInterpreter_Iterator(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogInterpreter_Iterator", "LogIterator", jarg1); }
  public static IntPtr LogInterpreter_SerializeAsText(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("LogInterpreter_SerializeAsText", "ByteVector", jarg1, jarg2); }
  public static IntPtr LogInterpreter_SerializeAsXml(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogInterpreter_SerializeAsXml", "ByteVector", jarg1); }
  public static bool LogIterator_HasNext(HandleRef jarg1) { return MaciNative.Call<bool>("LogIterator_HasNext", null, jarg1); }
  public static IntPtr LogIterator_Next(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogIterator_Next", null, jarg1); }
  public static void LogProxy_EraseLogLegacy(HandleRef jarg1) { MaciNative.Call<object>("LogProxy_EraseLogLegacy", null, jarg1); }
  public static void LogProxy_EraseLog__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("LogProxy_EraseLog__SWIG_0", null, jarg1); }
  public static void LogProxy_EraseLog__SWIG_1(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("LogProxy_EraseLog__SWIG_1", null, jarg1, jarg2); }
  public static IntPtr LogProxy_GetAvailableLogFields(HandleRef jarg1) { return MaciNative.Call<IntPtr>("LogProxy_GetAvailableLogFields", "StringVector", jarg1); }
  public static void LogProxy_MarkAsRead(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("LogProxy_MarkAsRead", null, jarg1, jarg2); }
  public static IntPtr LogProxy_RetrieveLogInformation(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("LogProxy_RetrieveLogInformation", null, jarg1, jarg2); }
  public static IntPtr LogProxy_RetrieveLogs(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3) { return MaciNative.Call<IntPtr>("LogProxy_RetrieveLogs", "LogInterpreter", jarg1, jarg2, jarg3); }
  public static int Ma2gAuthenticationLogEntry_GetActionType(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gAuthenticationLogEntry_GetActionType", null, jarg1); }
  public static int Ma2gAuthenticationLogEntry_GetActionTypeAttendance(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gAuthenticationLogEntry_GetActionTypeAttendance", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetBiometricDataCount(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetBiometricDataCount", null, jarg1); }
  public static string Ma2gAuthenticationLogEntry_GetDate(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gAuthenticationLogEntry_GetDate", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetDurationInSeconds(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetDurationInSeconds", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetMatchBiometricId(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetMatchBiometricId", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetMatchingThreshold(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetMatchingThreshold", null, jarg1); }
  public static int Ma2gAuthenticationLogEntry_GetPressedKey(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gAuthenticationLogEntry_GetPressedKey", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetQualityThreshold(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetQualityThreshold", null, jarg1); }
  public static int Ma2gAuthenticationLogEntry_GetResult(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gAuthenticationLogEntry_GetResult", null, jarg1); }
  public static uint Ma2gAuthenticationLogEntry_GetTimeout(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gAuthenticationLogEntry_GetTimeout", null, jarg1); }
  public static string Ma2gAuthenticationLogEntry_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gAuthenticationLogEntry_GetUserId", null, jarg1); }
  public static IntPtr Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma2gAuthenticationLogEntry_SWIGSmartPtrUpcast", null, jarg1); }
  public static int Ma2gBioEventsLogEntry_GetActionType(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gBioEventsLogEntry_GetActionType", null, jarg1); }
  public static uint Ma2gBioEventsLogEntry_GetAdminDatabase(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gBioEventsLogEntry_GetAdminDatabase", null, jarg1); }
  public static string Ma2gBioEventsLogEntry_GetAdminId(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gBioEventsLogEntry_GetAdminId", null, jarg1); }
  public static string Ma2gBioEventsLogEntry_GetDate(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gBioEventsLogEntry_GetDate", null, jarg1); }
  public static uint Ma2gBioEventsLogEntry_GetUserDatabase(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gBioEventsLogEntry_GetUserDatabase", null, jarg1); }
  public static string Ma2gBioEventsLogEntry_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gBioEventsLogEntry_GetUserId", null, jarg1); }
  public static IntPtr Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma2gBioEventsLogEntry_SWIGSmartPtrUpcast", null, jarg1); }
  public static int Ma2gIdentificationLogEntry_GetActionType(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gIdentificationLogEntry_GetActionType", null, jarg1); }
  public static int Ma2gIdentificationLogEntry_GetActionTypeAttendance(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gIdentificationLogEntry_GetActionTypeAttendance", null, jarg1); }
  public static string Ma2gIdentificationLogEntry_GetDatabaseName(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gIdentificationLogEntry_GetDatabaseName", null, jarg1); }
  public static string Ma2gIdentificationLogEntry_GetDate(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gIdentificationLogEntry_GetDate", null, jarg1); }
  public static uint Ma2gIdentificationLogEntry_GetDurationInSeconds(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gIdentificationLogEntry_GetDurationInSeconds", null, jarg1); }
  public static uint Ma2gIdentificationLogEntry_GetFlashType(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gIdentificationLogEntry_GetFlashType", null, jarg1); }
  public static uint Ma2gIdentificationLogEntry_GetPersonIndex(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gIdentificationLogEntry_GetPersonIndex", null, jarg1); }
  public static int Ma2gIdentificationLogEntry_GetPressedKey(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gIdentificationLogEntry_GetPressedKey", null, jarg1); }
  public static int Ma2gIdentificationLogEntry_GetResult(HandleRef jarg1) { return MaciNative.Call<int>("Ma2gIdentificationLogEntry_GetResult", null, jarg1); }
  public static uint Ma2gIdentificationLogEntry_GetTimeout(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gIdentificationLogEntry_GetTimeout", null, jarg1); }
  public static string Ma2gIdentificationLogEntry_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Ma2gIdentificationLogEntry_GetUserId", null, jarg1); }
  public static IntPtr Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma2gIdentificationLogEntry_SWIGSmartPtrUpcast", null, jarg1); }
  public static bool Ma2gLogInformation_GetBaseState(HandleRef jarg1) { return MaciNative.Call<bool>("Ma2gLogInformation_GetBaseState", null, jarg1); }
  public static uint Ma2gLogInformation_GetBioEventsNumberOfLines(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gLogInformation_GetBioEventsNumberOfLines", null, jarg1); }
  public static uint Ma2gLogInformation_GetCurrentLineIndex(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gLogInformation_GetCurrentLineIndex", null, jarg1); }
  public static bool Ma2gLogInformation_GetIsBioEventsLogExist(HandleRef jarg1) { return MaciNative.Call<bool>("Ma2gLogInformation_GetIsBioEventsLogExist", null, jarg1); }
  public static bool Ma2gLogInformation_GetIsLogEnabled(HandleRef jarg1) { return MaciNative.Call<bool>("Ma2gLogInformation_GetIsLogEnabled", null, jarg1); }
  public static uint Ma2gLogInformation_GetLineSize(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gLogInformation_GetLineSize", null, jarg1); }
  public static uint Ma2gLogInformation_GetMaxNumberOfLines(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gLogInformation_GetMaxNumberOfLines", null, jarg1); }
  public static uint Ma2gLogInformation_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("Ma2gLogInformation_GetVersion", null, jarg1); }
  public static IntPtr Ma2gLogInformation_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma2gLogInformation_SWIGSmartPtrUpcast", null, jarg1); }
  public static IntPtr Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma2gUsersDetailedStatus_SWIGSmartPtrUpcast", null, jarg1); }
  public static int Ma5gFileDetails_GetAction(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gFileDetails_GetAction", null, jarg1); }
  public static int Ma5gFileDetails_GetSubType(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gFileDetails_GetSubType", null, jarg1); }
  public static IntPtr Ma5gFileDetails_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma5gFileDetails_SWIGSmartPtrUpcast", null, jarg1); }
  public static void Ma5gFileDetails_SetAction(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Ma5gFileDetails_SetAction", null, jarg1, jarg2); }
  public static void Ma5gFileDetails_SetSubType(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Ma5gFileDetails_SetSubType", null, jarg1, jarg2); }
  public static uint Ma5gLogInformation_GetCapacity(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gLogInformation_GetCapacity", null, jarg1); }
  public static uint Ma5gLogInformation_GetSize(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gLogInformation_GetSize", null, jarg1); }
  public static IntPtr Ma5gLogInformation_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma5gLogInformation_SWIGSmartPtrUpcast", null, jarg1); }
  public static int Ma5gTransactionLogEntry_GetAction(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gTransactionLogEntry_GetAction", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetActionData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetActionData", "ByteVector", jarg1); }
  public static int Ma5gTransactionLogEntry_GetActionStatus(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gTransactionLogEntry_GetActionStatus", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetAvailableFields(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetAvailableFields", "StringVector", jarg1); }
  public static uint Ma5gTransactionLogEntry_GetChannel(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetChannel", null, jarg1); }
  public static string Ma5gTransactionLogEntry_GetCsn(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetCsn", null, jarg1); }
  public static string Ma5gTransactionLogEntry_GetDate(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetDate", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetDoneUserControl(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetDoneUserControl", "UserControlCheck", jarg1); }
  public static uint Ma5gTransactionLogEntry_GetDurationInSeconds(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetDurationInSeconds", null, jarg1); }
  public static uint Ma5gTransactionLogEntry_GetErrorCode(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetErrorCode", null, jarg1); }
  public static string Ma5gTransactionLogEntry_GetFirstName(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetFirstName", null, jarg1); }
  public static uint Ma5gTransactionLogEntry_GetJobCode(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetJobCode", null, jarg1); }
  public static int Ma5gTransactionLogEntry_GetMaskPresence(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gTransactionLogEntry_GetMaskPresence", null, jarg1); }
  public static uint Ma5gTransactionLogEntry_GetMatchBiometricId(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetMatchBiometricId", null, jarg1); }
  public static long Ma5gTransactionLogEntry_GetMatchingScore(HandleRef jarg1) { return MaciNative.Call<long>("Ma5gTransactionLogEntry_GetMatchingScore", null, jarg1); }
  public static string Ma5gTransactionLogEntry_GetName(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetName", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetPicture(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetPicture", "ByteVector", jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetPictureInfrared(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetPictureInfrared", "ByteVector", jarg1); }
  public static uint Ma5gTransactionLogEntry_GetPressedKey(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetPressedKey", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetReferencedUserControl(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetReferencedUserControl", "UserControlReference", jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_GetToDoUserControl(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_GetToDoUserControl", "UserControlCheck", jarg1); }
  public static string Ma5gTransactionLogEntry_GetUniqueId(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetUniqueId", null, jarg1); }
  public static string Ma5gTransactionLogEntry_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("Ma5gTransactionLogEntry_GetUserId", null, jarg1); }
  public static uint Ma5gTransactionLogEntry_GetUserRole(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gTransactionLogEntry_GetUserRole", null, jarg1); }
  public static IntPtr Ma5gTransactionLogEntry_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma5gTransactionLogEntry_SWIGSmartPtrUpcast", null, jarg1); }
  public static void Ma5gUserAccessRule_Deserialize(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_Deserialize", null, jarg1, jarg2); }
  public static bool Ma5gUserAccessRule_GetAllowBioSubstitution(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetAllowBioSubstitution", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetControlCheckFingerBioControl(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetControlCheckFingerBioControl", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetControlCheckJobCodeControl(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetControlCheckJobCodeControl", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetControlCheckPinControl(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetControlCheckPinControl", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetControlCheckTnaControl(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetControlCheckTnaControl", null, jarg1); }
  public static int Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule(HandleRef jarg1) { return MaciNative.Call<int>("Ma5gUserAccessRule_GetControlCheckUserAccessFaceAuthRule", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetReferenceCheckSmartCard(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetReferenceCheckSmartCard", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetReferenceCheckTerminal(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetReferenceCheckTerminal", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetTriggerCheckContactless(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetTriggerCheckContactless", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetTriggerCheckExternalPort(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetTriggerCheckExternalPort", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetTriggerCheckFingerBio(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetTriggerCheckFingerBio", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetTriggerCheckKeyboard(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetTriggerCheckKeyboard", null, jarg1); }
  public static bool Ma5gUserAccessRule_GetTriggerCheckQRCode(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_GetTriggerCheckQRCode", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsAllowBioSubstitutionSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsAllowBioSubstitutionSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsControlCheckJobCodeControlSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsControlCheckJobCodeControlSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsControlCheckPinControlSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsControlCheckPinControlSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsControlCheckTnaControlSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsControlCheckTnaControlSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsControlCheckUserAccessFaceAuthRuleSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsControlCheckUserAccessFaceAuthRuleSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsTriggerCheckContactlessSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsTriggerCheckContactlessSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsTriggerCheckKeyboardSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsTriggerCheckKeyboardSet", null, jarg1); }
  public static bool Ma5gUserAccessRule_IsTriggerCheckQRCodeSet(HandleRef jarg1) { return MaciNative.Call<bool>("Ma5gUserAccessRule_IsTriggerCheckQRCodeSet", null, jarg1); }
  public static void Ma5gUserAccessRule_Reset(HandleRef jarg1) { MaciNative.Call<object>("Ma5gUserAccessRule_Reset", null, jarg1); }
  public static IntPtr Ma5gUserAccessRule_Serialize(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Ma5gUserAccessRule_Serialize", "ByteVector", jarg1); }
  public static void Ma5gUserAccessRule_SetAllowBioSubstitution(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetAllowBioSubstitution", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetControlCheckFingerBioControl(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetControlCheckFingerBioControl", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetControlCheckJobCodeControl(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetControlCheckJobCodeControl", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetControlCheckPinControl(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetControlCheckPinControl", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetControlCheckTnaControl(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetControlCheckTnaControl", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetControlCheckUserAccessFaceAuthRule", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetReferenceCheckSmartCard(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetReferenceCheckSmartCard", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetReferenceCheckTerminal(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetReferenceCheckTerminal", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetTriggerCheckContactless(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetTriggerCheckContactless", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetTriggerCheckExternalPort(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetTriggerCheckExternalPort", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetTriggerCheckFingerBio(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetTriggerCheckFingerBio", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetTriggerCheckKeyboard(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetTriggerCheckKeyboard", null, jarg1, jarg2); }
  public static void Ma5gUserAccessRule_SetTriggerCheckQRCode(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Ma5gUserAccessRule_SetTriggerCheckQRCode", null, jarg1, jarg2); }
  public static uint Ma5gUsersDetailedStatus_GetEnrolledDbCapacity(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetEnrolledDbCapacity", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetEnrolledUsersDbFree(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetEnrolledUsersDbFree", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetEnrolledUsersDbSize", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetVipUsersDbCapacity(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetVipUsersDbCapacity", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetVipUsersDbFree(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetVipUsersDbFree", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetVipUsersDbSize(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetVipUsersDbSize", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetWhiteListUsersDbCapacity", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetWhiteListUsersDbFree(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetWhiteListUsersDbFree", null, jarg1); }
  public static uint Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize(HandleRef jarg1) { return MaciNative.Call<uint>("Ma5gUsersDetailedStatus_GetWhiteListUsersDbSize", null, jarg1); }
  public static IntPtr Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("Ma5gUsersDetailedStatus_SWIGSmartPtrUpcast", null, jarg1); }
  public static int MifareProfile_GetCipherAlgo(HandleRef jarg1) { return MaciNative.Call<int>("MifareProfile_GetCipherAlgo", null, jarg1); }
  public static IntPtr MifareProfile_GetData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("MifareProfile_GetData", "ByteVector", jarg1); }
  public static int MifareProfile_GetDiversifyAlgo(HandleRef jarg1) { return MaciNative.Call<int>("MifareProfile_GetDiversifyAlgo", null, jarg1); }
  public static uint MifareProfile_GetNumberOfBlocks(HandleRef jarg1) { return MaciNative.Call<uint>("MifareProfile_GetNumberOfBlocks", null, jarg1); }
  public static int MifareProfile_GetSecurityPolicy(HandleRef jarg1) { return MaciNative.Call<int>("MifareProfile_GetSecurityPolicy", null, jarg1); }
  public static uint MifareProfile_GetStartingBlock(HandleRef jarg1) { return MaciNative.Call<uint>("MifareProfile_GetStartingBlock", null, jarg1); }
  public static IntPtr MifareProfile_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("MifareProfile_SWIGSmartPtrUpcast", null, jarg1); }
  public static void MifareProfile_SetCipherAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("MifareProfile_SetCipherAlgo", null, jarg1, jarg2); }
  public static void MifareProfile_SetData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("MifareProfile_SetData", null, jarg1, jarg2); }
  public static void MifareProfile_SetDiversifyAlgo(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("MifareProfile_SetDiversifyAlgo", null, jarg1, jarg2); }
  public static void MifareProfile_SetNumberOfBlocks(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("MifareProfile_SetNumberOfBlocks", null, jarg1, jarg2); }
  public static void MifareProfile_SetSecurityPolicy(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("MifareProfile_SetSecurityPolicy", null, jarg1, jarg2); }
  public static void MifareProfile_SetStartingBlock(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("MifareProfile_SetStartingBlock", null, jarg1, jarg2); }
  public static string MobileNetworkSettings_GetAccessNumber(HandleRef jarg1) { return MaciNative.Call<string>("MobileNetworkSettings_GetAccessNumber", null, jarg1); }
  public static string MobileNetworkSettings_GetAccessPointName(HandleRef jarg1) { return MaciNative.Call<string>("MobileNetworkSettings_GetAccessPointName", null, jarg1); }
  public static string MobileNetworkSettings_GetPinCode(HandleRef jarg1) { return MaciNative.Call<string>("MobileNetworkSettings_GetPinCode", null, jarg1); }
  public static string MobileNetworkSettings_GetUsername(HandleRef jarg1) { return MaciNative.Call<string>("MobileNetworkSettings_GetUsername", null, jarg1); }
  public static void MobileNetworkSettings_SetAccessNumber(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("MobileNetworkSettings_SetAccessNumber", null, jarg1, jarg2); }
  public static void MobileNetworkSettings_SetAccessPointName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("MobileNetworkSettings_SetAccessPointName", null, jarg1, jarg2); }
  public static void MobileNetworkSettings_SetPinCode(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("MobileNetworkSettings_SetPinCode", null, jarg1, jarg2); }
  public static void MobileNetworkSettings_SetUsername(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("MobileNetworkSettings_SetUsername", null, jarg1, jarg2); }
  public static bool ParameterSetIterator_HasNext(HandleRef jarg1) { return MaciNative.Call<bool>("ParameterSetIterator_HasNext", null, jarg1); }
  public static IntPtr ParameterSetIterator_Next(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ParameterSetIterator_Next", "Parameter", jarg1); }
  public static void ParameterSet_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ParameterSet_Add", null, jarg1, jarg2); }
  public static void ParameterSet_Clear(HandleRef jarg1) { MaciNative.Call<object>("ParameterSet_Clear", null, jarg1); }
  public static bool ParameterSet_Contains(HandleRef jarg1, string jarg2) { return MaciNative.Call<bool>("ParameterSet_Contains", null, jarg1, jarg2); }
  public static uint ParameterSet_Count(HandleRef jarg1) { return MaciNative.Call<uint>("ParameterSet_Count", null, jarg1); }
  public static string ParameterSet_GetParameter(HandleRef jarg1, string jarg2) { return MaciNative.Call<string>("ParameterSet_GetParameter", null, jarg1, jarg2); }
  public static IntPtr ParameterSet_Iterator(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ParameterSet_Iterator", "ParameterSetIterator", jarg1); }
  public static bool ParameterSet_Remove(HandleRef jarg1, string jarg2) { return MaciNative.Call<bool>("ParameterSet_Remove", null, jarg1, jarg2); }
  public static string Parameter_DateTimeId_get() { return MaciNative.Call<string>("Parameter_DateTimeId_get", null); }
  public static string Parameter_GetKey(HandleRef jarg1) { return MaciNative.Call<string>("Parameter_GetKey", null, jarg1); }
  public static string Parameter_GetValue(HandleRef jarg1) { return MaciNative.Call<string>("Parameter_GetValue", null, jarg1); }
  public static void Parameter_SetKey(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Parameter_SetKey", null, jarg1, jarg2); }
  public static void Parameter_SetParameter(HandleRef jarg1, string jarg2, string jarg3) { MaciNative.Call<object>("Parameter_SetParameter", null, jarg1, jarg2, jarg3); }
  public static void Parameter_SetValue(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Parameter_SetValue", null, jarg1, jarg2); }
  public static bool PredefinedTimeZoneSettings_GetObserveDaylightSavingTime(HandleRef jarg1) { return MaciNative.Call<bool>("PredefinedTimeZoneSettings_GetObserveDaylightSavingTime", null, jarg1); }
  public static string PredefinedTimeZoneSettings_GetPredefinedTimeZone(HandleRef jarg1) { return MaciNative.Call<string>("PredefinedTimeZoneSettings_GetPredefinedTimeZone", null, jarg1); }
  public static IntPtr PredefinedTimeZoneSettings_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("PredefinedTimeZoneSettings_SWIGSmartPtrUpcast", null, jarg1); }
  public static void PredefinedTimeZoneSettings_SetObserveDaylightSavingTime(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("PredefinedTimeZoneSettings_SetObserveDaylightSavingTime", null, jarg1, jarg2); }
  public static void PredefinedTimeZoneSettings_SetPredefinedTimeZone(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("PredefinedTimeZoneSettings_SetPredefinedTimeZone", null, jarg1, jarg2); }
  public static uint ProgressMessage_Progress_get(HandleRef jarg1) { return MaciNative.Call<uint>("ProgressMessage_Progress_get", null, jarg1); }
  public static uint ProgressMessage_Total_get(HandleRef jarg1) { return MaciNative.Call<uint>("ProgressMessage_Total_get", null, jarg1); }
  public static uint ProxCardInformation_GetPortId(HandleRef jarg1) { return MaciNative.Call<uint>("ProxCardInformation_GetPortId", null, jarg1); }
  public static IntPtr ProxCardInformation_GetSerialNumber(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ProxCardInformation_GetSerialNumber", "ByteVector", jarg1); }
  public static string ProxCardInformation_GetUserId(HandleRef jarg1) { return MaciNative.Call<string>("ProxCardInformation_GetUserId", null, jarg1); }
  public static int ProxCardInformation_GetWiegandProtocolType(HandleRef jarg1) { return MaciNative.Call<int>("ProxCardInformation_GetWiegandProtocolType", null, jarg1); }
  public static IntPtr ProxCardInformation_GetWiegandString(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ProxCardInformation_GetWiegandString", "ByteVector", jarg1); }
  public static IntPtr ProxCardInformation_SWIGSmartPtrUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("ProxCardInformation_SWIGSmartPtrUpcast", null, jarg1); }
  public static string ReadKeypadOptional_GetTextLine1(HandleRef jarg1) { return MaciNative.Call<string>("ReadKeypadOptional_GetTextLine1", null, jarg1); }
  public static string ReadKeypadOptional_GetTextLine2(HandleRef jarg1) { return MaciNative.Call<string>("ReadKeypadOptional_GetTextLine2", null, jarg1); }
  public static string ReadKeypadOptional_GetTextLine3(HandleRef jarg1) { return MaciNative.Call<string>("ReadKeypadOptional_GetTextLine3", null, jarg1); }
  public static void ReadKeypadOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("ReadKeypadOptional_Reset", null, jarg1); }
  public static void ReadKeypadOptional_SetTextLine1(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ReadKeypadOptional_SetTextLine1", null, jarg1, jarg2); }
  public static void ReadKeypadOptional_SetTextLine2(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ReadKeypadOptional_SetTextLine2", null, jarg1, jarg2); }
  public static void ReadKeypadOptional_SetTextLine3(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("ReadKeypadOptional_SetTextLine3", null, jarg1, jarg2); }
  public static bool RecordSetIterator_HasNext(HandleRef jarg1) { return MaciNative.Call<bool>("RecordSetIterator_HasNext", null, jarg1); }
  public static IntPtr RecordSetIterator_Next(HandleRef jarg1) { return MaciNative.Call<IntPtr>("RecordSetIterator_Next", "Record", jarg1); }
  public static void RecordSet_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("RecordSet_Add", null, jarg1, jarg2); }
  public static IntPtr RecordSet_Check(HandleRef jarg1, HandleRef jarg2, uint jarg3) { return MaciNative.Call<IntPtr>("RecordSet_Check", "StatusSet", jarg1, jarg2, jarg3); }
  public static void RecordSet_Clear(HandleRef jarg1) { MaciNative.Call<object>("RecordSet_Clear", null, jarg1); }
  public static bool RecordSet_Contains(HandleRef jarg1, string jarg2) { return MaciNative.Call<bool>("RecordSet_Contains", null, jarg1, jarg2); }
  public static uint RecordSet_Count(HandleRef jarg1) { return MaciNative.Call<uint>("RecordSet_Count", null, jarg1); }
  public static IntPtr RecordSet_GetRecord(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("RecordSet_GetRecord", "Record", jarg1, jarg2); }
  public static IntPtr RecordSet_Iterator(HandleRef jarg1) { return MaciNative.Call<IntPtr>("RecordSet_Iterator", "RecordSetIterator", jarg1); }
  public static bool RecordSet_Remove(HandleRef jarg1, string jarg2) { return MaciNative.Call<bool>("RecordSet_Remove", null, jarg1, jarg2); }
  public static void Record_AddBioData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Record_AddBioData", null, jarg1, jarg2); }
  public static IntPtr Record_Check(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Record_Check", "StatusSet", jarg1, jarg2); }
  public static void Record_DeleteUserDataField(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Record_DeleteUserDataField", null, jarg1, jarg2); }
  public static IntPtr Record_GetBioData(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("Record_GetBioData", "BioData", jarg1, jarg2); }
  public static uint Record_GetBioDataListSize(HandleRef jarg1) { return MaciNative.Call<uint>("Record_GetBioDataListSize", null, jarg1); }
  public static int Record_GetNoCheckOnTemplate(HandleRef jarg1) { return MaciNative.Call<int>("Record_GetNoCheckOnTemplate", null, jarg1); }
  public static string Record_GetRecordId(HandleRef jarg1) { return MaciNative.Call<string>("Record_GetRecordId", null, jarg1); }
  public static IntPtr Record_GetUserDataField(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("Record_GetUserDataField", "ByteVector", jarg1, jarg2); }
  public static IntPtr Record_GetUserDataNamesList(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Record_GetUserDataNamesList", "StringVector", jarg1); }
  public static void Record_RemoveBioData(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("Record_RemoveBioData", null, jarg1, jarg2); }
  public static void Record_ResetBioDataList(HandleRef jarg1) { MaciNative.Call<object>("Record_ResetBioDataList", null, jarg1); }
  public static void Record_SetNoCheckOnTemplate(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("Record_SetNoCheckOnTemplate", null, jarg1, jarg2); }
  public static void Record_SetRecordId(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("Record_SetRecordId", null, jarg1, jarg2); }
  public static void Record_SetUserDataField(HandleRef jarg1, string jarg2, HandleRef jarg3) { MaciNative.Call<object>("Record_SetUserDataField", null, jarg1, jarg2, jarg3); }
  public static int RelayConfigOptional_GetRelayState(HandleRef jarg1) { return MaciNative.Call<int>("RelayConfigOptional_GetRelayState", null, jarg1); }
  public static uint RelayConfigOptional_GetRelayTimeout(HandleRef jarg1) { return MaciNative.Call<uint>("RelayConfigOptional_GetRelayTimeout", null, jarg1); }
  public static bool RelayConfigOptional_IsRelayStateSet(HandleRef jarg1) { return MaciNative.Call<bool>("RelayConfigOptional_IsRelayStateSet", null, jarg1); }
  public static bool RelayConfigOptional_IsRelayTimeoutSet(HandleRef jarg1) { return MaciNative.Call<bool>("RelayConfigOptional_IsRelayTimeoutSet", null, jarg1); }
  public static void RelayConfigOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("RelayConfigOptional_Reset", null, jarg1); }
  public static void RelayConfigOptional_SetRelayState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("RelayConfigOptional_SetRelayState", null, jarg1, jarg2); }
  public static void RelayConfigOptional_SetRelayTimeout(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("RelayConfigOptional_SetRelayTimeout", null, jarg1, jarg2); }
  public static void RsaKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("RsaKeyVector_Add", null, jarg1, jarg2); }
  public static void RsaKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("RsaKeyVector_Clear", null, jarg1); }
  public static IntPtr RsaKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("RsaKeyVector_getitem", "RsaKey", jarg1, jarg2); }
  public static IntPtr RsaKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("RsaKeyVector_getitemcopy", "RsaKey", jarg1, jarg2); }
  public static void RsaKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("RsaKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint RsaKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("RsaKeyVector_size", null, jarg1); }
  public static uint RsaKey_GetIndex(HandleRef jarg1) { return MaciNative.Call<uint>("RsaKey_GetIndex", null, jarg1); }
  public static IntPtr RsaKey_GetModulo(HandleRef jarg1) { return MaciNative.Call<IntPtr>("RsaKey_GetModulo", "ByteVector", jarg1); }
  public static IntPtr RsaKey_GetPrivateExponent(HandleRef jarg1) { return MaciNative.Call<IntPtr>("RsaKey_GetPrivateExponent", "ByteVector", jarg1); }
  public static IntPtr RsaKey_GetPublicExponent(HandleRef jarg1) { return MaciNative.Call<IntPtr>("RsaKey_GetPublicExponent", "ByteVector", jarg1); }
  public static string RsaKey_GetValidityEndDate(HandleRef jarg1) { return MaciNative.Call<string>("RsaKey_GetValidityEndDate", null, jarg1); }
  public static string RsaKey_GetValidityStartDate(HandleRef jarg1) { return MaciNative.Call<string>("RsaKey_GetValidityStartDate", null, jarg1); }
  public static uint RsaKey_GetVersion(HandleRef jarg1) { return MaciNative.Call<uint>("RsaKey_GetVersion", null, jarg1); }
  public static void RsaKey_SetIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("RsaKey_SetIndex", null, jarg1, jarg2); }
  public static void RsaKey_SetModulo(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("RsaKey_SetModulo", null, jarg1, jarg2); }
  public static void RsaKey_SetPrivateExponent(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("RsaKey_SetPrivateExponent", null, jarg1, jarg2); }
  public static void RsaKey_SetPublicExponent(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("RsaKey_SetPublicExponent", null, jarg1, jarg2); }
  public static void RsaKey_SetValidityEndDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("RsaKey_SetValidityEndDate", null, jarg1, jarg2); }
  public static void RsaKey_SetValidityStartDate(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("RsaKey_SetValidityStartDate", null, jarg1, jarg2); }
  public static void RsaKey_SetVersion(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("RsaKey_SetVersion", null, jarg1, jarg2); }
  public static void ScheduleManager_DeleteAccessSchedule(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ScheduleManager_DeleteAccessSchedule", null, jarg1, jarg2); }
  public static void ScheduleManager_DeleteDoorOpenSchedule(HandleRef jarg1) { MaciNative.Call<object>("ScheduleManager_DeleteDoorOpenSchedule", null, jarg1); }
  public static void ScheduleManager_DeleteHolidaySchedule(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ScheduleManager_DeleteHolidaySchedule", null, jarg1, jarg2); }
  public static IntPtr ScheduleManager_RetrieveAccessScheduleByIndex(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ScheduleManager_RetrieveAccessScheduleByIndex", "AccessScheduleVector", jarg1, jarg2); }
  public static IntPtr ScheduleManager_RetrieveDoorOpenSchedule(HandleRef jarg1) { return MaciNative.Call<IntPtr>("ScheduleManager_RetrieveDoorOpenSchedule", "WeekSchedule", jarg1); }
  public static IntPtr ScheduleManager_RetrieveHolidayScheduleByIndex(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("ScheduleManager_RetrieveHolidayScheduleByIndex", "HolidayScheduleVector", jarg1, jarg2); }
  public static void ScheduleManager_StoreAccessSchedule(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ScheduleManager_StoreAccessSchedule", null, jarg1, jarg2); }
  public static void ScheduleManager_StoreDoorOpenSchedule(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ScheduleManager_StoreDoorOpenSchedule", null, jarg1, jarg2); }
  public static void ScheduleManager_StoreHolidaySchedule(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("ScheduleManager_StoreHolidaySchedule", null, jarg1, jarg2); }
  public static int SerialCommunicationSettings_GetBaudRate(HandleRef jarg1) { return MaciNative.Call<int>("SerialCommunicationSettings_GetBaudRate", null, jarg1); }
  public static int SerialCommunicationSettings_GetCommunicationSystem(HandleRef jarg1) { return MaciNative.Call<int>("SerialCommunicationSettings_GetCommunicationSystem", null, jarg1); }
  public static int SerialCommunicationSettings_GetDataBits(HandleRef jarg1) { return MaciNative.Call<int>("SerialCommunicationSettings_GetDataBits", null, jarg1); }
  public static uint SerialCommunicationSettings_GetNetId(HandleRef jarg1) { return MaciNative.Call<uint>("SerialCommunicationSettings_GetNetId", null, jarg1); }
  public static int SerialCommunicationSettings_GetParityBit(HandleRef jarg1) { return MaciNative.Call<int>("SerialCommunicationSettings_GetParityBit", null, jarg1); }
  public static int SerialCommunicationSettings_GetStopBits(HandleRef jarg1) { return MaciNative.Call<int>("SerialCommunicationSettings_GetStopBits", null, jarg1); }
  public static void SerialCommunicationSettings_SetBaudRate(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetBaudRate", null, jarg1, jarg2); }
  public static void SerialCommunicationSettings_SetCommunicationSystem(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetCommunicationSystem", null, jarg1, jarg2); }
  public static void SerialCommunicationSettings_SetDataBits(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetDataBits", null, jarg1, jarg2); }
  public static void SerialCommunicationSettings_SetNetId(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetNetId", null, jarg1, jarg2); }
  public static void SerialCommunicationSettings_SetParityBit(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetParityBit", null, jarg1, jarg2); }
  public static void SerialCommunicationSettings_SetStopBits(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialCommunicationSettings_SetStopBits", null, jarg1, jarg2); }
  public static int SerialConnectionParameters_GetBaudRate(HandleRef jarg1) { return MaciNative.Call<int>("SerialConnectionParameters_GetBaudRate", null, jarg1); }
  public static uint SerialConnectionParameters_GetCharacterSize(HandleRef jarg1) { return MaciNative.Call<uint>("SerialConnectionParameters_GetCharacterSize", null, jarg1); }
  public static int SerialConnectionParameters_GetParity(HandleRef jarg1) { return MaciNative.Call<int>("SerialConnectionParameters_GetParity", null, jarg1); }
  public static string SerialConnectionParameters_GetPort(HandleRef jarg1) { return MaciNative.Call<string>("SerialConnectionParameters_GetPort", null, jarg1); }
  public static int SerialConnectionParameters_GetStopBits(HandleRef jarg1) { return MaciNative.Call<int>("SerialConnectionParameters_GetStopBits", null, jarg1); }
  public static IntPtr SerialConnectionParameters_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("SerialConnectionParameters_SWIGUpcast", null, jarg1); }
  public static void SerialConnectionParameters_SetBaudRate(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialConnectionParameters_SetBaudRate", null, jarg1, jarg2); }
  public static void SerialConnectionParameters_SetCharacterSize(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("SerialConnectionParameters_SetCharacterSize", null, jarg1, jarg2); }
  public static void SerialConnectionParameters_SetParity(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialConnectionParameters_SetParity", null, jarg1, jarg2); }
  public static void SerialConnectionParameters_SetPortIdentifier(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("SerialConnectionParameters_SetPortIdentifier", null, jarg1, jarg2); }
  public static void SerialConnectionParameters_SetStopBits(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SerialConnectionParameters_SetStopBits", null, jarg1, jarg2); }
  public static int SoundConfigOptional_GetSoundState(HandleRef jarg1) { return MaciNative.Call<int>("SoundConfigOptional_GetSoundState", null, jarg1); }
  public static uint SoundConfigOptional_GetSoundTimeout(HandleRef jarg1) { return MaciNative.Call<uint>("SoundConfigOptional_GetSoundTimeout", null, jarg1); }
  public static bool SoundConfigOptional_IsSoundStateSet(HandleRef jarg1) { return MaciNative.Call<bool>("SoundConfigOptional_IsSoundStateSet", null, jarg1); }
  public static bool SoundConfigOptional_IsSoundTimeoutSet(HandleRef jarg1) { return MaciNative.Call<bool>("SoundConfigOptional_IsSoundTimeoutSet", null, jarg1); }
  public static void SoundConfigOptional_Reset(HandleRef jarg1) { MaciNative.Call<object>("SoundConfigOptional_Reset", null, jarg1); }
  public static void SoundConfigOptional_SetSoundState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("SoundConfigOptional_SetSoundState", null, jarg1, jarg2); }
  public static void SoundConfigOptional_SetSoundTimeout(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("SoundConfigOptional_SetSoundTimeout", null, jarg1, jarg2); }
  public static void SslConnectionParameters_EnableHostNameVerification(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("SslConnectionParameters_EnableHostNameVerification", null, jarg1, jarg2); }
  public static IntPtr SslConnectionParameters_GetClientCertData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("SslConnectionParameters_GetClientCertData", "ByteVector", jarg1); }
  public static string SslConnectionParameters_GetClientCertPassphrase(HandleRef jarg1) { return MaciNative.Call<string>("SslConnectionParameters_GetClientCertPassphrase", null, jarg1); }
  public static string SslConnectionParameters_GetClientCertPath(HandleRef jarg1) { return MaciNative.Call<string>("SslConnectionParameters_GetClientCertPath", null, jarg1); }
  public static IntPtr SslConnectionParameters_GetTerminalCaData(HandleRef jarg1) { return MaciNative.Call<IntPtr>("SslConnectionParameters_GetTerminalCaData", "ByteVector", jarg1); }
  public static string SslConnectionParameters_GetTerminalCaPath(HandleRef jarg1) { return MaciNative.Call<string>("SslConnectionParameters_GetTerminalCaPath", null, jarg1); }
  public static bool SslConnectionParameters_IsHostNameVerificationEnabled(HandleRef jarg1) { return MaciNative.Call<bool>("SslConnectionParameters_IsHostNameVerificationEnabled", null, jarg1); }
  public static IntPtr SslConnectionParameters_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("SslConnectionParameters_SWIGUpcast", null, jarg1); }
  public static void SslConnectionParameters_SetClientCertData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("SslConnectionParameters_SetClientCertData", null, jarg1, jarg2); }
  public static void SslConnectionParameters_SetClientCertPassphrase(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("SslConnectionParameters_SetClientCertPassphrase", null, jarg1, jarg2); }
  public static void SslConnectionParameters_SetClientCertPath(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("SslConnectionParameters_SetClientCertPath", null, jarg1, jarg2); }
  public static void SslConnectionParameters_SetTerminalCaData(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("SslConnectionParameters_SetTerminalCaData", null, jarg1, jarg2); }
  public static void SslConnectionParameters_SetTerminalCaPath(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("SslConnectionParameters_SetTerminalCaPath", null, jarg1, jarg2); }
  public static int StatusSet_GetGlobalStatus(HandleRef jarg1) { return MaciNative.Call<int>("StatusSet_GetGlobalStatus", null, jarg1); }
  public static void StringVector_Add(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("StringVector_Add", null, jarg1, jarg2); }
  public static void StringVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("StringVector_Clear", null, jarg1); }
  public static bool StringVector_Contains(HandleRef jarg1, string jarg2) { return MaciNative.Call<bool>("StringVector_Contains", null, jarg1, jarg2); }
  public static string StringVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<string>("StringVector_getitem", null, jarg1, jarg2); }
  public static string StringVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<string>("StringVector_getitemcopy", null, jarg1, jarg2); }
  public static void StringVector_setitem(HandleRef jarg1, int jarg2, string jarg3) { MaciNative.Call<object>("StringVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint StringVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("StringVector_size", null, jarg1); }
  public static IntPtr TcpConnectionParameters_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("TcpConnectionParameters_SWIGUpcast", null, jarg1); }
  public static void TerminalPeripheralVector_Add(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("TerminalPeripheralVector_Add", null, jarg1, jarg2); }
  public static void TerminalPeripheralVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("TerminalPeripheralVector_Clear", null, jarg1); }
  public static bool TerminalPeripheralVector_Contains(HandleRef jarg1, int jarg2) { return MaciNative.Call<bool>("TerminalPeripheralVector_Contains", null, jarg1, jarg2); }
  public static int TerminalPeripheralVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("TerminalPeripheralVector_getitem", null, jarg1, jarg2); }
  public static int TerminalPeripheralVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<int>("TerminalPeripheralVector_getitemcopy", null, jarg1, jarg2); }
  public static void TerminalPeripheralVector_setitem(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("TerminalPeripheralVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint TerminalPeripheralVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("TerminalPeripheralVector_size", null, jarg1); }
  public static int TerminalSecurityState_GetSecurityState(HandleRef jarg1) { return MaciNative.Call<int>("TerminalSecurityState_GetSecurityState", null, jarg1); }
  public static void TerminalSecurityState_SetSecurityState(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("TerminalSecurityState_SetSecurityState", null, jarg1, jarg2); }
  public static void Terminal_AddJobcodeCategories(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_AddJobcodeCategories", null, jarg1, jarg2); }
  public static void Terminal_AddLicenses(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_AddLicenses", null, jarg1, jarg2); }
  public static IntPtr Terminal_AuthenticateTerminal(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_AuthenticateTerminal", "AuthenticityParameters", jarg1, jarg2); }
  public static void Terminal_CancelFile(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_CancelFile", null, jarg1, jarg2); }
  public static void Terminal_CancelOperation(HandleRef jarg1) { MaciNative.Call<object>("Terminal_CancelOperation", null, jarg1); }
  public static bool Terminal_CheckUserInJobcode(HandleRef jarg1, string jarg2, uint jarg3) { return MaciNative.Call<bool>("Terminal_CheckUserInJobcode", null, jarg1, jarg2, jarg3); }
  public static void Terminal_CloseDistantSession(HandleRef jarg1) { MaciNative.Call<object>("Terminal_CloseDistantSession", null, jarg1); }
  public static IntPtr Terminal_CommitFile(HandleRef jarg1, HandleRef jarg2, bool jarg3) { return MaciNative.Call<IntPtr>("Terminal_CommitFile", "CommitMessage", jarg1, jarg2, jarg3); }
  public static void Terminal_Connect(HandleRef jarg1, HandleRef jarg2, int jarg3) { MaciNative.Call<object>("Terminal_Connect", null, jarg1, jarg2, jarg3); }
  public static IntPtr Terminal_CreateBioManager(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateBioManager", "BioManager", jarg1); }
  public static IntPtr Terminal_CreateCardEncoder(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("Terminal_CreateCardEncoder", "Encoder", jarg1, jarg2); }
  public static IntPtr Terminal_CreateConfigProxy(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateConfigProxy", "ConfigProxy", jarg1); }
  public static IntPtr Terminal_CreateDatabaseProxy(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("Terminal_CreateDatabaseProxy", "DatabaseProxy", jarg1, jarg2); }
  public static IntPtr Terminal_CreateExternalLinks(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateExternalLinks", "ExternalLinks", jarg1); }
  public static IntPtr Terminal_CreateKeyManagementSystem(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateKeyManagementSystem", "KeyManagementSystem", jarg1); }
  public static IntPtr Terminal_CreateLogProxy(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateLogProxy", "LogProxy", jarg1); }
  public static IntPtr Terminal_CreateScheduleManager(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateScheduleManager", "ScheduleManager", jarg1); }
  public static IntPtr Terminal_CreateUserInterface(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_CreateUserInterface", "UserInterface", jarg1); }
  public static IntPtr Terminal_CreateUserLogProxy(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("Terminal_CreateUserLogProxy", "UserLogProxy", jarg1, jarg2); }
  public static void Terminal_DeleteFile(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_DeleteFile", null, jarg1, jarg2); }
  public static IntPtr Terminal_DownloadFile(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_DownloadFile", null, jarg1, jarg2); }
  public static void Terminal_EraseJobcodeCategories(HandleRef jarg1) { MaciNative.Call<object>("Terminal_EraseJobcodeCategories", null, jarg1); }
  public static void Terminal_FactoryReset(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_FactoryReset", null, jarg1, jarg2); }
  public static void Terminal_FastConnect(HandleRef jarg1, HandleRef jarg2, int jarg3) { MaciNative.Call<object>("Terminal_FastConnect", null, jarg1, jarg2, jarg3); }
  public static string Terminal_GetBioApplicationComment(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioApplicationComment", null, jarg1); }
  public static string Terminal_GetBioApplicationName(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioApplicationName", null, jarg1); }
  public static string Terminal_GetBioApplicationVersion(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioApplicationVersion", null, jarg1); }
  public static string Terminal_GetBioSensorProductInfo(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioSensorProductInfo", null, jarg1); }
  public static string Terminal_GetBioSensorSensorInfo(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioSensorSensorInfo", null, jarg1); }
  public static string Terminal_GetBioSensorSoftwareInfo(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioSensorSoftwareInfo", null, jarg1); }
  public static string Terminal_GetBioSensorVersionInfo(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetBioSensorVersionInfo", null, jarg1); }
  public static int Terminal_GetBuzzerType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetBuzzerType", null, jarg1); }
  public static string Terminal_GetContactlessVersion(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetContactlessVersion", null, jarg1); }
  public static uint Terminal_GetDatabaseCount(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetDatabaseCount", null, jarg1); }
  public static string Terminal_GetDescriptorValue(HandleRef jarg1, string jarg2) { return MaciNative.Call<string>("Terminal_GetDescriptorValue", null, jarg1, jarg2); }
  public static IntPtr Terminal_GetDescriptors(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_GetDescriptors", "StringVector", jarg1); }
  public static IntPtr Terminal_GetDiskContent(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("Terminal_GetDiskContent", "StringVector", jarg1, jarg2); }
  public static string Terminal_GetEmbeddedMaciVersion(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetEmbeddedMaciVersion", null, jarg1); }
  public static string Terminal_GetExtendedSerialNumber(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetExtendedSerialNumber", null, jarg1); }
  public static int Terminal_GetKeyboardType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetKeyboardType", null, jarg1); }
  public static IntPtr Terminal_GetLicenses(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_GetLicenses", "StringVector", jarg1); }
  public static uint Terminal_GetMajorFirmwareVersion(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetMajorFirmwareVersion", null, jarg1); }
  public static uint Terminal_GetMaxNumberOfUsersPerBase(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetMaxNumberOfUsersPerBase", null, jarg1); }
  public static uint Terminal_GetMinorFirmwareVersion(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetMinorFirmwareVersion", null, jarg1); }
  public static IntPtr Terminal_GetPeripherals(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_GetPeripherals", "TerminalPeripheralVector", jarg1); }
  public static int Terminal_GetPlatformType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetPlatformType", null, jarg1); }
  public static int Terminal_GetReaderType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetReaderType", null, jarg1); }
  public static uint Terminal_GetReceiptBufferSize(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetReceiptBufferSize", null, jarg1); }
  public static int Terminal_GetScreenType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetScreenType", null, jarg1); }
  public static uint Terminal_GetSendBufferSize(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetSendBufferSize", null, jarg1); }
  public static string Terminal_GetSerialNumber(HandleRef jarg1) { return MaciNative.Call<string>("Terminal_GetSerialNumber", null, jarg1); }
  public static IntPtr Terminal_GetTerminalSecurityState(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_GetTerminalSecurityState", "TerminalSecurityState", jarg1); }
  public static int Terminal_GetTerminalType(HandleRef jarg1) { return MaciNative.Call<int>("Terminal_GetTerminalType", null, jarg1); }
  public static uint Terminal_GetTimeoutInMs(HandleRef jarg1) { return MaciNative.Call<uint>("Terminal_GetTimeoutInMs", null, jarg1); }
  public static void Terminal_HardReset(HandleRef jarg1, bool jarg2) { MaciNative.Call<object>("Terminal_HardReset", null, jarg1, jarg2); }
  public static IntPtr Terminal_LoadSSLCertificates__SWIG_0(HandleRef jarg1, string jarg2, string jarg3) { return MaciNative.Call<IntPtr>("Terminal_LoadSSLCertificates__SWIG_0", "Status", jarg1, jarg2, jarg3); }
  public static IntPtr Terminal_LoadSSLCertificates__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, uint jarg4) { return MaciNative.Call<IntPtr>("Terminal_LoadSSLCertificates__SWIG_1", "Status", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr Terminal_ManageDistantSession(HandleRef jarg1, int jarg2, HandleRef jarg3) { return MaciNative.Call<IntPtr>("Terminal_ManageDistantSession", "DistantSessionStatus", jarg1, jarg2, jarg3); }
  public static void Terminal_OpenDistantSession(HandleRef jarg1) { MaciNative.Call<object>("Terminal_OpenDistantSession", null, jarg1); }
  public static IntPtr Terminal_Ping(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_Ping", "ByteVector", jarg1, jarg2); }
  public static void Terminal_Reboot(HandleRef jarg1) { MaciNative.Call<object>("Terminal_Reboot", null, jarg1); }
  public static IntPtr Terminal_RemoveJobcodeCategories(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_RemoveJobcodeCategories", "StatusSet", jarg1, jarg2); }
  public static IntPtr Terminal_RetrieveAvailableFiles(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("Terminal_RetrieveAvailableFiles", "FileDetailsPtrVector", jarg1, jarg2); }
  public static IntPtr Terminal_RetrieveJobcodeCategories(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_RetrieveJobcodeCategories", "JobcodeCategoryVector", jarg1, jarg2); }
  public static IntPtr Terminal_RetrieveJobcodeCategoriesIndexes(HandleRef jarg1) { return MaciNative.Call<IntPtr>("Terminal_RetrieveJobcodeCategoriesIndexes", "JobcodeCategoryVector", jarg1); }
  public static void Terminal_RetrieveVersion(HandleRef jarg1) { MaciNative.Call<object>("Terminal_RetrieveVersion", null, jarg1); }
  public static IntPtr Terminal_SendCommand(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("Terminal_SendCommand", "ByteVector", jarg1, jarg2); }
  public static void Terminal_SetCommitListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_SetCommitListener", null, jarg1, jarg2); }
  public static void Terminal_SetProgressListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_SetProgressListener", null, jarg1, jarg2); }
  public static void Terminal_SetTerminalSecurityState(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_SetTerminalSecurityState", null, jarg1, jarg2); }
  public static void Terminal_SetTimeoutInMs(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("Terminal_SetTimeoutInMs", null, jarg1, jarg2); }
  public static void Terminal_SetTlsKeylogListener(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_SetTlsKeylogListener", null, jarg1, jarg2); }
  public static IntPtr Terminal_SpecialRequest(HandleRef jarg1, uint jarg2, HandleRef jarg3) { return MaciNative.Call<IntPtr>("Terminal_SpecialRequest", "ByteVector", jarg1, jarg2, jarg3); }
  public static IntPtr Terminal_UpdateSoftware(HandleRef jarg1, HandleRef jarg2, int jarg3, bool jarg4) { return MaciNative.Call<IntPtr>("Terminal_UpdateSoftware", "StatusSet", jarg1, jarg2, jarg3, jarg4); }
  public static void Terminal_UploadFile(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("Terminal_UploadFile", null, jarg1, jarg2); }
  public static void TimeRangeVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("TimeRangeVector_Add", null, jarg1, jarg2); }
  public static void TimeRangeVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("TimeRangeVector_Clear", null, jarg1); }
  public static IntPtr TimeRangeVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("TimeRangeVector_getitem", "TimeRange", jarg1, jarg2); }
  public static IntPtr TimeRangeVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("TimeRangeVector_getitemcopy", "TimeRange", jarg1, jarg2); }
  public static void TimeRangeVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("TimeRangeVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint TimeRangeVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("TimeRangeVector_size", null, jarg1); }
  public static string TimeRange_GetEndTime(HandleRef jarg1) { return MaciNative.Call<string>("TimeRange_GetEndTime", null, jarg1); }
  public static string TimeRange_GetStartTime(HandleRef jarg1) { return MaciNative.Call<string>("TimeRange_GetStartTime", null, jarg1); }
  public static void TimeRange_SetEndTime(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("TimeRange_SetEndTime", null, jarg1, jarg2); }
  public static void TimeRange_SetStartTime(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("TimeRange_SetStartTime", null, jarg1, jarg2); }
  public static int TimeZoneSettings_GetTimeZoneType(HandleRef jarg1) { return MaciNative.Call<int>("TimeZoneSettings_GetTimeZoneType", null, jarg1); }
  public static void UnsignedIntVector_Add(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("UnsignedIntVector_Add", null, jarg1, jarg2); }
  public static void UnsignedIntVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("UnsignedIntVector_Clear", null, jarg1); }
  public static uint UnsignedIntVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<uint>("UnsignedIntVector_getitem", null, jarg1, jarg2); }
  public static uint UnsignedIntVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<uint>("UnsignedIntVector_getitemcopy", null, jarg1, jarg2); }
  public static void UnsignedIntVector_setitem(HandleRef jarg1, int jarg2, uint jarg3) { MaciNative.Call<object>("UnsignedIntVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint UnsignedIntVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("UnsignedIntVector_size", null, jarg1); }
  public static IntPtr UsbConnectionParameters_Enumerate(HandleRef jarg1) { return MaciNative.Call<IntPtr>("UsbConnectionParameters_Enumerate", "StringVector", jarg1); }
  public static string UsbConnectionParameters_GetSerialNumber(HandleRef jarg1) { return MaciNative.Call<string>("UsbConnectionParameters_GetSerialNumber", null, jarg1); }
  public static IntPtr UsbConnectionParameters_SWIGUpcast(IntPtr jarg1) { return MaciNative.Call<IntPtr>("UsbConnectionParameters_SWIGUpcast", null, jarg1); }
  public static void UsbConnectionParameters_SetSerialNumber(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("UsbConnectionParameters_SetSerialNumber", null, jarg1, jarg2); }
  public static void UsbConnectionParameters_SetSystemEventHandler(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("UsbConnectionParameters_SetSystemEventHandler", null, jarg1, jarg2); }
  public static void UsbConnectionParameters_SetUsbEventHandler(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("UsbConnectionParameters_SetUsbEventHandler", null, jarg1, jarg2); }
  public static void UsbScriptKeyVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("UsbScriptKeyVector_Add", null, jarg1, jarg2); }
  public static void UsbScriptKeyVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("UsbScriptKeyVector_Clear", null, jarg1); }
  public static IntPtr UsbScriptKeyVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("UsbScriptKeyVector_getitem", "UsbScriptKey", jarg1, jarg2); }
  public static IntPtr UsbScriptKeyVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("UsbScriptKeyVector_getitemcopy", "UsbScriptKey", jarg1, jarg2); }
  public static void UsbScriptKeyVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("UsbScriptKeyVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint UsbScriptKeyVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("UsbScriptKeyVector_size", null, jarg1); }
  public static IntPtr UsbScriptKey_GetKey(HandleRef jarg1) { return MaciNative.Call<IntPtr>("UsbScriptKey_GetKey", "ByteVector", jarg1); }
  public static void UsbScriptKey_SetKey(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("UsbScriptKey_SetKey", null, jarg1, jarg2); }
  public static bool UserControlCheck_GetAccessScheduleCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetAccessScheduleCheck", null, jarg1); }
  public static IntPtr UserControlCheck_GetAvailableFields(HandleRef jarg1) { return MaciNative.Call<IntPtr>("UserControlCheck_GetAvailableFields", "StringVector", jarg1); }
  public static bool UserControlCheck_GetBioCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetBioCheck", null, jarg1); }
  public static bool UserControlCheck_GetBiopinCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetBiopinCheck", null, jarg1); }
  public static bool UserControlCheck_GetDuressCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetDuressCheck", null, jarg1); }
  public static bool UserControlCheck_GetExpiryDateCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetExpiryDateCheck", null, jarg1); }
  public static bool UserControlCheck_GetFaceDetectionCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetFaceDetectionCheck", null, jarg1); }
  public static bool UserControlCheck_GetFaceDetectionMandatory(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetFaceDetectionMandatory", null, jarg1); }
  public static bool UserControlCheck_GetFaceDetectionPhotoCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetFaceDetectionPhotoCheck", null, jarg1); }
  public static bool UserControlCheck_GetHolidayScheduleCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetHolidayScheduleCheck", null, jarg1); }
  public static bool UserControlCheck_GetIdCheckDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetIdCheckDB", null, jarg1); }
  public static bool UserControlCheck_GetIdCheckSC(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetIdCheckSC", null, jarg1); }
  public static bool UserControlCheck_GetJobCodeListCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetJobCodeListCheck", null, jarg1); }
  public static bool UserControlCheck_GetMultiUsrCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetMultiUsrCheck", null, jarg1); }
  public static bool UserControlCheck_GetPinCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetPinCheck", null, jarg1); }
  public static bool UserControlCheck_GetStolenSCListCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetStolenSCListCheck", null, jarg1); }
  public static bool UserControlCheck_GetTimedAntiPassbackCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetTimedAntiPassbackCheck", null, jarg1); }
  public static bool UserControlCheck_GetTnaExtModeCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetTnaExtModeCheck", null, jarg1); }
  public static bool UserControlCheck_GetUsrRuleCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetUsrRuleCheck", null, jarg1); }
  public static bool UserControlCheck_GetVIPListCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetVIPListCheck", null, jarg1); }
  public static bool UserControlCheck_GetWhiteListCheck(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlCheck_GetWhiteListCheck", null, jarg1); }
  public static bool UserControlReference_GetAccessScheduleRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetAccessScheduleRefInDB", null, jarg1); }
  public static IntPtr UserControlReference_GetAvailableFields(HandleRef jarg1) { return MaciNative.Call<IntPtr>("UserControlReference_GetAvailableFields", "StringVector", jarg1); }
  public static bool UserControlReference_GetControlModeRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetControlModeRefInDB", null, jarg1); }
  public static bool UserControlReference_GetExpiryDateRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetExpiryDateRefInDB", null, jarg1); }
  public static bool UserControlReference_GetFingerRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetFingerRefInDB", null, jarg1); }
  public static bool UserControlReference_GetHolidayScheduleRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetHolidayScheduleRefInDB", null, jarg1); }
  public static bool UserControlReference_GetIdCheckRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetIdCheckRefInDB", null, jarg1); }
  public static bool UserControlReference_GetIdCheckRefOnSC(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetIdCheckRefOnSC", null, jarg1); }
  public static bool UserControlReference_GetPinRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetPinRefInDB", null, jarg1); }
  public static bool UserControlReference_GetUserRecordRefInDB(HandleRef jarg1) { return MaciNative.Call<bool>("UserControlReference_GetUserRecordRefInDB", null, jarg1); }
  public static IntPtr UserInterface_CaptureImage(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("UserInterface_CaptureImage", "ByteVector", jarg1, jarg2, jarg3); }
  public static void UserInterface_DisplayScreen(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, string jarg5) { MaciNative.Call<object>("UserInterface_DisplayScreen", null, jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static void UserInterface_DisplayText(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, string jarg5, HandleRef jarg6) { MaciNative.Call<object>("UserInterface_DisplayText", null, jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static void UserInterface_EraseLanguageFile(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("UserInterface_EraseLanguageFile", null, jarg1, jarg2); }
  public static string UserInterface_ReadKey(HandleRef jarg1, string jarg2, uint jarg3) { return MaciNative.Call<string>("UserInterface_ReadKey", null, jarg1, jarg2, jarg3); }
  public static IntPtr UserInterface_ReadKeypad(HandleRef jarg1, uint jarg2, int jarg3, HandleRef jarg4) { return MaciNative.Call<IntPtr>("UserInterface_ReadKeypad", "KeypadInput", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr UserInterface_ReadLanguageFile(HandleRef jarg1, string jarg2) { return MaciNative.Call<IntPtr>("UserInterface_ReadLanguageFile", "ByteVector", jarg1, jarg2); }
  public static string UserInterface_ReadLanguageName(HandleRef jarg1, uint jarg2) { return MaciNative.Call<string>("UserInterface_ReadLanguageName", null, jarg1, jarg2); }
  public static void UserInterface_UploadLanguageFile(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("UserInterface_UploadLanguageFile", null, jarg1, jarg2); }
  public static bool UserLogIterator_HasNext(HandleRef jarg1) { return MaciNative.Call<bool>("UserLogIterator_HasNext", null, jarg1); }
  public static IntPtr UserLogIterator_Next(HandleRef jarg1) { return MaciNative.Call<IntPtr>("UserLogIterator_Next", "ByteVector", jarg1); }
  public static IntPtr UserLogProxy_AddLogEntries(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<IntPtr>("UserLogProxy_AddLogEntries", "StatusSet", jarg1, jarg2); }
  public static void UserLogProxy_CreateLogFile(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("UserLogProxy_CreateLogFile", null, jarg1, jarg2); }
  public static void UserLogProxy_DeleteLogFile(HandleRef jarg1) { MaciNative.Call<object>("UserLogProxy_DeleteLogFile", null, jarg1); }
  public static IntPtr UserLogProxy_RetrieveLogEntries(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4) { return MaciNative.Call<IntPtr>("UserLogProxy_RetrieveLogEntries", "UserLogIterator", jarg1, jarg2, jarg3, jarg4); }
  public static uint UserLogProxy_RetrieveNumberOfLogEntries(HandleRef jarg1, HandleRef jarg2) { return MaciNative.Call<uint>("UserLogProxy_RetrieveNumberOfLogEntries", null, jarg1, jarg2); }
  public static uint UsersDetailedStatus_GetAllUsersDbCapacity(HandleRef jarg1) { return MaciNative.Call<uint>("UsersDetailedStatus_GetAllUsersDbCapacity", null, jarg1); }
  public static uint UsersDetailedStatus_GetAllUsersDbFree(HandleRef jarg1) { return MaciNative.Call<uint>("UsersDetailedStatus_GetAllUsersDbFree", null, jarg1); }
  public static uint UsersDetailedStatus_GetAllUsersDbSize(HandleRef jarg1) { return MaciNative.Call<uint>("UsersDetailedStatus_GetAllUsersDbSize", null, jarg1); }
  public static int UsersDetailedStatus_GetUsersDetailedStatusType(HandleRef jarg1) { return MaciNative.Call<int>("UsersDetailedStatus_GetUsersDetailedStatusType", null, jarg1); }
  public static uint VerificationResult_GetMatchingScore(HandleRef jarg1) { return MaciNative.Call<uint>("VerificationResult_GetMatchingScore", null, jarg1); }
  public static int VerificationResult_GetStatus(HandleRef jarg1) { return MaciNative.Call<int>("VerificationResult_GetStatus", null, jarg1); }
  public static void VideoPhoneParametersVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("VideoPhoneParametersVector_Add", null, jarg1, jarg2); }
  public static void VideoPhoneParametersVector_AddRange(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("VideoPhoneParametersVector_AddRange", null, jarg1, jarg2); }
  public static void VideoPhoneParametersVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("VideoPhoneParametersVector_Clear", null, jarg1); }
  public static IntPtr VideoPhoneParametersVector_GetRange(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("VideoPhoneParametersVector_GetRange", null, jarg1, jarg2, jarg3); }
  public static void VideoPhoneParametersVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_Insert", null, jarg1, jarg2, jarg3); }
  public static void VideoPhoneParametersVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_InsertRange", null, jarg1, jarg2, jarg3); }
  public static void VideoPhoneParametersVector_RemoveAt(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("VideoPhoneParametersVector_RemoveAt", null, jarg1, jarg2); }
  public static void VideoPhoneParametersVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_RemoveRange", null, jarg1, jarg2, jarg3); }
  public static IntPtr VideoPhoneParametersVector_Repeat(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("VideoPhoneParametersVector_Repeat", null, jarg1, jarg2); }
  public static void VideoPhoneParametersVector_Reverse__SWIG_0(HandleRef jarg1) { MaciNative.Call<object>("VideoPhoneParametersVector_Reverse__SWIG_0", null, jarg1); }
  public static void VideoPhoneParametersVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_Reverse__SWIG_1", null, jarg1, jarg2, jarg3); }
  public static void VideoPhoneParametersVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_SetRange", null, jarg1, jarg2, jarg3); }
  public static uint VideoPhoneParametersVector_capacity(HandleRef jarg1) { return MaciNative.Call<uint>("VideoPhoneParametersVector_capacity", null, jarg1); }
  public static IntPtr VideoPhoneParametersVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("VideoPhoneParametersVector_getitem", "VideoPhoneParameters", jarg1, jarg2); }
  public static IntPtr VideoPhoneParametersVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("VideoPhoneParametersVector_getitemcopy", "VideoPhoneParameters", jarg1, jarg2); }
  public static void VideoPhoneParametersVector_reserve(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("VideoPhoneParametersVector_reserve", null, jarg1, jarg2); }
  public static void VideoPhoneParametersVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("VideoPhoneParametersVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint VideoPhoneParametersVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("VideoPhoneParametersVector_size", null, jarg1); }
  public static string VideoPhoneParameters_GetIpAddress(HandleRef jarg1) { return MaciNative.Call<string>("VideoPhoneParameters_GetIpAddress", null, jarg1); }
  public static uint VideoPhoneParameters_GetPortNumber(HandleRef jarg1) { return MaciNative.Call<uint>("VideoPhoneParameters_GetPortNumber", null, jarg1); }
  public static string VideoPhoneParameters_GetProfileName(HandleRef jarg1) { return MaciNative.Call<string>("VideoPhoneParameters_GetProfileName", null, jarg1); }
  public static void VideoPhoneParameters_SetIpAddress(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("VideoPhoneParameters_SetIpAddress", null, jarg1, jarg2); }
  public static void VideoPhoneParameters_SetPortNumber(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("VideoPhoneParameters_SetPortNumber", null, jarg1, jarg2); }
  public static void VideoPhoneParameters_SetProfileName(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("VideoPhoneParameters_SetProfileName", null, jarg1, jarg2); }
  public static IntPtr WeekSchedule_GetDaySchedule(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("WeekSchedule_GetDaySchedule", "TimeRangeVector", jarg1, jarg2); }
  public static void WeekSchedule_SetDaySchedule(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("WeekSchedule_SetDaySchedule", null, jarg1, jarg2, jarg3); }
  public static void WifiSettingsVector_Add(HandleRef jarg1, HandleRef jarg2) { MaciNative.Call<object>("WifiSettingsVector_Add", null, jarg1, jarg2); }
  public static void WifiSettingsVector_Clear(HandleRef jarg1) { MaciNative.Call<object>("WifiSettingsVector_Clear", null, jarg1); }
  public static IntPtr WifiSettingsVector_getitem(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("WifiSettingsVector_getitem", "WifiSettings", jarg1, jarg2); }
  public static IntPtr WifiSettingsVector_getitemcopy(HandleRef jarg1, int jarg2) { return MaciNative.Call<IntPtr>("WifiSettingsVector_getitemcopy", "WifiSettings", jarg1, jarg2); }
  public static void WifiSettingsVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3) { MaciNative.Call<object>("WifiSettingsVector_setitem", null, jarg1, jarg2, jarg3); }
  public static uint WifiSettingsVector_size(HandleRef jarg1) { return MaciNative.Call<uint>("WifiSettingsVector_size", null, jarg1); }
  public static string WifiSettings_GetBSSID(HandleRef jarg1) { return MaciNative.Call<string>("WifiSettings_GetBSSID", null, jarg1); }
  public static int WifiSettings_GetEncryptionType(HandleRef jarg1) { return MaciNative.Call<int>("WifiSettings_GetEncryptionType", null, jarg1); }
  public static uint WifiSettings_GetFrequency(HandleRef jarg1) { return MaciNative.Call<uint>("WifiSettings_GetFrequency", null, jarg1); }
  public static string WifiSettings_GetPassword(HandleRef jarg1) { return MaciNative.Call<string>("WifiSettings_GetPassword", null, jarg1); }
  public static string WifiSettings_GetSSID(HandleRef jarg1) { return MaciNative.Call<string>("WifiSettings_GetSSID", null, jarg1); }
  public static uint WifiSettings_GetSignalLevel(HandleRef jarg1) { return MaciNative.Call<uint>("WifiSettings_GetSignalLevel", null, jarg1); }
  public static uint WifiSettings_GetWepKeyIndex(HandleRef jarg1) { return MaciNative.Call<uint>("WifiSettings_GetWepKeyIndex", null, jarg1); }
  public static void WifiSettings_SetBSSID(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("WifiSettings_SetBSSID", null, jarg1, jarg2); }
  public static void WifiSettings_SetEncryptionType(HandleRef jarg1, int jarg2) { MaciNative.Call<object>("WifiSettings_SetEncryptionType", null, jarg1, jarg2); }
  public static void WifiSettings_SetFrequency(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("WifiSettings_SetFrequency", null, jarg1, jarg2); }
  public static void WifiSettings_SetPassword(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("WifiSettings_SetPassword", null, jarg1, jarg2); }
  public static void WifiSettings_SetSSID(HandleRef jarg1, string jarg2) { MaciNative.Call<object>("WifiSettings_SetSSID", null, jarg1, jarg2); }
  public static void WifiSettings_SetSignalLevel(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("WifiSettings_SetSignalLevel", null, jarg1, jarg2); }
  public static void WifiSettings_SetWepKeyIndex(HandleRef jarg1, uint jarg2) { MaciNative.Call<object>("WifiSettings_SetWepKeyIndex", null, jarg1, jarg2); }
  /// <summary>
  /// In SWIG's generated code, a delete_ entry point frees the native C++ object; here each one
  /// only forwards the handle to MaciNative.Call with no result type.
  /// </summary>
  public static void delete_AccessParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_AccessParameters", null, jarg1); }
  public static void delete_AccessSchedule(HandleRef jarg1) { MaciNative.Call<object>("delete_AccessSchedule", null, jarg1); }
  public static void delete_AccessScheduleVector(HandleRef jarg1) { MaciNative.Call<object>("delete_AccessScheduleVector", null, jarg1); }
  public static void delete_AcquisitionResult(HandleRef jarg1) { MaciNative.Call<object>("delete_AcquisitionResult", null, jarg1); }
  public static void delete_AesKey(HandleRef jarg1) { MaciNative.Call<object>("delete_AesKey", null, jarg1); }
  public static void delete_AesKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_AesKeyVector", null, jarg1); }
  public static void delete_AuthenticityParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_AuthenticityParameters", null, jarg1); }
  public static void delete_BioData(HandleRef jarg1) { MaciNative.Call<object>("delete_BioData", null, jarg1); }
  public static void delete_BioDataFormatVector(HandleRef jarg1) { MaciNative.Call<object>("delete_BioDataFormatVector", null, jarg1); }
  public static void delete_BioDataVector(HandleRef jarg1) { MaciNative.Call<object>("delete_BioDataVector", null, jarg1); }
  public static void delete_BioManager(HandleRef jarg1) { MaciNative.Call<object>("delete_BioManager", null, jarg1); }
  public static void delete_BiometryMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_BiometryMessage", null, jarg1); }
  public static void delete_ByteVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ByteVector", null, jarg1); }
  public static void delete_ByteVectorVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ByteVectorVector", null, jarg1); }
  public static void delete_CardInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_CardInformation", null, jarg1); }
  public static void delete_CardProfile(HandleRef jarg1) { MaciNative.Call<object>("delete_CardProfile", null, jarg1); }
  public static void delete_CardProfileSet(HandleRef jarg1) { MaciNative.Call<object>("delete_CardProfileSet", null, jarg1); }
  public static void delete_CommitMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_CommitMessage", null, jarg1); }
  public static void delete_ConfigProxy(HandleRef jarg1) { MaciNative.Call<object>("delete_ConfigProxy", null, jarg1); }
  public static void delete_ConfigurationEvent(HandleRef jarg1) { MaciNative.Call<object>("delete_ConfigurationEvent", null, jarg1); }
  public static void delete_ConfigurationEventVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ConfigurationEventVector", null, jarg1); }
  public static void delete_ConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_ConnectionParameters", null, jarg1); }
  public static void delete_ContactlessDesfireKey(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessDesfireKey", null, jarg1); }
  public static void delete_ContactlessDesfireKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessDesfireKeyVector", null, jarg1); }
  public static void delete_ContactlessIclassKey(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessIclassKey", null, jarg1); }
  public static void delete_ContactlessIclassKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessIclassKeyVector", null, jarg1); }
  public static void delete_ContactlessKeysTypeVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessKeysTypeVector", null, jarg1); }
  public static void delete_ContactlessL1Key(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessL1Key", null, jarg1); }
  public static void delete_ContactlessL1KeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessL1KeyVector", null, jarg1); }
  public static void delete_ContactlessMifareKey(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessMifareKey", null, jarg1); }
  public static void delete_ContactlessMifareKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessMifareKeyVector", null, jarg1); }
  public static void delete_ContactlessSeosKey(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessSeosKey", null, jarg1); }
  public static void delete_ContactlessSeosKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_ContactlessSeosKeyVector", null, jarg1); }
  public static void delete_Criteria(HandleRef jarg1) { MaciNative.Call<object>("delete_Criteria", null, jarg1); }
  public static void delete_CryptoObject(HandleRef jarg1) { MaciNative.Call<object>("delete_CryptoObject", null, jarg1); }
  public static void delete_CryptoObjectSet(HandleRef jarg1) { MaciNative.Call<object>("delete_CryptoObjectSet", null, jarg1); }
  public static void delete_CustomTimeZoneSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_CustomTimeZoneSettings", null, jarg1); }
  public static void delete_DatabaseFormat(HandleRef jarg1) { MaciNative.Call<object>("delete_DatabaseFormat", null, jarg1); }
  public static void delete_DatabaseProxy(HandleRef jarg1) { MaciNative.Call<object>("delete_DatabaseProxy", null, jarg1); }
  public static void delete_DateTimeSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_DateTimeSettings", null, jarg1); }
  public static void delete_DesfireAccessKeysMap(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireAccessKeysMap", null, jarg1); }
  public static void delete_DesfireApplication(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireApplication", null, jarg1); }
  public static void delete_DesfireApplicationVector(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireApplicationVector", null, jarg1); }
  public static void delete_DesfireFile(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireFile", null, jarg1); }
  public static void delete_DesfireFileVector(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireFileVector", null, jarg1); }
  public static void delete_DesfireProfile(HandleRef jarg1) { MaciNative.Call<object>("delete_DesfireProfile", null, jarg1); }
  public static void delete_DisplayConfigOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_DisplayConfigOptional", null, jarg1); }
  public static void delete_DisplayTextOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_DisplayTextOptional", null, jarg1); }
  public static void delete_DistantSessionOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_DistantSessionOptional", null, jarg1); }
  public static void delete_DistantSessionStatus(HandleRef jarg1) { MaciNative.Call<object>("delete_DistantSessionStatus", null, jarg1); }
  public static void delete_DynamicMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_DynamicMessage", null, jarg1); }
  public static void delete_DynamicMessageVector(HandleRef jarg1) { MaciNative.Call<object>("delete_DynamicMessageVector", null, jarg1); }
  public static void delete_Encoder(HandleRef jarg1) { MaciNative.Call<object>("delete_Encoder", null, jarg1); }
  public static void delete_EnrollmentResult(HandleRef jarg1) { MaciNative.Call<object>("delete_EnrollmentResult", null, jarg1); }
  public static void delete_ExternalLinks(HandleRef jarg1) { MaciNative.Call<object>("delete_ExternalLinks", null, jarg1); }
  public static void delete_FactoryResetSettingsVector(HandleRef jarg1) { MaciNative.Call<object>("delete_FactoryResetSettingsVector", null, jarg1); }
  public static void delete_FactoryTlsConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_FactoryTlsConnectionParameters", null, jarg1); }
  public static void delete_FileDetails(HandleRef jarg1) { MaciNative.Call<object>("delete_FileDetails", null, jarg1); }
  public static void delete_FileDetailsPtrVector(HandleRef jarg1) { MaciNative.Call<object>("delete_FileDetailsPtrVector", null, jarg1); }
  public static void delete_FingerImageMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_FingerImageMessage", null, jarg1); }
  public static void delete_HolidaySchedule(HandleRef jarg1) { MaciNative.Call<object>("delete_HolidaySchedule", null, jarg1); }
  public static void delete_HolidayScheduleVector(HandleRef jarg1) { MaciNative.Call<object>("delete_HolidayScheduleVector", null, jarg1); }
  public static void delete_IBiometryEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IBiometryEventHandler", null, jarg1); }
  public static void delete_ICommitEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_ICommitEventHandler", null, jarg1); }
  public static void delete_IEnrollmentEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IEnrollmentEventHandler", null, jarg1); }
  public static void delete_IFingerEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IFingerEventHandler", null, jarg1); }
  public static void delete_IImageEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IImageEventHandler", null, jarg1); }
  public static void delete_IProgressEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IProgressEventHandler", null, jarg1); }
  public static void delete_IQualityEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IQualityEventHandler", null, jarg1); }
  public static void delete_ISystemEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_ISystemEventHandler", null, jarg1); }
  public static void delete_ITlsKeylogEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_ITlsKeylogEventHandler", null, jarg1); }
  public static void delete_IUsbEventHandler(HandleRef jarg1) { MaciNative.Call<object>("delete_IUsbEventHandler", null, jarg1); }
  public static void delete_IclassProfile(HandleRef jarg1) { MaciNative.Call<object>("delete_IclassProfile", null, jarg1); }
  public static void delete_IdentificationResult(HandleRef jarg1) { MaciNative.Call<object>("delete_IdentificationResult", null, jarg1); }
  public static void delete_ImageMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_ImageMessage", null, jarg1); }
  public static void delete_IpRange(HandleRef jarg1) { MaciNative.Call<object>("delete_IpRange", null, jarg1); }
  public static void delete_IpRangeVector(HandleRef jarg1) { MaciNative.Call<object>("delete_IpRangeVector", null, jarg1); }
  public static void delete_IpSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_IpSettings", null, jarg1); }
  public static void delete_Iso14443CardInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_Iso14443CardInformation", null, jarg1); }
  public static void delete_JobcodeCategory(HandleRef jarg1) { MaciNative.Call<object>("delete_JobcodeCategory", null, jarg1); }
  public static void delete_JobcodeCategoryVector(HandleRef jarg1) { MaciNative.Call<object>("delete_JobcodeCategoryVector", null, jarg1); }
  public static void delete_KeyManagementSystem(HandleRef jarg1) { MaciNative.Call<object>("delete_KeyManagementSystem", null, jarg1); }
  public static void delete_KeypadInput(HandleRef jarg1) { MaciNative.Call<object>("delete_KeypadInput", null, jarg1); }
  public static void delete_LedConfigOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_LedConfigOptional", null, jarg1); }
  public static void delete_LogActionVector(HandleRef jarg1) { MaciNative.Call<object>("delete_LogActionVector", null, jarg1); }
  public static void delete_LogEntry(HandleRef jarg1) { MaciNative.Call<object>("delete_LogEntry", null, jarg1); }
  public static void delete_LogInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_LogInformation", null, jarg1); }
  public static void delete_LogInterpreter(HandleRef jarg1) { MaciNative.Call<object>("delete_LogInterpreter", null, jarg1); }
  public static void delete_LogIterator(HandleRef jarg1) { MaciNative.Call<object>("delete_LogIterator", null, jarg1); }
  public static void delete_LogProxy(HandleRef jarg1) { MaciNative.Call<object>("delete_LogProxy", null, jarg1); }
  public static void delete_Ma2gAuthenticationLogEntry(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma2gAuthenticationLogEntry", null, jarg1); }
  public static void delete_Ma2gBioEventsLogEntry(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma2gBioEventsLogEntry", null, jarg1); }
  public static void delete_Ma2gIdentificationLogEntry(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma2gIdentificationLogEntry", null, jarg1); }
  public static void delete_Ma2gLogInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma2gLogInformation", null, jarg1); }
  public static void delete_Ma2gUsersDetailedStatus(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma2gUsersDetailedStatus", null, jarg1); }
  public static void delete_Ma5gFileDetails(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma5gFileDetails", null, jarg1); }
  public static void delete_Ma5gLogInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma5gLogInformation", null, jarg1); }
  public static void delete_Ma5gTransactionLogEntry(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma5gTransactionLogEntry", null, jarg1); }
  public static void delete_Ma5gUserAccessRule(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma5gUserAccessRule", null, jarg1); }
  public static void delete_Ma5gUsersDetailedStatus(HandleRef jarg1) { MaciNative.Call<object>("delete_Ma5gUsersDetailedStatus", null, jarg1); }
  public static void delete_MifareProfile(HandleRef jarg1) { MaciNative.Call<object>("delete_MifareProfile", null, jarg1); }
  public static void delete_MobileNetworkSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_MobileNetworkSettings", null, jarg1); }
  public static void delete_Parameter(HandleRef jarg1) { MaciNative.Call<object>("delete_Parameter", null, jarg1); }
  public static void delete_ParameterSet(HandleRef jarg1) { MaciNative.Call<object>("delete_ParameterSet", null, jarg1); }
  public static void delete_ParameterSetIterator(HandleRef jarg1) { MaciNative.Call<object>("delete_ParameterSetIterator", null, jarg1); }
  public static void delete_PredefinedTimeZoneSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_PredefinedTimeZoneSettings", null, jarg1); }
  public static void delete_ProgressMessage(HandleRef jarg1) { MaciNative.Call<object>("delete_ProgressMessage", null, jarg1); }
  public static void delete_ProxCardInformation(HandleRef jarg1) { MaciNative.Call<object>("delete_ProxCardInformation", null, jarg1); }
  public static void delete_ReadKeypadOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_ReadKeypadOptional", null, jarg1); }
  public static void delete_Record(HandleRef jarg1) { MaciNative.Call<object>("delete_Record", null, jarg1); }
  public static void delete_RecordSet(HandleRef jarg1) { MaciNative.Call<object>("delete_RecordSet", null, jarg1); }
  public static void delete_RecordSetIterator(HandleRef jarg1) { MaciNative.Call<object>("delete_RecordSetIterator", null, jarg1); }
  public static void delete_RelayConfigOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_RelayConfigOptional", null, jarg1); }
  public static void delete_RsaKey(HandleRef jarg1) { MaciNative.Call<object>("delete_RsaKey", null, jarg1); }
  public static void delete_RsaKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_RsaKeyVector", null, jarg1); }
  public static void delete_ScheduleManager(HandleRef jarg1) { MaciNative.Call<object>("delete_ScheduleManager", null, jarg1); }
  public static void delete_ScreenConfigOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_ScreenConfigOptional", null, jarg1); }
  public static void delete_SerialCommunicationSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_SerialCommunicationSettings", null, jarg1); }
  public static void delete_SerialConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_SerialConnectionParameters", null, jarg1); }
  public static void delete_SoundConfigOptional(HandleRef jarg1) { MaciNative.Call<object>("delete_SoundConfigOptional", null, jarg1); }
  public static void delete_SslConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_SslConnectionParameters", null, jarg1); }
  public static void delete_Status(HandleRef jarg1) { MaciNative.Call<object>("delete_Status", null, jarg1); }
  public static void delete_StatusSet(HandleRef jarg1) { MaciNative.Call<object>("delete_StatusSet", null, jarg1); }
  public static void delete_StringVector(HandleRef jarg1) { MaciNative.Call<object>("delete_StringVector", null, jarg1); }
  public static void delete_TcpConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_TcpConnectionParameters", null, jarg1); }
  public static void delete_Terminal(HandleRef jarg1) { MaciNative.Call<object>("delete_Terminal", null, jarg1); }
  public static void delete_TerminalPeripheralVector(HandleRef jarg1) { MaciNative.Call<object>("delete_TerminalPeripheralVector", null, jarg1); }
  public static void delete_TerminalSecurityState(HandleRef jarg1) { MaciNative.Call<object>("delete_TerminalSecurityState", null, jarg1); }
  public static void delete_TimeRange(HandleRef jarg1) { MaciNative.Call<object>("delete_TimeRange", null, jarg1); }
  public static void delete_TimeRangeVector(HandleRef jarg1) { MaciNative.Call<object>("delete_TimeRangeVector", null, jarg1); }
  public static void delete_TimeZoneSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_TimeZoneSettings", null, jarg1); }
  public static void delete_UnsignedIntVector(HandleRef jarg1) { MaciNative.Call<object>("delete_UnsignedIntVector", null, jarg1); }
  public static void delete_UsbConnectionParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_UsbConnectionParameters", null, jarg1); }
  public static void delete_UsbScriptKey(HandleRef jarg1) { MaciNative.Call<object>("delete_UsbScriptKey", null, jarg1); }
  public static void delete_UsbScriptKeyVector(HandleRef jarg1) { MaciNative.Call<object>("delete_UsbScriptKeyVector", null, jarg1); }
  public static void delete_UserControlCheck(HandleRef jarg1) { MaciNative.Call<object>("delete_UserControlCheck", null, jarg1); }
  public static void delete_UserControlReference(HandleRef jarg1) { MaciNative.Call<object>("delete_UserControlReference", null, jarg1); }
  public static void delete_UserInterface(HandleRef jarg1) { MaciNative.Call<object>("delete_UserInterface", null, jarg1); }
  public static void delete_UserLogIterator(HandleRef jarg1) { MaciNative.Call<object>("delete_UserLogIterator", null, jarg1); }
  public static void delete_UserLogProxy(HandleRef jarg1) { MaciNative.Call<object>("delete_UserLogProxy", null, jarg1); }
  public static void delete_UsersDetailedStatus(HandleRef jarg1) { MaciNative.Call<object>("delete_UsersDetailedStatus", null, jarg1); }
  public static void delete_VerificationResult(HandleRef jarg1) { MaciNative.Call<object>("delete_VerificationResult", null, jarg1); }
  public static void delete_VideoPhoneParameters(HandleRef jarg1) { MaciNative.Call<object>("delete_VideoPhoneParameters", null, jarg1); }
  public static void delete_VideoPhoneParametersVector(HandleRef jarg1) { MaciNative.Call<object>("delete_VideoPhoneParametersVector", null, jarg1); }
  public static void delete_WeekSchedule(HandleRef jarg1) { MaciNative.Call<object>("delete_WeekSchedule", null, jarg1); }
  public static void delete_WifiSettings(HandleRef jarg1) { MaciNative.Call<object>("delete_WifiSettings", null, jarg1); }
  public static void delete_WifiSettingsVector(HandleRef jarg1) { MaciNative.Call<object>("delete_WifiSettingsVector", null, jarg1); }
  /// <summary>
  /// In SWIG's generated code, new_ entry points run the C++ constructor in the native library;
  /// here each one passes a third string to MaciNative.Call, either empty or the constructor's
  /// argument names joined by '|', ahead of the arguments themselves.
  /// </summary>
  public static IntPtr new_AccessParameters() { return MaciNative.Call<IntPtr>("new_AccessParameters", "AccessParameters", ""); }
  public static IntPtr new_AccessSchedule() { return MaciNative.Call<IntPtr>("new_AccessSchedule", "AccessSchedule", ""); }
  public static IntPtr new_AccessScheduleVector__SWIG_0() { return MaciNative.Call<IntPtr>("new_AccessScheduleVector__SWIG_0", "AccessScheduleVector", ""); }
  public static IntPtr new_AccessScheduleVector__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_AccessScheduleVector__SWIG_1", "AccessScheduleVector", "other", jarg1); }
  public static IntPtr new_AccessScheduleVector__SWIG_2(int jarg1) { return MaciNative.Call<IntPtr>("new_AccessScheduleVector__SWIG_2", "AccessScheduleVector", "capacity", jarg1); }
  public static IntPtr new_AcquisitionResult() { return MaciNative.Call<IntPtr>("new_AcquisitionResult", "AcquisitionResult", ""); }
  public static IntPtr new_AesKey() { return MaciNative.Call<IntPtr>("new_AesKey", "AesKey", ""); }
  public static IntPtr new_AesKeyVector() { return MaciNative.Call<IntPtr>("new_AesKeyVector", "AesKeyVector", ""); }
  public static IntPtr new_AuthenticityParameters(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_AuthenticityParameters", "AuthenticityParameters", "data", jarg1); }
  public static IntPtr new_BioDataFormatVector() { return MaciNative.Call<IntPtr>("new_BioDataFormatVector", "BioDataFormatVector", ""); }
  public static IntPtr new_BioDataVector__SWIG_0() { return MaciNative.Call<IntPtr>("new_BioDataVector__SWIG_0", "BioDataVector", ""); }
  public static IntPtr new_BioDataVector__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_BioDataVector__SWIG_1", "BioDataVector", "other", jarg1); }
  public static IntPtr new_BioDataVector__SWIG_2(int jarg1) { return MaciNative.Call<IntPtr>("new_BioDataVector__SWIG_2", "BioDataVector", "capacity", jarg1); }
  public static IntPtr new_BioData__SWIG_0() { return MaciNative.Call<IntPtr>("new_BioData__SWIG_0", "BioData", ""); }
  public static IntPtr new_BioData__SWIG_1(HandleRef jarg1, int jarg2, int jarg3) { return MaciNative.Call<IntPtr>("new_BioData__SWIG_1", "BioData", "data|type|format", jarg1, jarg2, jarg3); }
  public static IntPtr new_BioData__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, int jarg4) { return MaciNative.Call<IntPtr>("new_BioData__SWIG_2", "BioData", "data|type|format|identifier", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr new_BioData__SWIG_3(HandleRef jarg1, int jarg2, int jarg3, int jarg4, uint jarg5) { return MaciNative.Call<IntPtr>("new_BioData__SWIG_3", "BioData", "data|type|format|identifier|quality", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static IntPtr new_BioData__SWIG_4(HandleRef jarg1, int jarg2, int jarg3, int jarg4, uint jarg5, int jarg6) { return MaciNative.Call<IntPtr>("new_BioData__SWIG_4", "BioData", "data|type|format|identifier|quality|securityLevelsCompatibility", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static IntPtr new_ByteVector() { return MaciNative.Call<IntPtr>("new_ByteVector", "ByteVector", ""); }
  public static IntPtr new_ByteVectorVector() { return MaciNative.Call<IntPtr>("new_ByteVectorVector", "ByteVectorVector", ""); }
  public static IntPtr new_CardProfileSet() { return MaciNative.Call<IntPtr>("new_CardProfileSet", "CardProfileSet", ""); }
  public static IntPtr new_ConfigurationEventVector__SWIG_0() { return MaciNative.Call<IntPtr>("new_ConfigurationEventVector__SWIG_0", "ConfigurationEventVector", ""); }
  public static IntPtr new_ConfigurationEventVector__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_ConfigurationEventVector__SWIG_1", "ConfigurationEventVector", "other", jarg1); }
  public static IntPtr new_ConfigurationEventVector__SWIG_2(int jarg1) { return MaciNative.Call<IntPtr>("new_ConfigurationEventVector__SWIG_2", "ConfigurationEventVector", "capacity", jarg1); }
  public static IntPtr new_ConfigurationEvent__SWIG_0() { return MaciNative.Call<IntPtr>("new_ConfigurationEvent__SWIG_0", "ConfigurationEvent", ""); }
  public static IntPtr new_ConfigurationEvent__SWIG_1(int jarg1, bool jarg2, bool jarg3, string jarg4, bool jarg5, bool jarg6, bool jarg7) { return MaciNative.Call<IntPtr>("new_ConfigurationEvent__SWIG_1", "ConfigurationEvent", "value|enable|send_to_controller|clock_n_data_id|trigger_TTL0|trigger_TTL1|trigger_TTL2", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7); }
  public static IntPtr new_ContactlessDesfireKeyVector() { return MaciNative.Call<IntPtr>("new_ContactlessDesfireKeyVector", "ContactlessDesfireKeyVector", ""); }
  public static IntPtr new_ContactlessDesfireKey__SWIG_0() { return MaciNative.Call<IntPtr>("new_ContactlessDesfireKey__SWIG_0", "ContactlessDesfireKey", ""); }
  public static IntPtr new_ContactlessDesfireKey__SWIG_1(int jarg1, uint jarg2, HandleRef jarg3, string jarg4, string jarg5, uint jarg6) { return MaciNative.Call<IntPtr>("new_ContactlessDesfireKey__SWIG_1", "ContactlessDesfireKey", "algo|key_id|key_value|validity_start_date|validity_end_date|version", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static IntPtr new_ContactlessIclassKey() { return MaciNative.Call<IntPtr>("new_ContactlessIclassKey", "ContactlessIclassKey", ""); }
  public static IntPtr new_ContactlessIclassKeyVector() { return MaciNative.Call<IntPtr>("new_ContactlessIclassKeyVector", "ContactlessIclassKeyVector", ""); }
  public static IntPtr new_ContactlessKeysTypeVector() { return MaciNative.Call<IntPtr>("new_ContactlessKeysTypeVector", "ContactlessKeysTypeVector", ""); }
  public static IntPtr new_ContactlessL1KeyVector() { return MaciNative.Call<IntPtr>("new_ContactlessL1KeyVector", "ContactlessL1KeyVector", ""); }
  public static IntPtr new_ContactlessL1Key__SWIG_0() { return MaciNative.Call<IntPtr>("new_ContactlessL1Key__SWIG_0", "ContactlessL1Key", ""); }
  public static IntPtr new_ContactlessL1Key__SWIG_1(HandleRef jarg1, uint jarg2) { return MaciNative.Call<IntPtr>("new_ContactlessL1Key__SWIG_1", "ContactlessL1Key", "key|sector_index", jarg1, jarg2); }
  public static IntPtr new_ContactlessMifareKey() { return MaciNative.Call<IntPtr>("new_ContactlessMifareKey", "ContactlessMifareKey", ""); }
  public static IntPtr new_ContactlessMifareKeyVector() { return MaciNative.Call<IntPtr>("new_ContactlessMifareKeyVector", "ContactlessMifareKeyVector", ""); }
  public static IntPtr new_ContactlessSeosKey() { return MaciNative.Call<IntPtr>("new_ContactlessSeosKey", "ContactlessSeosKey", ""); }
  public static IntPtr new_ContactlessSeosKeyVector() { return MaciNative.Call<IntPtr>("new_ContactlessSeosKeyVector", "ContactlessSeosKeyVector", ""); }
  public static IntPtr new_Criteria() { return MaciNative.Call<IntPtr>("new_Criteria", "Criteria", ""); }
  public static IntPtr new_CryptoObject() { return MaciNative.Call<IntPtr>("new_CryptoObject", "CryptoObject", ""); }
  public static IntPtr new_CryptoObjectSet() { return MaciNative.Call<IntPtr>("new_CryptoObjectSet", "CryptoObjectSet", ""); }
  public static IntPtr new_CustomTimeZoneSettings() { return MaciNative.Call<IntPtr>("new_CustomTimeZoneSettings", "CustomTimeZoneSettings", ""); }
  public static IntPtr new_DatabaseFormat() { return MaciNative.Call<IntPtr>("new_DatabaseFormat", "DatabaseFormat", ""); }
  public static IntPtr new_DateTimeSettings() { return MaciNative.Call<IntPtr>("new_DateTimeSettings", "DateTimeSettings", ""); }
  public static IntPtr new_DesfireApplicationVector__SWIG_0() { return MaciNative.Call<IntPtr>("new_DesfireApplicationVector__SWIG_0", "DesfireApplicationVector", ""); }
  public static IntPtr new_DesfireApplicationVector__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_DesfireApplicationVector__SWIG_1", "DesfireApplicationVector", "other", jarg1); }
  public static IntPtr new_DesfireApplicationVector__SWIG_2(int jarg1) { return MaciNative.Call<IntPtr>("new_DesfireApplicationVector__SWIG_2", "DesfireApplicationVector", "capacity", jarg1); }
  public static IntPtr new_DesfireApplication__SWIG_0() { return MaciNative.Call<IntPtr>("new_DesfireApplication__SWIG_0", "DesfireApplication", ""); }
  public static IntPtr new_DesfireApplication__SWIG_1(uint jarg1) { return MaciNative.Call<IntPtr>("new_DesfireApplication__SWIG_1", "DesfireApplication", "application_id", jarg1); }
  public static IntPtr new_DesfireApplication__SWIG_2(uint jarg1, uint jarg2, int jarg3, int jarg4) { return MaciNative.Call<IntPtr>("new_DesfireApplication__SWIG_2", "DesfireApplication", "application_id|application_key_settings|algo|diversify_algo", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr new_DesfireFileVector() { return MaciNative.Call<IntPtr>("new_DesfireFileVector", "DesfireFileVector", ""); }
  public static IntPtr new_DesfireFile__SWIG_0() { return MaciNative.Call<IntPtr>("new_DesfireFile__SWIG_0", "DesfireFile", ""); }
  public static IntPtr new_DesfireFile__SWIG_1(uint jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6) { return MaciNative.Call<IntPtr>("new_DesfireFile__SWIG_1", "DesfireFile", "identifier|communication_settings|read_access|write_access|read_write_access|chmod_access", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static IntPtr new_DesfireFile__SWIG_2(uint jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6, HandleRef jarg7) { return MaciNative.Call<IntPtr>("new_DesfireFile__SWIG_2", "DesfireFile", "identifier|communication_settings|read_access|write_access|read_write_access|chmod_access|data", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7); }
  public static IntPtr new_DesfireProfile() { return MaciNative.Call<IntPtr>("new_DesfireProfile", "DesfireProfile", ""); }
  public static IntPtr new_DisplayConfigOptional() { return MaciNative.Call<IntPtr>("new_DisplayConfigOptional", "DisplayConfigOptional", ""); }
  public static IntPtr new_DisplayTextOptional() { return MaciNative.Call<IntPtr>("new_DisplayTextOptional", "DisplayTextOptional", ""); }
  public static IntPtr new_DistantSessionOptional() { return MaciNative.Call<IntPtr>("new_DistantSessionOptional", "DistantSessionOptional", ""); }
  public static IntPtr new_DynamicMessage() { return MaciNative.Call<IntPtr>("new_DynamicMessage", "DynamicMessage", ""); }
  public static IntPtr new_DynamicMessageVector() { return MaciNative.Call<IntPtr>("new_DynamicMessageVector", "DynamicMessageVector", ""); }
  public static IntPtr new_FactoryResetSettingsVector() { return MaciNative.Call<IntPtr>("new_FactoryResetSettingsVector", "FactoryResetSettingsVector", ""); }
  public static IntPtr new_FactoryTlsConnectionParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_FactoryTlsConnectionParameters__SWIG_0", "FactoryTlsConnectionParameters", ""); }
  public static IntPtr new_FactoryTlsConnectionParameters__SWIG_1(string jarg1, ushort jarg2) { return MaciNative.Call<IntPtr>("new_FactoryTlsConnectionParameters__SWIG_1", "FactoryTlsConnectionParameters", "ip_address|port", jarg1, jarg2); }
  public static IntPtr new_FileDetailsPtrVector() { return MaciNative.Call<IntPtr>("new_FileDetailsPtrVector", "FileDetailsPtrVector", ""); }
  public static IntPtr new_HolidaySchedule() { return MaciNative.Call<IntPtr>("new_HolidaySchedule", "HolidaySchedule", ""); }
  public static IntPtr new_HolidayScheduleVector() { return MaciNative.Call<IntPtr>("new_HolidayScheduleVector", "HolidayScheduleVector", ""); }
  public static IntPtr new_IBiometryEventHandler() { return MaciNative.Call<IntPtr>("new_IBiometryEventHandler", "IBiometryEventHandler", ""); }
  public static IntPtr new_ICommitEventHandler() { return MaciNative.Call<IntPtr>("new_ICommitEventHandler", "ICommitEventHandler", ""); }
  public static IntPtr new_IEnrollmentEventHandler() { return MaciNative.Call<IntPtr>("new_IEnrollmentEventHandler", "IEnrollmentEventHandler", ""); }
  public static IntPtr new_IFingerEventHandler() { return MaciNative.Call<IntPtr>("new_IFingerEventHandler", "IFingerEventHandler", ""); }
  public static IntPtr new_IImageEventHandler() { return MaciNative.Call<IntPtr>("new_IImageEventHandler", "IImageEventHandler", ""); }
  public static IntPtr new_IProgressEventHandler() { return MaciNative.Call<IntPtr>("new_IProgressEventHandler", "IProgressEventHandler", ""); }
  public static IntPtr new_IQualityEventHandler() { return MaciNative.Call<IntPtr>("new_IQualityEventHandler", "IQualityEventHandler", ""); }
  public static IntPtr new_ISystemEventHandler() { return MaciNative.Call<IntPtr>("new_ISystemEventHandler", "ISystemEventHandler", ""); }
  public static IntPtr new_ITlsKeylogEventHandler() { return MaciNative.Call<IntPtr>("new_ITlsKeylogEventHandler", "ITlsKeylogEventHandler", ""); }
  public static IntPtr new_IUsbEventHandler() { return MaciNative.Call<IntPtr>("new_IUsbEventHandler", "IUsbEventHandler", ""); }
  public static IntPtr new_IclassProfile() { return MaciNative.Call<IntPtr>("new_IclassProfile", "IclassProfile", ""); }
  public static IntPtr new_IpRange(string jarg1, string jarg2) { return MaciNative.Call<IntPtr>("new_IpRange", "IpRange", "start_ip|end_ip", jarg1, jarg2); }
  public static IntPtr new_IpRangeVector() { return MaciNative.Call<IntPtr>("new_IpRangeVector", "IpRangeVector", ""); }
  public static IntPtr new_IpSettings() { return MaciNative.Call<IntPtr>("new_IpSettings", "IpSettings", ""); }
  public static IntPtr new_Iso14443CardInformation() { return MaciNative.Call<IntPtr>("new_Iso14443CardInformation", "Iso14443CardInformation", ""); }
  public static IntPtr new_JobcodeCategoryVector() { return MaciNative.Call<IntPtr>("new_JobcodeCategoryVector", "JobcodeCategoryVector", ""); }
  public static IntPtr new_JobcodeCategory__SWIG_0() { return MaciNative.Call<IntPtr>("new_JobcodeCategory__SWIG_0", "JobcodeCategory", ""); }
  public static IntPtr new_JobcodeCategory__SWIG_1(uint jarg1, string jarg2, HandleRef jarg3) { return MaciNative.Call<IntPtr>("new_JobcodeCategory__SWIG_1", "JobcodeCategory", "id|title|codes", jarg1, jarg2, jarg3); }
  public static IntPtr new_KeypadInput() { return MaciNative.Call<IntPtr>("new_KeypadInput", "KeypadInput", ""); }
  public static IntPtr new_LedConfigOptional() { return MaciNative.Call<IntPtr>("new_LedConfigOptional", "LedConfigOptional", ""); }
  public static IntPtr new_LogActionVector() { return MaciNative.Call<IntPtr>("new_LogActionVector", "LogActionVector", ""); }
  public static IntPtr new_LogInformation() { return MaciNative.Call<IntPtr>("new_LogInformation", "LogInformation", ""); }
  public static IntPtr new_Ma2gLogInformation() { return MaciNative.Call<IntPtr>("new_Ma2gLogInformation", "Ma2gLogInformation", ""); }
  public static IntPtr new_Ma2gUsersDetailedStatus() { return MaciNative.Call<IntPtr>("new_Ma2gUsersDetailedStatus", "Ma2gUsersDetailedStatus", ""); }
  public static IntPtr new_Ma5gFileDetails__SWIG_0() { return MaciNative.Call<IntPtr>("new_Ma5gFileDetails__SWIG_0", "Ma5gFileDetails", ""); }
  public static IntPtr new_Ma5gFileDetails__SWIG_1(string jarg1, int jarg2, int jarg3, int jarg4) { return MaciNative.Call<IntPtr>("new_Ma5gFileDetails__SWIG_1", "Ma5gFileDetails", "name|type|subtype|action", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr new_Ma5gLogInformation() { return MaciNative.Call<IntPtr>("new_Ma5gLogInformation", "Ma5gLogInformation", ""); }
  public static IntPtr new_Ma5gUserAccessRule() { return MaciNative.Call<IntPtr>("new_Ma5gUserAccessRule", "Ma5gUserAccessRule", ""); }
  public static IntPtr new_Ma5gUsersDetailedStatus() { return MaciNative.Call<IntPtr>("new_Ma5gUsersDetailedStatus", "Ma5gUsersDetailedStatus", ""); }
  public static IntPtr new_MifareProfile__SWIG_0() { return MaciNative.Call<IntPtr>("new_MifareProfile__SWIG_0", "MifareProfile", ""); }
  public static IntPtr new_MifareProfile__SWIG_1(uint jarg1, uint jarg2, int jarg3, int jarg4, int jarg5) { return MaciNative.Call<IntPtr>("new_MifareProfile__SWIG_1", "MifareProfile", "starting_block|number_of_blocks|security_policy|cipher_algo|diversify_algo", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static IntPtr new_MifareProfile__SWIG_2(uint jarg1, uint jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6) { return MaciNative.Call<IntPtr>("new_MifareProfile__SWIG_2", "MifareProfile", "starting_block|number_of_blocks|security_policy|cipher_algo|diversify_algo|data", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6); }
  public static IntPtr new_MobileNetworkSettings__SWIG_0() { return MaciNative.Call<IntPtr>("new_MobileNetworkSettings__SWIG_0", "MobileNetworkSettings", ""); }
  public static IntPtr new_MobileNetworkSettings__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4) { return MaciNative.Call<IntPtr>("new_MobileNetworkSettings__SWIG_1", "MobileNetworkSettings", "access_point_name|username|pin_code|access_number", jarg1, jarg2, jarg3, jarg4); }
  public static IntPtr new_ParameterSet__SWIG_0() { return MaciNative.Call<IntPtr>("new_ParameterSet__SWIG_0", "ParameterSet", ""); }
  public static IntPtr new_ParameterSet__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_ParameterSet__SWIG_1", "ParameterSet", "other_parameter_set", jarg1); }
  public static IntPtr new_Parameter__SWIG_0() { return MaciNative.Call<IntPtr>("new_Parameter__SWIG_0", "Parameter", ""); }
  public static IntPtr new_Parameter__SWIG_1(string jarg1) { return MaciNative.Call<IntPtr>("new_Parameter__SWIG_1", "Parameter", "key", jarg1); }
  public static IntPtr new_Parameter__SWIG_2(string jarg1, string jarg2) { return MaciNative.Call<IntPtr>("new_Parameter__SWIG_2", "Parameter", "key|value", jarg1, jarg2); }
  public static IntPtr new_PredefinedTimeZoneSettings() { return MaciNative.Call<IntPtr>("new_PredefinedTimeZoneSettings", "PredefinedTimeZoneSettings", ""); }
  public static IntPtr new_ProxCardInformation() { return MaciNative.Call<IntPtr>("new_ProxCardInformation", "ProxCardInformation", ""); }
  public static IntPtr new_ReadKeypadOptional() { return MaciNative.Call<IntPtr>("new_ReadKeypadOptional", "ReadKeypadOptional", ""); }
  public static IntPtr new_RecordSet__SWIG_0() { return MaciNative.Call<IntPtr>("new_RecordSet__SWIG_0", "RecordSet", ""); }
  public static IntPtr new_RecordSet__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_RecordSet__SWIG_1", "RecordSet", "other_record_set", jarg1); }
  public static IntPtr new_Record__SWIG_0() { return MaciNative.Call<IntPtr>("new_Record__SWIG_0", "Record", ""); }
  public static IntPtr new_Record__SWIG_1(string jarg1) { return MaciNative.Call<IntPtr>("new_Record__SWIG_1", "Record", "recordId", jarg1); }
  public static IntPtr new_Record__SWIG_2(string jarg1, int jarg2) { return MaciNative.Call<IntPtr>("new_Record__SWIG_2", "Record", "recordId|noCheckOnTemplate", jarg1, jarg2); }
  public static IntPtr new_RelayConfigOptional() { return MaciNative.Call<IntPtr>("new_RelayConfigOptional", "RelayConfigOptional", ""); }
  public static IntPtr new_RsaKeyVector() { return MaciNative.Call<IntPtr>("new_RsaKeyVector", "RsaKeyVector", ""); }
  public static IntPtr new_RsaKey__SWIG_0() { return MaciNative.Call<IntPtr>("new_RsaKey__SWIG_0", "RsaKey", ""); }
  public static IntPtr new_RsaKey__SWIG_1(uint jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, string jarg5, string jarg6, uint jarg7) { return MaciNative.Call<IntPtr>("new_RsaKey__SWIG_1", "RsaKey", "index|private_exponent|public_exponent|modulo|validity_start_date|validity_end_date|version", jarg1, jarg2, jarg3, jarg4, jarg5, jarg6, jarg7); }
  public static IntPtr new_ScreenConfigOptional() { return MaciNative.Call<IntPtr>("new_ScreenConfigOptional", "ScreenConfigOptional", ""); }
  public static IntPtr new_SerialCommunicationSettings() { return MaciNative.Call<IntPtr>("new_SerialCommunicationSettings", "SerialCommunicationSettings", ""); }
  public static IntPtr new_SerialConnectionParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_SerialConnectionParameters__SWIG_0", "SerialConnectionParameters", ""); }
  public static IntPtr new_SerialConnectionParameters__SWIG_1(string jarg1) { return MaciNative.Call<IntPtr>("new_SerialConnectionParameters__SWIG_1", "SerialConnectionParameters", "port", jarg1); }
  public static IntPtr new_SerialConnectionParameters__SWIG_2(string jarg1, int jarg2, int jarg3, int jarg4, uint jarg5) { return MaciNative.Call<IntPtr>("new_SerialConnectionParameters__SWIG_2", "SerialConnectionParameters", "port|baud_rate|parity|stop_bits|character_size", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static IntPtr new_SoundConfigOptional() { return MaciNative.Call<IntPtr>("new_SoundConfigOptional", "SoundConfigOptional", ""); }
  public static IntPtr new_SslConnectionParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_SslConnectionParameters__SWIG_0", "SslConnectionParameters", ""); }
  public static IntPtr new_SslConnectionParameters__SWIG_1(string jarg1, ushort jarg2, string jarg3, string jarg4, string jarg5) { return MaciNative.Call<IntPtr>("new_SslConnectionParameters__SWIG_1", "SslConnectionParameters", "ip_address|port|client_cert_path|client_cert_passphrase|terminal_ca_path", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static IntPtr new_SslConnectionParameters__SWIG_2(string jarg1, ushort jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5) { return MaciNative.Call<IntPtr>("new_SslConnectionParameters__SWIG_2", "SslConnectionParameters", "ip_address|port|client_cert_data|client_cert_passphrase|terminal_ca_data", jarg1, jarg2, jarg3, jarg4, jarg5); }
  public static IntPtr new_StringVector() { return MaciNative.Call<IntPtr>("new_StringVector", "StringVector", ""); }
  public static IntPtr new_TcpConnectionParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_TcpConnectionParameters__SWIG_0", "TcpConnectionParameters", ""); }
  public static IntPtr new_TcpConnectionParameters__SWIG_1(string jarg1, ushort jarg2) { return MaciNative.Call<IntPtr>("new_TcpConnectionParameters__SWIG_1", "TcpConnectionParameters", "ip_address|port", jarg1, jarg2); }
  public static IntPtr new_TerminalPeripheralVector() { return MaciNative.Call<IntPtr>("new_TerminalPeripheralVector", "TerminalPeripheralVector", ""); }
  public static IntPtr new_TerminalSecurityState() { return MaciNative.Call<IntPtr>("new_TerminalSecurityState", "TerminalSecurityState", ""); }
  public static IntPtr new_Terminal__SWIG_0() { return MaciNative.Call<IntPtr>("new_Terminal__SWIG_0", "Terminal", ""); }
  public static IntPtr new_Terminal__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_Terminal__SWIG_1", "Terminal", "Terminal.swigRelease(arg0)", jarg1); }
  public static IntPtr new_TimeRangeVector() { return MaciNative.Call<IntPtr>("new_TimeRangeVector", "TimeRangeVector", ""); }
  public static IntPtr new_TimeRange__SWIG_0() { return MaciNative.Call<IntPtr>("new_TimeRange__SWIG_0", "TimeRange", ""); }
  public static IntPtr new_TimeRange__SWIG_1(string jarg1, string jarg2) { return MaciNative.Call<IntPtr>("new_TimeRange__SWIG_1", "TimeRange", "start_time|end_time", jarg1, jarg2); }
  public static IntPtr new_UnsignedIntVector() { return MaciNative.Call<IntPtr>("new_UnsignedIntVector", "UnsignedIntVector", ""); }
  public static IntPtr new_UsbConnectionParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_UsbConnectionParameters__SWIG_0", "UsbConnectionParameters", ""); }
  public static IntPtr new_UsbConnectionParameters__SWIG_1(string jarg1) { return MaciNative.Call<IntPtr>("new_UsbConnectionParameters__SWIG_1", "UsbConnectionParameters", "serial_number", jarg1); }
  public static IntPtr new_UsbScriptKey(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_UsbScriptKey", "UsbScriptKey", "key", jarg1); }
  public static IntPtr new_UsbScriptKeyVector() { return MaciNative.Call<IntPtr>("new_UsbScriptKeyVector", "UsbScriptKeyVector", ""); }
  public static IntPtr new_UserControlCheck() { return MaciNative.Call<IntPtr>("new_UserControlCheck", "UserControlCheck", ""); }
  public static IntPtr new_UserControlReference() { return MaciNative.Call<IntPtr>("new_UserControlReference", "UserControlReference", ""); }
  public static IntPtr new_VerificationResult() { return MaciNative.Call<IntPtr>("new_VerificationResult", "VerificationResult", ""); }
  public static IntPtr new_VideoPhoneParametersVector__SWIG_0() { return MaciNative.Call<IntPtr>("new_VideoPhoneParametersVector__SWIG_0", "VideoPhoneParametersVector", ""); }
  public static IntPtr new_VideoPhoneParametersVector__SWIG_1(HandleRef jarg1) { return MaciNative.Call<IntPtr>("new_VideoPhoneParametersVector__SWIG_1", "VideoPhoneParametersVector", "other", jarg1); }
  public static IntPtr new_VideoPhoneParametersVector__SWIG_2(int jarg1) { return MaciNative.Call<IntPtr>("new_VideoPhoneParametersVector__SWIG_2", "VideoPhoneParametersVector", "capacity", jarg1); }
  public static IntPtr new_VideoPhoneParameters__SWIG_0() { return MaciNative.Call<IntPtr>("new_VideoPhoneParameters__SWIG_0", "VideoPhoneParameters", ""); }
  public static IntPtr new_VideoPhoneParameters__SWIG_1(string jarg1, string jarg2, uint jarg3) { return MaciNative.Call<IntPtr>("new_VideoPhoneParameters__SWIG_1", "VideoPhoneParameters", "profile_name|ip_adress|port_number", jarg1, jarg2, jarg3); }
  public static IntPtr new_WeekSchedule() { return MaciNative.Call<IntPtr>("new_WeekSchedule", "WeekSchedule", ""); }
  public static IntPtr new_WifiSettings() { return MaciNative.Call<IntPtr>("new_WifiSettings", "WifiSettings", ""); }
  public static IntPtr new_WifiSettingsVector() { return MaciNative.Call<IntPtr>("new_WifiSettingsVector", "WifiSettingsVector", ""); }
}

}
