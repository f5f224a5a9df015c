/*
 * A plugin exposes lists of button and tab features and receives the host through Register.
 * IChildPlugin adds a ResourceManager.
 */
using JALREVEX.Device;
using System;
using System.Collections.Generic;
using System.Resources;

namespace JALREVEX.PluginLoader
{
    public interface IPlugin
    {
        IPluginHost PluginHost { set; get; }
        string Name { get; }
        List<IButtonFeature> ButtonFeatureList { get; }
        List<ITabItemFeature> TabItemFeatureList { get; }
        void Register(IPluginHost pluginHost);
    }

    /// <summary>
    /// Marked obsolete, so any use gives a compiler warning; implementers need only IPlugin.
    /// </summary>
    [Obsolete("This interface is not used, only IPlugin implementation is required.")]
    public interface IChildPlugin : IPlugin
    {
        ResourceManager RescManager { get; }
    }
}
