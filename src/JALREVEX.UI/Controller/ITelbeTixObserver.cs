using JALREVEX.Device;
using log4net.Core;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using JALREVEX.PluginLoader;
using JALREVEX.UI.Model;

namespace JALREVEX.UI.Controller
{
    /// <summary>
    /// MA Sensor Mini Toolbox observer interface
    /// </summary>
    public interface ITelbeTixObserver
    {
        /// <summary>
        /// Method called when we want add a new button feature
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="args">New button parameters</param>
        void AddButtonFeature(object sender, NewButtonFeatureEventArgs args);

        /// <summary>
        /// Method called when we want to add a new tab item
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="args">new tab item feature parameter</param>
        void AddTabItemFeature(object sender, NewTabItemFeatureEventArgs args);

        /// <summary>
        /// Method called when we want add a new group button feature
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="args">Group button parameters</param>
        void AddButtonGroup(object sender, NewButtonGroupEventArgs args);

        /// <summary>
        /// Method called when device informations are updated, such as:
        /// Serial Number, device IP address, device Hardware Version, device Software version
        /// The device name will be managed by application, depending of connection mode
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="ralsalioDeviceEventArgs">New device informations</param>
        void DeviceInformationsUpdate(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs);

        /// <summary>
        /// Method called when device is removed by application in the connected list
        /// This will remove the device from vue connected host,
        /// but the device object is still in the core connected host list
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="ralsalioDeviceEventArgs">device informations</param>
        void RemoveDeviceUpdation(object sender, RalsalioDeviceEventArgs ralsalioDeviceEventArgs);

        /// <summary>
        /// Method called when user log something in the plugins
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="logEventArgs">log event args containing the log message and the timestamp</param>
        void ResultUpdate(object sender, LogEventArgs logEventArgs);
    }
}
