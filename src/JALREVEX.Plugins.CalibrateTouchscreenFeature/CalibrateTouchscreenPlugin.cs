/*
 * Plugin entry point that loads its resources, reads settings and creates the single calibration
 * button for the host. Register must run before anything else: it stores the host and only then
 * builds the CalibrateTouchscreen feature, which subscribes through that host.
 * CalibrateTouchscreen sends the calibration command, waits and then polls the connection until
 * the device answers. Result centralises all logging, and the feature class uses it for its own
 * entries.
 */
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.CalibrateTouchscreenFeature;
using JALREVEX.Plugins.CalibrateTouchscreenFeature.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace JALREVEX.Plugins.CalibrateTouchscreenFeature
{
    public class CalibrateTouchscreenPlugin : IPlugin
    {
        private IPluginHost mPluginHost = null;
        private string _name;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;
        private ResourceManager mResourceManager;

        /// <summary>
        /// Chooses whether an exception is logged as message plus stack trace text or handed to the
        /// host as an object.
        /// </summary>
        bool isStackTraceLogged;        
        
        private CalibrateTouchscreen mCalibrteFeature;

        /// <summary>
        /// These three values are re-read from configuration on each calibration call.
        /// </summary>
        private int mDeviceConnectionAttempt;
        private int mDeviceConnectionBufferTime;
        private int mAfterRebootBufferTime;
             
        public CalibrateTouchscreenPlugin()
        {
            mResourceManager = new ResourceManager("JALREVEX.Plugins.CalibrateTouchscreenFeature.Resources.CalibrateTouchscreenResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("CALIBRATE_FEATURE_NAME");
            // A missing PrintStackTrace key makes ToString throw during construction. The value
            // must parse as true or false.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mPluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }

        /// <summary>
        /// To register all features of plugin to host.
        /// </summary>
        /// <param name="pluginHost">object of host of type IPluginHost.</param>
        public void Register(IPluginHost pluginHost)
        {

            // The host must be stored before IntializeForms, because the feature's constructor
            // subscribes through PluginHost.
            mPluginHost = pluginHost;
            IntializeForms();
        }

        /// <summary>
        /// To calibrate the device touch screen
        /// </summary>
        /// <param name="device">Selected device</param>
        /// <returns>true if calibrated successfully and false if failed</returns>
        public bool CalibrateTouchscreen(IMiscDevice device)
        {

            try
            {
                // The device command runs before the settings are read. A missing or malformed
                // setting therefore throws after calibration has started, and the general catch
                // turns that into false.
                device.calibrateTouchscreen();
                // Convert.ToInt16 limits these settings to -32768..32767. ToUInt16 below limits
                // the reboot wait to at most 65535 ms.
                mDeviceConnectionAttempt = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionMaxAttempt"].ToString());
                mDeviceConnectionBufferTime = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionBufferTime"].ToString());
                mAfterRebootBufferTime = Convert.ToUInt16(ConfigurationManager.AppSettings["AfterRebootBufferTime"].ToString());
                // Waits before the first connection check.
                Thread.Sleep(mAfterRebootBufferTime);

                bool result = false;
                // With MaxAttempt 3 and BufferTime 2000, there are up to three checks, with a 2000
                // ms pause after each failure. A count of zero or less skips the loop, leaves
                // result false and reports not connected.
                for (int dcAttempt = 0; dcAttempt < mDeviceConnectionAttempt; dcAttempt++)
                {
                    try
                    {
                        ((JALREVEX.Interfaces.IDevice)device).IsConnected();
                        // IsConnected returns nothing: a lost connection throws, so any call that
                        // returns counts as reconnected.
                        result = true;
                        break;
                    }
                    catch
                    {
                        result = false;
                        Thread.Sleep(mDeviceConnectionBufferTime);
                    }
                }

                if (!result)
                {
                    Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_DEVICE_NOT_CONNECTED"));
                    return false;
                }
                return true;
            }
            catch (Device.DeviceException de)
            {

                Result(EnumLogLevel.ERROR, string.Empty, de);
                return false;
            }
            catch (Exception ex)
            {

                Result(EnumLogLevel.ERROR,string.Empty,ex);
                return false;
            }
        }

        /// <summary>
        /// To add features to host
        /// </summary>
        private void IntializeForms()
        {
            // Failures here are only logged, so Register returns normally with an empty button
            // list.
            try
            {
                mCalibrteFeature = new CalibrateTouchscreen(this, mResourceManager);
                _buttonItemFeatures.Add(mCalibrteFeature);
                mPluginHost.AddFeature(mCalibrteFeature,mResourceManager.GetString("CALIBRATE_TABNAME"));
            }
            catch (Exception ex)
            {

                Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        /// <summary>
        /// To log the details of calibration 
        /// </summary>
        /// <param name="level">Level of Logging can be Info, Warning, Error</param>
        /// <param name="data">string to be displayed</param>
        /// <param name="ex">Exception details for logging</param>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // An error that carries an exception produces an extra entry before the data entry.
            // Without PrintStackTrace, the exception object is passed to the host instead of text.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace, null);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            // Always logs the data line, even when it is an empty string, as the exception paths
            // pass.
            mPluginHost.Log(level, data, null);
        }
    }
}
