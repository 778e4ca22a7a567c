// Namespaces that OrderTreatService/OrderPriceService name in their using lines and whose types
// they do not use; and the short names that OrderTreatService.2/.5 use for DataDeal areas.
global using IHDOrdersTreat = DataDeal.IHDOrdersTreat;
global using IHDMedicalWordTreat = DataDeal.IHDMedicalWordTreat;
global using IHDMateriaTreat = DataDeal.IHDMateriaTreat;
global using IHDSystemPolicy = DataDeal.IHDSystemPolicy;
global using IHDConfigAdmin = DataDeal.IHDConfigAdmin;

namespace DataDeal.IHDClinicExam { }
namespace DataDeal.IHDPatOperation { }
namespace DataDeal.IHDOrdersCheck { }
namespace DataDeal.IHDOrderExec { }
namespace DataDeal.CIHDDept { }
namespace DataDeal.IHDCommon { }
namespace DataDeal.CIHOCase { }
namespace DataDeal.IHDPatientRegister { }
namespace DataDeal.CIHDPatient { }
namespace DataDeal.CIHDDictCommon { }
namespace DataDeal.IHDBasInfo { }
namespace InsuranceApp { }
namespace TALLEREN.HDWSExExtend { }
namespace TALLEREN.DataModel.DataSetModel { }
