/*
 * Services a host offers to plugins: collecting features and plugins, returning the selected
 * device, creating factory-secured or network devices, disconnecting, notifying of device
 * selection changes, and logging. Plugins add features through AddFeature, read the current device
 * with GiveSelectedDevice and subscribe with AttachSelectedDeviceChangedObserver.
 */
using JALREVEX.Device;
using System;
using System.Collections.Generic;

namespace JALREVEX.PluginLoader
{
    public interface IPluginHost
    {
        List<IFeature> FeatureList { get; }
        List<IPlugin> PluginList { get; }
        /// <summary>
        /// Button features are added under a named tab, while tab features supply their own
        /// TabItem.
        /// </summary>
        void AddFeature(IButtonFeature feature, string tabName);
        RalsalioDevice GiveSelectedDevice();
        void AddFeature(ITabItemFeature feature);

        RalsalioDevice CreateFactorySecuredDevice(DeviceType deviceType);
        RalsalioDevice CreateFactorySecuredDevice(DeviceType deviceType, string host, UInt16 port);
        RalsalioDevice CreateNetworkDevice(DeviceType deviceType, string host, UInt16 tcpPort, UInt32 timeout);
        RalsalioDevice CreateNetworkDevice(DeviceType deviceType, string host, UInt16 tcpPort, UInt32 timeout, string caCertPath, string clientCertPath, string clientCertPassword);
        void Disconnect();

        void AttachSelectedDeviceChangedObserver(SelectedDeviceChangedNotificationHandler handler);
        void Log(EnumLogLevel level, string data, Exception ex = null);
        /// <summary>
        /// An appender created here is referred to by appenderName in SpecificLog and
        /// DeleteFileAppender.
        /// </summary>
        void CreateFileAppender(string pattern, string fileName, bool append, string appenderName);
        void DeleteFileAppender(string appenderName);
        void SpecificLog(EnumLogLevel level, string data, string appenderName, Exception ex = null);
    }

}
