// Namespaces that files of the program name in using directives but that hold no type of the
// program. A namespace of another assembly is only seen by the compiler when it holds a type, so
// each one below holds an empty internal class and nothing else.
// JALREVEX.Common.Validation is not among them: a namespace of that name would hide
// System.Windows.Controls.Validation from CustomListView.cs; JALREVEX.Common.ErrorLog is declared
// by JALREVEX.ThriftConfiguration, its only user.

namespace JALREVEX.Common.Display { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.UserHandling { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Utility { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Validations { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Logging { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Log { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Logger { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Settings { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Interfaces { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Interfaces.Device { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Interfaces.Services { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Infrastructure.Commands { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.Infrastructure.Model { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.FieldHandling { internal static class NamespaceHolder { } }
namespace JALREVEX.Common.FieldHandling.FieldBuildingBlocks { internal static class NamespaceHolder { } }
