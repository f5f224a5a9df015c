/*
 * Plugin variant with a RegisterSimplified entry point and an IsSimplified flag.
 */
namespace JALREVEX.PluginLoader
{
    public interface ISimplifiablePlugin : IPlugin
    {
        bool IsSimplified { get; }

        void RegisterSimplified(IPluginHost hostPlugin);
    }
}
