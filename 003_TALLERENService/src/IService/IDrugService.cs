/*
 * Declares the WCF contract for drug stock searches, drug dictionary and drug details, dispensing,
 * stock quantity updates, drug proportion statistics and an incompatibility check. Reads return
 * data by ref, and writes pass their records by value with only an int status back.
 * SaveDrugDispence carries charge items, stock quantities, dispense records and orders together in
 * one request. IsPharmacologicalIncompatibility returns bool.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DrugService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDrugService
    {
        [OperationContract]
        int SearchDrugStock(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsListDrugStockInfo);

        [OperationContract]
        int GetDrugInformationByDrugCode(string strDrugCode, ref IHDDoctorDrugInfoList doctorDrugInfo);

        /// <summary>
        /// Same query and result types as SearchDrugStock, so the two differ only in what the
        /// service puts in the list.
        /// </summary>
        [OperationContract]
        int SearchDrugStockDetail(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsListDrugStockInfo);

        [OperationContract]
        int GetDrugDict(IHDDrugDictQry clsDrugDictQry, ref IHDDrugDictList clsListDrugDict);

        [OperationContract]
        int GetDrugInfo(string strDrugCode, ref IHDDrugInfo clsDrugInfo);

        [OperationContract]
        int GetDrugMixedInfo(IHDDrugInfoQry clsDrugInfoQry, ref IHDDrugMixedInfoList clsListDrugMixedInfo);

        [OperationContract]
        int GetDrugDose(string strDrugCode, ref List<string> strListDrugDose);

        /// <summary>
        /// Sends only the ward and dispensary codes, and no data comes back beyond the int status.
        /// </summary>
        [OperationContract]
        int DrugDispence(string strWardCode, string strDispensary);

        /// <summary>
        /// The item is identified by drug code, spec-and-firm ID and storage together. dQuanty is a
        /// double.
        /// </summary>
        [OperationContract]
        int UpdateDrugStockQuanty(string strDrugCode, string strDrugSpecandFirmId, string strStorage, double dQuanty);

        [OperationContract]
        int SearchDrugStockExp(DrugStockExpQry clsStockExpQry, ref IHDDrugStockExpInfoList clslistDrugStockExpInfo);

        /// <summary>
        /// This search and SearchDrugDispenseListByDept share IHDDrugDispenseQuery.
        /// SearchDrugDispenseRec uses the different type IHDDrugDispenseQry.
        /// </summary>
        [OperationContract]
        int SearchDrugDispenseListByPID(IHDDrugDispenseQuery clsDrugDispenseQry, ref IHDDrugDispenseList clsListDrugDispense);

        [OperationContract]
        int SearchDrugDispenseListByDept(IHDDrugDispenseQuery clsDrugDispenseQry, ref IHDDrugDispenseList clsListDrugDispense);

        [OperationContract]
        int InsertDrugDispenseRec(IHDDrugDispenseRec clsDrugDispenseRec);

        /// <summary>
        /// Three results come back by ref. dDosePerUnits is nullable and may return null.
        /// </summary>
        [OperationContract]
        int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strDrugSpecAndFirmID, ref string strUnits, ref string strDoseUnits, ref double? dDosePerUnits);

        /// <summary>
        /// All four lists go in one request, and nothing returns but the status.
        /// </summary>
        [OperationContract]
        int SaveDrugDispence(IHDInpChargeItemTempList clsListInpChargeItem, IHDDrugStockQuantyList clsListDrugStockQuanty, IHDDrugDispenseRecList clsListDrugDispenseRec, IHDOrderList clsListOrder);

        [OperationContract]
        int SearchDrugDispenseRec(IHDDrugDispenseQry clsDrugDispenseQry, ref IHDDrugDispenseRecList clslistDrugDispenseRec);

        [OperationContract]
        int SearchDeptDrugProportion(IHDDeptDrugProportionQry clsDeptDrugProportionQry, ref IHDDeptDrugProportionList clsListDeptDrugProportion);

        [OperationContract]
        int SearchDoctorDrugProportion(IHDDoctorDrugProportionQry clsDoctorDrugProportionQry, ref IHDDoctorDrugProportionList clsListDoctorDrugProportion);

        /// <summary>
        /// The bool is the answer. strIncompatibilityDrugs comes back by ref alongside it.
        /// </summary>
        [OperationContract]
        bool IsPharmacologicalIncompatibility(IHDDrugDictList clsListDrugDict, ref string strIncompatibilityDrugs);
    }
}
