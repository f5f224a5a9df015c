using System;
using System.ComponentModel;
using System.Linq;
using JALREVEX.Device;
using JALREVEX.Interfaces;

namespace JALREVEX.UI.Model {
    /// <summary>
    /// /// View Model class of <see cref="ConnectedDevice" />///
    /// </summary>
    public class ConnectedDevice : INotifyPropertyChanged {

        /// <summary>
        /// <see cref="Name"/>
        /// </summary>
        private string _Name = string.Empty;

        /// <summary>
        /// <see cref="SerialNumber"/>
        /// </summary>
        private string _SerialNumber = string.Empty;

        /// <summary>
        /// <see cref="Address"/>
        /// </summary>
        private string _Address;

        /// <summary>
        /// <see cref="PortNumber"/>
        /// </summary>
        private ushort _PortNumber;

        /// <summary>
        /// <see cref="Timeout"/>
        /// </summary>
        private uint _Timeout;

        /// <summary>
        /// <see cref="Version"/>
        /// </summary>
        private string _Version = string.Empty;

        /// <summary>
        /// <see cref="TerminalType"/>
        /// </summary>
        private DeviceType _TerminalType = DeviceType.MA2G;

        /// <summary>
        /// <see cref="CertificateSource"/>
        /// </summary>
        private CertificateSource _certificateSource;

        /// <summary>
        /// <see cref="CACertificatePath"/>
        /// </summary>
        private string _CACertificatePath = string.Empty;

        /// <summary>
        /// <see cref="ClientCertificatePath"/>
        /// </summary>
        private string _ClientCertificatePath = string.Empty;

        /// <summary>
        /// <see cref="COMPort"/>
        /// </summary>
        private string _COMPort = string.Empty;

        /// <summary>
        /// <see cref="ConnectionLink"/>
        /// </summary>
        private EnumConnectionLink _ConnectionLink;

        /// <summary>
        /// <see cref="BaudRate"/>
        /// </summary>
        private SerialPortBaudRate _BaudRate;

        /// <summary>
        /// <see cref="Parity"/>
        /// </summary>
        private SerialPortParity _parity;

        /// <summary>
        /// <see cref="StopBits"/>
        /// </summary>
        private SerialPortStopBits _stopBits;

        /// <summary>
        /// <see cref="CharacterSize"/>
        /// </summary>
        private UInt32 _characterSize;

        /// <summary>
        /// <see cref="ClientCertificatePassword"/>
        /// </summary>
        private string _ClientCertificatePassword = string.Empty;

        /// <summary>
        /// <see cref="TerminalProductType"/>
        /// </summary>
        private ProductType _terminalProductType;

