using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralsalio.ValsaRen.Maci;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.AccessDevice.Resources;
using SecurityState = Ralsalio.ValsaRen.Maci.SecurityState;
using SerialPortBaudRate = JALREVEX.Interfaces.SerialPortBaudRate;
using SerialPortParity = JALREVEX.Interfaces.SerialPortParity;
using SerialPortStopBits = JALREVEX.Interfaces.SerialPortStopBits;

namespace JALREVEX.AccessDevice
{
	/// <summary>
	///   Implements the device interfaces for a ValsaRen terminal.
	/// </summary>
	public partial class MA5GDevice : RalsalioDevice, IAuthenticDevice, IConfigCommLayersDevice, IConfigDevice, IConfigEventsDevice, IConfigLicensesDevice, IConfigFilesDevice, IConfigIPRestrictionDevice, IConfigJobcodesDevice, IConfigResetSettingsDevice, IConfigSchedulesDevice, IConfigVideophoneDevice, ICryptoDevice, IDevice, IDiagnosticDevice, IFirmwareUpgrade, IMiscDevice, IRTCDevice, ISecuredDevice, ITransactionLogsDevice
	{
		#region Private Members

		/// <summary>
		///  APNO of the protocole used to communicate with the device. In this case MA Protocole (ApplicationProtocol.MA).
		/// </summary>
		private const ApplicationProtocol ApplicationProtocol = Ralsalio.ValsaRen.Maci.ApplicationProtocol.MA;

		/// <summary>
		/// Terminal instance provided by the Ralsalio SDK.
		/// </summary>
		private readonly Terminal mTerminal;

		/// <summary>
		/// Version of the device software.
		/// </summary>
		private string mMaVersion;

		/// <summary>
		/// Name of the device.
		/// </summary>
		private string mDeviceName;

		/// <summary>
		/// Device connection timeout in milliseconds.
		/// In case of serial connection, this timeout is only valid until the device does not answer.
		/// Once it's answered, a serial timeout is automatically computed.
		/// </summary>
		private readonly uint mTimeout;

		/// <summary>
		/// Link Type to be used to communicate with the device
		/// </summary>
		private readonly ConnectionType mConnectionType;

		/// <summary>
		/// IP Address of the device in case of a socket connection, null otherwise.
		/// </summary>
		private readonly string mIpAddress;

		/// <summary>
		/// Port number in case of a socket connection, 0 otherwise.
		/// </summary>
		private readonly ushort mPortNumber;

		/// <summary>
		/// SSL configuration (CA certificate path and Client certificate path) in case of a socket connection using SSL.
		/// </summary>
		private readonly ITlsCertFileInfoFactory mTlsFactory;

		/// <summary>
		/// Serial port to use in case of a serial connection, null otherwise
		/// </summary>
		private readonly string mSerialComPort;

		/// <summary>
		/// Serial communication baud rate.
		/// </summary>
		private readonly SerialPortBaudRate mSerialBaudRate;

		/// <summary>
		/// Serial communication parity.
		/// </summary>
		private readonly SerialPortParity mSerialParity;

		/// <summary>
		/// Serial communication stop bits.
		/// </summary>
		private readonly SerialPortStopBits mSerialStopBits;

		/// <summary>
		/// Serial communication character size.
		/// </summary>
		private readonly uint mSerialCharacterSize;

		/// <summary>
		/// Device product type.
		/// </summary>
		private ProductType mTerminalProductType;

		/// <summary>
		/// USB serial number of the device in case of a USB connection, null otherwise
		/// </summary>
		private readonly string mUsbSerialNumber;

		/// <summary>
		/// Connection link of the device.
		/// </summary>
		private readonly EnumConnectionLink mConnectionLink;

		/// <summary>
		/// Current device communication keys.
		/// </summary>
		private List<string> mSupportedConfigurationKeys;

		/// <summary>
		/// The security state of the terminal.
		/// </summary>
		private SecurityState? mSecurityState;

