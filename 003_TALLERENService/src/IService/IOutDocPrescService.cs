/*
 * Declares the WCF contract for outpatient billing and prescriptions: bill items, order
 * descriptions, doctor prescription items, item prices, and Temp-suffixed order description and
 * bill item operations. Each operation returns an int and passes results back by ref. Most visit
 * operations are keyed by visit date and visit number. Some lookups use a patient ID with an
 * outpatient number instead.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using ModelMapping;

namespace TALLEREN.IService
{
    /// <summary>
    /// OutDocPrescService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IOutDocPrescService
    {
        [OperationContract]
        int InsertOutpBillItemList(IHDTBDOutpBillItemsList clsListOutpBillItem);

        [OperationContract]
        int UpdateOutpBillItem(IHDTBDOutpBillItems clsOutpBillItem);

        /// <summary>
        /// A single bill item is identified by visit date, visit number and item number together.
        /// </summary>
        [OperationContract]
        int DeleteOutpBillItem(DateTime dtVisitDate, int nVisitNo, int nItemNo);

        [OperationContract]
        int GetOutpBillItems(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpBillItemsList clsListOutpBillItem);

        [OperationContract]
        int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref TALLEREN.DataModel.IHDTBDOutpOrderDesc clsOutpOrdeDesc);

        /// <summary>
        /// The order description is ref, so the service's version of it returns to the caller.
        /// </summary>
        [OperationContract]
        int InsertOutpOrderDesc(ref IHDTBDOutpOrderDesc clsOutpOrderDesc);

        [OperationContract]
        int SearchOutpPrescStorage(string strChargeTypeName, ref TALLEREN.DataModel.IHDOutpPrescStorageList clsListOutpPrescStorage);

        [OperationContract]
        int InsertOutpDoctorPrescItemsList(IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems);

        [OperationContract]
        int GetOutpDoctorPrescItemsList(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems);

        [OperationContract]
        int GetOutpBillItemsByPatId(string strPatientID, int nOutpID, ref TALLEREN.DataModel.IHDTBDOutpBillItemsList clsOutpBillItemList);

        /// <summary>
        /// The item class is passed as a single char rather than a string.
        /// </summary>
        [OperationContract]
        int GetItemCosts(string strItemCode, char chItemClass, ref TALLEREN.DataModel.IHDTBDOutpPriceInfoList clsCharge);

        [OperationContract]
        int GetMaxItemCode(string strPatCode, int nOutpCode, ref int nItemCode);

        /// <summary>
        /// Both the visit number and the visit date come back by ref. The inputs are the patient,
        /// the outpatient number, the charge flag and the performer.
        /// </summary>
        [OperationContract]
        int GetClinicIndexAndTime(string strPatCode, int nOutpCode, int nChargeFlag, string strPerformedBy, ref int nVisitNo, ref DateTime dtVisitDate);

        /// <summary>
        /// Takes the visit number before the date, the reverse of DeleteOutpBillItem's argument
        /// order.
        /// </summary>
        [OperationContract]
        int DeleteOrderInfo(int nVisitCode, DateTime dtVisitTime);

        [OperationContract]
        int DeleteOutpBillItems(int nVisitCode, DateTime dtVisitTime);

        [OperationContract]
        int DeleteLocalValuation(int nOutpCode, string strPatCode, int nItemCode);

        [OperationContract]
        int SaveClinicOrderInfo(IHDTBDOutpOrderDescList clsClinicOrder);

        [OperationContract]
        int SaveOutpDoctorAssistant(OutpDoctorAssistant clsOutpDoctorAssistant);

        [OperationContract]
        int DeleteOutpOrderDescTemp(Int32 nVisitNo, DateTime dtVisitDate);

        [OperationContract]
        int DeleteOutpBillItemsTemp(Int32 nVisitNo, DateTime dtVisitDate);

        /// <summary>
        /// Takes ModelMapping.OutpOrderDesc by its full name, while SaveOutpBillItemsTemp takes a
        /// TALLEREN.DataModel type.
        /// </summary>
        [OperationContract]
        int SaveOutpOrderDescTemp(ModelMapping.OutpOrderDesc clsOutpOrderDescTemp);

        [OperationContract]
        int SaveOutpBillItemsTemp(TALLEREN.DataModel.IHDTBDOutpBillItemsList clsOutpBillItemsTemp);

        [OperationContract]
        int GetOutBillItemsTemp(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList);
    }
}
