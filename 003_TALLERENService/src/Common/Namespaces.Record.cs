// Namespaces that RemindService names in its using lines and whose types it does not use.
namespace DataDeal.IHDCommon
{
}

namespace DataDeal.IHDHospitalDic
{
}
