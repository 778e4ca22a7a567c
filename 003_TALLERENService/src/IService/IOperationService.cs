/*
 * Declares the WCF contract for surgery: patient operation records, operation applications and
 * orders, schedules, reports, result status and a PDF path lookup. Each operation returns an int
 * and passes results through ref parameters. Paged searches take page index, page size and record
 * count as inputs and return the page count by ref. Separate count operations take the same query
 * type. Most types carry the LANNEVEL prefix, while the in-hospital list operations use
 * IHDFZOperationApplyList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// OperationService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IOperationService
    {
        [OperationContract]
        int GetPatOperInfo(string strPatID, int nVisistID, ref LANNEVELPatOperationInfoList clsListPatOperInfo);

        [OperationContract]
        int GetPatOperInfoSummary(string strPatID, int nVisistID, ref LANNEVELPatOperationInfoSummaryList clsListPatOperationInfoSummary);

        [OperationContract]
        int GetOperApplyPatList(string strDeptCode, string strWardCode, ref LANNEVELPatOperApplyList clsListPatOperApply);

        [OperationContract]
        int DeletePatOperInfo(LANNEVELPatOperationInfo clsPatOperationInfo);

        [OperationContract]
        int InsertPatOperInfoList(LANNEVELPatOperationInfoList clsListPatOperInfo);

        /// <summary>
        /// nRecordCount is passed by value and only nPageCount is ref. The reply therefore carries
        /// the page count but never an updated record count.
        /// </summary>
        [OperationContract]
        int SearchPatOperOrder(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, LANNEVELPatOperationQry clsPatOperQry, ref LANNEVELPatOperationOrderList clsListPatOperOrder);

        [OperationContract]
        int SearchOperSchedule(LANNEVELPatOperationQry clsPatOperQry, ref LANNEVELPatOperationOrderList clsListPatOperOrder);

        [OperationContract]
        int GetPatOperOrderCount(LANNEVELPatOperationQry clsPatOperQry, ref int nCount);

        /// <summary>
        /// clsOperationApply is ref, so the caller gets the apply object back as the service leaves
        /// it, together with the act index list.
        /// </summary>
        [OperationContract]
        int InsertOperationApply(ref LANNEVELOperationApply clsOperationApply, LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex222);

        /// <summary>
        /// Combines the apply save with doctor order inserts. Each part carries its own act index
        /// temp list and returns its own act index info list by ref.
        /// </summary>
        [OperationContract]
        int SaveOperationApplyAndOrderList(ref LANNEVELOperationApply clsOperationApply, LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex, LANNEVELDocOrderList clsListInsertDocOrder, LANNEVELActIndexTempList clsListOrderActIndexTemp, ref LANNEVELActIndexInfoList clsListOrderActIndex);

        [OperationContract]
        int GetPatOperOrderList(int nPageIndex, int nPageSize,int nRecordCount, ref int nPageCount, LANNEVELPatOperationQry clsPatOperQry, ref LANNEVELOperationList clsListOperation);

        /// <summary>
        /// The reply carries two outcome values, the int return and the ref bool bSucceed. The
        /// operation is keyed by patient ID, visit number and operation ID.
        /// </summary>
        [OperationContract]
        int CancelPatOperOrder(string strPID, int nVisitID, int nOperID, ref bool bSucceed, LANNEVELActIndexTempList clsListActIndexTemp, ref LANNEVELActIndexInfoList clsListActIndex);

        /// <summary>
        /// Takes the same LANNEVELPatOperationQry as GetPatOperOrderCount and SearchPatOperOrder,
        /// and returns the count by ref.
        /// </summary>
        [OperationContract]
        int SearchPatOperOrderCount(LANNEVELPatOperationQry clsPatOperQry, ref int nCount);

        /// <summary>
        /// bSearchSchedule is a plain flag input. The key is the same patient, visit and operation
        /// ID triple that CancelPatOperOrder uses.
        /// </summary>
        [OperationContract]
        int GetOperationExpInfo(string strPID, int nVisitID, int nOperID,bool bSearchSchedule, ref LANNEVELOperationExpInfo clsOperationExpInfo);

        [OperationContract]
        int GetOperationInfo(string strPatientId, int nVisitId, ref LANNEVELOperationNamePerformed clsOperationInfo);

        [OperationContract]
        int GetOperationScheduleCount(string strPatientId, int nVisitId, ref int nCount);

        [OperationContract]
        int GetOperationReport(string strOperationNo, ref LANNEVELOperationReportList clsListOperationReport);

        [OperationContract]
        int GetOperationResultStatusList(LANNEVELOperationOperIdInfoList clsListOperationOperId, ref LANNEVELOperationResultStatusInfoList clsListOperationResultStatusInfo);

        [OperationContract]
        int GetOperationAndScale(string strPatientId, int nVisitId, ref string strOperation, ref string strOperationScale);

        [OperationContract]
        int FetchNewOperationNo(ref long lSerialNo);

        /// <summary>
        /// The start and end dates are inputs only; just dtStartDateTime comes back in the reply.
        /// </summary>
        [OperationContract]
        int GetOperationMasterDate(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref DateTime dtStartDateTime);

        [OperationContract]
        int GetInHospitalPatOperation(bool bolIsNormal, ref LANNEVELPatAndOperationInfoList clsListPatAndOperationInfo);

        /// <summary>
        /// Takes the records to delete and the records to save as two lists of the same type in one
        /// call.
        /// </summary>
        [OperationContract]
        int SaveInhosPitalOperationList(IHDFZOperationApplyList clsListDeleteFZOperationApply,IHDFZOperationApplyList clsListFZOperationApply);

        [OperationContract]
        int AddOperationScheduleList(IHDFZOperationApplyList clsListFZOperationApply);

        [OperationContract]
        int GetPdfPath(ref string strPdfPath);
    }
}
