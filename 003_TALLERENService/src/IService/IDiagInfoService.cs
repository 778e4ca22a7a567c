/*
 * Declares the WCF contract for patient diagnoses, diagnosis comparisons and diagnosis categories.
 * Reads return data through ref lists, and writes pass records by value, so only the int status
 * comes back. SaveSummary bundles visit info, diagnoses, comparisons, operations and blood
 * transfusion into one call. Like other contracts here, it takes an IHDActIndexTempList and
 * returns an IHDActIndexInfoList by ref.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DiagInfoService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDiagInfoService
    {
        [OperationContract]
        int InsertDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory);

        /// <summary>
        /// The whole category object is sent for deletion, not just a key.
        /// </summary>
        [OperationContract]
        int DeleteDiagnosisCategory(IHDDiagnosisCategory clsDiagnosisCategory);

        [OperationContract]
        int GetPatDiagnosis(IHDPatDiagnosisQry clsPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis);

        /// <summary>
        /// Takes a list of queries instead of one, but returns a single IHDPatDiagnosisList.
        /// </summary>
        [OperationContract]
        int GetMultiPatDiagnosis(IHDPatDiagnosisQryList clsListPatDiagnosisQry, ref IHDPatDiagnosisList clsListPatDiagnosis);

        [OperationContract]
        int InsertPatDiagnosisList(IHDPatDiagnosisList clsListPatDiagnosis);

        [OperationContract]
        int UpdatePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis);

        [OperationContract]
        int DeletePatDiagnosis(IHDPatDiagnosis clsPatDiagnosis);

        [OperationContract]
        int GetPatDiagCompList(string strPatID, int nVisitID, ref IHDPatDiagCompList clsListPatDiagComp);

        [OperationContract]
        int InsertPatDiagComparing(IHDPatDiagCompList clsListPatDiagComp);

        /// <summary>
        /// Targets the comparisons of one patient visit by patient ID and visit number, not by
        /// record.
        /// </summary>
        [OperationContract]
        int DeletePatDiagComp(string strPatID, int nVisitID);

        [OperationContract]
        int GetDiagnosticCategory(string strPatID, int nVisitID, ref IHDDiagnosisCategoryList clslistDiagnosticCategory);

        /// <summary>
        /// All the sections travel in one request. bCategorySummary and eSummarySaveFlag go with
        /// them, and only clsListActIndex returns data by ref.
        /// </summary>
        [OperationContract]
        int SaveSummary(string strPatientID, int nVisitID, bool bCategorySummary, IHDEnumSummarySaveFlag eSummarySaveFlag, IHDPatVisitInfo clsPatVisitInfo, IHDPatDiagnosisList clsListPatDiagnosis, IHDPatDiagCompList clsListPatDiagComp, IHDPatOperationInfoList clsListPatOperInfo, IHDBloodTransfusion clsBloodTransfusion, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);
    }
}