		/// <summary>
		/// Contactless reader detected on the device.
		/// </summary>
		private TerminalPeripheral mContactlessReader = TerminalPeripheral.PERIPH_UNKNOWN;

		#endregion

		#region Constants

		/// <summary>
		/// ValsaRen date/time format
		/// </summary>
		private const string MA_DATE_FORMAT = @"yyyyMMdd\THHmmss";

		/// <summary>
		/// Default card detection timeout. Value established in MA5G specs.
		/// </summary>
		private const uint CARD_DETECTION_TIMEOUT = 15;

		/// <summary>
		/// RetrieveVersion operation default timeout in milliseconds.
		/// Relative value, is added to the JALREVEX timeout.
		/// </summary>
		private const int RETRIEVEVERSION_TIMEOUT = 3000;

		/// <summary>
		/// Default timeout for informations and events operation
		/// </summary>
		private const int CONFIG_TIMEOUT = 5000;

		/// <summary>
		/// Default timeout for factory reset operation
		/// </summary>
		private const int RESET_FACTORY_TIMEOUT = 30000;

		/// <summary>
		/// Default timeout for logs operation
		/// </summary>
		private const int LOGS_TIMEOUT = 15000;

		/// <summary>
		/// Default timeout for touchscreen calibration operation
		/// </summary>
		private const int TOUCHSCREEN_CALIBRATION_TIMEOUT = 30000;

		/// <summary>
		/// Default timeout for updating the sensor (smartcard processor)
		/// </summary>
		private const int SENSOR_UPGRADE_DEFAULT_TIMEOUT = 300000;

		/// <summary>
		/// Minimum timeout for updating the sensor (smartcard processor)
		/// </summary>
		private const int SENSOR_UPGRADE_MINIMUM_TIMEOUT = 120000;

		/// <summary>
		/// Default timeout for the authenticity operation
		/// </summary>
		private const uint AUTHENTICITY_TIMEOUT = 30000;

		#endregion

		#region Public Properties

		public override uint Timeout
		{
			get { return mTimeout; }
		}

		public override DeviceType TerminalType
		{
			get { return DeviceType.MA5G; }
		}

		public override ushort PortNumber
		{
			get { return mPortNumber; }
		}

		public override bool IsSSLUsed
		{
			get { return mTlsFactory != null; }
		}

		private CertificateSource EffectiveCertificateSource
		{
			get
			{
				if (!string.IsNullOrEmpty(ClientCertificatePath))
				{
					return CertificateSource.User;
				}
				return CertificateSource.Factory;
			}
		}

		public override CertificateSource CertificateSource
		{
			get
			{
				if (IsSSLUsed)
				{
					// certificate folders are the authority for certificate source
					return EffectiveCertificateSource;
				}

				// since SSL is not used
				return CertificateSource.None;
			}
		}

		public override string CACertificatePath
		{
			get { return mTlsFactory?.DisplayableCaCertPath ?? string.Empty; }
		}

		public override string ClientCertificatePath
		{
			get { return mTlsFactory?.DisplayableClientCertPath ?? string.Empty; }
		}

		public override string ClientCertificatePassword
		{
			get { return mTlsFactory?.DisplayableClientCertPassword ?? string.Empty; }
		}

		/// <summary>
		/// Get the serial port to use in case of a serial connection, null otherwise
		/// </summary>
		public override string COMPort
		{
			get { return mSerialComPort; }
		}

		/// <summary>
		/// Get the serial communication baud rate.
		/// </summary>
		public override SerialPortBaudRate SerialBaudRate
		{
			get { return mSerialBaudRate; }
		}

		/// <summary>
		/// Get the serial communication parity.
		/// </summary>
		public override SerialPortParity SerialParity
		{
			get { return mSerialParity; }
		}

		/// <summary>
		/// Get the serial communication stop bits.
		/// </summary>
		public override SerialPortStopBits SerialStopBits
		{
			get { return mSerialStopBits; }
		}

