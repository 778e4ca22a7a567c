// Namespaces that OrderTreatService/OrderPriceService name in their using lines and whose types
// they do not use (DataDeal.IHDCommon, DataDeal.IHDBasInfo and TALLEREN.DataModel.DataSetModel,
// which they name too, stand in Namespaces.Record.cs and Namespaces.Outp.cs).
namespace DataDeal.IHDClinicExam { }
namespace DataDeal.IHDPatOperation { }
namespace DataDeal.IHDOrdersCheck { }
namespace DataDeal.IHDOrderExec { }
namespace DataDeal.CIHDDept { }
namespace DataDeal.CIHOCase { }
namespace DataDeal.IHDPatientRegister { }
namespace DataDeal.CIHDPatient { }
namespace DataDeal.CIHDDictCommon { }
namespace InsuranceApp { }
namespace TALLEREN.HDWSExExtend { }
