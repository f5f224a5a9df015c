using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.UI.Controller;
using JALREVEX.UI.Model;
using log4net.Core;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace JALREVEX.UI.Controller
{
    /// <summary>
    /// Class for handling all the event coming from the view
    /// </summary>
    public class JALREVEXController
    {
        /// <summary>
        /// Stays null until RegisterCore runs; most methods dereference it without a check and
        /// throw before then.
        /// </summary>
        private Core mCore;

        public JALREVEXController() { }

        /// <summary>
        /// Register core 
        /// </summary>
        /// <param name="core">The core instance</param>
        public void RegisterCore(Core core)
        {
            // A second call replaces the core, and later calls go to the new one.
            this.mCore = core;
        }

        /// <summary>
        /// Connects the MA device with given idetification
        /// </summary>
        /// <param name="ipAddress">The device IP address</param>
        /// <param name="port">The device port</param>
        /// <param name="timeout">The delay( ms) between two tentative to connect</param>
        public void ConnectMA(DeviceType deviceType, string ipAddress, ushort port, uint timeout, CertificateSource tlsSource, string CACertPath, string clientCertPath, string clientCertPWD, out string serialNumber, bool isNewConnection = false)
        {
            // This overload and the two below only forward to the core; the overload is chosen by
            // the argument types, which pick network with TLS, serial or USB.
            mCore.ConnectMADevice(deviceType, ipAddress, port, timeout, tlsSource, CACertPath, clientCertPath, clientCertPWD, out serialNumber, isNewConnection);
        }

        /// <summary>
        /// Connects the MA device with given idetification
        /// </summary>
        /// <param name="COMPort">The device COM port</param>
        /// <param name="baudRate">The baudrate to connect to MA device</param>
        /// <param name="parity">The parity to connect to MA device</param>
        /// <param name="stopBits">The stopBits to connect to MA device</param>
        /// <param name="characterSize">The characterSize to connect to MA device</param>
        /// <param name="timeout">The delay( ms) between two tentative to connect</param>
        public void ConnectMA(DeviceType deviceType, string COMPort, SerialPortBaudRate baudRate, SerialPortParity parity, SerialPortStopBits stopBits, uint characterSize, uint timeout, out string serialNumber, bool isNewConnection = false)
        {
            // The serial settings and the connection timeout are passed on unchanged.
            mCore.ConnectMADevice(deviceType, COMPort, baudRate, parity, stopBits, characterSize, timeout, out serialNumber, isNewConnection);
        }

        /// <summary>
        /// Connects the MA device with given idetification
        /// </summary>
        /// <param name="usbSerialNumber">The device usb serial number</param>
        /// <param name="timeout">The delay( ms) between two tentative to connect</param>
        public void ConnectMA(DeviceType deviceType, string usbSerialNumber, uint timeout, out string serialNumber, bool isNewConnection = false)
        {
            // Here the USB serial number identifies the device, while serialNumber receives the
            // device serial number from the core.
            mCore.ConnectMADevice(deviceType, usbSerialNumber, timeout, out serialNumber, isNewConnection);
        }

        /// <summary>
        /// Disconnect the MA device
        /// </summary>
        public void Disconnect()
        {
            // Cancel treatment in progress
            ((IPluginHost)mCore)?.Disconnect();

            // Remove the selected device
            SelectedDeviceChanged(null);
        }
               

        /// <summary>
        /// Remove selected device from list
        /// </summary>
        /// <param name="serialNumber">The selected device serial number</param>
        public void RemoveDeviceFromList(string serialNumber)
        {
            // Only the removal goes through here; the core decides how the view is told about it.
            mCore.RemoveDeviceFromList(serialNumber);
        }

        /// <summary>
        /// User want to execute a new Feature.
        /// This method forward the event to the core, to this type of IPluginHost
        /// </summary>
        /// <param name="featureName">The new Feature name to execute</param>
        public void ExecuteFeature(string featureName)
        {
            // The name must match a feature name known to the core.
            mCore.ExecuteFeatureByName(featureName);
        }

        /// <summary>
        /// User select a new device in the list of connected devices, 
        /// Core will communicate with this device
        /// </summary>
        /// <param name="serialNumber">The new selected device serial number</param>
        public void SelectedDeviceChanged(string serialNumber)
        {
            // Null-safe, because Disconnect calls this with null to clear the selection, even if
            // no core has been registered.
            mCore?.SelectedDeviceChanged(serialNumber);
        }

        /// <summary>
        /// User select a new Tab Feature,
        /// Fill the Group menu with the Tab Features 
        /// </summary>
        /// <param name="groupHeader">The tab features group menu</param>
        public void LoadTabFeature(string groupHeader)
        {
            // The argument is a group header name, which the core uses to choose the features to
            // load.
            mCore.LoadTabFeatures(groupHeader);
        }

        /// <summary>
        /// Logs a message with the given level.
        /// </summary>
        /// <param name="data">The message to log</param>
        public void Log(EnumLogLevel level, string data, System.Exception ex = null)
        {
            // Null-safe, so logging before RegisterCore is silently dropped instead of throwing.
            mCore?.Log(level, data, ex);
        }

        /// <summary>
        /// Returns the device currently selected
        /// </summary>
        /// <returns>the device selected or null if no device is selected</returns>
        public RalsalioDevice GetSelectedRalsalioDevice()
        {
            // Unlike Log and SelectedDeviceChanged, this throws if no core has been registered.
            return mCore.GiveSelectedDevice();
        }
    }
}
