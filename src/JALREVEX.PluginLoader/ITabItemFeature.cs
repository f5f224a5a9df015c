/*
 * Feature supplying a WPF TabItem and a SelectedDeviceChanged callback.
 */
using System.Windows.Controls;

namespace JALREVEX.PluginLoader
{
    public interface ITabItemFeature : IFeature
    {
        TabItem TabFeatureItem { get; }

        void SelectedDeviceChanged();
    }
}
