// Namespaces that BedAdminService names in its using lines and whose types it does not use.
namespace IHD.ExceptionHandling
{
}

namespace IHD.Lib
{
}

namespace TALLEREN.Define
{
}

namespace DataDeal.IHDQuery
{
}
