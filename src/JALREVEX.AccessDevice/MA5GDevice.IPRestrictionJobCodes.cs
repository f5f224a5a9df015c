using System;
using System.Collections.Generic;
using System.Resources;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using Ralsalio.ValsaRen.Maci;

namespace JALREVEX.AccessDevice
{
	public partial class MA5GDevice : RalsalioDevice, IAuthenticDevice, IConfigCommLayersDevice, IConfigDevice,
		IConfigEventsDevice, IConfigLicensesDevice, IConfigFilesDevice, IConfigIPRestrictionDevice,
		IConfigJobcodesDevice, IConfigResetSettingsDevice, IConfigSchedulesDevice, IConfigVideophoneDevice,
		ICryptoDevice, IDevice, IDiagnosticDevice, IFirmwareUpgrade, IMiscDevice, IRTCDevice, ISecuredDevice,
		ITransactionLogsDevice
	{
		/// <summary>
		/// Codes 1 to 59 are cast straight across, because both enumerations share them. Zero,
		/// negative codes and anything above 59 become LOG_ACTION_UNDEFINED. For example, 12
		/// maps to action 12, while 60 maps to unknown. Extending the SDK enumeration requires
		/// raising the upper bound here.
		/// </summary>
		private TransactionLogActionType ToTransactionLogActionType(LogAction value)
		{
			// Both enumerations share the same codes for known actions
			int code = (int)value;
			if (code >= 1 && code <= 59)
			{
				return (TransactionLogActionType)code;
			}
			return TransactionLogActionType.LOG_ACTION_UNDEFINED;
		}

		/// <summary>
		/// Returns null when mask presence is neither explicitly present nor explicitly absent, so
		/// "not measured" stays distinct from "no mask".
		/// </summary>
		private bool? ToMaskDetectedBoolean(MaskPresence value)
		{
			switch (value)
			{
				case MaskPresence.MASK_NOT_DETECTED:
					return false;
				case MaskPresence.MASK_DETECTED:
					return true;
				default:
					return null;
			}
		}

		/// <summary>
		/// Any status other than OK or Error is reported as Unknown rather than as an error.
		/// </summary>
		private TransactionLogActionStatus ToTransactionLogActionStatus(OperationLogStatus value)
		{
			switch (value)
			{
				case OperationLogStatus.ACTION_PASS:
					return TransactionLogActionStatus.ACTION_PASS;
				case OperationLogStatus.ACTION_FAIL:
					return TransactionLogActionStatus.ACTION_FAIL;
				default:
					return TransactionLogActionStatus.ACTION_UNKNOWN;
			}
		}

		/// <summary>
		/// Types without a counterpart throw, so the file screen, which leaves out the types whose
		/// list fails, does not offer them. The diagnostic information file has no type of its own
		/// and is asked for as UNKNOWN.
		/// </summary>
		private Ralsalio.ValsaRen.Maci.FileType ToMaciFileType(JALREVEX.Interfaces.FileType type)
		{
			switch (type)
			{
				case JALREVEX.Interfaces.FileType.PICTURE:
					return Ralsalio.ValsaRen.Maci.FileType.BROWSER_BACKGROUND;
				case JALREVEX.Interfaces.FileType.AUDIO:
					return Ralsalio.ValsaRen.Maci.FileType.CONFIG;
				case JALREVEX.Interfaces.FileType.SSL_COMPONENT:
					return Ralsalio.ValsaRen.Maci.FileType.TLS_CERTIFICATE;
				case JALREVEX.Interfaces.FileType.DIAGNOSTIC_INFO:
					return Ralsalio.ValsaRen.Maci.FileType.UNKNOWN;
				default:
					throw new DeviceException(Resources.AccessDeviceResources.CONFIG_FILE_BAD_PARAM);
			}
		}

		/// <summary>
		/// Members are matched by name, not by numeric value, so the two enumerations may number
		/// their members differently. A subtype missing here throws.
		/// </summary>
		private Ralsalio.ValsaRen.Maci.FileSubType ToMaciFileSubType(JALREVEX.Interfaces.FileSubType type)
		{
			switch (type)
			{
				case JALREVEX.Interfaces.FileSubType.NO_SUBTYPE:
					return Ralsalio.ValsaRen.Maci.FileSubType.UNKNOWN;
				case JALREVEX.Interfaces.FileSubType.PICTURE_DYNAMIC_MESSAGE:
					return Ralsalio.ValsaRen.Maci.FileSubType.MESSAGING_TIMELINE;
				case JALREVEX.Interfaces.FileSubType.SSL_PROFILE_0:
					return Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_0;
				case JALREVEX.Interfaces.FileSubType.SSL_PROFILE_1:
					return Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_1;
				case JALREVEX.Interfaces.FileSubType.SSL_PROFILE_2:
					return Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_2;
				case JALREVEX.Interfaces.FileSubType.SSL_PROFILE_3:
					return Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_3;
				case JALREVEX.Interfaces.FileSubType.AUDIO_VERIFICATION_FAILED:
					return Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_SOUND;
				case JALREVEX.Interfaces.FileSubType.AUDIO_VERIFICATION_SUCCEEDED:
					return Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_SECOND_SOUND;
				case JALREVEX.Interfaces.FileSubType.AUDIO_MESSAGE_ATTENTION:
					return Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_THIRD_SOUND;
				case JALREVEX.Interfaces.FileSubType.AUDIO_TAMPER:
					return Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_FOURTH_SOUND;
				case JALREVEX.Interfaces.FileSubType.TLS_WEBSERVER:
					return Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_DEVICE_CERT;
				case JALREVEX.Interfaces.FileSubType.PICTURE_WALLPAPER:
					return Ralsalio.ValsaRen.Maci.FileSubType.BROWSER_BACKGROUND_TOP;
				default:
					throw new DeviceException(Resources.AccessDeviceResources.CONFIG_FILE_BAD_PARAM);
			}
		}

		private Ralsalio.ValsaRen.Maci.FileAction ToMaciFileAction(JALREVEX.Interfaces.FileAction action)
		{
			switch (action)
			{
				case JALREVEX.Interfaces.FileAction.FORCE_LOAD:
					return Ralsalio.ValsaRen.Maci.FileAction.INSTALL;
				default:
					return Ralsalio.ValsaRen.Maci.FileAction.UNKNOWN;
			}
		}

		/// <summary>
		/// Only fields that are set on the toolbox file are copied. Null fields are left at
		/// whatever the new SDK object holds by default.
		/// </summary>
		private Ralsalio.ValsaRen.Maci.Ma5gFileDetails ToMa5gFileDetails(JALREVEX.Interfaces.JALREVEXFile file)
		{
			Ralsalio.ValsaRen.Maci.Ma5gFileDetails file5G = new Ralsalio.ValsaRen.Maci.Ma5gFileDetails();
			if (file.Name != null)
			{
				file5G.SetName(file.Name);
			}
			if (file.Type != null)
			{
				// The nullable value is known to be set here, so the cast only unwraps it.
				file5G.SetFileType(ToMaciFileType((JALREVEX.Interfaces.FileType)file.Type));
			}
			if (file.SubType != null)
			{
				file5G.SetSubType(ToMaciFileSubType((JALREVEX.Interfaces.FileSubType)file.SubType));
			}
			if (file.Action != null)
			{
				file5G.SetAction(ToMaciFileAction((JALREVEX.Interfaces.FileAction)file.Action));
			}
			if (file.Data != null)
			{
				// The byte array is wrapped in the SDK vector type because the setter accepts only
				// ByteVector.
				file5G.SetData(new ByteVector(file.Data));
			}
			return file5G;
		}

		/// <summary>
		/// This is the reverse of ToMaciFileSubType and must list the same members. Otherwise a
		/// subtype survives only one direction and comes back as UNKNOWN.
		/// </summary>
		private JALREVEX.Interfaces.FileSubType ToJALREVEXFileSubType(Ralsalio.ValsaRen.Maci.FileSubType type)
		{
			switch (type)
			{
				case Ralsalio.ValsaRen.Maci.FileSubType.MESSAGING_TIMELINE:
					return JALREVEX.Interfaces.FileSubType.PICTURE_DYNAMIC_MESSAGE;
				case Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_0:
					return JALREVEX.Interfaces.FileSubType.SSL_PROFILE_0;
				case Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_1:
					return JALREVEX.Interfaces.FileSubType.SSL_PROFILE_1;
				case Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_2:
					return JALREVEX.Interfaces.FileSubType.SSL_PROFILE_2;
				case Ralsalio.ValsaRen.Maci.FileSubType.TLS_HOST_KEYSTORE_PROFILE_3:
					return JALREVEX.Interfaces.FileSubType.SSL_PROFILE_3;
				case Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_SOUND:
					return JALREVEX.Interfaces.FileSubType.AUDIO_VERIFICATION_FAILED;
				case Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_SECOND_SOUND:
					return JALREVEX.Interfaces.FileSubType.AUDIO_VERIFICATION_SUCCEEDED;
				case Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_THIRD_SOUND:
					return JALREVEX.Interfaces.FileSubType.AUDIO_MESSAGE_ATTENTION;
				case Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_FOURTH_SOUND:
					return JALREVEX.Interfaces.FileSubType.AUDIO_TAMPER;
				case Ralsalio.ValsaRen.Maci.FileSubType.CONFIG_DEVICE_CERT:
					return JALREVEX.Interfaces.FileSubType.TLS_WEBSERVER;
				case Ralsalio.ValsaRen.Maci.FileSubType.BROWSER_BACKGROUND_TOP:
					return JALREVEX.Interfaces.FileSubType.PICTURE_WALLPAPER;
				default:
					return JALREVEX.Interfaces.FileSubType.NO_SUBTYPE;
			}
		}

		/// <summary>
		/// As in the file converters, an unsupported capture source throws a DeviceException. This
		/// stops the capture before any request is made.
		/// </summary>
		private ImagingDevice ToMaciImagingDevice(CaptureImageSource value)
		{
			switch (value)
			{
				case CaptureImageSource.SCREEN:
					return ImagingDevice.IMAGER_SCREEN;
				case CaptureImageSource.CAMERA:
					return ImagingDevice.IMAGER_FRONT_CAMERA;
				default:
					throw new DeviceException(Resources.AccessDeviceResources.IMAGE_CAPTURE_DEVICE_NOT_SUPPORTED);
			}
		}

		/// <summary>
		/// Only BMP, JPEG and PNG are accepted. Any other type throws before the terminal is
		/// contacted.
		/// </summary>
		private MimeImageFormat ToMaciMimeImageFormat(CaptureImageType value)
		{
			switch (value)
			{
				case CaptureImageType.BMP:
					return MimeImageFormat.IMAGE_BMP;
				case CaptureImageType.JPEG:
					return MimeImageFormat.IMAGE_JPEG;
				case CaptureImageType.PNG:
					return MimeImageFormat.IMAGE_PNG;
				default:
					throw new DeviceException(Resources.AccessDeviceResources.IMAGE_FORMAT_NOT_SUPPORTED_ERROR);
			}
		}

        #region IConfigIPRestrictionDevice
        void IConfigIPRestrictionDevice.addAuthorizedIP(string ipAddress)
		{
			try
			{
				// The timeout is set right before each call so that this request uses the current
				// mTimeout value.
				mTerminal.SetTimeoutInMs(mTimeout);
				mTerminal.CreateConfigProxy().AddAuthorizedIp(ipAddress);
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}

		void IConfigIPRestrictionDevice.addAuthorizedIPRange(string firstIPAddress, string lastIPAddress)
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				// A range is sent as a single IpRange built from its first and last address. Both
				// strings are passed through as given.
				mTerminal.CreateConfigProxy().AddAuthorizedIpRange(new IpRange(firstIPAddress, lastIPAddress));
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}

		void IConfigIPRestrictionDevice.deleteAuthorizedIP(string ipAddress)
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				mTerminal.CreateConfigProxy().DeleteAuthorizedIp(ipAddress);
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}

