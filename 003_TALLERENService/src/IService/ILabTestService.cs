/*
 * Declares the WCF contract for lab tests: issuing and looking up test numbers, patient test
 * applications, results and their status, per-visit report item selections, and department test
 * templates. Every operation returns an int and hands data back through ref parameters, which WCF
 * carries in both the request and the reply. The application insert, save and delete operations
 * take an IHDActIndexTempList and return an IHDActIndexInfoList by ref. A template is identified
 * by a long ID, which can be fetched new or resolved from a department code and template name.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// LabTestService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface ILabTestService
    {
        [OperationContract]
        int DeleteLabTestTemplate(long lLabTestTemplateID);

        /// <summary>
        /// The deletion is keyed by the application number string. Like the insert and save
        /// operations, it also returns an act index list by ref.
        /// </summary>
        [OperationContract]
        int DeletePatLabTestApply(string strApplyNum, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// The answer to whether the number exists comes back in the ref bool, not in the int
        /// return value.
        /// </summary>
        [OperationContract]
        int ExistsLabTestNo(string strTestNo, ref bool bExists);

        /// <summary>
        /// strTestNo is ref so the new number can come back in the reply; its incoming value is
        /// serialized and sent as well.
        /// </summary>
        [OperationContract]
        int FetchNewLabTestNo(ref string strTestNo);

        [OperationContract]
        int FetchNewLabTestTemplateID(ref long lLabTestTemplateID);

        [OperationContract]
        int GetItemClassByItemCode(string strItemCode, ref string strItemClass);

        [OperationContract]
        int GetLabReportItemInfo(string strItemCode, ref IHDLabReportItem clsLabReportItem);

        [OperationContract]
        int GetLabResult(IHDLabResultQry clsLabResultQry, ref IHDLabResultList clsListLabResult);

        [OperationContract]
        int GetLabSheetItemByClassName(string strClassName, ref IHDLabSheetItemList clsListLabSheetItem);

        [OperationContract]
        int GetLabSheetItem(string strSheetID, ref IHDLabSheetItemList clsListLabSheetItem);

        [OperationContract]
        int GetLabTestByTestNo(string strTestNo, ref IHDPatLabTest clsPatLabTest);

        [OperationContract]
        int GetLabTestNoAndDateList(string strPatientId, int nVisitId, ref IHDLabTestNoAndDateList clsListLabTestNoAndDate);

        [OperationContract]
        int GetLabTestResultStatusList(IHDTestNoList clsListLabTestNo, ref IHDLabResultStatusInfoList clsListLabResultStatusInfo);

        /// <summary>
        /// Resolves a template ID from the department code and template name together. The template
        /// item and update operations below take that same long ID.
        /// </summary>
        [OperationContract]
        int GetLabTestTemplateID(string strDeptCode, string strTemplateName, ref long lLabTestTemplateID);

        [OperationContract]
        int GetLabTestTemplateItemList(long lLabTestTemplateID, ref IHDLabTestTemplateItemList clsListLabTestTemplateItem);

        [OperationContract]
        int GetLabTestTemplateMasterList(string strDeptCode, ref IHDLabTestTemplateMasterList clsListLabTestTemplateMaster);

        [OperationContract]
        int GetPatLabTestAllList(IHDPatLabTestQry clsPatLabTestQry, ref IHDLabTestApplyList clsListLabTestApply);

        [OperationContract]
        int GetPatLabTestItemResultList(IHDPatLabTestItemResultQry clsPatLabTestItemResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult);

        /// <summary>
        /// Both amounts are nullable, so the reply can carry null for either one independently of
        /// the other.
        /// </summary>
        [OperationContract]
        int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge);

        [OperationContract]
        int GetRemindCaption(IHDRemindCaptionQryList clsListRemindCaptionQry, ref IHDRemindCaptionList clsListRemindCaption);

        [OperationContract]
        int GetReportItemList(ref IHDLabReportItemList listLabReportItem);

        /// <summary>
        /// A List&lt;string&gt; in a contract may be generated as an array in client proxies unless
        /// the proxy maps collections to List.
        /// </summary>
        [OperationContract]
        int GetSelectedReportItem(string strPatientID, int nVisitID, ref List<string> listItemName);

        [OperationContract]
        int GetSpecimen(IHDGetSpecimenQry clsGetSpecimenQry, ref List<string> lststrSpecimen);

        [OperationContract]
        int InsertLabTestTemplate(IHDLabTestTemplateMaster clsLabTestTemplateMaster, IHDLabTestTemplateItemList clsListLabTestTemplateItem);

        [OperationContract]
        int InsertPatLabTestApply(IHDLabTestApply clsLabTestApply, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// The inpatient save also hands back a doctor order list through the ref clsListDocOrder,
        /// alongside the act index list.
        /// </summary>
        [OperationContract]
        int SaveInpLabTestApply(IHDLabTestApply clsLabTestApply, ref IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// The outpatient variant takes a treatment list and returns a single IHDOutpOrder by ref
        /// instead of a doctor order list.
        /// </summary>
        [OperationContract]
        int SaveOutpLabTestApply(IHDLabTestApply clsLabTestApply, IHDOutpTreatList clsListOutpTreat, ref IHDOutpOrder clsOutpOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Writes the name list that GetSelectedReportItem reads, keyed by the same patient ID and
        /// visit number.
        /// </summary>
        [OperationContract]
        int SaveSelectedReportItem(string strPatientID, int nVisitID, List<string> listItemName);

        [OperationContract]
        int SearchLabTestResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDPatLabTestResultList clsListPatLabTestResult);

        [OperationContract]
        int UpdateLabTestApply(string strTestNo, IHDLabTestItemList clsListLabTestItem);

        /// <summary>
        /// Changes the template name and its items in one call. UpdateLabTestTemplateItem and
        /// UpdateLabTestTemplateMasterName below each change only one of the two.
        /// </summary>
        [OperationContract]
        int UpdateLabTestTemplate(long lLabTestTemplateID, string strLabTestTemplateName, IHDLabTestTemplateItemList clsListLabTestTemplateItem);

        [OperationContract]
        int UpdateLabTestTemplateItem(long lLabTestTemplateID, IHDLabTestTemplateItemList clsListLabTestTemplateItem);

        [OperationContract]
        int UpdateLabTestTemplateMasterName(long lLabTestTemplateID, string strLabTestTemplateName);

        [OperationContract]
        int GetLabTestMaster(IHDPatLabTestMasterQry clsPatLabTestMasterQry, ref IHDLabTestApplyList clsListLabTestApply);

        /// <summary>
        /// Takes the same query type as SearchLabTestResult but returns application records rather
        /// than result records.
        /// </summary>
        [OperationContract]
        int SearchLabTestMasterAndResult(IHDLabTestResultQry clsLabTestResultQry, ref IHDLabTestApplyList clsListLabTestApply);
    }
}
