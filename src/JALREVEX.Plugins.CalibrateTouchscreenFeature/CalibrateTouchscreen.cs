/*
 * Offers touchscreen calibration as a button feature. The constructor takes its display name from
 * the shared ResourceManager and registers SelectedDeviceChanged with the host's selected-device
 * notifications, so the plugin's PluginHost must already be set. IsEnabled asks the host for the
 * selected device and passes it to CanProcess. Execute checks the device, shows a wait cursor and
 * hands the actual work to CalibrateTouchscreenPlugin.CalibrateTouchscreen. It reports the outcome
 * in a message box and logs through the plugin's Result.
 */
using JALREVEX.Interfaces;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.CalibrateTouchscreenFeature.Resources;
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.CalibrateTouchscreenFeature
{
    public class CalibrateTouchscreen : ButtonFeatureNotification, IButtonFeature
    {
        private string mName;
        private ResourceManager mResourceManager;

        /// <summary>
        /// Owns the host reference and the logging. Every call from this class goes through it.
        /// </summary>
        private CalibrateTouchscreenPlugin mCalibrateTouchscreenPlugin;
                
        public CalibrateTouchscreen(CalibrateTouchscreenPlugin calibrateTouchscreenPlugin, ResourceManager resourceManager)
        {
            mCalibrateTouchscreenPlugin = calibrateTouchscreenPlugin;
            mResourceManager = resourceManager;
            mName = mResourceManager.GetString("CALIBRATE_FEATURE_NAME");
            // The host is dereferenced here, so this object must be built after Register has
            // stored the host, as IntializeForms does.
            mCalibrateTouchscreenPlugin.PluginHost.AttachSelectedDeviceChangedObserver(SelectedDeviceChanged);
        }

        public string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Enabled while a device the feature can process is selected.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                RalsalioDevice device = mCalibrateTouchscreenPlugin.PluginHost.GiveSelectedDevice();
                // The null test comes first because CanProcess calls GetType on the device and
                // would throw on null.
                return device != null && CanProcess(device);
            }
        }
        /// <summary>
        /// To calibrate the touch screen 
        /// </summary>
        /// <param name="ralsalioDevice">Selected device</param>
        public void Execute(RalsalioDevice ralsalioDevice)
        {
            // The catch block leaves this value alone. After an exception, the finally entry is
            // logged at INFO with whatever text was built so far.
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string resultData = "";

            // This early return happens before the try block, so the cursor is never changed and
            // the finally block does not run.
            if (ralsalioDevice == null)
            {
                resultData = mResourceManager.GetString("NO_DEVICE");
                mCalibrateTouchscreenPlugin.Result(EnumLogLevel.ERROR,
                                                          resultData);
                MessageBox.Show(resultData, mResourceManager.GetString("MESSAGE_HEADER"), 
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // For a device named "T1" with serial "42", this gives "T1 42;" plus the
                // calibrating text and ";". SUCCESS or FAILED is appended to it later.
                resultData = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + mResourceManager.GetString("INFOMSG_CALIBRATING") + ";";
                // This branch replaces the text with the not-supported message and logs it as an
                // error. Its return still runs finally, which logs the same text again at INFO.
                if (ralsalioDevice.TerminalProductType.IsSigmaLite() || !(ralsalioDevice is IMiscDevice))
                {
                    resultData = mResourceManager.GetString("CALIBRATION_NOT_SUPPORTED");
                    mCalibrateTouchscreenPlugin.Result(EnumLogLevel.ERROR,resultData);
                    MessageBox.Show(resultData, mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The `is` check above guarantees this cast succeeds.
                IMiscDevice device = (IMiscDevice) ralsalioDevice;
                // The plugin method catches its own exceptions and returns false, so device errors
                // normally arrive in the else branch rather than the catch.
                if(mCalibrateTouchscreenPlugin.CalibrateTouchscreen(device))
                {
                    MessageBox.Show(mResourceManager.GetString("INFOMSG_CALIBRATION_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    resultData += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_CALIBRATION_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    resultData += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception ex)
            {

                mCalibrateTouchscreenPlugin.Result(EnumLogLevel.ERROR,string.Empty, ex);
            }
            finally
            {
                // Runs on every path inside the try, including the not-supported return, so the
                // cursor is always restored.
                GeneralMethods.CursorAnimation(CusorState.Normal);
                mCalibrateTouchscreenPlugin.Result(logLevel, resultData);
            }
        }
        /// <summary>
        /// To check whether the device supports touchscreen calibration
        /// </summary>
        /// <param name="ralsalioDevice">Selected device</param>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Matches the interface by its simple name through reflection, so any implemented
            // interface named IMiscDevice counts. Execute instead checks the exact type with `is`.
            // A null device throws here.
            Type deviceType = ralsalioDevice.GetType();
            Type miscDeviceInterface = deviceType.GetInterface("IMiscDevice");
            if (miscDeviceInterface == null)
            {
                return false;
            }
            return true;
        }
    }
}