		/// <summary>
		/// Get the serial communication character size.
		/// </summary>
		public override uint SerialCharacterSize
		{
			get { return mSerialCharacterSize; }
		}

		/// <summary>
		/// Get the connection link of the device.
		/// </summary>
		public override EnumConnectionLink ConnectionLink
        {
			get { return mConnectionLink; }
		}

		/// <summary>
		/// Get the device product type.
		/// </summary>
		public override ProductType TerminalProductType
		{
			get { return mTerminalProductType; }
		}

		/// <summary>
		/// Gets the supported device configuration keys.
		/// </summary>
		public override List<string> SupportedConfigurationKeys
		{
			get { return mSupportedConfigurationKeys; }
		}

		#endregion

		#region Constructors

        /// <summary>
        /// Private constructor called by other constructors
        /// </summary>
        private MA5GDevice()
		{
			try
			{
				mTerminal = new Terminal();
			}
			catch (LicenceException)
			{
				throw new DeviceException(AccessDeviceResources.DEVICE_INIT_COM_ERROR_LICENSE);
			}
			catch
			{
				throw new DeviceException(AccessDeviceResources.DEVICE_INIT_SDK_ERROR);
			}
		}

		/// <summary>
		/// Constructor in serial link mode
		/// </summary>
		public MA5GDevice(string comPort, SerialPortBaudRate baudRate, SerialPortParity parity, SerialPortStopBits stopBits, uint dataBits, uint timeout = 10000)
			: this()
		{
			mSerialComPort = comPort;
			mSerialBaudRate = baudRate;
			mSerialParity = parity;
			mSerialStopBits = stopBits;
			mSerialCharacterSize = dataBits;
			mTimeout = timeout;
			mConnectionType = ConnectionType.SERIAL;
		}

		/// <summary>
		/// Constructor in socket link mode
		/// </summary>
		public MA5GDevice(string ipAddress, ushort tcpPort, uint timeout = 5000, bool useSSL = false, string caCertPath = "", string clientCertPath = "", string clientCertPassword = "")
			: this()
		{
			mIpAddress = ipAddress;
			mPortNumber = tcpPort;
			mTimeout = timeout;
			mConnectionType = ConnectionType.IP;
			if (useSSL)
			{
				mTlsFactory = new ExternalTlsCertFileInfoFactory(caCertPath, clientCertPath, clientCertPassword);
			}
		}

		/// <summary>
		/// Special constructor that uses an ITlsCertFileInfoFactory.
		/// </summary>
		/// <param name="ipAddress">The ip address to connect.</param>
		/// <param name="tcpPort">The tcp port to connect.</param>
		/// <param name="timeout">The connection timeout.</param>
		/// <param name="sslDataFactory">If null, no SSL. IF set, use factory object.</param>
		internal MA5GDevice(string ipAddress, ushort tcpPort, uint timeout = 5000, ITlsCertFileInfoFactory sslDataFactory = null)
			: this()
		{
			mIpAddress = ipAddress;
			mPortNumber = tcpPort;
			mTimeout = timeout;
			mConnectionType = ConnectionType.IP;
			mTlsFactory = sslDataFactory;
		}

		/// <summary>
		/// Constructor in USB link mode
		/// </summary>
		public MA5GDevice(string deviceSerialNumber, uint timeout = 5000)
			: this()
		{
			mUsbSerialNumber = deviceSerialNumber;
			mTimeout = timeout;
			mConnectionType = ConnectionType.USB;
            mConnectionLink= EnumConnectionLink.USB;
		}
		#endregion

		#region Private Methods

        private SecurityState TerminalSecurityState
		{
			get { return mSecurityState ?? (mSecurityState = mTerminal.GetTerminalSecurityState().GetSecurityState()).Value; }
		}

		/// <summary>
		/// Gets the name of the device.
		/// </summary>
		public override string Name
		{
			get { return mDeviceName; }
		}