        /// <summary>
        ///  Occurs when a property is modified///
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies subscribers of property changes.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // The null-conditional call reads the event once. With no subscribers nothing happens,
            // and a handler removed at the same moment cannot cause a null dereference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Device Name. Setter and getter implementation.///
        /// </summary>
        public string Name {
            get {
                return _Name;
            }
            set {
                // A notification is raised only on a real change, so a binding that writes the
                // same value back raises no second event. Strings compare by value, and null
                // differs from empty.
                if (value != _Name) {
                    _Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Device Serial Number. Setter and getter implementation.///
        /// </summary>
        public string SerialNumber {
            get {
                return _SerialNumber;
            }
            set {
                if (value != _SerialNumber) {
                    _SerialNumber = value;
                    NotifyPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Device IP Address. Setter and getter implementation.///
        /// </summary>
        public string Address {
            get {
                return _Address;
            }
            set {
                // The backing field has no initializer, so Address starts as null while the other
                // strings start empty. ToString and IsEqual both have to accept that null.
                if (value != _Address) {
                    _Address = value;
                    NotifyPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Device Port Number. Setter and getter implementation.///
        /// </summary>
        public ushort PortNumber {
            get {
                return _PortNumber;
            }
            set {
                // The ushort type limits the port to 0 through 65535. No narrower range is
                // enforced here.
                if (value != _PortNumber) {
                    _PortNumber = value;
                    NotifyPropertyChanged("PortNumber");
                }
            }
        }

        /// <summary>
        /// Device Timeout. Setter and getter implementation.///
        /// </summary>
        public uint Timeout {
            get {
                return _Timeout;
            }
            set {
                // Any uint is accepted here; no range check is made.
                if (value != _Timeout) {
                    _Timeout = value;
                    NotifyPropertyChanged("Timeout");
                }
            }
        }

        /// <summary>
        /// Device Version. Setter and getter implementation.///
        /// </summary>
        public string Version {
            get {
                return _Version;
            }
            set {
                if (value != _Version) {
                    _Version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Device Type. Setter and getter implementation.///
        /// </summary>
        public DeviceType TerminalType {
            get {
                return _TerminalType;
            }
            set {
                if (value != _TerminalType) {
                    _TerminalType = value;
                    NotifyPropertyChanged("TerminalType");
                }
            }
        }

        /// <summary>
        /// Source of the SSL Certificates used. Setter and getter implementation.///
        /// </summary>
        public CertificateSource CertificateSource
        {
            get
            {
                return _certificateSource;
            }
            set
            {
                // Only "CertificateSource" is raised here. The obsolete IsSSLUsed is derived from
                // this value but gets no notification of its own, so a view bound to it does not
                // refresh when this changes.
                if (value != _certificateSource)
                {
                    _certificateSource = value;
                    NotifyPropertyChanged("CertificateSource");
                }
            }
        }

        /// <summary>
        /// Notifies that a SSL Certificate is used. Setter and getter implementation.///
        /// <see cref="CertificateSource"/>
        /// </summary>
        [Obsolete("IsSSLUsed attribute should not be used anymore. Prefer the use of CertificateSource instead.")]
        public bool IsSSLUsed {
            // Both FACTORY and USER count as SSL in use; only NONE reads as false.
            get { return CertificateSource != CertificateSource.None; }
            set
            {
                // Setting true while the source is USER keeps USER, so user-chosen certificates
                // are not replaced by FACTORY. Setting false always gives NONE. Setting true from
                // NONE or FACTORY gives FACTORY.
                if (!value || this.CertificateSource != CertificateSource.User)
                {
                    this.CertificateSource = value ? CertificateSource.Factory : CertificateSource.None;
                }
            }
        }

        /// <summary>
        /// CA SSL Certificate path. Setter and getter implementation.///
        /// </summary>
        public string CACertificatePath {
            get {
                return _CACertificatePath;
            }
            set {
                // This setter raises the notification on every assignment, even when the path is
                // unchanged.
                _CACertificatePath = value;
                NotifyPropertyChanged("CACertificatePath");
            }
        }

        /// <summary>
        /// Client SSL Certificate path. Setter and getter implementation.///
        /// </summary>
        public string ClientCertificatePath {
            get {
                return _ClientCertificatePath;
            }
            set {
                // Same as CACertificatePath: the notification is raised on every assignment, even
                // when the value is unchanged.
                _ClientCertificatePath = value;
                NotifyPropertyChanged("ClientCertificatePath");
            }
        }

        /// <summary>
        /// Current COM Port used for a connection. Setter and getter implementation.///
        /// </summary>
        public string COMPort {
            get {
                return _COMPort;
            }
            set {
                if (value != _COMPort) {
                    _COMPort = value;
                    NotifyPropertyChanged("COMPort");
                }
            }
        }

        /// <summary>
        /// Current baudRate used for a connection. Setter and getter implementation.///
        /// </summary>
        public SerialPortBaudRate BaudRate {
            get {
                return _BaudRate;
            }
            set {
                if (value != _BaudRate) {
                    _BaudRate = value;
                    NotifyPropertyChanged("BaudRate");
                }
            }
        }

        /// <summary>
        /// Current CharacterSize (data bits) used for a connection. Setter and getter implementation.///
        /// </summary>
        public UInt32 CharacterSize {
            get {
                return _characterSize;
            }
            set {
                // Any UInt32 is accepted here. The field starts at 0 until it is set.
                if (value != _characterSize) {
                    _characterSize = value;
                    NotifyPropertyChanged("CharacterSize");
                }
            }
        }

        /// <summary>
        /// Current stopBits used for a connection. Setter and getter implementation.///
        /// </summary>
        public SerialPortStopBits StopBits {
            get {
                return _stopBits;
            }
            set {
                if (value != _stopBits) {
                    _stopBits = value;
                    NotifyPropertyChanged("StopBits");
                }
            }
        }

        /// <summary>
        /// Current parity used for a connection. Setter and getter implementation.///
        /// </summary>
        public SerialPortParity Parity {
            get {
                return _parity;
            }
            set {
                if (value != _parity) {
                    _parity = value;
                    NotifyPropertyChanged("Parity");
                }
            }
        }

        /// <summary>
        /// Client certificate password. Setter and getter implementation.///
        /// </summary>
        internal string ClientCertificatePassword {
            get {
                return _ClientCertificatePassword;
            }
            set {
                // This property is internal, so only this assembly can read it. IsEqual still
                // compares it, so two entries that differ only in password are not treated as
                // duplicates.
                if (value != _ClientCertificatePassword) {
                    _ClientCertificatePassword = value;
                    NotifyPropertyChanged("ClientCertificatePassword");
                }
            }
        }

        /// <summary>
        /// Current ConnectionLink used for a connection. Setter and getter implementation.///
        /// </summary>
        public EnumConnectionLink ConnectionLink {
            get {
                return _ConnectionLink;
            }
            set {
                if (value != _ConnectionLink) {
                    _ConnectionLink = value;
                    NotifyPropertyChanged("ConnectionLink");
                }
            }
        }

        /// <summary>
        /// Currently Connected Product Type. Setter and getter implementation.///
        /// </summary>
        public ProductType TerminalProductType
        {
            get
            {
                return _terminalProductType;
            }
            set
            {
                if (value != _terminalProductType)
                {
                    // The Is* properties have no backing fields and are computed from this value,
                    // so each one must be announced here or bound views keep showing the old
                    // result. A new product check needs its property name added to this list,
                    // spelled exactly as the property.
                    _terminalProductType = value;
                    NotifyPropertyChanged("TerminalProductType");
                    NotifyPropertyChanged("IsSigmaLite");
                    NotifyPropertyChanged("IsSigmaWide");
                    NotifyPropertyChanged("IsSigmaLitePlus");
                    NotifyPropertyChanged("IsMA1xx");
                    NotifyPropertyChanged("IsMA5xx");
                    NotifyPropertyChanged("IsOMA5xx");
                    NotifyPropertyChanged("IsMAJ");
                    NotifyPropertyChanged("IsMAVP");
                    NotifyPropertyChanged("IsSigmaExtreme");
                    NotifyPropertyChanged("IsRalsalioWaveXP");
                    NotifyPropertyChanged("IsRalsalioWaveSP");
                    NotifyPropertyChanged("IsRalsalioWaveXP2");
                    NotifyPropertyChanged("IsRalsalioWaveTP");
                    NotifyPropertyChanged("IsVisionPass");
                    NotifyPropertyChanged("IsVisionPassSP");
                    NotifyPropertyChanged("IsTravelTotem");
                }
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Sigma Lite.
        /// </summary>
        public bool IsSigmaLite
        {
            get
            {
                // A product type that the flag helper reports as both Sigma Lite and MAVP is
                // treated as MAVP only. IsSigmaLite and IsMAVP are therefore never true together.
                return ProductNumberToFlags.IsSigmaLite(TerminalProductType) && !ProductNumberToFlags.IsMAVP(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Sigma Lite Plus.
        /// </summary>
        public bool IsSigmaLitePlus
        {
            get
            {
                return ProductNumberToFlags.IsSigmaLitePlus(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Sigma Wide.
        /// </summary>
        public bool IsSigmaWide
        {
            get
            {
                return ProductNumberToFlags.IsSigmaWide(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Sigma Extreme.
        /// </summary>
        public bool IsSigmaExtreme
        {
            get
            {
                return ProductNumberToFlags.IsSigmaExtreme(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Ralsalio Wave XP.
        /// </summary>
        public bool IsRalsalioWaveXP
        {
            get
            {
                return ProductNumberToFlags.IsRalsalioWaveXP(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Ralsalio Wave XP2.
        /// </summary>
        public bool IsRalsalioWaveXP2
        {
            get
            {
                return ProductNumberToFlags.IsRalsalioWaveXP2(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Ralsalio Wave SP.
        /// </summary>
        public bool IsRalsalioWaveSP
        {
            get
            {
                return ProductNumberToFlags.IsRalsalioWaveSP(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Ralsalio Wave TP.
        /// </summary>
        public bool IsRalsalioWaveTP
        {
            get
            {
                return ProductNumberToFlags.IsRalsalioWaveTP(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Vision Pass.
        /// </summary>
        public bool IsVisionPass
        {
            get
            {
                return ProductNumberToFlags.IsVisionPass(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Vision Pass SP.
        /// </summary>
        public bool IsVisionPassSP
        {
            get
            {
                return ProductNumberToFlags.IsVisionPassSP(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is Travel Totem.
        /// </summary>
        public bool IsTravelTotem
        {
            get
            {
                return ProductNumberToFlags.IsTravelTotem(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is MA1XX.
        /// </summary>
        public bool IsMA1xx
        {
            get
            {
                return ProductNumberToFlags.IsValsaRen1xx(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is MA5XX.
        /// </summary>
        public bool IsMA5xx
        {
            get
            {
                return ProductNumberToFlags.IsValsaRen5xx(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is OMA5XX.
        /// </summary>
        public bool IsOMA5xx
        {
            get
            {
                return ProductNumberToFlags.IsOutdoorValsaRen5xx(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is MAJ.
        /// </summary>
        public bool IsMAJ
        {
            get
            {
                return ProductNumberToFlags.IsValsaRenJ(TerminalProductType);
            }
        }

        /// <summary>
        /// Checks if the current connected terminal is MAVP.
        /// </summary>
        public bool IsMAVP
        {
            get
            {
                return ProductNumberToFlags.IsMAVP(TerminalProductType);
            }
        }
        /// <summary>
        /// Pretty printed string for the current device 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // We need a user friendly output
            return this.Address ?? string.Empty;
        }

        /// <summary>
        /// Compares instance field values to another deviceData (Used to check 
        /// if device is already existing)
        /// </summary>
        /// <param name="device"></param>
        /// <returns>true if equals, false otherwise</returns>
        public bool IsEqual(ConnectedDevice device)
        {
            // A null device throws NullReferenceException. ConnectionLink, Parity, StopBits and
            // CharacterSize are not compared, so entries that differ only in those serial settings
            // count as the same terminal. Strings compare by value with null distinct from empty;
            // for example, Address null on one entry and empty on the other gives false.
            return
                (device.TerminalType == TerminalType)
                && (device.Name == Name)
                && (device.SerialNumber == SerialNumber)
                && (device.Address == Address)
                && (device.PortNumber == PortNumber)
                && (device.Timeout == Timeout)
                && (device.Version == Version)
                && (device.CertificateSource == CertificateSource)
                && (device.CACertificatePath == CACertificatePath)
                && (device.ClientCertificatePath == ClientCertificatePath)
                && (device.ClientCertificatePassword == ClientCertificatePassword)
                && (device.COMPort == COMPort)
                && (device.BaudRate == BaudRate)
                && (device.TerminalProductType == TerminalProductType)
                ;
        }
    }

    /// <summary>
    /// Event Args to be passed along the connected device return event from dal
    /// </summary>
    public class ConnectedDeviceEventArgs
    {
        /// <summary>
        /// <see cref="MConnectedDevice"/>
        /// </summary>
        private ConnectedDevice mConnectedDevice = null;

        /// <summary>
        /// Provides connected device
        /// </summary>
        public ConnectedDevice MConnectedDevice
        {
            get
            {
                return this.mConnectedDevice;
            }
        }

        /// <summary>
        /// Constructs the EventArgs object
        /// </summary>
        /// <param name="connectedDevice">The connected device to wrap into the EventArgs</param>
        public ConnectedDeviceEventArgs(ConnectedDevice connectedDevice)
        {
            // The reference is stored without a null check, so MConnectedDevice can return null.
            this.mConnectedDevice = connectedDevice;
        }
    }
}