		void IConfigIPRestrictionDevice.deleteAuthorizedIPRange(string firstIPAddress, string lastIPAddress)
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				// Deleting a range uses the same pair of addresses that was used to add it.
				mTerminal.CreateConfigProxy().DeleteAuthorizedIpRange(new IpRange(firstIPAddress, lastIPAddress));
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}

		void IConfigIPRestrictionDevice.getAuthorizedIP(IPVersion version, out List<string> ipAddresses)
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				// Only addresses of the requested IP version are returned.
				StringVector vectIpAddresses = mTerminal.CreateConfigProxy().RetrieveAuthorizedIps(ToMaciIpVersion(version));
				// The list is created only after retrieval succeeds. On failure a DeviceException
				// is thrown and no list is produced.
				ipAddresses = new List<string>();
				StringVector.StringVectorEnumerator enumIpAddresses = vectIpAddresses.GetEnumerator();
				while (enumIpAddresses.MoveNext())
				{
					ipAddresses.Add(enumIpAddresses.Current);
				}
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}

		/// <summary>
		/// The two output lists are parallel: index i of firstIPAddress and index i of
		/// lastIPAddress describe the same range. For example, two ranges give two entries in each
		/// list.
		/// </summary>
		void IConfigIPRestrictionDevice.getAuthorizedIPRange(IPVersion version, out List<string> firstIPAddress, out List<string> lastIPAddress)
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				IpRangeVector vectRange = mTerminal.CreateConfigProxy().RetrieveAuthorizedIpRanges(ToMaciIpVersion(version));
				firstIPAddress = new List<string>();
				lastIPAddress = new List<string>();
				IpRangeVector.IpRangeVectorEnumerator enumRange = vectRange.GetEnumerator();
				while (enumRange.MoveNext())
				{
					IpRange ipRange = enumRange.Current;
					// Start and end addresses are added together, so both lists always have the
					// same length.
					firstIPAddress.Add(ipRange.GetStartIp());
					lastIPAddress.Add(ipRange.GetEndIp());
				}
			}
			catch (Exception e)
			{
				// Catch all native exceptions and repack it in a DeviceException for CS
				throw new DeviceException(e.Message);
			}
		}
		#endregion IConfigIPRestrictionDevice

		#region IConfigJobcodesDevice
		/// <summary>
		/// Maps a native job code status to the toolbox error code. It returns true only for the
		/// four statuses listed. On false, errorCode is only a placeholder, because an out
		/// parameter must be assigned, and callers must not use it.
		/// </summary>
		private bool ConvertJobCodeStatus(Ralsalio.ValsaRen.Maci.StatusValue status, out DeviceJobcodeException.JobCodeErrorCode errorCode)
		{
			// Get error code
			switch (status)
			{
				case Ralsalio.ValsaRen.Maci.StatusValue.TERMINAL_JC_INVALID_LIST_DATA_ERROR:
					errorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_DATA_ERROR;
					return true;
				case Ralsalio.ValsaRen.Maci.StatusValue.TERMINAL_JC_LIST_ARRAY_FULL_ERROR:
					errorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_LIST_ARRAY_FULL_ERROR;
					return true;
				case Ralsalio.ValsaRen.Maci.StatusValue.TERMINAL_JC_INVALID_LIST_ARRAY_SIZE_ERROR:
					errorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_ARRAY_SIZE_ERROR;
					return true;
				case Ralsalio.ValsaRen.Maci.StatusValue.TERMINAL_JC_CHECK_VALIDATION_ERROR:
					errorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_CHECK_VALIDATION_ERROR;
					return true;
			}
			// The placeholder value is also TERMINAL_JC_INVALID_LIST_DATA_ERROR, so the return value,
			// not errorCode, tells whether the status was recognised.
			errorCode = DeviceJobcodeException.JobCodeErrorCode.TERMINAL_JC_INVALID_LIST_DATA_ERROR;
			return false;
		}

		void IConfigJobcodesDevice.addJobCodeCategories(List<JobCodeCategory> list)
		{
			try
			{
				// All categories are collected into one vector so the terminal receives them in a
				// single call. An empty input list sends an empty vector.
				JobcodeCategoryVector vectCategories = new JobcodeCategoryVector();
				// Each category keeps its id, name and values. Duplicate or invalid entries are
				// left for the terminal to reject, which surfaces as a job code status.
				foreach (JobCodeCategory jobCodeCategory in list)
				{
					// Create MacI Jobcode
					Ralsalio.ValsaRen.Maci.JobcodeCategory macJobCode = new Ralsalio.ValsaRen.Maci.JobcodeCategory(
						jobCodeCategory.id,
						jobCodeCategory.name,
						new UnsignedIntVector(jobCodeCategory.values));
					// Add to jobcode vector
					vectCategories.Add(macJobCode);
				}

				// Call MACI
				mTerminal.SetTimeoutInMs(mTimeout);
				mTerminal.AddJobcodeCategories(vectCategories);
			}
			catch (TerminalException e)
			{
				// Get native status code
				Ralsalio.ValsaRen.Maci.StatusValue errorCode = e.GetErrorCode();
				// Convert to JALREVEX status code
				DeviceJobcodeException.JobCodeErrorCode jobCodeStatus;
				// Only the four job code statuses known to ConvertJobCodeStatus produce a
				// DeviceJobcodeException. Every other status becomes a plain DeviceException.
				if (ConvertJobCodeStatus(errorCode, out jobCodeStatus))
				{
					// Throw specialized exception
					throw new DeviceJobcodeException(e.Message, jobCodeStatus);
				}
				else
				{
					// Throw global exception
					throw new DeviceException(e.Message);
				}
			}
			catch (Exception e)
			{
				// Let CLI code handle the exception
				throw new DeviceException(e.Message);
			}
		}

		List<JobCodeCategory> IConfigJobcodesDevice.getJobCodeCategories(List<uint> jobCodeIds)
        {
            try
            {
                List<JobCodeCategory> list = new List<JobCodeCategory>();

                mTerminal.SetTimeoutInMs(mTimeout);
                Ralsalio.ValsaRen.Maci.JobcodeCategoryVector vectCategories = new Ralsalio.ValsaRen.Maci.JobcodeCategoryVector();
				// This inner try separates the empty-result error from real failures. A
				// DeviceJobcodeException thrown from its TerminalException handler is not caught
				// by the sibling Exception handler below. It reaches the outer handler, which
				// rethrows it unchanged.
				try
				{
					// Workaround: maci returns an exception when list is empty
					vectCategories = mTerminal.RetrieveJobcodeCategories(new UnsignedIntVector(jobCodeIds));
				}
				catch (Ralsalio.ValsaRen.Maci.TerminalException ex)
				{
					// Get native status code
					Ralsalio.ValsaRen.Maci.StatusValue errorCode = ex.GetErrorCode();
					// Empty results are recognised only when the message contains both fragments
					// word for word, so any change to the SDK's message text turns an empty result
					// into an exception. An empty list is returned in that case, not an error.
					if (ex.Message.Contains("[struct ralsalio::maci::errinfo_maci_msg_id_ *] = MACI Error: The job code list data are invalid") &&
						ex.Message.Contains("[struct ralsalio::maci::errinfo_maci_status_ *] = MACI Error Status: status code 0000007a for ID 'class ralsalio::maci::commands::Retrieve_job_code_answer'"))
					{
						// The list is still empty at this point, so the caller receives zero
						// categories.
						return list;
					}
					else
					{
						DeviceJobcodeException.JobCodeErrorCode jobCodeStatus;
						if (ConvertJobCodeStatus(errorCode, out jobCodeStatus))
						{
							// Throw specialized exception
							throw new DeviceJobcodeException(ex.Message, jobCodeStatus);
						}
						else
						{
							// Throw global exception
							throw new DeviceException(ex.Message);
						}
					}
				}
				catch (Exception ex)
				{
					// Workaround: maci returns an exception when list is empty
					if (ex.Message.Contains("[struct ralsalio::maci::errinfo_maci_msg_id_ *] = MACI Error: The job code list data are invalid") &&
						ex.Message.Contains("[struct ralsalio::maci::errinfo_maci_status_ *] = MACI Error Status: status code 0000007a for ID 'class ralsalio::maci::commands::Retrieve_job_code_answer'"))
					{
						return list;
					}
					throw;
				}

				// Each SDK category is copied into a new JobCodeCategory with its own List of
				// codes. The result keeps the order in which the terminal returned them.
				JobcodeCategoryVector.JobcodeCategoryVectorEnumerator enumCategories = vectCategories.GetEnumerator();
                while (enumCategories.MoveNext())
                {
                    Ralsalio.ValsaRen.Maci.JobcodeCategory jobCode = enumCategories.Current;
                    JobCodeCategory jc = new JobCodeCategory(jobCode.GetId(), jobCode.GetTitle(), new List<uint>(jobCode.GetCodes()));
                    list.Add(jc);
                }

                return list;
            }
            catch (DeviceJobcodeException)
            {
                // Keep the specialized exception for the caller
                throw;
            }
            catch (Exception e)
            {
                // Let CLI code handle the exception
                throw new DeviceException(e.Message);
            }
        }
		#endregion IConfigJobcodesDevice
	}
}
