using JALREVEX.PluginLoader;
using JALREVEX.Device;
using System.Windows;
using System.Resources;
using JALREVEX.Common;
using System;


namespace JALREVEX.Plugins.RebootFeature
{
    /// <summary>
    /// This class is inherited to create a custom feature that can be added on to the right tray
    /// of the Factory Configurator
    /// The IButtonFeature interface provides methods and properties to implement a custom feature.
    /// This feature should perform the reboot functionality.
    /// </summary>
    public class Reboot : ButtonFeatureNotification, IButtonFeature
    {
        #region Private Fields
        private string mName;
        private ResourceManager mResourceManager;
        private RebootPlugin mRebootPlugin;
        #endregion

        #region Constructors

        /// <summary>
        /// Built by RebootPlugin during registration; the plugin reference is used both to run the
        /// reboot and to route every log entry through the host.
        /// </summary>
        public Reboot(RebootPlugin rebootPlugin, ResourceManager resourceManager)
        {
            mRebootPlugin = rebootPlugin;
            mResourceManager = resourceManager;
            mName = mResourceManager.GetString("REBOOT_FEATURE_NAME");
            mRebootPlugin.PluginHost.AttachSelectedDeviceChangedObserver(SelectedDeviceChanged);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Holds the name of the feature. Would be used by the host to display.
        /// </summary>
        public string Name
        {
            get { return mName;}
        }

        /// <summary>
        /// Enabled while a device the feature can process is selected.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                RalsalioDevice device = mRebootPlugin.PluginHost.GiveSelectedDevice();
                return device != null && CanProcess(device);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Method defines the functionality to be performed when the feature is triggered.
        /// Here, device is rebooted.
        /// </summary>
        /// <param name="ralsalioDevice">Device on which the feature is performed</param>
        public void Execute(RalsalioDevice ralsalioDevice)
        {
            // The wait cursor stays up for the whole blocking reboot and poll, and the finally
            // block restores it even when an exception escapes.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                string logString = "";
                // If no device is connected display the message.
                if (ralsalioDevice == null)
                {
                    // A missing device is logged as an error and also shown to the operator, so
                    // the failure is visible in both places.
                    logString = mResourceManager.GetString("NO_DEVICE");
                    mRebootPlugin.Result(EnumLogLevel.ERROR, logString, null);
                    MessageBox.Show(logString, mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    // The log entry starts as "Name Serial;Rebooting;" and gets the SUCCESS or
                    // FAILED text appended, giving one semicolon-separated record per attempt.
                    logString = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + mResourceManager.GetString("REBOOTING") + ";";
                    // This cast throws InvalidCastException if the device does not implement the
                    // interface; the catch below then logs it with an empty message.
                    JALREVEX.Interfaces.IDevice device = (JALREVEX.Interfaces.IDevice)ralsalioDevice;
                    // This call blocks the UI thread for the post-reboot wait plus every polling
                    // attempt.
                    if (mRebootPlugin.RebootDevice(device))
                    {
                        MessageBox.Show(mResourceManager.GetString("REBOOT_SUCCESSFUL"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                        logString += mResourceManager.GetString("SUCCESS");
                        mRebootPlugin.Result(EnumLogLevel.INFO, logString, null);
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("REBOOT_FAILED"), mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                        logString += mResourceManager.GetString("FAILED");
                        mRebootPlugin.Result(EnumLogLevel.ERROR, logString, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception carries detail here, because the data text is empty.
                mRebootPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Method that is called when the feature is triggered. This event is to check whether the feature needs to be performed on the selected device.
        /// The feature will be performed on the selected device if this method returns true.
        /// </summary>
        /// <param name="ralsalioDevice">Device on which the feature is being checked. This device is the currently selected device in the Factory Configurator.</param>
        /// <returns>To tell whether to perform the feature or not.
        /// True: Perform the feature. False: Do not perform the feature.</returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // This throws on a null device, so CanProcess must only be given a selected device.
            System.Type deviceType = ralsalioDevice.GetType();
            // The lookup is by the simple name "IDevice", so any interface with that name, in any
            // namespace, counts as a match.
            System.Type Interface = deviceType.GetInterface("IDevice");
            if (Interface == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
