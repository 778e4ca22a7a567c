/*
 * Declares the WCF contract for outpatient prescription work: looking up bill items and their
 * level, finding storage and drug stock for a charge type, reading prices and drug dictionary
 * entries, saving a prescription in one of two table layouts, and deleting a visit's rows. The
 * host's ServiceHosts serves each class that implements a contract in this namespace over
 * BasicHttpBinding, at the base address plus the class name plus .svc. Every operation returns an
 * int. Results come back through ref parameters, which WCF serializes into both the request and
 * the reply.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;
using ModelMapping;

namespace TALLEREN.IService
{
    /// <summary>
    /// OutPrescService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IOutPrescService
    {
        /// <summary>
        /// WCF sends the caller's list in the request and assigns the service's list back to the
        /// caller's variable from the reply.
        /// </summary>
        [OperationContract]
        int GetOutBillItemsList(string strPatientID, string strPhamCode, string strPhamSpec, ref IHDOutpDoctorOrderItemsList clsOutpDoctorOrderItemsList);

        [OperationContract]
        int GetOutBillItemsLevel(string strChargeType, string strItemCode, string strItemSpec, ref int nConstrainedLevel);

        /// <summary>
        /// SaveOutpPrescLittleAmount takes the temp order-desc and bill-item types.
        /// SaveOutpPrescEnoughAmount takes the TBD types in those same two places. Both share the
        /// prescription master and doctor order items parameters.
        /// </summary>
        [OperationContract]
        int SaveOutpPrescLittleAmount(IHDOutpDoctorPrescMaster clsOutpDoctorPresscMaster, IHDOutpOrderDescTemp clsOutpOrderDescTemp, IHDOutpBillItemsTemp clsOutpBillItemsTemp, IHDOutpDoctorOrderItems clsOutpDoctorOrderITems);

        [OperationContract]
        int SaveOutpPrescEnoughAmount(IHDOutpDoctorPrescMaster clsOutpDoctorPresscMaster, IHDTBDOutpOrderDesc clsOutpOrderDesc, IHDTBDOutpBillItems clsOutpBillItems, IHDOutpDoctorOrderItems clsOutpDoctorOrderITems);

        [OperationContract]
        int GetOrderListByDay(string strPatId, DateTime dtStartVisitDate, DateTime dtEndVisitDate, ref IHDTBDOutpDoctorPrescMasterList clsOutpDoctorPrescMasterList);

        /// <summary>
        /// The storage type comes back as a string, the same kind of value that
        /// GetStorageInfoBystorageType and GetDrugStandard take as strStorageType.
        /// </summary>
        [OperationContract]
        int GetStorageTypeByChargeType(string strChargeTypeName, ref string strStorageType);

        [OperationContract]
        int GetStorageInfoBystorageType(string strStorageType, ref string strStorageCode, ref string strStorageName);

        [OperationContract]
        int GetDrugStandard(int nSupplyIndicator, string strStorageType, string strStorage, string strDrugCode, ref DrugStock clsDrugStock);

        [OperationContract]
        int GetLimitDayByStorgeCode(string strStorageCode, ref string strStorageName, ref int nLimitDay);

        [OperationContract]
        int GetSpecialDiseaseEntity(string strItemCode, string strItemSpec, string strUnit, ref string strSm);

        [OperationContract]
        int GetChargePriceSchedule(string strChargeType, ref ChargePriceSchedule clsChargePriceSchedule);

        [OperationContract]
        int GetOutpOrderDict(string strInputCode, char chUserFlag, string strChargeType, string strDrugCode, char chItemClass, ref DrugNameDict clsDrugNameDict);

        /// <summary>
        /// The four Del operations all key on visit date plus visit number. They are separate
        /// operations, so clearing a visit from every table takes one round trip per table.
        /// </summary>
        [OperationContract]
        int DelOutpDoctorPrescMaster(System.DateTime dtVisitDate, int nVisitNo);

        [OperationContract]
        int DelOutpOrderDescTemp(System.DateTime dtVisitDate, int nVisitNo);

        [OperationContract]
        int DelOutpBillItemsTemp(System.DateTime dtVisitDate, int nVisitNo);

        [OperationContract]
        int DelOutpDoctorOrderItems(System.DateTime dtVisitDate, int nVisitNo);
    }
}
