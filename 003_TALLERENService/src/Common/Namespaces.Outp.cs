// Namespaces that the outpatient service files name in their using lines and whose types they don't use.
namespace DataDeal.DB_Destine
{
}

namespace DataDeal.IHDOutDocOperation.IHDHospitalDic
{
}

namespace DataDeal.IHDComp
{
}

namespace TALLEREN.DataModel.CommonObject
{
}

namespace DataDeal.IHDOutDocOperation.ClinicArrange
{
}

namespace DataDeal.IHDBasInfo
{
}

namespace TALLEREN.DataModel.DataSetModel
{
}

namespace TALLEREN.IHDASAccess.SmartHIS
{
}

namespace TALLEREN.DataModel.Exceptions
{
}

namespace TALLEREN.DataModel.Interface
{
}

namespace TALLEREN.ActCommon.Util
{
}

namespace DataDeal.His
{
}

namespace DataDeal.IHDActCommon
{
}

namespace DataDeal.IHDOutpBase
{
}

namespace DataDeal.IHDHospitalDict
{
}
