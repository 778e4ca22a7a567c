// Namespaces that OrderTreatService/OrderPriceService name in their using lines and whose types
// they do not use.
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