		/// <summary>
		/// Gets the version of the device software.
		/// </summary>
		public override string Version
		{
			get { return mMaVersion; }
		}

		/// <summary>
		/// Gets the serial number of the device.
		/// </summary>
		public override string SerialNumber { get; protected set; }

		/// <summary>
		/// Gets the address of the device according to the connection type.
		/// </summary>
		public override string Address
		{
			get
			{
				switch (mConnectionType)
				{
					case ConnectionType.IP:
						return mIpAddress;
					case ConnectionType.SERIAL:
						return mSerialComPort;
					case ConnectionType.USB:
						return mUsbSerialNumber;
					default:
						return "";
				}
			}
		}

		#region Device Connection Management

		/// <summary>
		/// Connects to the device.
		/// </summary>
		public override bool Connect()
		{
			switch (mConnectionType)
			{
				case ConnectionType.IP:
					ConnectTCP();
					break;
				case ConnectionType.SERIAL:
					ConnectSerial();
					break;
				case ConnectionType.USB:
					ConnectUSB();
					break;
				default:
					return false;
			}

			SetDeviceProductType();
			InitDeviceComm();
			SetDeviceConfigurationKeys();
			return true;
		}

		/// <summary>
		/// Closes the connection to the device.
		/// </summary>
		public override void Close()
		{
			mTerminal.Dispose();
		}

		#endregion

		#region Device Informations

