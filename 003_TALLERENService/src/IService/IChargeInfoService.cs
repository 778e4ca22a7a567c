/*
 * Declares the WCF contract for a patient's charges, bill details, item prices, cost summaries and
 * template bills. Every operation returns an int and hands its data back through ref arguments.
 * WCF sends a ref argument's value to the service and then replaces the caller's variable with the
 * value from the reply. Reads are keyed by a patient ID and visit number pair or by a query
 * object. Writes pass the record by ref, so the service's copy of it comes back.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// ChargeInfoService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IChargeInfoService
    {
        /// <summary>
        /// The caller's list is overwritten with the reply's list, so anything it held before the
        /// call is not merged in.
        /// </summary>
        [OperationContract]
        int GetChargeDetailList(string strPatientID, int nVisitID, ref IHDChargeDetailList clsListPatChargeInfo);

        [OperationContract]
        int GetPatChargeInfoForCalculateList(string strPatientId, int nVisitId, ref IHDPatChargeInfoForCalculateList clsListIHDPatChargeInfoForCalculate);

        /// <summary>
        /// Same result type as GetPatChargeInfoForCalculateList, but the filter comes from a query
        /// object instead of the patient and visit pair.
        /// </summary>
        [OperationContract]
        int GetCalculateList(IHDPatChargeInfoForCalculateQry GetCalculateQry, ref IHDPatChargeInfoForCalculateList clsListIHDPatChargeInfoForCalculate);

        [OperationContract]
        int GetMedicalCosts(string strPatID, int nVisitID, ref IHDMidecalCostsList clsListMidecalCosts);

        [OperationContract]
        int GetChargeItemPriceList(string strChargeType, ref IHDChargeItemPriceList clsListChargeItemPrice);

        [OperationContract]
        int GetInpBillDetailList(string strPatientId, int nVisitId, ref IHDInpBillDetailList clsListInpBillDetail);

        /// <summary>
        /// One reply carries three separate lists, so a caller gets all three even when it needs
        /// only one. strPerformBy narrows the search beyond the visit.
        /// </summary>
        [OperationContract]
        int GetOperationBillDetailList(string strPatientId, int nVisitId, string strPerformBy, ref IHDInpBillDetailList clsListPreOperationBillDetail, ref IHDInpBillDetailList clsListOperationBillDetail, ref IHDInpBillDetailList clsListAfterOperationBillDetail);

        /// <summary>
        /// Narrows the visit's bill details to the given DateTime.
        /// </summary>
        [OperationContract]
        int GetBillDetailListByDate(string strPatientId, int nVisitId, DateTime date, ref IHDInpBillDetailList clsListBillDetail);

        /// <summary>
        /// The item is identified by the class enum together with the code, so the same code under
        /// another class is a different lookup.
        /// </summary>
        [OperationContract]
        int GetCurrentPrice(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDCurPriceList clsListCurrentPrice);

        /// <summary>
        /// The record travels by ref, so the caller's instance is replaced by the object the
        /// service returns.
        /// </summary>
        [OperationContract]
        int InsertInpBillDetail(ref IHDInpBillDetail clsInpBillDetail);

        [OperationContract]
        int InsertInpChargeItemTemp(ref IHDInpChargeItemTemp clsInpChargeItem);

        [OperationContract]
        int SearchInpBillDetailList(IHDInpBillDetailQry clsInpBillDetailQry, ref IHDInpBillDetailList clsListInpBillDetail);

        [OperationContract]
        int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType, ref IHDBZDM_VS_YBDMList clsListHospToMI);

        [OperationContract]
        int GetMIQueryList(string strPatientID, int nVisitID, string strChargeType, ref IHDINSUR_CODE_DICTLIST clsListMI);

        /// <summary>
        /// The ref list is the only argument: its contents go to the service as input, and the
        /// reply's list replaces it.
        /// </summary>
        [OperationContract]
        int GetPriceByName(ref IHDCurPriceList clsListCurPrice);

        [OperationContract]
        int GetOperationCosts(string strPatientId, int nVisitId, string strPerformBy, ref IHDOperationCosts clsOperationCosts);

        /// <summary>
        /// The result is a Nullable&lt;double&gt; passed by ref, so it can come back null. Callers
        /// must check HasValue before using it.
        /// </summary>
        [OperationContract]
        int GetPatNoOperationCosts(string strPatientId, int nVisitId, ref Nullable<double> dNoOperationCosts);

        [OperationContract]
        int GetCostsAndDateList(string strPatientId, int nVisitId, ref IHDCostsAndDateList clsListCostsAndDate);

        [OperationContract]
        int GetDeptDischargeCostsInfo(IHDDeptDischargeCostsQry clsDeptDischargeCostsQry, ref IHDDeptDischargeCosts clsDeptDischargeCosts);

        [OperationContract]
        int GetDeptYearCosts(string strDeptCode, ref IHDDeptYearCostsList clsListDeptYearCosts);

        [OperationContract]
        int GetTemplateBillInfoList(string strDeptCode, ref IHDTemplateBillMasterList clsListTemplateBillInfo);

        /// <summary>
        /// Takes only the template ID and returns nothing but the int status.
        /// </summary>
        [OperationContract]
        int DeleteTemplateBill(string strTemplateBillID);

        [OperationContract]
        int SaveTemplateBillInfo(ref IHDTemplateBillMaster clsTemplateBillInfo);

        [OperationContract]
        int GetInpBillZFBL(string strPatientId, int nVisitId, string strChargeType, ref Nullable<double> dZFBillInp);

        /// <summary>
        /// nVisitID is nullable here, unlike the other operations. The four nullable ref results
        /// arrive together in one reply, and any of them can be null.
        /// </summary>
        [OperationContract]
        int GetPostageDue(string strPatientID, Nullable<int> nVisitID, string strChargeType, ref Nullable<double> dPrepay, ref Nullable<double> dTotalCharges, ref Nullable<double> dSelfCharges, ref Nullable<int> nContinueOperationFlag);
    }
}
