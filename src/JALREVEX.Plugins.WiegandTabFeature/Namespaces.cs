// Namespace that files of this part name in using directives and that holds no type.
namespace JALREVEX.Common.Validation
{
}
