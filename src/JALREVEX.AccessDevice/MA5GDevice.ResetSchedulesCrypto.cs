/*
 * Adapts a terminal reached through the Ralsalio SDK to the JALREVEX device interfaces for job
 * code categories, hard reset, access, door-open and holiday schedules, videophone settings and
 * contactless, USB and other key configuration. Each terminal operation first applies mTimeout to
 * mTerminal, then creates or uses an SDK helper object (schedule manager, config proxy or key
 * management system) and converts between the interface model types and the SDK types by
 * field-by-field copying. Failures are rethrown as DeviceException, or as DeviceJobcodeException
 * when ConvertJobCodeStatus recognises a job code status. The crypto capability checks decide from
 * ConnectionType, the contactless reader type in mContactlessReader, the platform flags, firmware
 * version and licenses.
 */
using System;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using System.Collections.Generic;
using Ralsalio.ValsaRen.Maci;
using System.Security.Cryptography;
using WeekSchedule = Ralsalio.ValsaRen.Maci.WeekSchedule;
using AccessSchedule = Ralsalio.ValsaRen.Maci.AccessSchedule;
using HolidaySchedule = Ralsalio.ValsaRen.Maci.HolidaySchedule;
using TimeRange = JALREVEX.Interfaces.TimeRange;

namespace JALREVEX.AccessDevice
{
    public partial class MA5GDevice: RalsalioDevice, IConfigJobcodesDevice, IConfigResetSettingsDevice,
                             IConfigSchedulesDevice, IConfigVideophoneDevice, ICryptoDevice 
    {      
        /// <summary>
        /// Reads the id and title of every job code category stored on the terminal and returns
        /// them as JobCodeCategory objects, in the order the SDK vector yields them.
        /// </summary>
        List<JobCodeCategory> IConfigJobcodesDevice.getAllJobCodeCategoriesIndexes()
        {
            try
            {
                // The timeout is set again before each terminal call, so the SDK call below runs
                // with whatever mTimeout holds at that moment.
                mTerminal.SetTimeoutInMs(mTimeout);
                JobcodeCategoryVector jobcode_categories = this.mTerminal.RetrieveJobcodeCategoriesIndexes();
                List<JobCodeCategory> result = new List<JobCodeCategory>();
                foreach (JobcodeCategory jc in jobcode_categories)
                {
                    result.Add(new JobCodeCategory(jc.GetId(), jc.GetTitle()));
                }
                return result;
            }
            catch (TerminalException ex)
            {
                // A terminal error carries a StatusValue; ConvertJobCodeStatus maps it to a job
                // code error code when it can, otherwise the error is reported as a plain
                // DeviceException.
                StatusValue status = ex.GetErrorCode();
                DeviceJobcodeException.JobCodeErrorCode jobCodeErrorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_DATA_ERROR;
                // The initial value of jobCodeErrorCode is always overwritten, because an out
                // argument must be assigned by the called method.
                if (ConvertJobCodeStatus(status, out jobCodeErrorCode))
                    throw new DeviceJobcodeException(ex.Message, jobCodeErrorCode);
                else
                    throw new DeviceException(ex.Message);
            }
            catch (Exception ex)
            {
                // Exceptions thrown from the TerminalException handler above are not caught here,
                // since sibling catch clauses of one try never catch each other's throws; this
                // clause only wraps non-terminal failures.
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Removes the job code categories whose ids are listed. A null list fails on Count and
        /// comes back as a DeviceException; an empty list sends an empty array to the terminal.
        /// </summary>
        void IConfigJobcodesDevice.eraseJobCodeCategories(List<uint> jobCodeIds)
        {
            try
            {
                // The SDK call takes a uint array, so the list is copied element by element in the
                // same order.
                uint[] ids_list = new uint[jobCodeIds.Count];
                for (int cpt = 0; cpt < jobCodeIds.Count; cpt++)
                    ids_list[cpt] = jobCodeIds[cpt];
                mTerminal.SetTimeoutInMs(mTimeout);
                // The removal reports its outcome in the returned file rather than by throwing, so
                // any global status other than OPERATION_OK is turned into an exception here.
                StatusSet result = ((ITerminal)mTerminal).RemoveJobcodeCategories(ids_list);
                // The parameterless Exception thrown here lands in the generic catch below, so the
                // caller receives a DeviceException with that exception's default message and no
                // status value.
                if (result.GetGlobalStatus() != StatusValue.OPERATION_OK)
                    throw new Exception();
            }
            catch (TerminalException ex)
            {
                StatusValue status = ex.GetErrorCode();
                DeviceJobcodeException.JobCodeErrorCode jobCodeErrorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_DATA_ERROR;
                if (ConvertJobCodeStatus(status, out jobCodeErrorCode))
                    throw new DeviceJobcodeException(ex.Message, jobCodeErrorCode);
                else
                    throw new DeviceException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Clears every job code category on the terminal, using the same error translation as the
        /// other job code methods.
        /// </summary>
        void IConfigJobcodesDevice.eraseAllJobCodeCategories()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                this.mTerminal.EraseJobcodeCategories();
            }
            catch (TerminalException ex)
            {
                StatusValue status = ex.GetErrorCode();
                DeviceJobcodeException.JobCodeErrorCode jobCodeErrorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_DATA_ERROR;
                if (ConvertJobCodeStatus(status, out jobCodeErrorCode))
                    throw new DeviceJobcodeException(ex.Message, jobCodeErrorCode);
                else
                    throw new DeviceException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        void IConfigResetSettingsDevice.resetSettings(List<ResetSettings> settings)
        {
           throw new NotImplementedException("See TELBETIX-1242");
        }
        /// <summary>
        /// Asks the terminal for a hard reset; keep_ethernet is passed straight to the SDK.
        /// </summary>
        void IConfigResetSettingsDevice.HardReset(bool keep_ethernet)
        {
            // This call sits outside the try, so a failure while setting the timeout reaches the
            // caller unwrapped, while any failure of the reset itself becomes a DeviceException.
            mTerminal.SetTimeoutInMs(mTimeout);
            try
            {
                mTerminal.HardReset(keep_ethernet);
            }
            catch (Exception)
            {
                // The terminal's own error message is dropped and replaced by a fixed resource
                // string.
                throw new DeviceException(Resources.AccessDeviceResources.DEVICE_HARD_RESET_ERROR);
            }

        }

        /// <summary>
        /// True only on a Tegra K1 platform whose firmware version is at least
        /// Version_TEGRA_2_10_7; any other platform or an older version reports no hard reset
        /// support.
        /// </summary>
        bool IConfigResetSettingsDevice.SupportsHardReset
        {
            get { return this.IsTegraK1Platform && this.VersionNumber >= VersionInformation.Version_TEGRA_2_10_7; }
        }

        #region 'Schedule management private methods'
        /// <summary>
        /// Copies the time ranges of one day from an SDK week schedule into an interface week
        /// schedule; a day with no ranges produces an empty list for that day.
        /// </summary>
        void setDaySchedule(WeekSchedule from_sched, Interfaces.WeekSchedule to_sched,
            ScheduleDay from_day, Interfaces.DayOfWeek to_day)
        {
            // Each SDK range becomes an interface TimeRange with the same start and end, in the
            // same order.
            Ralsalio.ValsaRen.Maci.TimeRangeVector time_ranges = from_sched.GetDaySchedule(from_day);
            List<TimeRange> times = new List<TimeRange>();
            foreach (Ralsalio.ValsaRen.Maci.TimeRange tr in time_ranges)
            {
                Interfaces.TimeRange time_range = new Interfaces.TimeRange();
                time_range.start = tr.GetStartTime();
                time_range.stop = tr.GetEndTime();
                times.Add(time_range);
            }
            // The whole list for the day is handed over in one call once all ranges are built.
            to_sched.setDaySchedule(to_day, times);
        }

        /// <summary>
        /// Reverse of the overload above: copies one day's time ranges from an interface week
        /// schedule into an SDK week schedule.
        /// </summary>
        void setDaySchedule(Interfaces.WeekSchedule from_sched, WeekSchedule to_sched,
            Interfaces.DayOfWeek from_day, ScheduleDay to_day)
        {
            List<TimeRange> time_ranges = from_sched.getDaySchedule(from_day);
            TimeRangeVector mivtRanges = new TimeRangeVector();
            foreach (TimeRange tr in time_ranges)
            {
                // The SDK range takes start and stop through its constructor rather than through
                // setters.
                Ralsalio.ValsaRen.Maci.TimeRange mtr = new Ralsalio.ValsaRen.Maci.TimeRange(tr.start, tr.stop);
                mivtRanges.Add(mtr);
            }
            to_sched.SetDaySchedule(to_day, mivtRanges);
        }

        /// <summary>
        /// Copies all seven days from an SDK week schedule into an interface week schedule.
        /// </summary>
        void FillWeekSchedule(WeekSchedule from_Sched, Interfaces.WeekSchedule to_sched)
        {
            // Each SDK day is paired with its interface day by name, so the mapping does not
            // depend on the numeric values of the two enums.
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_MONDAY, Interfaces.DayOfWeek.MONDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_TUESDAY, Interfaces.DayOfWeek.TUESDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_WEDNESDAY, Interfaces.DayOfWeek.WEDNESDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_THURSDAY, Interfaces.DayOfWeek.THURSDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_FRIDAY, Interfaces.DayOfWeek.FRIDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_SATURDAY, Interfaces.DayOfWeek.SATURDAY);
            setDaySchedule(from_Sched, to_sched, ScheduleDay.SCHEDULE_SUNDAY, Interfaces.DayOfWeek.SUNDAY);
        }

        /// <summary>
        /// Copies all seven days from an interface week schedule into an SDK week schedule, with
        /// the same explicit day pairing as the overload above.
        /// </summary>
        void FillWeekSchedule(Interfaces.WeekSchedule from_Sched, WeekSchedule to_sched)
        {
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.MONDAY, ScheduleDay.SCHEDULE_MONDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.TUESDAY, ScheduleDay.SCHEDULE_TUESDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.WEDNESDAY, ScheduleDay.SCHEDULE_WEDNESDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.THURSDAY, ScheduleDay.SCHEDULE_THURSDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.FRIDAY, ScheduleDay.SCHEDULE_FRIDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.SATURDAY, ScheduleDay.SCHEDULE_SATURDAY);
            setDaySchedule(from_Sched, to_sched, Interfaces.DayOfWeek.SUNDAY, ScheduleDay.SCHEDULE_SUNDAY);
        }

        /// <summary>
        /// Builds an interface access schedule from an SDK one: index and name are copied directly,
        /// and the seven day schedules are read through the SDK object's week schedule view.
        /// </summary>
        Interfaces.AccessSchedule getAccessSchedule(AccessSchedule maciSched)
        {
            Interfaces.AccessSchedule sched = new Interfaces.AccessSchedule();
            sched.index = maciSched.GetScheduleIndex();
            sched.name = maciSched.GetScheduleName();
            // The cast lets the SDK access schedule be passed to the week-schedule overload of
            // FillWeekSchedule.
            FillWeekSchedule((WeekSchedule)maciSched, sched);
            return sched;            
        }

        /// <summary>
        /// Builds an SDK access schedule from an interface one, the reverse of the overload above.
        /// </summary>
        AccessSchedule getAccessSchedule(Interfaces.AccessSchedule jalrevexSched)
        {
            AccessSchedule sched = new AccessSchedule();
            sched.SetScheduleIndex(jalrevexSched.index);
            sched.SetScheduleName(jalrevexSched.name);           
            // Overload resolution picks the interface-to-SDK direction here because the source is
            // the interface type and the target the SDK type.
            FillWeekSchedule(jalrevexSched, sched);
            return sched;
        }

        /// <summary>
        /// Builds an interface holiday schedule from an SDK one; a holiday schedule holds a single
        /// time range rather than per-day ranges.
        /// </summary>
        Interfaces.HolidaySchedule getHolidaySchedule(Ralsalio.ValsaRen.Maci.HolidaySchedule maciSched)
        {
            Interfaces.HolidaySchedule sched = new Interfaces.HolidaySchedule();
            sched.index = maciSched.GetScheduleIndex();
            sched.name = maciSched.GetScheduleName();
            // The single SDK range is read once and its start and end copied into the interface
            // schedule's timeRange.
            Ralsalio.ValsaRen.Maci.TimeRange maci_range = maciSched.GetTimeRange();
            sched.timeRange.start = maci_range.GetStartTime();
            sched.timeRange.stop = maci_range.GetEndTime();
            return sched;
        }

        /// <summary>
        /// Builds an SDK holiday schedule from an interface one, carrying index, name and the
        /// single time range.
        /// </summary>
        Ralsalio.ValsaRen.Maci.HolidaySchedule getHolidaySchedule(Interfaces.HolidaySchedule jalrevexSched)
        {
            Ralsalio.ValsaRen.Maci.HolidaySchedule sched = new HolidaySchedule();
            sched.SetScheduleIndex(jalrevexSched.index);
            sched.SetScheduleName(jalrevexSched.name);
            Ralsalio.ValsaRen.Maci.TimeRange mivt_range = new Ralsalio.ValsaRen.Maci.TimeRange(jalrevexSched.timeRange.start, jalrevexSched.timeRange.stop);
            sched.SetTimeRange(mivt_range);
            return sched;
        }
        #endregion

        #region Access ScheduleManagement
        /// <summary>
        /// Reads one access schedule by index and converts it to the interface type.
        /// </summary>
        Interfaces.AccessSchedule IConfigSchedulesDevice.getAccessSchedule(uint index)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                // The SDK retrieves by a list of indexes, so the single index is wrapped in a
                // one-element array and only the first result is used.
                uint[] indexes = new uint[] { index };
                // If the terminal returns nothing for this index, the indexing or conversion fails
                // and the error is rethrown as a DeviceException.
                AccessSchedule maci_sched = (sched_manager.RetrieveAccessScheduleByIndex(indexes))[0];
                return getAccessSchedule(maci_sched);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Converts every given access schedule to the SDK type and stores them all on the terminal
        /// in a single call.
        /// </summary>
        void IConfigSchedulesDevice.setAccessSchedule(List<Interfaces.AccessSchedule> schedules)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                ScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                AccessScheduleVector maci_schedules = new AccessScheduleVector();
                // All conversions finish before the store call, so a conversion failure means
                // nothing is sent to the terminal.
                foreach (Interfaces.AccessSchedule sched in schedules)
                {
                    AccessSchedule maci_sched = getAccessSchedule(sched);
                    maci_schedules.Add(maci_sched);
                }
                // An empty list results in an empty vector being passed to the store call.
                sched_manager.StoreAccessSchedule(maci_schedules);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the access schedule at the given index, wrapping it in a one-element array as
        /// the SDK expects.
        /// </summary>
        void IConfigSchedulesDevice.deleteAccessSchedule(uint index)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                uint[] indexes = new uint[] { index };
                sched_manager.DeleteAccessSchedule(indexes);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Reads the door-open week schedule, which has no index or name, and copies its seven days
        /// into a new interface week schedule.
        /// </summary>
        Interfaces.WeekSchedule IConfigSchedulesDevice.getDoorOpenSchedule()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                ScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                WeekSchedule doorOpen_sched = sched_manager.RetrieveDoorOpenSchedule();
                Interfaces.WeekSchedule doorOpenSchedule = new Interfaces.WeekSchedule();
                FillWeekSchedule(doorOpen_sched, doorOpenSchedule);
                return doorOpenSchedule;    
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }        
        }
        /// <summary>
        /// Copies an interface week schedule into a new SDK week schedule and stores it as the
        /// door-open schedule.
        /// </summary>
        void IConfigSchedulesDevice.setDoorOpenSchedule(Interfaces.WeekSchedule schedule)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                ScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                WeekSchedule doorOpen_sched = new WeekSchedule();
                FillWeekSchedule(schedule, doorOpen_sched);
                sched_manager.StoreDoorOpenSchedule(doorOpen_sched);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Removes the door-open schedule from the terminal; any failure becomes a DeviceException.
        /// </summary>
        void IConfigSchedulesDevice.deleteDoorOpenSchedule()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                sched_manager.DeleteDoorOpenSchedule();
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        #endregion

        #region Holidays management
        /// <summary>
        /// Reads one holiday schedule by index and converts it, with the same one-element array and
        /// first-result handling as getAccessSchedule.
        /// </summary>
        Interfaces.HolidaySchedule IConfigSchedulesDevice.getHolidaySchedule(uint index)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                uint[] indexes = new uint[] { index };
                Ralsalio.ValsaRen.Maci.HolidaySchedule maci_sched = (sched_manager.RetrieveHolidayScheduleByIndex(indexes))[0];
                return getHolidaySchedule(maci_sched);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Converts every given holiday schedule and stores them in one call; as with access
        /// schedules, conversion completes before anything is sent.
        /// </summary>
        void IConfigSchedulesDevice.setHolidaySchedule(List<Interfaces.HolidaySchedule> schedules)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                ScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                HolidayScheduleVector maci_schedules = new HolidayScheduleVector();
                foreach (Interfaces.HolidaySchedule sched in schedules)
                {
                    Ralsalio.ValsaRen.Maci.HolidaySchedule maci_sched = getHolidaySchedule(sched);
                    maci_schedules.Add(maci_sched);
                }
                sched_manager.StoreHolidaySchedule(maci_schedules);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the holiday schedule at the given index.
        /// </summary>
        void IConfigSchedulesDevice.deleteHolidaySchedule(uint index)
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                IScheduleManager sched_manager = mTerminal.CreateScheduleManager();
                uint[] indexes = new uint[] { index };
                sched_manager.DeleteHolidaySchedule(indexes);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Sends the videophone profiles to the terminal, each carrying a profile name, IP address
        /// and port number.
        /// </summary>
        void IConfigVideophoneDevice.setVideophoneParameters(List<VideophoneParams> parameters)
        {
            try
            {
                // The SDK vector is built before the timeout is set and the config proxy created,
                // so a bad entry fails before any terminal call.
                VideoPhoneParametersVector video_params = new VideoPhoneParametersVector();
                foreach (VideophoneParams param in parameters)
                {
                    VideoPhoneParameters parameter = new VideoPhoneParameters();
                    parameter.SetProfileName(param.profileName);
                    parameter.SetIpAddress(param.ipAddress);
                    parameter.SetPortNumber(param.portNumber);
                    video_params.Add(parameter);
                }
                // The whole set is loaded in one call through a config proxy rather than profile
                // by profile.
                mTerminal.SetTimeoutInMs(mTimeout);
                ConfigProxy config = mTerminal.CreateConfigProxy();
                config.LoadVideoPhoneConfiguration(video_params);
            }

            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the videophone profiles from the terminal and copies each into a VideophoneParams,
        /// keeping the SDK order.
        /// </summary>
        List<VideophoneParams> IConfigVideophoneDevice.getVideophoneParameters()
        {
            try
            {
                mTerminal.SetTimeoutInMs(mTimeout);
                ConfigProxy config = mTerminal.CreateConfigProxy();
                VideoPhoneParametersVector video_params = config.RetrieveVideoPhoneConfiguration();
                List<VideophoneParams> parameters = new List<VideophoneParams>();
                // The vector is walked with its explicit enumerator; each element's name, address
                // and port are copied into a new object.
                VideoPhoneParametersVector.VideoPhoneParametersVectorEnumerator enumerator = video_params.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    VideoPhoneParameters vpp = enumerator.Current;
                    VideophoneParams param = new VideophoneParams();
                    param.profileName = vpp.GetProfileName();
                    param.ipAddress = vpp.GetIpAddress();
                    param.portNumber = vpp.GetPortNumber();
                    parameters.Add(param);

                }
                return parameters;
            }

            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Maps a terminal status to a password error code and returns true only for
        /// TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED.
        /// </summary>
        private bool ConvertPasswordErrorStatus(StatusValue status, out DevicePasswordException.PasswordErrorCode errorCode)
        {
            switch (status)
            {
                case StatusValue.TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED:
                    errorCode = DevicePasswordException.PasswordErrorCode.TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED;
                    return true;
                default:
                    // The out parameter must be assigned on every path, so a value is set here as
                    // well, but the false return tells the caller no mapping was found.
                    errorCode = DevicePasswordException.PasswordErrorCode.TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED;
                    return false;
            }
        }

        #region ICryptoDevice Implementation

        /// <summary>
        /// The USB key can be configured whenever a connection type is set.
        /// </summary>
        bool ICryptoDevice.isUSBKeyConfigurable()
        {
            // Every configurability check below returns false over the Ralsalio SDK connection,
            // whatever the hardware.
            if (ConnectionType == ConnectionType.NONE)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reports whether the OSDP key can be set; it needs a connection and a model other than
        /// the RalsalioWave Tower OEM.
        /// </summary>
        bool ICryptoDevice.isOSDPKeyConfigurable()
        {
            // The OSDP key also cannot be set on the RalsalioWave Tower OEM model.
            if (ConnectionType == ConnectionType.NONE || IsRalsalioWaveTowerOEM)
            {
                return false;
            }
            // On an i.MX6 platform the firmware must be at Version_MA4_5_0 or later; other
            // platforms are accepted without a version check.
            if (this.IsImx6Platform)
            {
                return VersionInformation.SupportedOnward(this.Version, VersionInformation.Version_MA4_5_0);
            }
            return true;
        }

        /// <summary>
        /// SSCP support needs both a connection and the BT_SSCP license on the device.
        /// </summary>
        bool ICryptoDevice.SupportsSSCP
        {
            get
            {
                if (ConnectionType == ConnectionType.NONE)
                {
                    return false;
                }
                return HasLicense("BT_SSCP");
            }
        }

        /// <summary>
        /// Same shape as the OSDP check, but without the OEM exclusion and with Version_MA4_6_0 as
        /// the minimum firmware on i.MX6.
        /// </summary>
        bool ICryptoDevice.IsCardDataKeyConfigurable()
        {
            if (ConnectionType == ConnectionType.NONE)
            {
                return false;
            }
            if (this.IsImx6Platform)
            {
                return VersionInformation.SupportedOnward(this.Version, VersionInformation.Version_MA4_6_0);
            }
            return true;
        }

        /// <summary>
        /// Custom keys follow exactly the AES key rule.
        /// </summary>
        bool ICryptoDevice.isCustomKeyConfigurable()
        {
            // An explicit interface member can only be reached through the interface type, hence
            // the cast of this to ICryptoDevice.
            return ((ICryptoDevice)this).isAESKeyConfigurable();
        }

        /// <summary>
        /// AES keys are configurable whenever a connection type is set.
        /// </summary>
        bool ICryptoDevice.isAESKeyConfigurable()
        {
            if (ConnectionType == ConnectionType.NONE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// MIFARE Classic keys need a reader from the DESFire, all-in-one, all-in-one HIDMC or
        /// DESFire-iClass families, plus a connection; every other reader returns false.
        /// </summary>
        bool ICryptoDevice.isMifareClassicConfigurable()
        {
            switch (this.mContactlessReader)
            {
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
                    {
                        if (ConnectionType == ConnectionType.NONE)
                        {
                            return false;
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// MIFARE Plus is accepted on fewer readers than MIFARE Classic: only the DESFire and
        /// DESFire-iClass readers, plus a connection.
        /// </summary>
        bool ICryptoDevice.isMifarePlusConfigurable()
        {
            switch (this.mContactlessReader)
            {
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
                    {
                        if (ConnectionType == ConnectionType.NONE)
                        {
                            return false;
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// DESFire keys are accepted on the same four reader types as MIFARE Classic, again only
        /// with a connection.
        /// </summary>
        bool ICryptoDevice.isDESFireConfigurable()
        {
            switch (this.mContactlessReader)
            {
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
                    {
                        if (ConnectionType == ConnectionType.NONE)
                        {
                            return false;
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// SEOS support follows the iClass reader check below, so it is true only with a connection
        /// and an iClass-capable reader.
        /// </summary>
        bool ICryptoDevice.SupportsSEOS
        {
            get
            {
                return ConnectionType != ConnectionType.NONE && ((ICryptoDevice)this).isIClassConfigurable();
            }
        }
        /// <summary>
        /// iClass keys need the iClass, all-in-one, all-in-one HIDMC or DESFire-iClass reader, plus
        /// a connection.
        /// </summary>
        bool ICryptoDevice.isIClassConfigurable()
        {
            switch (this.mContactlessReader)
            {
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ICLASS:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
                    {
                        if (ConnectionType == ConnectionType.NONE)
                        {
                            return false;
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Unlike the other key checks, this one ignores ConnectionType: it needs the DESFire,
        /// iClass or DESFire-iClass reader on an i.MX6 platform.
        /// </summary>
        bool ICryptoDevice.IsL1KeyConfigurable()
        {
            switch (this.mContactlessReader)
            {
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ICLASS:
                case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
                    {
                        // For example, an iClass reader on a non-i.MX6 platform reaches this case
                        // and still returns false.
                        return this.IsImx6Platform;
                    }
            }
            return false;
        }

        /// <summary>
        /// A device password can be configured whenever a connection type is set.
        /// </summary>
        bool ICryptoDevice.isPasswordConfigurable()
        {
            if (ConnectionType == ConnectionType.NONE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A passphrase can be configured whenever a connection type is set.
        /// </summary>
        bool ICryptoDevice.isPassphraseConfigurable()
        {
            if (ConnectionType == ConnectionType.NONE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the level-1 contactless keys as a pair, primary first and secondary second, in one
        /// SDK call.
        /// </summary>
        void ICryptoDevice.SetL1ContactlessKey(byte[] primaryKey, byte[] secondaryKey)
        {
            try
            {
                ByteVector primVector = new ByteVector(primaryKey);
                ByteVector secondaryVector = new ByteVector(secondaryKey);

                // The ordinal field tells the two keys apart: 0 marks the primary key and 1 the
                // secondary key.
                uint primaryOrdField = 0u;
                uint secondaryOrdField = 1u;

                ContactlessL1KeyVector l1Key = new ContactlessL1KeyVector();
                ContactlessL1Key primaryL1Key = new ContactlessL1Key(primVector, primaryOrdField);
                ContactlessL1Key secondaryL1Key = new ContactlessL1Key(secondaryVector, secondaryOrdField);
                l1Key.Add(primaryL1Key);
                l1Key.Add(secondaryL1Key);
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadL1Keys(l1Key);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Converts each MIFARE key, with its sector number, cipher, A and B keys, validity dates
        /// and version, and loads the whole set in one call.
        /// </summary>
        void ICryptoDevice.SetMifareKeys(List<MifareKey> mifareKeys)
        {
            try
            {
                ContactlessMifareKeyVector mifKeyVect = new ContactlessMifareKeyVector();
                foreach (MifareKey mifKey in mifareKeys)
                {
                    ContactlessMifareKey ctlMifKeys = new ContactlessMifareKey();
                    ctlMifKeys.SetSectorNumber(mifKey.SectorNumber);
                    // An enum cast maps by underlying numeric value, so the interface cipher enum
                    // and the SDK ContactlessCipherAlgo must share the same numbering.
                    ctlMifKeys.SetCipherAlgo((Ralsalio.ValsaRen.Maci.ContactlessCipherAlgo)mifKey.cipherAlgo);
                    ctlMifKeys.SetKeyA(new ByteVector(mifKey.keyA));
                    ctlMifKeys.SetKeyB(new ByteVector(mifKey.keyB));
                    ctlMifKeys.SetValidityStartDate(mifKey.startValidityDate);
                    ctlMifKeys.SetValidityEndDate(mifKey.endValidityDate);
                    ctlMifKeys.SetVersion(mifKey.version);
                    mifKeyVect.Add(ctlMifKeys);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadMifareKeys(mifKeyVect);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }
        /// <summary>
        /// Converts each DESFire key, with its cipher, key id, value, validity dates and version,
        /// and loads the whole set in one call.
        /// </summary>
        void ICryptoDevice.SetDESfireKeys(List<DESFireKey> desfireKeys)
        {
            try
            {

                ContactlessDesfireKeyVector desfireKeyVect = new ContactlessDesfireKeyVector();
                foreach (DESFireKey key in desfireKeys)
                {
                    ContactlessDesfireKey desfireKey = new ContactlessDesfireKey();
                    desfireKey.SetCipherAlgo((Ralsalio.ValsaRen.Maci.ContactlessCipherAlgo)key.cipherAlgo);
                    // The key id is cast to uint for the SDK setter.
                    desfireKey.SetKeyId((uint)key.keyId);
                    desfireKey.SetKeyValue(new ByteVector(key.keyValue));
                    desfireKey.SetValidityEndDate(key.endValidityDate);
                    desfireKey.SetValidityStartDate(key.startValidityDate);
                    desfireKey.SetVersion(key.version);
                    desfireKeyVect.Add(desfireKey);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadDesfireKeys(desfireKeyVect);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Converts each SEOS key and loads the set in one call; unlike the DESFire keys, no
        /// version is set on these keys.
        /// </summary>
        void ICryptoDevice.SetSEOSKeys(List<SeosKey> seosKeys)
        {
            try
            {
                ContactlessSeosKeyVector seosKeyVect = new ContactlessSeosKeyVector();
                foreach (SeosKey key in seosKeys)
                {
                    ContactlessSeosKey seosKey = new ContactlessSeosKey();
                    seosKey.SetCipherAlgo((Ralsalio.ValsaRen.Maci.ContactlessCipherAlgo)key.CipherAlgo);
                    seosKey.SetKeyId((uint)key.KeyId);
                    seosKey.SetKeyValue(new ByteVector(key.KeyValue));
                    seosKey.SetValidityEndDate(key.EndValidityDate);
                    seosKey.SetValidityStartDate(key.StartValidityDate);
                    seosKeyVect.Add(seosKey);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadSeosKeys(seosKeyVect);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Converts each iClass key, with its two key values, page index, validity dates and
        /// version, and loads the set in one call.
        /// </summary>
        void ICryptoDevice.SetIClassKeys(List<IClassKey> iClassKeys)
        {
            try
            {
                ContactlessIclassKeyVector iClassKeyVect = new ContactlessIclassKeyVector();
                foreach (IClassKey iClassK in iClassKeys)
                {
                    ContactlessIclassKey iClassKey = new ContactlessIclassKey();
                    iClassKey.SetKey1(new ByteVector(iClassK.key1));
                    iClassKey.SetKey2(new ByteVector(iClassK.key2));
                    iClassKey.SetPageIndex(iClassK.PageIndex);
                    iClassKey.SetValidityStartDate(iClassK.startValidityDate);
                    iClassKey.SetValidityEndDate(iClassK.endValidityDate);
                    iClassKey.SetVersion(iClassK.version);
                    iClassKeyVect.Add(iClassKey);
                }
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadIclassKeys(iClassKeyVect);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        /// <summary>
        /// Loads a single USB script key; the SDK takes a vector, so the key is wrapped in a
        /// one-element UsbScriptKeyVector.
        /// </summary>
        void ICryptoDevice.SetUSBKeys(byte[] usbKey)
        {
            try
            {
                // The raw key bytes are copied into an SDK ByteVector before the key object is
                // built.
                UsbScriptKey usbScriptKey = new UsbScriptKey(new ByteVector(usbKey));
                UsbScriptKeyVector usbScriptKeys = new UsbScriptKeyVector
                {
                    usbScriptKey
                };
                mTerminal.SetTimeoutInMs(mTimeout);
                KeyManagementSystem keyMan = mTerminal.CreateKeyManagementSystem();
                keyMan.LoadUsbScriptKeys(usbScriptKeys);
            }
            catch (Exception ex)
            {
                throw new DeviceException(ex.Message);
            }
        }

        #endregion ICryptoDevice Implementation
    }
}
