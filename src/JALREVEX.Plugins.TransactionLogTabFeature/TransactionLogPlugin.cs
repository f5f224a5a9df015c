/*
 * Hosts the transaction log tab as a plugin. At construction it reads its name and the stack-trace
 * setting; on Register it stores the host, builds one log view and hooks that view into the host's
 * feature list and device-selection notifications. The other public methods wrap device log calls
 * for status, reading and erasing, so that any exception is logged through the host and becomes a
 * false return with zeroed or null outputs. Register must run before any of them fails, because
 * logging goes through the host it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Configuration;
using System.Resources;
using System.Reflection;

using JALREVEX.PluginLoader;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.Common.Validations;
using System.Windows.Interactivity;
using JALREVEX.Plugins.Common;
using System.Windows.Controls.Primitives;

namespace JALREVEX.Plugins.TransactionLogTabFeature
{
    public class TransactionLogPlugin : IPlugin
    {
        private IPluginHost mPluginHost = null;
        private string _name;
        /// <summary>
        /// With an error and an exception, the exception is logged first, either as message plus
        /// stack trace text or passed to the host's exception overload, depending on the
        /// PrintStackTrace setting. The data text is then logged as a second entry, even when it is
        /// empty.
        /// </summary>
        internal void Result(EnumLogLevel level, string data, System.Exception ex = null)
        {
            if (level == EnumLogLevel.ERROR && ex != null)
            {
                if (isStackTraceLogged)
                {
                    PluginHost.Log(EnumLogLevel.ERROR, ex.Message + "\n" + ex.StackTrace);
                }
                else
                {
                    PluginHost.Log(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // Runs for every level, so a non-error call logs just this one entry.
            mPluginHost.Log(level, data);

        }
        public IPluginHost PluginHost
        {
            get { return mPluginHost; }
            set { mPluginHost = value; }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<IButtonFeature> ButtonFeatureList
        {
            // Returns the list instance itself, so items added by callers land in the plugin's own
            // list.
            get { return _buttonItemFeatures; }
        }

        private ResourceManager mResourceManager;

        private List<ITabItemFeature> _tabItemFeatures;

        public List<ITabItemFeature> TabItemFeatureList
        {
            get { return _tabItemFeatures; }
        }

        private List<IButtonFeature> _buttonItemFeatures;

        private bool isStackTraceLogged;

        public TransactionLogPlugin()
        {
            mPluginHost = null;
            mResourceManager = new ResourceManager("JALREVEX.Plugins.TransactionLogTabFeature.Resources.TransactionLogResource", Assembly.GetExecutingAssembly());
            _name = mResourceManager.GetString("PLUGIN_NAME");
            // The PrintStackTrace app setting must be present and read as a boolean such as true
            // or false. A missing key throws on ToString, and other text makes bool.Parse throw,
            // so construction fails.
            isStackTraceLogged = bool.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            _tabItemFeatures = new List<ITabItemFeature>();
            _buttonItemFeatures = new List<IButtonFeature>();
        }

        public void Register(IPluginHost pluginHost)
        {
            // The host is stored before the view is built because the view setup goes through
            // PluginHost. Calling Register again adds a second view and a second observer.
            mPluginHost = pluginHost;
            IntializeForms();
        }

        private void IntializeForms()
        {
            TransactionLogView form = new TransactionLogView(this, mResourceManager);
            TabItemFeatureList.Add(form);
            PluginHost.AddFeature(form);
            // Subscribes the view's SelectedDeviceChanged handler to the host's selected-device
            // notifications.
            PluginHost.AttachSelectedDeviceChangedObserver(new SelectedDeviceChangedNotificationHandler(form.SelectedDeviceChanged));
        }

        public bool GetLogStatus(ITransactionLogsDevice device, TransactionLogFilter filter, out uint count, out uint size)
        {
            try
            {
                device.GetLogStatus(filter, out count, out size);
                return true;
            }
            catch (DeviceException ex)
            {
                // Only this exact exception message gets the localized invalid-filter text; any
                // other device error is logged with empty text.
                if (ex.Message == "Invalid Action Type")
                {
                    Result(EnumLogLevel.ERROR, mResourceManager.GetString("DEVICE_INVALID_FILTER_ERROR"), ex);
                }
                else
                {
                    Result(EnumLogLevel.ERROR, string.Empty, ex);
                }
                // The out values must be set on failure too; zero here means nothing is known, so
                // callers should check the return value.
                count = size = 0;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                count = size = 0;
                return false;
            }
        }

        public bool EraseLogs(ITransactionLogsDevice device)
        {
            try
            {
                device.EraseLogs();
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Erases the logs that match the filter (all logs when filter is null or the device has no
        /// advanced logs); failures are logged and reported as false.
        /// </summary>
        public bool EraseLogs(ITransactionLogsDevice device, TransactionLogFilter filter)
        {
            try
            {
                device.EraseLogs(filter);
                return true;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }

        public bool GetLogs(ITransactionLogsDevice device, TransactionLogFilter filter, List<string> fields, out List<TransactionLogEntry> result)
        {
            try
            {
                result = new List<TransactionLogEntry>();
                // On success, result is the device's list; the failure paths set it to null, so
                // use it only after a true return.
                result = device.GetLogs(filter, fields);
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                result = null;
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Estimated time in minutes of reading size records, for the question asked before large
        /// reads; 0 (no question) below 1000 records. For example, 12000 records gives 20.
        /// </summary>
        internal static int GetEstimatedReadMinutes(uint size)
        {
            // Bands are half-open with the lower bound included, so a boundary value falls into
            // the higher band: 5000 records gives 10, not 5.
            if (size >= 1000 && size < 5000)
            {
                return 5;
            }
            else if (size >= 5000 && size < 10000)
            {
                return 10;
            }
            else if (size >= 10000 && size < 20000)
            {
                return 20;
            }
            else if (size >= 20000 && size < 50000)
            {
                return 40;
            }
            else if (size >= 50000 && size < 70000)
            {
                return 60;
            }
            else if (size >= 70000 && size < 100000)
            {
                return 80;
            }
            else if (size >= 100000)
            {
                // From 100000 records up, the estimate is capped at 100.
                return 100;
            }

            // Fewer than 1000 records match no band and return 0.
            return 0;
        }

        public bool EraseAccessLogs(IAccessLogsDevice device)
        {
            try
            {
                // Same pattern as EraseLogs, but for the IAccessLogsDevice interface: a failure is
                // logged and reported as false.
                device.EraseAccessLogs();
                return true;
            }
            catch (DeviceException ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
            catch (Exception ex)
            {
                Result(EnumLogLevel.ERROR, string.Empty, ex);
                return false;
            }
        }
    }
}
