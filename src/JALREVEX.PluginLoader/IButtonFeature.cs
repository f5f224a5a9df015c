/*
 * Named feature run against a device through Execute, whose IsEnabled changes can be observed
 * through INotifyPropertyChanged.
 */
using JALREVEX.Device;
using System.ComponentModel;

namespace JALREVEX.PluginLoader
{
    public interface IButtonFeature : IFeature, INotifyPropertyChanged
    {
        bool IsEnabled { get; }

        void Execute(RalsalioDevice selectedRalsalioDevice);
    }
}
