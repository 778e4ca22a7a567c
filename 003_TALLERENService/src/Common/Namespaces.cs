// Namespaces that the service files name in their using lines and whose types are not (yet)
// needed by any service in the build.
namespace ModelMapping
{
}

namespace DataDeal.IHDCheckDeal
{
}