		/// <summary>
		/// Gets product informations.
		/// </summary>
		/// <remarks>
		/// Uses Name, Version, and SerialNumber properties.
		/// </remarks>
		public override List<KeyValuePair<string, string>> GetInformationsEx()
		{
			List<KeyValuePair<string, string>> deviceInformation = new List<KeyValuePair<string, string>>();

			//Update the device info since they can be modified (Software Upgrade).
			RetrieveMAInfo();

			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_NAME, mDeviceName));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_FW_VERSION, mMaVersion));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_SN, SerialNumber));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_PN, mTerminal.GetDescriptorValue("TX_PN")));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_PN_SPECIFIC, mTerminal.GetDescriptorValue("SPECIFIC_PART_NUMBER")));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_LICENSE_ID, mTerminal.GetDescriptorValue("LICENSE_IDENTIFIER")));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_LICENSES, mTerminal.GetDescriptorValue("LICENSE_NAME")));
			IConfigLicensesDevice existingLicenses = this;
			if (existingLicenses.SupportsLicensesManagement == true)
			{
				try
				{
					existingLicenses.GetLicenses();
				}
				catch (Exception exp)
				{
					throw new DeviceException(AccessDeviceResources.DEVICE_COMMUNICATION_ERROR);
				}
			}
			string detectedReader = mContactlessReader == TerminalPeripheral.PERIPH_UNKNOWN ? AccessDeviceResources.PERIPH_CONTACTLESS_READER_NONE : AccessDeviceResources.ResourceManager.GetString(mContactlessReader.ToString());
			StringVector descriptors = mTerminal.GetDescriptors();
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_READERTYPE, detectedReader));
			deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_MAC_ADDRESS_ETH, mTerminal.GetDescriptorValue("MAC_ADDRESS_ETHERNET")));
			if (descriptors.Contains("MAC_ADDRESS_WIFI"))
				deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_MAC_ADDRESS_WIFI, mTerminal.GetDescriptorValue("MAC_ADDRESS_WIFI")));
			if (descriptors.Contains("MAC_ADDRESS_3G_MODEM"))
				deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_MAC_ADDRESS_3G_MODEM, mTerminal.GetDescriptorValue("MAC_ADDRESS_3G_MODEM")));
			ISecuredDevice securedServices = this;
			if (securedServices.SupportsSecurityState)
			{
		        deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TX_SECURITY_STATE, AccessDeviceResources.ResourceManager.GetString(securedServices.SecurityState.ToString())));
			}
			if (IsDevelopmentDevice)
			{
				deviceInformation.Add(new KeyValuePair<string, string>(AccessDeviceResources.TERMINAL_CIE_PART_NUMBER, mTerminal.GetDescriptorValue("TERMINAL_CIE_PART_NUMBER")));
			}
			return deviceInformation;
		}

	    /// <summary>
	    /// Indicates if the Terminal is a development device.
	    /// </summary>
	    private bool IsDevelopmentDevice
	    {
	        get
	        {
	            try
	            {
	                int ciePartNumber;
	                if (int.TryParse(mTerminal.GetDescriptorValue("TERMINAL_CIE_PART_NUMBER"), out ciePartNumber)
	                    && (ciePartNumber == 293667373 || ciePartNumber == 293673199 || ciePartNumber == 293689803 ||
	                        ciePartNumber == 293721700))
	                {
	                    return true;
	                }
	            }
	            catch (MaciArgumentException)
	            {
	                // MaciArgumentException is thrown when GetDescriptorValue argument for asking for an unavailable descriptor.
	            }
	            return false;
	        }
	    }

		/// <summary>
		/// Private method, used to connect to device in TCP mode
		/// </summary>
		private void ConnectTCP()
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				if (IsSSLUsed)
				{
                    SslConnectionParameters sslConnectionParams;
					using (ITlsCertFileInfo tlsData = mTlsFactory.CreateInstance())
					{
						sslConnectionParams = new SslConnectionParameters(mIpAddress, mPortNumber, tlsData.ClientCertPath, tlsData.ClientCertPassword, tlsData.CaCertPath);
						sslConnectionParams.EnableHostNameVerification(false);
						mTerminal.Connect(sslConnectionParams, ApplicationProtocol);
					}
				}
				else
				{
					TcpConnectionParameters tcpConnectionParams = new TcpConnectionParameters(mIpAddress, mPortNumber);
					mTerminal.Connect(tcpConnectionParams, ApplicationProtocol);
				}
			}
			catch (Exception e)
			{
				throw new DeviceConnectionException(e.Message + "\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Private method, used to connect to device in serial mode
		/// </summary>
		private void ConnectSerial()
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				SerialConnectionParameters serialParams = new SerialConnectionParameters(mSerialComPort, (Ralsalio.ValsaRen.Maci.SerialPortBaudRate)mSerialBaudRate, (Ralsalio.ValsaRen.Maci.SerialPortParity)mSerialParity, (Ralsalio.ValsaRen.Maci.SerialPortStopBits)mSerialStopBits, mSerialCharacterSize);
				mTerminal.Connect(serialParams, ApplicationProtocol);
			}
			catch (Exception e)
			{
				throw new DeviceConnectionException(e.Message + "\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Private method, used to connect to device in USB mode
		/// </summary>
		private void ConnectUSB()
		{
			try
			{
				mTerminal.SetTimeoutInMs(mTimeout);
				UsbConnectionParameters usbParams = new UsbConnectionParameters(mUsbSerialNumber);
				mTerminal.Connect(usbParams, ApplicationProtocol);
			}
			catch (Exception e)
			{
				throw new DeviceConnectionException(e.Message + '\n' + e.StackTrace);
			}
		}

		/// <summary>
		/// Resolves the device type related to this connection.
		/// </summary>
		private void SetDeviceProductType()
		{
			int productType;
			mTerminalProductType = int.TryParse(mTerminal.GetDescriptorValue("TX_PN"), out productType) ? (ProductType)productType : ProductType.Unknown;
		}

		/// <summary>
		/// Resolves the supported communication keys of the device.
		/// </summary>
		private void SetDeviceConfigurationKeys()
		{
			if (mSupportedConfigurationKeys == null)
			{
				mSupportedConfigurationKeys = new List<string>();
			}

			// Set config keys from full parameters list.
			IDictionary configKeys = ((IConfigDevice)this).GetFullConfig();
			foreach (DictionaryEntry configKey in configKeys)
			{
				mSupportedConfigurationKeys.Add(configKey.Key.ToString());
			}
		}

		/// <summary>
		/// Initializes Device Comm
		/// </summary>
		public void InitDeviceComm()
		{
			try
			{
				//After retrieving version, all services are available.
				RetrieveMAInfo();
				OnRalsalioDeviceChanged();
			}
			catch (LicenceException)
			{
				throw new DeviceException(AccessDeviceResources.DEVICE_INIT_COM_ERROR_LICENSE);
			}
			catch (Ralsalio.ValsaRen.Maci.CommunicationException)
			{
				throw new DeviceException(AccessDeviceResources.DEVICE_COMMUNICATION_ERROR);
			}
			catch (Exception e)
			{
				throw new DeviceConnectionException(e.Message + "\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Retrieves device informations (SerialNumber, Product Name, Version, Contactless reader).
		/// </summary>
		private void RetrieveMAInfo()
		{
			try
			{
				// set timeout to retrieve version operation default value plus connection timeout
				mTerminal.SetTimeoutInMs(RETRIEVEVERSION_TIMEOUT + mTimeout);

				mDeviceName = mTerminal.GetDescriptorValue("TERMINAL_PACKAGED_COMM_NAME");
				mMaVersion = mTerminal.GetDescriptorValue("FW_VERSION");
				SerialNumber = mTerminal.GetDescriptorValue("TX_SN");

				// Get the first reader connected to terminal.
				TerminalPeripheral[] peripherals = ((ITerminal)mTerminal).GetPeripherals();
				List<TerminalPeripheral> contactless_readers = new List<TerminalPeripheral> { TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE, TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS, TerminalPeripheral.PERIPH_CONTACTLESS_READER_ICLASS, TerminalPeripheral.PERIPH_CONTACTLESS_READER_PROX, TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE, TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC };
				mContactlessReader = Array.Find<TerminalPeripheral>(peripherals, (x) => contactless_readers.Contains(x));
				if (mContactlessReader == default(TerminalPeripheral))
                {
					mContactlessReader = TerminalPeripheral.PERIPH_UNKNOWN;
				}
			}
			catch
			{
				throw new DeviceException(AccessDeviceResources.DEVICE_CONNECTION_ERROR);
			}
		}

		/// <summary>
		/// Checks if the device supports the Smart card contactless reader.
		/// </summary>
		/// <returns>True if the device supports Smart card contactless reader, false otherwise.</returns>
		public override bool IsSmartCardSupported()
		{
			switch (mContactlessReader)
			{
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ICLASS:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE_ICLASS:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if the device supports the Prox contactless reader.
		/// </summary>
		/// <returns>True if the device supports Prox contactless reader, false otherwise.</returns>
		public override bool IsProxCardSupported()
		{
			switch (mContactlessReader)
			{
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_PROX:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE:
				case TerminalPeripheral.PERIPH_CONTACTLESS_READER_ALL_IN_ONE_HIDMC:
					return true;
			}
			return false;
		}

		#endregion

		#region Device Capabilities

		private bool IsImx6Platform
		{
			get
			{
				return ProductNumberToFlags.IsSigmaWide(TerminalProductType)
					|| ProductNumberToFlags.IsSigmaLite(TerminalProductType)
					|| ProductNumberToFlags.IsSigmaLitePlus(TerminalProductType)
					|| ProductNumberToFlags.IsSigmaExtreme(TerminalProductType);
			}
		}

		private bool IsTegraK1Platform
		{
			get
			{
				return ProductNumberToFlags.IsRalsalioWaveXP(TerminalProductType)
					|| ProductNumberToFlags.IsVisionPass(TerminalProductType)
					|| ProductNumberToFlags.IsTravelTotem(TerminalProductType);
			}
		}

		private bool HasPeripheral(TerminalPeripheral peripheral)
		{
			return mTerminal?.GetPeripherals()?.Contains(peripheral) == true;
		}

		public override bool HasRalsalioSmartSensor
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_SENSOR_MSO); }
		}

		public override bool HasWaveSensor
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_SENSOR_FOTF); }
		}

		public override bool HasKeyboard
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_KEYBOARD); }
		}

		public override bool HasAlphanumericKeyboard
		{
			get { return HasKeyboard && !IsSigmaLiteSeries; }
		}

		public override bool HasFrontCamera
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_CAMERA) && !IsRalsalioWaveTowerOEM; }
		}

		public override bool HasFaceSensor
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_SENSOR_VISIONPASS); }
		}

		public override bool HasScreen
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_SCREEN); }
		}

		public override bool HasLargeScreen
		{
			get { return HasScreen && !IsSigmaLiteSeries; }
		}

		public override bool HasSpeaker
		{
			get { return HasPeripheral(TerminalPeripheral.PERIPH_SPEAKER); }
		}

		public override bool SupportsJobCode
		{
			get { return HasLargeScreen && !IsBorderControlDevice; }
		}

		public override bool SupportsManagementMenu
		{
			get { return HasLargeScreen; }
		}

		public override bool SupportsDynamicMessages
		{
			get { return HasLargeScreen && !IsBorderControlDevice; }
		}

		public override bool SupportsStolenCardsList
		{
			get { return (IsSmartCardSupported() || IsProxCardSupported()) && IsConfigurationChangeAllowed("ucc.check_stolen_card_list"); }
		}

		public override bool SupportsWifi
		{
			get { return !IsRalsalioWaveTowerOEM && !ProductNumberToFlags.IsVisionPassSP(TerminalProductType); }
		}

		public override bool SupportsMobileNetwork
		{
			get { return ProductNumberToFlags.IsSigmaWide(TerminalProductType) && !IsRalsalioWaveTowerOEM || IsTegraK1Platform; }
		}

		private bool SupportsTTL2
		{
			get { return !IsRalsalioWaveTowerOEM && !IsSigmaLiteSeries; }
		}

		public override bool SupportsTimeOverride
		{
			get { return ProductNumberToFlags.IsSigmaWide(TerminalProductType) && !IsRalsalioWaveTowerOEM || ProductNumberToFlags.IsSigmaExtreme(TerminalProductType); }
		}

		public override bool SupportsLanguageFilesReset
		{
			get { return !ProductNumberToFlags.IsSigmaLite(TerminalProductType) && !IsBorderControlDevice; }
		}

		public override bool SupportsPhotoTaking
		{
			get { return HasFrontCamera && !HasFaceSensor; }
		}

		public override bool SupportsTamperSuspension
		{
			get { return !IsImx6Platform; }
		}

		public override bool SupportsQrCode
        {
            get
            {
				if (ProductNumberToFlags.IsVisionPassSP(TerminalProductType))
					return VersionInformation.SupportedOnward(Version, VersionInformation.Version_IMX8_2_2_0);
				else
				{
					return HasWaveSensor || HasFaceSensor;
				}
            }
        }

        public override bool SupportsMaskDetection
		{
			get { return HasFaceSensor && !ProductNumberToFlags.IsVisionPassSP(TerminalProductType); }
		}

		public override bool SupportsVideophoneConfiguration
		{
			get { return HasSpeaker && !IsBorderControlDevice; }
		}

		public override bool SupportsSmartCardProcessorFirmwareUpgrade
		{
			get { return IsSigmaLiteSeries && mContactlessReader == TerminalPeripheral.PERIPH_CONTACTLESS_READER_ICLASS; }
		}

		#endregion
		#region IAuthenticDevice implementation

 		bool IAuthenticDevice.SupportsChallengeResponseAuthentication
 		{
 			get { return !(IsImx6Platform || IsTegraK1Platform); }
 		}

		byte[] IAuthenticDevice.ProcessChallenge(byte[] challenge)
		{
			// latency: it may take more than 15 seconds
			// ensure a sufficient timeout before this execution
			uint currentTimeout = mTerminal.GetTimeoutInMs();
			try
			{
				if (currentTimeout < AUTHENTICITY_TIMEOUT)
                {
					mTerminal.SetTimeoutInMs(AUTHENTICITY_TIMEOUT);
                }
				AuthenticityParameters authenticityParameters = new AuthenticityParameters(new ByteVector(challenge));
				IAuthenticityParameters authenticityConfirmation = mTerminal.AuthenticateTerminal(authenticityParameters);
				return authenticityConfirmation.GetData();
			}
			catch (CommunicationTimeoutException)
			{
				throw new DeviceConnectionException(AccessDeviceResources.ERROR_COMMUNICATION_TIMEOUT);
			}
			catch (CommunicationException)
			{
				throw new DeviceConnectionException(AccessDeviceResources.ERROR_ERROR_RESPONSE);
			}
			catch (Exception)
			{
				return new byte[0];
			}
			finally
			{
				mTerminal.SetTimeoutInMs(currentTimeout);
			}
		}
 
		#endregion

		#region IConfigCommLayersDevice implementation
		bool IConfigCommLayersDevice.isEthernetConfigurable()
		{
			return true;
		}

		bool IConfigCommLayersDevice.isWifiConfigurable()
		{
			return mTerminal.GetPeripherals().Contains(TerminalPeripheral.PERIPH_WIFI);
		}

		bool IConfigCommLayersDevice.isMobileNetworkConfigurable()
		{
			return mTerminal.GetPeripherals().Contains(TerminalPeripheral.PERIPH_GPRS);
		}

		bool IConfigCommLayersDevice.isSerialConfigurable()
		{
			return true;
		}

		IpSettings getIpSettings(IPSettings jalrevexSettings)
		{
			IpSettings maciSettings = new IpSettings();
			if (jalrevexSettings.Channel.HasValue)
				maciSettings.SetIpChannel(ToMaciIpChannel(jalrevexSettings.Channel.Value));
			if (jalrevexSettings.Version.HasValue)
				maciSettings.SetIpVersion(ToMaciIpVersion(jalrevexSettings.Version.Value));

			bool dhcp = jalrevexSettings.DHCP ?? default(bool);
			maciSettings.SetIsDhcpMode(dhcp);
			if (dhcp == false)
			{ // set static values only
				if (jalrevexSettings.IPAddress != null)
					maciSettings.SetIpAddress(jalrevexSettings.IPAddress);
				if (jalrevexSettings.NetworkMaskOrPrefixLength != null)
					maciSettings.SetNetMaskOrPrefixLength(jalrevexSettings.NetworkMaskOrPrefixLength);
				if (jalrevexSettings.GatewayAddress != null)
					maciSettings.SetGatewayAddress(jalrevexSettings.GatewayAddress);
			}

			// set always DNS params
			if (jalrevexSettings.HostName != null)
				maciSettings.SetHostName(jalrevexSettings.HostName);
			if (jalrevexSettings.PreferredDNS != null)
				maciSettings.SetPreferredDnsAddress(jalrevexSettings.PreferredDNS);
			if (jalrevexSettings.AlternateDNS != null)
				maciSettings.SetAlternateDnsAddress(jalrevexSettings.AlternateDNS);
			return maciSettings;
		}

		IPSettings getIPSettings(IpSettings maciSettings)
		{
			return new IPSettings
			{
				Channel = ToJalrevexIpChannel(maciSettings.GetIpChannel()),
				Version = ToJalrevexIpVersion(maciSettings.GetIpVersion()),
				DHCP = maciSettings.GetIsDhcpMode(),
				IPAddress = maciSettings.GetIpAddress(),
				NetworkMaskOrPrefixLength = maciSettings.GetNetMaskOrPrefixLength(),
				GatewayAddress = maciSettings.GetGatewayAddress(),
				HostName = maciSettings.GetHostName(),
				PreferredDNS = maciSettings.GetPreferredDnsAddress(),
				AlternateDNS = maciSettings.GetAlternateDnsAddress()
			};
		}
		#endregion

		#endregion
	}
}
