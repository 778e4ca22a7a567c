// Namespaces that ChargeInfoService, DrugService and PrescService name in their using lines
// and whose types none of them uses.
namespace DataDeal.IHDCostsTreat
{
}

namespace DataDeal.IHDLabTreat
{
}

namespace DataDeal.IHDOutpReg
{
}

namespace DataDeal.IHDPublic
{
}

namespace DataDeal.IHDRisTreat
{
}

namespace DataDeal.IHDOutpTreat
{
}

namespace DataDeal.IHDHealthCardTreat
{
}

namespace ModelMapping.ExamForm
{
}
