using System;
using System.Linq;

using JALREVEX.Device;
using JALREVEX.Interfaces;

using static JALREVEX.AccessDevice.Resources.AccessDeviceResources;

namespace JALREVEX.AccessDevice
{
    /// <summary>
    /// This class provides methods to create RalsalioDevices for devices of the different lines,
    /// 
    /// </summary>
    public static class RalsalioDeviceFactory
    {
        /// <summary>
        /// Creates a RalsalioDevice for a device of the given DeviceType that is connected via
        /// network / Ethernet.
        /// </summary>
        /// <param name="deviceType">The DeviceType.</param>
        /// <param name="host">The IP address of the device.</param>
        /// <param name="tcpPort">The port of the ralsalio sdk service running on the device.</param>
        /// <param name="timeout">How long the application should wait for responses from the device
        /// before it errors out, in ms.</param>
        /// <param name="useTLS">
        /// Whether to use TLS to communicate with the device. If true, then either the device
        /// must be factory secured or secured with the proper TLS files via SecureTLS, or
        /// caCertPath, clientCertPath and clientCertPassword should be set.
        /// </param>
        /// <param name="caCertPath">
        /// The full path to the CA certificate of the device. If unspecified, but useTLS is true,
        /// then the device must be pre-secured with the certificate files via SecureTLS.
        /// If useTLS is false, this parameter is not used.
        /// </param>
        /// <param name="clientCertPath">
        /// The full path to the client certificate of the device. If unspecified, but useTLS is
        /// true, then the device must be pre-secured with the certificate files via SecureTLS.
        /// If useTLS is false, this parameter is not used.
        /// </param>
        /// <param name="clientCertPassword">
        /// The optional password for the client certificate of the device.
        /// </param>
        /// <returns>A RalsalioDevice object that is not yet connected, but that can be used
        /// to connect/communicate with the device, using the given connection and communication
        /// parameters.</returns>
        /// <exception cref="NotSupportedException">Thrown if the given DeviceType is not supported
        /// by the library.</exception>
        public static RalsalioDevice CreateNetworkDevice(DeviceType deviceType,
            string host,
            ushort tcpPort,
            uint timeout,
            bool useTLS,
            string caCertPath,
            string clientCertPath,
            string clientCertPassword
            )
        {
            // Stays null when useTLS is false, so the device constructors receive no certificate
            // source and the connection is plain.
            ITlsCertFileInfoFactory tlsCertFileInfoFactory = null;
            if (useTLS)
            {
                // note that instances of this factory are always expected to work even if no
                // actual cert file paths etc are provied, as this class is specifically for
                // the use case when the device is already factory secured or secured via SecureTLS
                tlsCertFileInfoFactory
                    = new ExternalTlsCertFileInfoFactory(
                        caCertPath,
                        clientCertPath,
                        clientCertPassword);
            }

            // Only MA2G and MA5G are supported over the network; any other DeviceType value ends in
            // NotSupportedException.
            switch (deviceType)
            {
                case DeviceType.MA2G:
                    return new MA5GDevice(host, tcpPort, timeout, tlsCertFileInfoFactory);

                case DeviceType.MA5G:
                    return new MA5GDevice(host, tcpPort, timeout, tlsCertFileInfoFactory);

                // Reached for DeviceType values added later or cast from an unchecked integer.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Creates a RalsalioDevice for a device of the given DeviceType that is connected via
        /// serial port
        /// </summary>
        /// <param name="deviceType">The DeviceType.</param>
        /// <param name="comPort">The name of the com port</param>
        /// <param name="baudRate">The baud rate of the serial communication</param>
        /// <param name="parity">The parity of the serial communication</param>
        /// <param name="stopBits">The stop bits of the serial communication</param>
        /// <param name="dataBits">The data bits of the serial communication</param>
        /// <param name="timeout">How long the application should wait for responses from the
        /// device before it errors out, in ms.</param>
        /// <returns>A RalsalioDevice object that is not yet connected, but that can be used
        /// to connect/communicate with the device, using the given connection and communication
        /// parameters.</returns>
        /// <exception cref="System.NotSupportedException">Thrown if the given DeviceType is
        /// not supported by the library, or isn't supported to connect via serial port.
        /// </exception>
        public static RalsalioDevice CreateSerialDevice(DeviceType deviceType,
            string comPort,
            SerialPortBaudRate baudRate,
            SerialPortParity parity,
            SerialPortStopBits stopBits,
            uint dataBits,
            uint timeout)
        {
            // Only MA5G devices can be reached over a serial port; MA2G is rejected explicitly
            // rather than falling to the default.
            switch (deviceType)
            {
                // MA2G has no serial constructor here, so it throws the same exception as an unknown
                // type.
                case DeviceType.MA2G:
                    throw new NotSupportedException();

                    // don't bother checking the baud rate etc, the SDK does it for us
                case DeviceType.MA5G:
                    return new MA5GDevice(
                        comPort,
                        baudRate,
                        parity,
                        stopBits,
                        dataBits,
                        timeout);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Creates a RalsalioDevice for a device of the given DeviceType that is connected via
        /// USB
        /// </summary>
        /// <param name="deviceType">The DeviceType.</param>
        /// <param name="deviceSerialNumber">The serial number of the device to connect to</param>
        /// <param name="timeout">How long the application should wait for responses from the
        /// device before it errors out, in ms.</param>
        /// <returns>A RalsalioDevice object that is not yet connected, but that can be used
        /// to connect/communicate with the device, using the given connection and communication
        /// parameters.</returns>
        /// <exception cref="System.NotSupportedException">Thrown if the given DeviceType is
        /// not supported by the library, or isn't supported to connect via USB.
        /// </exception>
        public static RalsalioDevice CreateUsbDevice(DeviceType deviceType,
            string deviceSerialNumber,
            uint timeout)
        {
            // USB follows the same rule as serial: MA5G only.
            switch (deviceType)
            {
                // MA2G has no USB constructor here, so it throws the same exception as an unknown
                // type.
                case DeviceType.MA2G:
                    throw new NotSupportedException();

                case DeviceType.MA5G:
                    // The device is picked by its serial number rather than by a port or host.
                    return new MA5GDevice(deviceSerialNumber, timeout);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Creates a RalsalioDevice for a device of the given DeviceType that is connected via
        /// network / Ethernet, and that is known to be factory secured with the proper client
        /// certificates.
        /// </summary>
        /// <param name="deviceType">The DeviceType.</param>
        /// <returns>A RalsalioDevice object that is not yet connected, but that can be used
        /// to connect/communicate with the device.</returns>
        /// <exception cref="NotSupportedException">Thrown if the given DeviceType is not supported
        /// by the library.</exception>
        public static RalsalioDevice CreateFactorySecuredDevice(DeviceType deviceType)
        {
            // Uses the fixed default host and port for factory-secured devices; callers with a
            // different address should use the overload that takes host and port.
            return CreateFactorySecuredDevice(deviceType, "192.168.1.10", 11011);
        }

        /// <summary>
        /// Creates a RalsalioDevice for a device of the given DeviceType that is connected via
        /// network / Ethernet, and that is known to be factory secured with the proper client
        /// certificates.
        /// </summary>
        /// <param name="deviceType">The DeviceType.</param>
        /// <param name="host">The host to connect to.
        /// </param>
        /// <param name="port">The port to connect to. Defaults to 11011 if unspecified.</param>
        /// <returns>A RalsalioDevice object that is not yet connected, but that can be used
        /// to connect/communicate with the device.</returns>
        /// <exception cref="NotSupportedException">Thrown if the given DeviceType is not supported
        /// by the library.</exception>
        public static RalsalioDevice CreateFactorySecuredDevice(
            DeviceType deviceType,
            string host,
            ushort port = 11011
            )
        {
            // These identifiers select the built-in certificates, password included, that
            // factory-secured devices expect. Unlike CreateNetworkDevice, TLS is always on here.
            var tlsFileInfoFactory = new EmbeddedTlsCertFileInfoFactory(
                "74BEB352-672F-42BC-BFF8-E1C620E0413E",
                "DC54E6DD-2A71-46E8-AE02-4F7144CB895B",
                "B67FEDBB-285E-418A-B524-0E595EFF0A72");

            // The timeout is fixed at 5000 ms for both lines, whatever the caller might pass
            // elsewhere.
            switch (deviceType)
            {
                case DeviceType.MA2G:
                    return new MA5GDevice(
                        host,
                        port,
                        5000,
                        tlsFileInfoFactory);

                case DeviceType.MA5G:
                    return new MA5GDevice(
                        host,
                        port,
                        5000,
                        tlsFileInfoFactory);

                // Any type other than MA2G or MA5G throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
