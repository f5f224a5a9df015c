/*
 * Base contract shared by button and tab features: a readable Name.
 */
namespace JALREVEX.PluginLoader
{
    public interface IFeature
    {
        string Name { get; }
    }
}
