// One class stands under two names in this model: the files use an LANNEVEL… name where the
// class is written as IHD…, and the other way round. These aliases join each pair.
global using LANNEVELBaseInfo = TALLEREN.DataModel.IHDBaseInfo;
global using LANNEVELClinicItemClassList = TALLEREN.DataModel.IHDClinicItemClassList;
global using LANNEVELDrugStockInfo = TALLEREN.DataModel.IHDDrugStockInfo;
global using LANNEVELEnumChargeIndicatorList = TALLEREN.DataModel.IHDEnumChargeIndicatorList;
global using LANNEVELEnumChargeItemClass = TALLEREN.DataModel.IHDEnumChargeItemClass;
global using LANNEVELEnumClinicItemClass = TALLEREN.DataModel.IHDEnumClinicItemClass;
global using LANNEVELEnumDeptClinicAttr = TALLEREN.DataModel.IHDEnumDeptClinicAttr;
global using LANNEVELEnumDeptOutpOrInp = TALLEREN.DataModel.IHDEnumDeptOutpOrInp;
global using LANNEVELEnumDiagnosisType = TALLEREN.DataModel.IHDEnumDiagnosisType;
global using LANNEVELEnumMasterFilesChangeType = TALLEREN.DataModel.IHDEnumMasterFilesChangeType;
global using LANNEVELEnumOrderSheetType = TALLEREN.DataModel.IHDEnumOrderSheetType;
global using LANNEVELEnumPatientSourceList = TALLEREN.DataModel.IHDEnumPatientSourceList;
global using LANNEVELEnumRemindType = TALLEREN.DataModel.IHDEnumRemindType;
global using LANNEVELEnumResultStatusList = TALLEREN.DataModel.IHDEnumResultStatusList;
global using LANNEVELEnumStdIndicator = TALLEREN.DataModel.IHDEnumStdIndicator;
global using LANNEVELEnumWaitQueueState = TALLEREN.DataModel.IHDEnumWaitQueueState;
global using LANNEVELEnumWorkedIndicator = TALLEREN.DataModel.IHDEnumWorkedIndicator;
global using LANNEVELExamClass = TALLEREN.DataModel.IHDExamClass;
global using IHDEnumActorLabel = TALLEREN.DataModel.LANNEVELEnumActorLabel;
global using IHDEnumActOperatorID = TALLEREN.DataModel.LANNEVELEnumActOperatorID;
global using IHDEnumActContentType = TALLEREN.DataModel.LANNEVELEnumActContentType;
global using IHDVitalSignsRecQry = TALLEREN.DataModel.LANNEVELVitalSignsRecQry;
global using IHDPrescsQry = TALLEREN.DataModel.LANNEVELPrescsQry;
global using IHDPatientQry = TALLEREN.DataModel.LANNEVELPatientQry;
global using IHDDrugDispenseRec = TALLEREN.DataModel.LANNEVELDrugDispenseRec;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// The list base under its LANNEVEL… name.
    /// </summary>
    public class LANNEVELList<Type> : IHDList<Type>
    {
    }
}

namespace EMREnums
{
}
