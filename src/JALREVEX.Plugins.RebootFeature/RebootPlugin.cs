using JALREVEX.PluginLoader;
using System.Collections.Generic;
using JALREVEX.Interfaces;
using System.Resources;
using System.Reflection;
using System;
using JALREVEX.Device;
using JALREVEX.Plugins.RebootFeature.Resources;
using System.Threading;
using System.Windows;
using System.Configuration;



namespace JALREVEX.Plugins.RebootFeature
{
    /// <summary>
    /// This RebootPlugin class is inherited to implement the DeviceSettings plugin.
    /// The IPlugin interface provides methods and properties that should be implemented, to create a device settings plugin.
    /// </summary>
    public class RebootPlugin : IPlugin
    {
        #region Private Fields
        /// <summary>
        /// Holds the reference to all the external features provided by the host to perform the 
        /// operation using interfaces that it will need access to.
        /// </summary>
        private IPluginHost mPluginHost;
        private string _name;
        private List<ITabItemFeature> _tabItemFeatures;
        private List<IButtonFeature> _buttonItemFeatures;
        private ResourceManager mResourceManager;
        private int mDeviceConnectionAttempt;
        private int mDeviceConnectionBufferTime;
        private int mAfterRebootBufferTime;
        private bool isStackTraceLogged;

        private Reboot mRebootFeature;
        #endregion

        #region Constructor
        /// <summary>
        /// This is DeviceSettings plugin constructor.
        /// </summary>
        public RebootPlugin()
        {
            // This uses the same base name as the generated resource class, so both look up the
            // same localized strings.
            mResourceManager = new System.Resources.ResourceManager("JALREVEX.Plugins.RebootFeature.Resources.RebootFeatureResources", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("REBOOT_FEATURE_NAME");
            // The app must define PrintStackTrace, or the constructor throws and the plugin cannot
            // be created; the value must parse as "true" or "false".
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            mPluginHost = null;
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }
        #endregion

        #region Public Methods related to Features

        /// <summary>
        /// Method that calls the Reboot method of interface IDevice to reboot
        /// the device and verifies whether the device is in a valid state or not
        /// </summary>
        /// <param name="device">Selected device</param>
        /// <returns>returns true if successfully reboot the device,else false</returns>
        
        public bool RebootDevice(IDevice device)
        {
            try
            {
                // The reboot command is sent before the settings are read, so a missing or bad
                // setting is reported as a failure after the device has already started rebooting.
                device.Reboot();
                
                // Convert.ToInt16 limits these values to 32767, so the longest sleep per poll is
                // about 32.7 seconds.
                mDeviceConnectionAttempt = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionMaxAttempt"].ToString());
                mDeviceConnectionBufferTime = Convert.ToInt16(ConfigurationManager.AppSettings["DeviceConnectionBufferTime"].ToString());
                // ToUInt16 allows up to 65535 ms for the initial wait, and a negative value throws
                // here.
                mAfterRebootBufferTime = Convert.ToUInt16(ConfigurationManager.AppSettings["AfterRebootBufferTime"].ToString());

                // The device needs time to go down before polling starts; polling straight away
                // might reach it before the reboot takes effect.
                Thread.Sleep(mAfterRebootBufferTime);
                bool isConnected = false;
                
                // The worst-case wait is AfterRebootBufferTime + attempts ×
                // DeviceConnectionBufferTime, for example 5000 + 10 × 2000 = 25000 ms. With zero
                // or fewer attempts the device is never polled and the reboot is reported as
                // failed.
                for (int i = 0; i < mDeviceConnectionAttempt; i++)
                {
                    try
                    {
                        // The return value is ignored; only a call that does not throw counts as
                        // connected.
                        device.IsConnected();
                        
                         isConnected = true;
                         break;
                    }
                    catch
                    {
                        isConnected = false;
                        // The sleep also runs after the last failed attempt, adding one extra
                        // delay before the failure is reported.
                        Thread.Sleep(mDeviceConnectionBufferTime);
                    }
                }

                if (!isConnected)
                {
                    Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_DEVICE_NOT_CONNECTED"), null);
                    return false;
                }
                return true;
            }
            catch (DeviceException dEx)
            {
                // Device errors and other errors are logged the same way, and each ends with a
                // false result for the caller.
                Result(EnumLogLevel.ERROR, string.Empty, dEx);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }

        }
        #endregion


        #region Interface Members
        /// <summary>
        /// Holds the reference to the IPluginHost interface.
        /// Use this interface for performing all the operations needed for a plugin.
        /// E.g Logging, etc.
        /// </summary>
        public IPluginHost PluginHost
        {
            set { mPluginHost = value; }
            get { return mPluginHost; }
        }

        /// <summary>
        /// Holds the name of the plugin. This name will be displayed in the button
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// Holds the List of IButtonFeature interfaces that you wish to add to the right tray of the factory configurator
        /// For every button feature added to the list, there will be an associated button which the user can click
        /// to perfom that feature.
        /// </summary>
        public List<IButtonFeature> ButtonFeatureList
        {
            get { return _buttonItemFeatures; }
        }

        /// <summary>
        /// Holds the List of ITabItemFeature interfaces that holds the various forms.
        /// ITabItemFeature is basically an interface that wraps around a Tab and also provides the ability
        /// to route messages between the host and the Tab Item.
        /// </summary>
        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }

        }


        /// <summary>
        /// Method to be called when this plugin is loaded i.e., registered.
        /// The plugin communicates with the host application here by using the host interface (IPluginHost)
        /// passed into this Register method.
        /// Use this method to initalize all the features that you wish to add in both the right tray
        /// and the main window.
        /// </summary>
        /// <param name="pluginHost">The interface to the host. Holds a reference to the pluginloader class which loaded the plugin.
        /// This interface can be used to get access to all the interfaces of PluginLoader.</param>
        public void Register(IPluginHost pluginHost)
        {
            mPluginHost = pluginHost;
            IntializeForms();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// To create the instance of the forms used.
        /// </summary>
        private void IntializeForms()
        {
            try
            {
                // The feature is added to the button list and registered with the host under the
                // tab name. A failure here is only logged, so the plugin still loads without the
                // button.
                mRebootFeature = new Reboot(this, mResourceManager);
                _buttonItemFeatures.Add(mRebootFeature);

                mPluginHost.AddFeature(mRebootFeature, mResourceManager.GetString("REBOOT_TABNAME"));

            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }
        /// <summary>
        /// Logs the result and, for errors, the exception.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, Exception ex = null)
        {
            // Exception details are logged only when the level is ERROR and an exception is given;
            // the data line is then always logged as well, even when it is empty.
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                else
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
            }
            mPluginHost.Log(level, data);
        }
        #endregion
    }
}
