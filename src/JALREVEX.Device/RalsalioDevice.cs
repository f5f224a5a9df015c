using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Threading;
using JALREVEX.Interfaces;

namespace JALREVEX.Device
{
    /// <summary>
    /// Base class for Ralsalio Device
    /// </summary>
    public abstract class RalsalioDevice : INotifyPropertyChanged
    {
        /// <summary>
        /// Delegate for Ralsalio Device Notification
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="RalsalioDeviceEventArgs"/> instance containing the event data.</param>
        public delegate void RalsalioDeviceNotificationHandler(object sender, RalsalioDeviceEventArgs args);

        /// <summary>
        /// Occurs when [Ralsalio device notification].
        /// </summary>
        public event RalsalioDeviceNotificationHandler RalsalioDeviceNotification;

        /// <summary>
        /// Raises the Ralsalio device changed event.
        /// </summary>
        protected void OnRalsalioDeviceChanged()
        {
            // Handlers run on the raising thread. An exception from any handler is swallowed so it
            // never reaches the caller, but it also stops handlers later in the invocation list
            // from running.
            if (RalsalioDeviceNotification != null)
            {
                try
                {
                    RalsalioDeviceNotification(this, new RalsalioDeviceEventArgs(this));
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Delegate for Remove device notification.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="ralsalioDeviceEventArgs">The <see cref="RalsalioDeviceEventArgs"/> instance containing the event data.</param>
        public delegate void RemoveDeviceNotificationHandler(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs);

        /// <summary>
        /// Occurs when [remove device notification].
        /// </summary>
        public event RemoveDeviceNotificationHandler RemoveDeviceNotification;

        /// <summary>
        /// Raises the Remove device event to the subscribers.
        /// </summary>
        /// <param name="ralsalioDevice">The Ralsalio device object.</param>
        public void OnDeviceRemoved(RalsalioDevice ralsalioDevice)
        {
            // The sender is always this instance, while the args carry the device passed in, which
            // may be a different device. Handler exceptions are swallowed as in
            // OnRalsalioDeviceChanged.
            if (RemoveDeviceNotification != null)
            {
                try
                {
                    RemoveDeviceNotification(this, new RalsalioDeviceEventArgs(ralsalioDevice));
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Gets the device name
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the device version.
        /// </summary>
        public abstract string Version { get; }

        /// <summary>
        /// Gets the device serial number
        /// </summary>
        public abstract string SerialNumber { get; protected set; }

        /// <summary>
        /// Gets connection parameter (e.g. an IP address for the USB)
        /// </summary>
        public abstract string Address { get; }

        /// <summary>
        /// Retrieves the device extended informations.
        /// </summary>
        /// <returns>A list of KeyValuePair</returns>
        public abstract List<KeyValuePair<string, string>> GetInformationsEx();

        /// <summary>
        /// Connects this instance with the device
        /// </summary>
        /// <returns>true if connection is successful; otherwise, false</returns>
        public abstract bool Connect();

        /// <summary>
        /// Closes the current connection with the device
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Gets the timeout of the device network link.
        /// </summary>
        /// <value>
        /// The timeout.
        /// </value>
        public abstract UInt32 Timeout { get; }

        /// <summary>
        /// Gets the device type Ma2G or Ma5G
        /// </summary>
        public abstract DeviceType TerminalType { get; }

        /// <summary>
        /// Gets the port number to be used to communicate with the device.
        /// </summary>
        /// <value>
        /// The port number.
        /// </value>
        public abstract UInt16 PortNumber { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="RalsalioDevice"/> is SSL.
        /// </summary>
        /// <value>
        ///   <c>true</c> if SSL; otherwise, <c>false</c>.
        /// </value>
        public abstract Boolean IsSSLUsed { get; }

        /// <summary>
        /// Gets the certificate source.
        /// </summary>
        /// <value>
        /// The certificate source.
        /// </value>
        public abstract CertificateSource CertificateSource { get; }

        /// <summary>
        /// Gets the CACertificatePath.
        /// </summary>
        /// <value>
        /// The path of the CA certifiate if certificate source is user; otherwise, <c>empty String</c>.
        /// </value>
        public abstract string CACertificatePath { get; }

        /// <summary>
        /// Gets the ClientCertificatePath.
        /// </summary>
        /// <value>
        /// The path of the Client certifiate if certificate source is user; otherwise, <c>empty String</c>.
        /// </value>
        public abstract string ClientCertificatePath { get; }

        /// <summary>
        /// Gets the Client Certificate password.
        /// </summary>
        /// <value>
        /// The Client Certificate password.
        /// </value>
        public abstract string ClientCertificatePassword { get; }

        /// <summary>
        /// Gets the COM port to connect.
        /// </summary>
        /// <value>
        /// The COM port to connect.
        /// </value>
        public abstract String COMPort { get; }

        /// <summary>
        /// Gets the baud rate of Serial link.
        /// </summary>
        /// <value>
        /// The baud rate of Serial link.
        /// </value>
        public abstract SerialPortBaudRate SerialBaudRate { get; }

        /// <summary>
        /// Gets the parity of Serial link.
        /// </summary>
        /// <value>
        /// The parity of Serial link.
        /// </value>
        public abstract SerialPortParity SerialParity { get; }

        /// <summary>
        /// Gets the stop bits of Serial link.
        /// </summary>
        /// <value>
        /// The stop bits of Serial link.
        /// </value>
        public abstract SerialPortStopBits SerialStopBits { get; }

        /// <summary>
        /// Gets the the number of bits for each character of Serial link.
        /// </summary>
        /// <value>
        /// The character size.
        /// </value>
        public abstract UInt32 SerialCharacterSize { get; }

        /// <summary>
        /// Gets the Device Connection Link Type.
        /// </summary>
        /// <value>
        /// The connection Link type.
        /// </value>
        public abstract EnumConnectionLink ConnectionLink { get; }

        /// <summary>
        /// Gets a value indicating whether device has RalsalioSmart Sensor
        /// </summary>
        /// <value>
        /// Yes if device has RalsalioSmart Sensor.
        /// </value>
        ///  <c>false</c> if device doesn't have RalsalioSmart Sensor.
        /// </value>
        public abstract Boolean HasRalsalioSmartSensor { get; }

        /// <summary>
        /// Gets a value indicating whether device has Wave sensor.
        /// </summary>
        /// <value>
        /// <c>true</c> if device has wave sensor; otherwise, <c>false</c>.
        /// </value>
        /// <c>false</c> if device doesn't have wave sensor.
        /// </value>
        public abstract Boolean HasWaveSensor { get; }

        /// <summary>
        /// Gets a value indicating whether device has face sensor.
        /// </summary>
        /// <value>
        /// <c>true</c> if device has face sensor; otherwise, <c>false</c>.
        /// </value>
        /// <c>false</c> if device doesn't have face sensor.
        /// </value>
        public abstract Boolean HasFaceSensor { get; }

        /// <summary>
        /// Gets a value indicating whether device has Keyboard.
        /// Yes if device has Keyboard.
        /// </summary>
        /// <c>false</c> if device doesn't have Keyboard.
        public abstract Boolean HasKeyboard { get; }

        /// <summary>
        /// Gets a value indicating whether device has Alphanumeric Keyboard.
        /// </summary>
        /// <value>
        /// <c>true</c> if device has Alphanumeric Keyboard; otherwise, <c>false</c>.
        /// </value>
        public abstract Boolean HasAlphanumericKeyboard { get; }

        /// <summary>
        /// Gets a value indicating whether device has Front Camera.
        /// </summary>
        /// <value>
        /// Yes if device has Front Camera.
        /// </value>
        ///  <c>false</c> if device doesn't have Front Camera.
        /// </value>
        public abstract Boolean HasFrontCamera { get; }

        /// <summary>
        /// Gets a value indicating whether device has Screen.
        /// </summary>
        /// <value>
        /// <c>true</c> if device has Screen; otherwise, <c>false</c>.
        /// </value>
        public abstract Boolean HasScreen { get; }

        /// <summary>
        /// Gets a value indicating whether device has Large Screen.
        /// </summary>
        /// <value>
        /// Yes if device has Large Screen.
        /// </value>
        ///  <c>false</c> if device doesn't have Large Screen.
        /// </value>
        public abstract Boolean HasLargeScreen { get; }

        /// <summary>
        /// Gets a value indicating whether device has Speaker.
        /// </summary>
        /// <value>
        /// Yes if device has Speaker.
        /// </value>
        ///  <c>false</c> if device doesn't have a Speaker.
        /// </value>
        public abstract Boolean HasSpeaker { get; }

        /// <summary>
        /// Gets the device Terminal Product Type.
        /// </summary>
        /// <value>
        /// The Terminal Product Type.
        /// </value>
        public abstract ProductType TerminalProductType { get; }

        /// <summary>
        /// Gets a value indicating device support job code.
        /// </summary>
        /// <value>
        /// Yes if job code is supported.
        /// </value>
        ///  <c>false</c> if job code is not supported.
        /// </value>
        public abstract Boolean SupportsJobCode { get; }

        /// <summary>
        /// Gets a value indicating device support management menu
        /// </summary>
        /// <value>
        /// Yes if management menu are supported.
        /// </value>
        ///  <c>false</c> if management menu is not supported.
        /// </value>
        public abstract Boolean SupportsManagementMenu { get; }

        /// <summary>
        ///Gets a value indicating Dynamic messages supported or not on the terminal.
        /// </summary>
        /// <value>
        /// Yes if Dynamic messages supported.
        /// </value>
        ///  <c>false</c>.if Dynamic messages not supported.
        /// </value>
        public abstract Boolean SupportsDynamicMessages { get; }

        /// <summary>
        /// Gets a value indicating Stolen cards list supported or not on the terminal.
        /// </summary>
        /// <value>
        /// Yes if Stolen cards list supported.
        /// </value>
        ///  <c>false</c>.if Stolen cards list not supported.
        /// </value>
        public abstract Boolean SupportsStolenCardsList { get; }


        /// <summary>
        /// Gets a value indicating Wifi is supported or not on the terminal.
        /// </summary>
        /// <value>
        /// Yes if Wifi  is supported.
        /// </value>
        ///  <c>false</c> if Wifi is not supported
        /// </value>
        public abstract Boolean SupportsWifi { get; }

        /// <summary>
        /// Gets a value indicating Mobile network supported or not on device
        /// </summary>
        /// <value>
        /// Yes if mobile network is supported.
        /// </value>
        ///  <c>false</c> if mobile network is not supported.
        /// </value>
        public abstract Boolean SupportsMobileNetwork { get; }

        ///<summary>
        ///Gets a value indicating TimeOverride supported or not on device
        ///</summary>
        ///<value>
        ///Yes if the device supports Time Override
        /// </value>
        /// <c>false</c> if the device does not support Time Override
        /// </value>
        public abstract Boolean SupportsTimeOverride { get; }

        /// <summary>
        /// Gets a value indicating the support for resetting custom language on the device.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsLanguageFilesReset { get; }


        /// <summary>
        /// Gets a value indicating the support for Photo taking.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsPhotoTaking { get; }

        /// <summary>
        /// Gets a value indicating the support for tamper switch suspension.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsTamperSuspension { get; }


        /// <summary>
        /// Gets a value indicating the support for QR codes.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsQrCode { get; }

        /// <summary>
        /// Gets a value indicating the support for Mask detection.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsMaskDetection { get; }

        /// <summary>
        /// Gets a value indicating the support retrieving/configuring the videophone.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsVideophoneConfiguration { get; }

        /// <summary>
        /// Gets a value indicating the support retrieving the upgrade smart card processor firmware.
        /// </summary>
        /// <value>
        /// true if support present.
        /// </value>
        /// <c>false</c> if the support not present
        /// </value>
        public abstract Boolean SupportsSmartCardProcessorFirmwareUpgrade { get; }

        /// <summary>
        /// Gets the list of supported configuration keys.
        /// </summary>
        /// <value>The list of supported configuration keys.</value>
        public abstract List<String> SupportedConfigurationKeys { get; }

        /// <summary>
        /// Determines whether [is smart card supported].
        /// </summary>
        /// <returns>true if smart card is supported</returns>
        public abstract Boolean IsSmartCardSupported();

        /// <summary>
        /// Determines whether [is prox card supported].
        /// </summary>
        /// <returns>true if prox card is supported</returns>
        public abstract Boolean IsProxCardSupported();

        /// <summary>
        /// A null Version is read as an empty string, which parses to 0.0.0.0. For example, "4.8.7"
        /// gives 4.8.7.0.
        /// </summary>
        public Version VersionNumber => VersionInformation.Parse(Version ?? String.Empty);

        /// <summary>
        /// Unlike VersionNumber, there is no null substitution, so a null Version makes Parse throw
        /// NullReferenceException when it splits the input.
        /// </summary>
        internal Version FirmwareVersion => VersionInformation.Parse(Version);

        #region IsDeviceType Functions

        /// <summary>
        /// Gets a value indicating whether this instance is Sigma Lite series device.
        /// </summary>
        public bool IsSigmaLiteSeries
        {
            get
            {
                // Also covers ValsaRen_VP_OEM and ValsaRen_VP_MD, which IsSigmaLite
                // lists alongside the Sigma Lite models.
                return (TerminalProductType.IsSigmaLite() || TerminalProductType.IsSigmaLitePlus());
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is Sigma Wide device.
        /// </summary>
        public bool IsSigmaWide
        {
            get
            {
                // Exact membership in the eight Sigma Wide product types, with and without the WR
                // suffix.
                return TerminalProductType.IsSigmaWide();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is Morphowave WT OEM device.
        /// </summary>
        public bool IsRalsalioWaveTowerOEM
        {
            get
            {
                // Needs both the wave sensor flag and a Sigma Wide product type. A Sigma Wide
                // without the sensor is IsSigmaWide only.
                return HasWaveSensor && TerminalProductType.IsSigmaWide();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is Ralsalio wave XP device.
        /// </summary>
        public bool IsRalsalioWaveXP
        {
            get
            {
                // XP only; the XP2 models are checked by IsRalsalioWaveXP2 and are not included
                // here.
                return TerminalProductType.IsRalsalioWaveXP();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is ralsalio wave XP2 device.
        /// </summary>
        public bool IsRalsalioWaveXP2
        {
            get
            {
                return TerminalProductType.IsRalsalioWaveXP2();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a border control device
        /// </summary>
        public bool IsBorderControlDevice
        {
            get
            {
                // Any TP family member or TravelTotem counts; other wave families do not.
                return TerminalProductType.IsRalsalioWaveTP() || TerminalProductType.IsTravelTotem();
            }
        }

        #endregion

        #region Configurations

        public bool IsConfigurationChangeAllowed(string key)
        {
            // A null key list means nothing may change. Contains uses default string equality, so
            // keys match exactly and case-sensitively.
            return SupportedConfigurationKeys?.Contains(key) ?? false;
        }

        #endregion

        #region PropertyChanged Method

        /// <summary>
        /// Occurs when a Instance property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the on property changed finally updates the UI.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Raised synchronously. Unlike the device notifications, handler exceptions are not
            // caught here and reach the caller.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Blocks the calling thread until the device answers or the attempts run out. Only
        /// instances that also implement IDevice can be polled; any other subclass returns false at
        /// once.
        /// </summary>
        public bool RestoreConnectionAfterReboot()
        {
            var device = this as IDevice;
            if (device == null)
            {
                return false;
            }
            int afterRebootBufferTime, deviceConnectionBufferTime, deviceConnectionMaxAttempt;
            // Settings are milliseconds as passed to Thread.Sleep. A missing key converts to 0,
            // which means no wait, or for DeviceConnectionMaxAttempt no attempt at all, giving
            // false. A non-numeric value throws FormatException, and a negative wait other than -1
            // makes Thread.Sleep throw.
            afterRebootBufferTime = Convert.ToInt32(ConfigurationManager.AppSettings["AfterRebootBufferTime"]);
            deviceConnectionBufferTime = Convert.ToInt32(ConfigurationManager.AppSettings["DeviceConnectionBufferTime"]);
            deviceConnectionMaxAttempt = Convert.ToInt32(ConfigurationManager.AppSettings["DeviceConnectionMaxAttempt"]);
            // The initial sleep runs before the first probe, so a device that is already up still
            // costs the full AfterRebootBufferTime. With 5000, 2000 and 3, a device that never
            // answers returns false after about 5000 + 3 × 2000 = 11000 ms, plus the time each
            // probe takes.
            Thread.Sleep(afterRebootBufferTime);
            // Counted from zero, so DeviceConnectionMaxAttempt of 3 gives exactly three probes.
            for (int connectionAttempts = 0; connectionAttempts < deviceConnectionMaxAttempt; connectionAttempts++)
            {
                bool isConnectionRestored;
                try
                {
                    // Any result is ignored: a call that returns without throwing counts as
                    // restored.
                    device.IsConnected();
                    isConnectionRestored = true;
                }
                catch
                {
                    // The wait follows every failed probe, including the last, before the loop
                    // ends.
                    Thread.Sleep(deviceConnectionBufferTime);
                    continue;
                }
                return isConnectionRestored;
            }
            // Reached only when every attempt threw or the attempt count was zero or negative.
            return false;
        }
    }

    /// <summary>
    /// Type of the Ralsalio devices.
    /// </summary>
    public enum DeviceType
    {
        MA2G,
        MA5G
    };

    /// <summary>
    /// Type of the Ralsalio device certificate
    /// None- Device doesn't support Perso certificate
    /// User/Customer
    /// Factory - Perso certificate
    /// </summary>
    public enum CertificateSource
    {
        /// <summary>
        /// None is the value of an unset CertificateSource.
        /// </summary>
        None = 0,
        User,
        Factory
    };

    /// <summary>
    /// Type of the Ralsalio device connection link.
    /// TCP : ETHERNET, WIFI
    /// USB
    /// </summary>
    public enum EnumConnectionLink
    {
        TCP,
        USB
    };

    public class RalsalioDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Set once by the constructor and exposed read-only.
        /// </summary>
        private RalsalioDevice mRalsalioDevice;

        /// <summary>
        /// Gets the Ralsalio device object that has been impacted by the device changed notification.
        /// </summary>
        public RalsalioDevice RalsalioDevice => mRalsalioDevice;

        /// <summary>
        /// For change notifications this is the raising device; for removal it is whichever device
        /// OnDeviceRemoved was given.
        /// </summary>
        public RalsalioDeviceEventArgs(RalsalioDevice ralsalioDevice)
        {
            mRalsalioDevice = ralsalioDevice;
        }
    }
}
