/*
 * Exposes a group header name and a WPF DrawingImage for it.
 */
using System.Windows.Media;

namespace JALREVEX.PluginLoader
{
    public interface IGroupHeader
    {
        string GroupHeaderName { get; }

        DrawingImage ImagePath { get; }
    }
}
