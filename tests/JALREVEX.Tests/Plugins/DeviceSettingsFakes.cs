using System;
using System.Collections.Generic;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Tests.Plugins.DeviceSettings
{
    /// <summary>Plugin host that records the buttons and log lines a plugin hands it.</summary>
    internal class RecordingHost : IPluginHost
    {
        /// <summary>
        /// Returned by GiveSelectedDevice. Assigning this field directly notifies no observer,
        /// unlike calling Select.
        /// </summary>
        public RalsalioDevice Selected;
        /// <summary>
        /// One entry per AddFeature call, in call order.
        /// </summary>
        public readonly List<(IButtonFeature Button, string Tab)> Buttons = new();
        /// <summary>
        /// Log lines in call order. SpecificLog does not add to this list.
        /// </summary>
        public readonly List<(EnumLogLevel Level, string Data, Exception Ex)> Logs = new();
        /// <summary>
        /// A multicast delegate; it stays null until an observer is attached.
        /// </summary>
        private SelectedDeviceChangedNotificationHandler observers;

        /// <summary>
        /// The device is stored before the observers run, so an observer that calls
        /// GiveSelectedDevice sees the new one.
        /// </summary>
        public void Select(RalsalioDevice device) { Selected = device; observers?.Invoke(); }
        public List<IFeature> FeatureList => null;
        public List<IPlugin> PluginList => null;
        public void AddFeature(IButtonFeature feature, string tabName) => Buttons.Add((feature, tabName));
        /// <summary>
        /// Tab features are not supported, so a plugin that registers a tab throws here.
        /// </summary>
        public void AddFeature(ITabItemFeature feature) => throw new NotSupportedException();
        public RalsalioDevice GiveSelectedDevice() => Selected;
        /// <summary>
        /// Tests cannot create devices through this host; every creation overload throws.
        /// </summary>
        public RalsalioDevice CreateFactorySecuredDevice(DeviceType deviceType) => throw new NotSupportedException();
        public RalsalioDevice CreateFactorySecuredDevice(DeviceType deviceType, string host, UInt16 port) => throw new NotSupportedException();
        public RalsalioDevice CreateNetworkDevice(DeviceType deviceType, string host, UInt16 tcpPort, UInt32 timeout) => throw new NotSupportedException();
        public RalsalioDevice CreateNetworkDevice(DeviceType deviceType, string host, UInt16 tcpPort, UInt32 timeout, string caCertPath, string clientCertPath, string clientCertPassword) => throw new NotSupportedException();
        /// <summary>
        /// Does nothing; Selected is left as it was.
        /// </summary>
        public void Disconnect() { }
        /// <summary>
        /// Each handler is added to the chain, and a handler attached twice runs twice.
        /// </summary>
        public void AttachSelectedDeviceChangedObserver(SelectedDeviceChangedNotificationHandler handler) => observers += handler;
        public void Log(EnumLogLevel level, string data, Exception ex = null) => Logs.Add((level, data, ex));
        /// <summary>
        /// Appender management is ignored.
        /// </summary>
        public void CreateFileAppender(string pattern, string fileName, bool append, string appenderName) { }
        public void DeleteFileAppender(string appenderName) { }
        public void SpecificLog(EnumLogLevel level, string data, string appenderName, Exception ex = null) { }
    }

    /// <summary>A selected device that implements none of the device interfaces.</summary>
    internal class PlainDevice : RalsalioDevice
    {
        /// <summary>
        /// Every value below is a constant. Among the sensors and hardware flags only HasScreen is
        /// true, and every Supports flag is false.
        /// </summary>
        public override string Name => "Terminal";
        public override string Version => "1.0";
        /// <summary>
        /// The setter stays protected; the initializer gives every instance the same serial number.
        /// </summary>
        public override string SerialNumber { get; protected set; } = "1234";
        public override string Address => "127.0.0.1";
        public override List<KeyValuePair<string, string>> GetInformationsEx() => new();
        public override bool Connect() => true;
        public override void Close() { }
        public override UInt32 Timeout => 1000;
        public override DeviceType TerminalType => DeviceType.MA5G;
        public override UInt16 PortNumber => 11010;
        public override bool IsSSLUsed => false;
        public override CertificateSource CertificateSource => CertificateSource.None;
        public override string CACertificatePath => null;
        public override string ClientCertificatePath => null;
        public override string ClientCertificatePassword => null;
        public override string COMPort => null;
        public override SerialPortBaudRate SerialBaudRate => default;
        public override SerialPortParity SerialParity => default;
        public override SerialPortStopBits SerialStopBits => default;
        public override UInt32 SerialCharacterSize => 8;
        public override EnumConnectionLink ConnectionLink => EnumConnectionLink.TCP;
        public override bool HasRalsalioSmartSensor => false;
        public override bool HasWaveSensor => false;
        public override bool HasFaceSensor => false;
        public override bool HasKeyboard => false;
        public override bool HasAlphanumericKeyboard => false;
        public override bool HasFrontCamera => false;
        public override bool HasScreen => true;
        public override bool HasLargeScreen => false;
        public override bool HasSpeaker => false;
        public override ProductType TerminalProductType => ProductType.Unknown;
        public override bool SupportsJobCode => false;
        public override bool SupportsManagementMenu => false;
        public override bool SupportsDynamicMessages => false;
        public override bool SupportsStolenCardsList => false;
        public override bool SupportsWifi => false;
        public override bool SupportsMobileNetwork => false;
        public override bool SupportsTimeOverride => false;
        public override bool SupportsLanguageFilesReset => false;
        public override bool SupportsPhotoTaking => false;
        public override bool SupportsTamperSuspension => false;
        public override bool SupportsQrCode => false;
        public override bool SupportsMaskDetection => false;
        public override bool SupportsVideophoneConfiguration => false;
        public override bool SupportsSmartCardProcessorFirmwareUpgrade => false;
        /// <summary>
        /// A new empty list on each read, so no configuration key is ever reported as supported.
        /// </summary>
        public override List<string> SupportedConfigurationKeys => new();
        public override bool IsSmartCardSupported() => false;
        public override bool IsProxCardSupported() => false;
    }

    /// <summary>
    /// Stands in for MA5GDevice with the interfaces the device-settings buttons use: records each
    /// call and throws what <see cref="Fail"/> returns for it.
    /// </summary>
    internal class FakeTerminal : PlainDevice, IDevice, IMiscDevice
    {
        /// <summary>
        /// Names of the recorded calls in order. A call is listed even when it then throws.
        /// </summary>
        public readonly List<string> Calls = new();
        /// <summary>
        /// The default returns null for every name, so nothing throws. A test replaces it to fail
        /// chosen calls.
        /// </summary>
        public Func<string, Exception> Fail = call => null;

        /// <summary>
        /// Records the call first and only then asks Fail whether to throw.
        /// </summary>
        private void Call(string name)
        {
            Calls.Add(name);
            Exception error = Fail(name);
            if (error != null)
                throw error;
        }

        public string Type => "MA5G";
        public ConnectionType ConnectionType => ConnectionType.IP;
        public void IsConnected() => Call(nameof(IsConnected));
        public void Reboot() => Call(nameof(Reboot));
        public void RefreshDeviceInformation() => Call(nameof(RefreshDeviceInformation));
        /// <summary>
        /// Answered without recording, unlike the action methods.
        /// </summary>
        public bool isTouchscreenCalibrationPossible() => true;
        public void calibrateTouchscreen() => Call(nameof(calibrateTouchscreen));
        public bool isScreenCapturePossible() => false;
        /// <summary>
        /// Throws directly, bypassing Call: nothing is recorded and Fail is not consulted.
        /// </summary>
        public void captureScreen(CaptureImageSource source, CaptureImageType format, out byte[] image_binary) => throw new NotSupportedException();
    }
}
