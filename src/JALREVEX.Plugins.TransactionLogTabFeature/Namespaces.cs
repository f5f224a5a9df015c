// Namespaces that files of this plugin name in using directives and that hold no type.
// JALREVEX.Plugins.Common is declared here, inside this plugin, and not as a library of its own:
// a JALREVEX.Plugins.* library would have to sit in Plugins/ (the plugin scan would take it for a plugin).
namespace JALREVEX.Plugins.Common
{
}

namespace JALREVEX.Device.Common.BusinessEntities
{
}

namespace System.Windows.Interactivity
{
}
