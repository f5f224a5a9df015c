// Namespaces that files of this part name in using directives and that hold no type.
namespace JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package
{
}

namespace JALREVEX.Common.ErrorLog
{
}
