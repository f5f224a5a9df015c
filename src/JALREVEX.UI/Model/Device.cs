using System;

namespace JALREVEX.UI.Model
{
    /// <summary>
    /// Model Device
    /// </summary>
    public class Device
    {
        /// <summary>
        /// <see cref="RalsalioDevice"/>
        /// </summary>
        private JALREVEX.Device.RalsalioDevice mRalsalioDevice;
        
        /// <summary>
        /// Device constructor
        /// </summary>
        /// <param name="ralsalioDevice">RalsalioDevice instance</param>
        public Device(JALREVEX.Device.RalsalioDevice ralsalioDevice)
        {
            // The device is stored without a null check. A null device fails only on the first
            // Name, Version or SerialNumber read, not here.
            this.mRalsalioDevice = ralsalioDevice;
        }

        /// <summary>
        /// Ralsalio Device getter
        /// </summary>
        public JALREVEX.Device.RalsalioDevice RalsalioDevice
        {
            get
            {
                return this.mRalsalioDevice;
            }
        }

        /// <summary>
        /// Device Name getter
        /// </summary>
        public string Name
        {
            get
            {
                // Each read goes to the wrapped device, so the values follow its current state.
                // This class raises no change notifications of its own.
                return this.mRalsalioDevice.Name;
            }
        }

        /// <summary>
        /// Device Version getter
        /// </summary>
        public string Version
        {
            get
            {
                return this.mRalsalioDevice.Version;
            }
        }

        /// <summary>
        /// Device Serial Number getter
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return this.mRalsalioDevice.SerialNumber;
            }
        }
    }
}
