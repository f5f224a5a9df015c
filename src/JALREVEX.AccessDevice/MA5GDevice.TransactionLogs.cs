/*
 * Adapts the terminal library behind the device-neutral interfaces: it maps TLS profile ids to
 * file subtypes, reads and writes the terminal security state, and erases, counts and fetches
 * transaction logs. Each log operation first raises the terminal timeout to LOGS_TIMEOUT plus
 * mTimeout, creates a new log proxy, and turns the neutral TransactionLogFilter into a library
 * Criteria through GetTransactionLogFilter. Fetched entries are converted one field at a time. A
 * field is copied only if the caller asked for it, and some fields also need the matching
 * hardware. Failures are rethrown as DeviceException with a resource message, and the caught
 * exception is not attached to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralsalio.ValsaRen.Maci;

using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.AccessDevice.Resources;

using Convert = System.Convert;
using Exception = System.Exception;
using NotSupportedException = System.NotSupportedException;
using FileSubType = JALREVEX.Interfaces.FileSubType;
using SecurityState = Ralsalio.ValsaRen.Maci.SecurityState;
using UserControlCheck = JALREVEX.Interfaces.UserControlCheck;
using UserControlReference = JALREVEX.Interfaces.UserControlReference;

namespace JALREVEX.AccessDevice
{
  public partial class MA5GDevice : RalsalioDevice,
    IAuthenticDevice, IConfigCommLayersDevice, IConfigDevice,
    IConfigEventsDevice, IConfigLicensesDevice, IConfigFilesDevice, IConfigIPRestrictionDevice, IConfigJobcodesDevice,
    IConfigResetSettingsDevice, IConfigSchedulesDevice,
    IConfigVideophoneDevice,
    ICryptoDevice,
    IDevice, IDiagnosticDevice, IFirmwareUpgrade, IMiscDevice, IRTCDevice, ISecuredDevice, ITransactionLogsDevice
  {
    #region Authentic Implementation

    /// <summary>
    /// Only the four TLS profiles have a file subtype; any other id throws NotSupportedException
    /// with the id formatted into the message.
    /// </summary>
    FileSubType ISecuredDevice.ToFileSubType(ProfileId id)
    {
      switch (id)
      {
        case ProfileId.TLS_PROFILE_0: return FileSubType.SSL_PROFILE_0;
        case ProfileId.TLS_PROFILE_1: return FileSubType.SSL_PROFILE_1;
        case ProfileId.TLS_PROFILE_2: return FileSubType.SSL_PROFILE_2;
        case ProfileId.TLS_PROFILE_3: return FileSubType.SSL_PROFILE_3;
        default: throw new NotSupportedException(string.Format(AccessDeviceResources.ERROR_TLS_PROFILE_NOT_SUPPORTED, id));
      }
    }

    #endregion

    #region ISecuredDevice Implementation

    bool ISecuredDevice.SupportsSecurityState
    {
      get
      {
        // Every terminal state except UNSUPPORTED counts as support.
        return TerminalSecurityState != SecurityState.UNSUPPORTED;
      }
    }

    JALREVEX.Interfaces.SecurityState ISecuredDevice.SecurityState
    {
      get
      {
        // Only INSECURE maps to UNSECURED; every other terminal state, UNSUPPORTED included, is
        // reported as SECURED.
        return (TerminalSecurityState == SecurityState.INSECURE) ? JALREVEX.Interfaces.SecurityState.UNSECURED : JALREVEX.Interfaces.SecurityState.SECURED;
      }
    }

    bool ISecuredDevice.SetSecurityState(JALREVEX.Interfaces.SecurityState state)
    {
      try
      {
        TerminalSecurityState ttss = new TerminalSecurityState();
        // Neutral SECURED becomes SECURE; any other neutral value becomes INSECURE.
        ttss.SetSecurityState(state == JALREVEX.Interfaces.SecurityState.SECURED ? SecurityState.SECURE : SecurityState.INSECURE);
        mTerminal.SetTerminalSecurityState(ttss);

        // Reached only when the terminal call returned without throwing; on a MaciException the
        // field keeps its value.
        mSecurityState = null;
        return true;
      }
      catch (MaciException)
      {
        // Only MaciException becomes false; any other exception type propagates to the caller.
        return false;
      }
    }

    #endregion

    #region ITransactionLogsDevice implementation

    bool ITransactionLogsDevice.IsAdvanceTransactionLogSupported()
    {
      // Platforms other than imx6 always report support; on imx6 the firmware Version must be
      // Version_MA4_5_0 or later.
      return (!IsImx6Platform) || VersionInformation.SupportedOnward(Version, VersionInformation.Version_MA4_5_0);
    }

    /// <summary>
    /// Passing null makes the overload below take its unfiltered branch and erase the whole log.
    /// </summary>
    void ITransactionLogsDevice.EraseLogs()
    {
      ((ITransactionLogsDevice)this).EraseLogs(null);
    }

    void ITransactionLogsDevice.EraseLogs(TransactionLogFilter filter)
    {
      try
      {
        // Log calls get LOGS_TIMEOUT on top of the normal timeout, and this setting stays on the
        // terminal after the call.
        mTerminal.SetTimeoutInMs(LOGS_TIMEOUT + mTimeout);
        LogProxy proxy = mTerminal.CreateLogProxy();
        // A filtered erase needs both a filter and advanced-log support. If a filter is given on a
        // device without that support, the whole log is erased.
        if (filter != null && ((ITransactionLogsDevice)this).IsAdvanceTransactionLogSupported())
        {
          proxy.EraseLog(GetTransactionLogFilter(filter));
        }
        else
        {
          proxy.EraseLog();
        }
      }
      catch (Exception)
      {
        // Any failure, including one from SetTimeoutInMs or from building the Criteria, becomes
        // the same erase error.
        throw new DeviceException(AccessDeviceResources.DEVICE_ERASELOGS_ERROR);
      }
    }

    List<string> ITransactionLogsDevice.GetAvailableLogFields()
    {
      try
      {
        mTerminal.SetTimeoutInMs(LOGS_TIMEOUT + mTimeout);

        // The library result is cast to IEnumerable<string> and copied into a new list owned by
        // the caller.
        return ((IEnumerable<string>)mTerminal.CreateLogProxy().GetAvailableLogFields()).ToList();
      }
      catch (Exception)
      {
        throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVELOGS_ERROR);
      }
    }

    /// <summary>
    /// Type and ReadStatus are always set by casting the neutral enums to library enums, so their
    /// numeric values must line up. After that, only the members that belong to the selected type
    /// are copied. For example, a DATE_TIME filter sets DateFrom and DateTo and leaves the status,
    /// user id and unique-id bounds unset. The filter must not be null.
    /// </summary>
    private Criteria GetTransactionLogFilter(TransactionLogFilter filter)
    {
      Criteria maciFilter = new Criteria();
      maciFilter.SetFilter((OperationLogFilter)filter.Type);
      maciFilter.SetReadStatus((ReadStatus)filter.ReadStatus);

      switch (filter.Type)
      {
        case TransactionLogFilterType.ACTION_STATUS:
          maciFilter.SetActionStatus((OperationLogStatus)filter.Status);
          break;
        case TransactionLogFilterType.DATE_TIME:
          maciFilter.SetDateFrom(filter.DateFrom);
          maciFilter.SetDateTo(filter.DateTo);
          break;
        case TransactionLogFilterType.LOG_ACTION:
          maciFilter.SetLogAction(ToMaciLogAction(filter.ActionType));
          break;
        case TransactionLogFilterType.PHOTO_STATUS:
          maciFilter.SetPhotoStatus(filter.PhotoPresence);
          break;
        case TransactionLogFilterType.USER_ID:
          maciFilter.SetUserId(filter.UserID);
          break;
        case TransactionLogFilterType.UNIQUE_ID:
          // A bound that Convert.ToUInt64 cannot convert throws here, and the calling methods turn
          // that into a DeviceException.
          maciFilter.SetStartUniqueId(Convert.ToUInt64(filter.UniqueIdFrom));
          maciFilter.SetEndUniqueId(Convert.ToUInt64(filter.UniqueIdTo));
          break;
        // ALL, like any type not listed, adds nothing beyond type and read status.
        case TransactionLogFilterType.ALL:
          break;
      }
      return maciFilter;
    }

    void ITransactionLogsDevice.GetLogStatus(TransactionLogFilter filter, out uint capacity, out uint size)
    {
      try
      {
        mTerminal.SetTimeoutInMs(LOGS_TIMEOUT + mTimeout);
        // If the result is not a Ma5gLogInformation, the as cast yields null. The next line then
        // throws, and the general handler reports that as a retrieve error.
        Ma5gLogInformation info = mTerminal.CreateLogProxy().RetrieveLogInformation(GetTransactionLogFilter(filter)) as Ma5gLogInformation;
        capacity = info.GetCapacity();
        size = info.GetSize();
      }
      catch (TerminalException e)
      {
        // This handler runs before the general one. Only a bad-parameter status gets the specific
        // message; every other terminal error gets the generic retrieve message.
        if (e.GetErrorCode() == StatusValue.TERMINAL_BAD_PARAM_ERROR)
        {
          throw new DeviceException("Invalid Action Type");
        }
        else
        {
          throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVELOGS_ERROR);
        }
      }
      catch (Exception)
      {
        throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVELOGS_ERROR);
      }
    }

    /// <summary>
    /// A null input yields a default UserControlCheck. Some checks are copied only when the device
    /// has the hardware behind them: a card reader for IdCheckSC, a keyboard for PinCheck, a large
    /// screen for TnA extended mode and job codes, and photo taking for face detection. Checks
    /// without that hardware keep their default values.
    /// </summary>
    private UserControlCheck GetUserControlCheck(IUserControlCheck maciUCCheck)
    {
      UserControlCheck ucCheck = new UserControlCheck();
      if (maciUCCheck != null)
      {
        ucCheck.AccessScheduleCheck = maciUCCheck.GetAccessScheduleCheck();
        ucCheck.BioCheck = maciUCCheck.GetBioCheck();
        ucCheck.DuressCheck = maciUCCheck.GetDuressCheck();
        ucCheck.ExpiryDateCheck = maciUCCheck.GetExpiryDateCheck();
        ucCheck.HolidayScheduleCheck = maciUCCheck.GetHolidayScheduleCheck();
        ucCheck.IdCheckDB = maciUCCheck.GetIdCheckDB();

        if (IsSmartCardSupported() || IsProxCardSupported())
        {
          ucCheck.IdCheckSC = maciUCCheck.GetIdCheckSC();
        }

        ucCheck.MultiUsrCheck = maciUCCheck.GetMultiUsrCheck();
        ucCheck.StolenSCListCheck = maciUCCheck.GetStolenSCListCheck();
        ucCheck.UsrRuleCheck = maciUCCheck.GetUsrRuleCheck();
        ucCheck.VIPListCheck = maciUCCheck.GetVIPListCheck();
        ucCheck.WhiteListCheck = maciUCCheck.GetWhiteListCheck();

        if (HasKeyboard)
        {
          ucCheck.PinCheck = maciUCCheck.GetPinCheck();

          // BiopinCheck needs both a keyboard and a smart card or prox card reader.
          if (IsSmartCardSupported() || IsProxCardSupported())
          {
            ucCheck.BiopinCheck = maciUCCheck.GetBiopinCheck();
          }
        }

        if (HasLargeScreen)
        {
          ucCheck.TnaExtModeCheck = maciUCCheck.GetTnaExtModeCheck();
          ucCheck.JobCodeListCheck = maciUCCheck.GetJobCodeListCheck();
        }

        if (SupportsPhotoTaking)
        {
          ucCheck.FaceDetectionCheck = maciUCCheck.GetFaceDetectionCheck();
          ucCheck.FaceDetectionMandatory = maciUCCheck.GetFaceDetectionMandatory();
          ucCheck.FaceDetectionPhotoCheck = maciUCCheck.GetFaceDetectionPhotoCheck();
        }
      }
      return ucCheck;
    }
    
    /// <summary>
    /// A null input yields a default UserControlReference; PinRefInDB is copied only on devices
    /// with a keyboard.
    /// </summary>
    private UserControlReference GetUserControlReference(IUserControlReference maciUCRef)
    {
      UserControlReference ucRef = new UserControlReference();
      if (maciUCRef != null)
      {
        ucRef.AccessScheduleRefInDB = maciUCRef.GetAccessScheduleRefInDB();
        ucRef.ControlModeRefInDB = maciUCRef.GetControlModeRefInDB();
        ucRef.ExpiryDateRefInDB = maciUCRef.GetExpiryDateRefInDB();
        ucRef.FingerRefInDB = maciUCRef.GetFingerRefInDB();
        ucRef.HolidayScheduleRefInDB = maciUCRef.GetHolidayScheduleRefInDB();
        ucRef.IdCheckRefInDB = maciUCRef.GetIdCheckRefInDB();
        ucRef.IdCheckRefOnSC = maciUCRef.GetIdCheckRefOnSC();
        ucRef.UserRecordRefInDB = maciUCRef.GetUserRecordRefInDB();

        if (HasKeyboard)
        {
          ucRef.PinRefInDB = maciUCRef.GetPinRefInDB();
        }
      }
      return ucRef;
    }

    /// <summary>
    /// The strings are the field names that GetLogs also sends to the terminal, and a property is
    /// filled only when its name is in fields. For example, fields {"date_time", "userid_csn"}
    /// fills Date, CSN and UserId and leaves every other property at its default.
    /// </summary>
    private TransactionLogEntry GetTransactionLogEntry(Ma5gTransactionLogEntry maciEntry, List<string> fields)
    {
      TransactionLogEntry entry = new TransactionLogEntry();

      if (fields.Contains("name"))
      {
        entry.Name = maciEntry.GetName();
      }
      if (fields.Contains("channel"))
      {
        entry.Channel = maciEntry.GetChannel();
      }
      if (fields.Contains("action_data"))
      {
        // ToArray turns the returned sequence into a plain array on the entry.
        entry.ActionData = maciEntry.GetActionData().ToArray();
      }
      if (fields.Contains("duration"))
      {
        entry.DurationInSeconds = maciEntry.GetDurationInSeconds();
      }
      if (fields.Contains("action"))
      {
        entry.ActionType = ToTransactionLogActionType(maciEntry.GetAction());
      }
      // One field name fills two properties.
      if (fields.Contains("userid_csn"))
      {
        entry.CSN = maciEntry.GetCsn();
        entry.UserId = maciEntry.GetUserId();
      }
      if (fields.Contains("date_time"))
      {
        entry.Date = maciEntry.GetDate();
      }
      if (fields.Contains("error_code"))
      {
        entry.ErrorCode = maciEntry.GetErrorCode();
      }
      if (fields.Contains("first_name"))
      {
        entry.FirstName = maciEntry.GetFirstName();
      }
      if (fields.Contains("matching_score"))
      {
        entry.MatchingScore = maciEntry.GetMatchingScore();
      }
      if (fields.Contains("usr_ctrl_ref"))
      {
        entry.ReferencedUserControl = GetUserControlReference(maciEntry.GetReferencedUserControl());
      }
      if (fields.Contains("action_status"))
      {
        entry.Status = ToTransactionLogActionStatus(maciEntry.GetActionStatus());
      }
      if (fields.Contains("usr_ctrl_checks_to_do"))
      {
        entry.ToDoUserControl = GetUserControlCheck(maciEntry.GetToDoUserControl());
      }
      if (fields.Contains("usr_ctrl_checks_done"))
      {
        entry.DoneUserControl = GetUserControlCheck(maciEntry.GetDoneUserControl());
      }
      if (fields.Contains("matched_finger"))
      {
        entry.MatchBiometricId = maciEntry.GetMatchBiometricId();
      }
      if (fields.Contains("unique_id"))
      {
        entry.UniqueID = maciEntry.GetUniqueId();
      }
      // From here on, a requested field is skipped unless the device reports the capability it
      // depends on.
      if (HasKeyboard && fields.Contains("tna_key"))
      {
        entry.PressedKey = maciEntry.GetPressedKey();
      }
      if (SupportsJobCode && fields.Contains("jobcode"))
      {
        entry.JobCode = maciEntry.GetJobCode();
      }
      if (HasFrontCamera && fields.Contains("photo"))
      {
        entry.Picture = maciEntry.GetPicture().ToArray();
      }
      if (SupportsManagementMenu && fields.Contains("user_role"))
      {
        entry.UserRole = maciEntry.GetUserRole();
      }
      // Both infrared photo and mask presence depend on a face sensor.
      if (HasFaceSensor)
      {
        if (fields.Contains("mask_detected"))
        {
          entry.MaskDetected = ToMaskDetectedBoolean(maciEntry.GetMaskPresence());
        }
        if (fields.Contains("photo_ir"))
        {
          entry.PictureIR = maciEntry.GetPictureInfrared().ToArray();
        }
      }
      return entry;
    }

    /// <summary>
    /// The same fields list goes to the terminal query and to the per-entry conversion, so the
    /// properties that get copied match what was requested. Entries keep the iterator's order, and
    /// both filter and fields must be non-null.
    /// </summary>
    List<TransactionLogEntry> ITransactionLogsDevice.GetLogs(TransactionLogFilter filter, List<string> fields)
    {
      try
      {
        mTerminal.SetTimeoutInMs(LOGS_TIMEOUT + mTimeout);
        LogIterator it = ((ILogProxy)mTerminal.CreateLogProxy()).RetrieveLogs(GetTransactionLogFilter(filter), fields.ToArray()).Iterator();
        List<TransactionLogEntry> entries = new List<TransactionLogEntry>();

        while (it.HasNext())
        {
          // An item of another type becomes null. As soon as one of its fields is read, the call
          // throws and the catch below handles it.
          Ma5gTransactionLogEntry maciEntry = it.Next() as Ma5gTransactionLogEntry;

          entries.Add(GetTransactionLogEntry(maciEntry, fields));
        }
        return entries;
      }
      catch
      {
        // The bare catch turns every failure into the same retrieve error, including a null filter
        // or fields.
        throw new DeviceException(AccessDeviceResources.DEVICE_RETRIEVELOGS_ERROR);
      }
    }

    #endregion
  }
}
