/*
 * Implements the ping button. When the user triggers it for the selected device, it checks the
 * device connection through PingPlugin, shows the outcome in a message box and reports a log line
 * through the plugin. The plugin passes in itself and its string table. Its PluginHost must
 * already be set, because the constructor subscribes to selection changes and IsEnabled queries
 * the current selection.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using JALREVEX.Common;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
namespace JALREVEX.Plugins.PingFeature
{
    public class Ping : ButtonFeatureNotification, IButtonFeature
    {
        private String mName;
        private List<RalsalioDevice> mRalsalioDeviceList;
        private ResourceManager mResourceManager;
        private PingPlugin mPingPlugin;
        public Ping(PingPlugin PingPlugin, ResourceManager resourceManager)
        {
            this.mPingPlugin = PingPlugin;
            this.mResourceManager = resourceManager;
            // The button name and the log entry's middle field both come from the same PING
            // string, so they change together.
            this.mName = this.mResourceManager.GetString("PING");
            this.mPingPlugin.PluginHost.AttachSelectedDeviceChangedObserver(SelectedDeviceChanged);
        }
        public String Name
        {
            get { return this.mName; }
        }
        /// <summary>
        /// Enabled while a device the feature can process is selected.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                RalsalioDevice device = this.mPingPlugin.PluginHost.GiveSelectedDevice();
                // The null check comes first because CanProcess dereferences its argument.
                return device != null && CanProcess(device);
            }
        }
        public void Execute(RalsalioDevice selectedRalsalioDevice)
        {
            // The finally block restores the normal cursor on every exit path, including the early
            // return for a missing device and any exception from the ping or the message boxes.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                String data = "";
                if (selectedRalsalioDevice == null)
                {
                    data = this.mResourceManager.GetString("NO_DEVICE");
                    this.mPingPlugin.Result(EnumLogLevel.ERROR, data);
                    MessageBox.Show(data, this.mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                else
                {
                    // The selected device is wrapped in a one-element list, so the loop runs
                    // exactly once, and the list is cleared afterwards.
                    mRalsalioDeviceList = new List<RalsalioDevice>() { selectedRalsalioDevice };
                    foreach (RalsalioDevice ralsalioDevice in this.mRalsalioDeviceList)
                    {
                        // The cast holds only for objects implementing IDevice, the same condition
                        // CanProcess tests.
                        IDevice device = (IDevice)ralsalioDevice;
                        // Builds a semicolon-separated entry: for example, name Pump and serial 42
                        // give "Pump 42;<PING text>;" before the SUCCESS or FAILED text is
                        // appended.
                        data = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + this.mResourceManager.GetString("PING") + ";";
                        if (mPingPlugin.PingDevice(device))
                        {
                            MessageBox.Show(this.mResourceManager.GetString("PING_SUCCESSFUL"), this.mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            data += this.mResourceManager.GetString("SUCCESS");
                            this.mPingPlugin.Result(EnumLogLevel.INFO, data);
                        }
                        else
                        {
                            MessageBox.Show(this.mResourceManager.GetString("PING_FAILED"), this.mResourceManager.GetString("MESSAGEBOX_HEADER"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            data += this.mResourceManager.GetString("FAILED");
                            this.mPingPlugin.Result(EnumLogLevel.ERROR, data);
                        }
                    }
                    this.mRalsalioDeviceList.Clear();
                }
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type ObjectType = ralsalioDevice.GetType();
            // GetInterface matches by the interface's simple name and is case-sensitive, so an
            // interface named IDevice in any namespace qualifies.
            Type IBaseInterface = ObjectType.GetInterface("IDevice");
            if (IBaseInterface != null)
                return true;
            else
                return false;
        }
    }
}
