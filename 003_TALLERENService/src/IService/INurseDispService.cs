/*
 * Declares the WCF contract for nursing: vital signs, normal, special and critical nurse record
 * sheets, record plans and templates, nursing orders, delivery ranks, and ward figures over a time
 * window. Each operation returns an int and passes data back through ref parameters. Several saves
 * send an IHDActIndexTempList with the records and receive an IHDActIndexInfoList by ref; no
 * delete operation takes these lists. Each ward figure has its own operation, keyed by ward code
 * and a from/to date range.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// NurseDispService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface INurseDispService
    {
        [OperationContract]
        int DeleteCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet);

        [OperationContract]
        int DeleteIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clslistIllPNRP);

        [OperationContract]
        int DeleteNormalNurseRecordSheet(IHDNormalNurseRecordSheetList clslistNNRSheet);

        [OperationContract]
        int DeleteNurseRecordTemplateList(IHDNurseRecordTemplateList clsListTemplateDelete);

        /// <summary>
        /// Deletes by a whole record object. Its name differs from DeletePatVitalSignsRec because a
        /// WCF contract cannot expose two operations with the same name unless
        /// OperationContract.Name separates them.
        /// </summary>
        [OperationContract]
        int DeletePatVitalSignsRecByEntity(IHDVitalSignsRec clsVitalSignsRec);

        /// <summary>
        /// Keyed by patient ID, visit number and recording date instead of a record object.
        /// </summary>
        [OperationContract]
        int DeletePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate);

        [OperationContract]
        int DeleteSpecialNurseRecord(IHDSpecialNurseRecordList clslistSNR);

        [OperationContract]
        int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry clsCTPTQry, ref IHDCriticalTendPlanTemplateList clsListCTPT);

        [OperationContract]
        int GetDeliverRankInfo(IHDRankQry clsRankQry, ref IHDDeliverRankList clsListDeliverRank);

        /// <summary>
        /// The maxima come back as one string rather than as typed values. GetMinVitalSignsValue
        /// has the same signature for the minima.
        /// </summary>
        [OperationContract]
        int GetMaxVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMaxValues);

        [OperationContract]
        int GetMinVitalSignsValue(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strMinValues);

        [OperationContract]
        int GetNurseRecordTemplateList(string strDeptCode, int nShareLevel, ref IHDNurseRecordTemplateList clsListNurseRecordTemplate);

        [OperationContract]
        int GetNursingOrderList(ref IHDNursingOrderList clsListNursingOrder);

        [OperationContract]
        int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec);

        [OperationContract]
        int GetPatVitalSignsRecListByDate(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref IHDVitalSignsRecList clsListVitalSignsRec);

        /// <summary>
        /// Takes IHDVitalSignQry, which is a different query type from the IHDVitalSignsQry used by
        /// GetPatVitalSignsRecList.
        /// </summary>
        [OperationContract]
        int GetPatVitalSignsRecListByPatientList(IHDVitalSignQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec);

        [OperationContract]
        int InsertPatVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec);

        /// <summary>
        /// Returns a new long serial ID for critical nurse sheets by ref.
        /// </summary>
        [OperationContract]
        int FetchNewCriticalNurseSheetID(ref long lSerialID);

        [OperationContract]
        int SaveCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Templates to delete arrive as a list of int serial numbers, and the template records
        /// travel as a separate list in the same call.
        /// </summary>
        [OperationContract]
        int SaveCriticalTendPlanTemplate(List<int> lstDelTemplateSerialNo, IHDCriticalTendPlanTemplateList clsListCTPT);

        [OperationContract]
        int SaveDeliverRank(IHDDeliverRankList clsListDeliverRank);

        [OperationContract]
        int SaveIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clslistIllPNRP, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int SaveNormalNurseRecord(IHDNormalNurseRecord clsNNRSummary, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int SaveNormalNurseRecordSheet(IHDNormalNurseRecordSheetList clsListNormalNurseRecordSheet, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// The save takes the same query type as the image sheet searches below, together with the
        /// sheets themselves.
        /// </summary>
        [OperationContract]
        int SaveNurseRecordImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, IHDNurseRecordImageSheetList clsListNurseRecordImageSheet);

        /// <summary>
        /// Inserts and updates arrive as two separate lists of the same template type.
        /// </summary>
        [OperationContract]
        int SaveNurseRecordTemplateList(IHDNurseRecordTemplateList clsListTemplateInsert, IHDNurseRecordTemplateList clsListTemplateUpdate);

        /// <summary>
        /// Takes long serial numbers, an update list and an insert list. Only the insert list is
        /// ref, so the reply returns whatever the service leaves in it.
        /// </summary>
        [OperationContract]
        int SaveNursingOrderList(List<long> lstSerialNo, IHDNursingOrderList clsListUpdateNursingOrder, ref IHDNursingOrderList clsListInsertNursingOrder);

        /// <summary>
        /// Keys the save by patient, visit and recording date in addition to the record list, the
        /// same key DeletePatVitalSignsRec uses.
        /// </summary>
        [OperationContract]
        int SavePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate, IHDVitalSignsRecList clsListVitalSignsRec, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int SaveSpecialNurseRecord(IHDSpecialNurseRecordList clslistSNR, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Takes the records to save and the records to delete as two lists of the same type in one
        /// call, with a single act index exchange.
        /// </summary>
        [OperationContract]
        int SaveVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec, IHDVitalSignsRecList clsListDeleteVitalSignsRec, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int SearchCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetQry clsCNRQry, ref IHDCriticalNurseRecordSheetList clsListCriticalNurseRecordSheet);

        [OperationContract]
        int SearchIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanQry clsIllPatientNurseRecordPlanQry, ref IHDIllPatientNurseRecordPlanList clsListIllPatientNurseRecordPlan);

        [OperationContract]
        int SearchNormalNurseImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, ref IHDNormalOrSpecialImageSheetList clsListNormalRecordImageSheet);

        [OperationContract]
        int SearchNormalNurseRecord(IHDNormalNurseRecordQry clsNNRQry, ref IHDNormalNurseRecordInfo clsNNRInfo);

        [OperationContract]
        int SearchNormalNurseRecordSheet(IHDNormalNurseRecordSheetQry clsNNRQry, ref IHDNormalNurseRecordSheetList clslistNNRSheet);

        /// <summary>
        /// Uses the same query and result types as SearchNormalNurseImageSheet, so one
        /// IHDNormalOrSpecialImageSheetList type carries both normal and special sheets.
        /// </summary>
        [OperationContract]
        int SearchSpecialNurseImageSheet(IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, ref IHDNormalOrSpecialImageSheetList clsListNormalRecordImageSheet);

        [OperationContract]
        int SearchSpecialNurseRecord(IHDSpecialNurseRecordQry clsSNRQry, ref IHDSpecialNurseRecordList clslistSNR);

        [OperationContract]
        int UpdateIllPatientNurseRecordPlan(IHDIllPatientNurseRecordPlanList clsListIllPatientNurseRecordPlan);

        [OperationContract]
        int UpdatePatVitalSignsRec(IHDVitalSignsRecList clsListVitalSignsRec, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// The records to flag are identified by their long serial numbers only.
        /// </summary>
        [OperationContract]
        int UpdateSpecialNurseRecordPrintFlag(List<long> lstSerialNo);

        /// <summary>
        /// The item-name list and the act index list are plain inputs; only the vital signs list is
        /// ref and returned.
        /// </summary>
        [OperationContract]
        int GetVitalSignAndCustomizeSignInfo(IHDActDetailQuery clsVitalSignActQry, List<string> listItemName, IHDActIndexInfoList clsListActIndexInfo, ref IHDVitalSignsRecList clsListVitalSignsRec);

        /// <summary>
        /// Returns two separate counts by ref from one call over the same ward and date window.
        /// </summary>
        [OperationContract]
        int GetOrderPatsNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nOrderingOperationNum, ref int nChildbirthNum);

        [OperationContract]
        int GetSpecialAccountContent(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref IHDOrderList lstOrder);

        [OperationContract]
        int GetOperationNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nOperationNum);

        [OperationContract]
        int GetDeadPatNum(string strWardCode, DateTime dtLogDateTimeFrom, DateTime dtLogDateTimeTo, ref int nDeadPatNum);

        /// <summary>
        /// Unlike the count operations above, takes only a ward code with no date window;
        /// GetChildBirthOrderList has the same shape.
        /// </summary>
        [OperationContract]
        int GetOperationOrderList(string strWardCode, ref IHDOrderList lstOrder);

        [OperationContract]
        int GetChildBirthOrderList(string strWardCode, ref IHDOrderList lstOrder);
    }
}
