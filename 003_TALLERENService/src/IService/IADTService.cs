/*
 * Declares the WCF service contract for admission, discharge and transfer work. It covers
 * searching patients being admitted, transferred or waiting for a bed, and performing and
 * cancelling admissions, discharges and transfers. It also keeps the wait-bed and pre-discharge
 * lists, writes and queries the ADT log, and reads referrals, hospitals and departments. Every
 * operation returns an int, and any further result travels back through ref parameters, which WCF
 * returns to the caller in the reply message.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// ADTService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IADTService
    {
        /// <summary>
        /// The matching patients come back through the ref list, not through the int result.
        /// </summary>
        [OperationContract]
        int SearchAdmitingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat);

        [OperationContract]
        int SearchTransferingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat);

        [OperationContract]
        int SearchWaitBedPatList(IHDWaitBedPatsQry clsWaitBedPatsQry, ref IHDWaitBedPatsList clsListWaitBedPat);

        /// <summary>
        /// Takes the transfer record and a vital-signs record together, so one request carries
        /// both.
        /// </summary>
        [OperationContract]
        int PerformPatNewIn(IHDTransferInfo clsTransferInfo, IHDVitalSignsRec clsVitalSignRec);

        /// <summary>
        /// The discharge disposition is sent as a single char.
        /// </summary>
        [OperationContract]
        int PerformPatDischarg(string strPatID, int nVisitID, DateTime dtDischargeDateTime, char chDischargeDisposition);

        [OperationContract]
        int PerformPatTransIn(IHDTransferInfo clsTransferInfo);

        [OperationContract]
        int PerformPatTransOut(string strPatID, int nVisitID, string strDeptCode, DateTime dtDischargeDateTime);

        /// <summary>
        /// Cancelling a discharge also takes a department code and bed number, which the cancel of
        /// a transfer-in does not take.
        /// </summary>
        [OperationContract]
        int CancelPatDischarge(string strPatID, int nVisitID, string strDeptCode, int nBedNo);

        [OperationContract]
        int CancelPatTransIn(string strPatID, int nVisitID);

        [OperationContract]
        int CancelPatTransOut(string strPatID, int nVisitID, string strWardCode, int nBedNo);

        /// <summary>
        /// nWaitNo is ref so the reply can carry back the wait number that the service assigns.
        /// </summary>
        [OperationContract]
        int InsertWaitBedPats(IHDWaitBedPats clsIHDWaitBedPats, ref int nWaitNo);

        [OperationContract]
        int UpdateWaitBedPats(IHDWaitBedPats clsIHDWaitBedPats);

        [OperationContract]
        int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat);

        [OperationContract]
        int InsertBasicPreDischargePatList(IHDBasicPreDischargePatList clsListBasicPreDischargePat);

        /// <summary>
        /// Pre-discharge entries to delete are identified by patient ID strings only.
        /// </summary>
        [OperationContract]
        int DeletePreDischargedPats(List<string> strListPatient);

        [OperationContract]
        int UpdateBasicPreDischargedPats(IHDBasicPreDischargePatList clsListBasicPreDischargePat);

        [OperationContract]
        int InsertPatADTLog(IHDPatAdtLog clsPatADTLog);

        [OperationContract]
        int InsertReferral(IHDReferral clsReferral);

        /// <summary>
        /// The delete criteria arrive as a query object, so a caller may give a patient, a wait
        /// number or both.
        /// </summary>
        [OperationContract]
        int DeleteWaitBedPats(IHDWaitBedPatsDeleteQry clsWaitBedPatsDelQry);

        /// <summary>
        /// The cancel verdict comes back through the ref enum, separate from the int result.
        /// </summary>
        [OperationContract]
        int IsCancelPatTransIn(string strPatientID, int nVisitID, ref IHDEnumCancelValid eCancelValid);

        [OperationContract]
        int GetCanCancelTransInPats(string strWardCode, ref IHDInPatBasicInfoList clsListCanCancelTransInPats);

        /// <summary>
        /// Takes deleted, added and changed pre-discharge entries together, so one request carries
        /// a whole edit of the list.
        /// </summary>
        [OperationContract]
        int SavePreDischargedPats(List<string> strListDeletedPatient, IHDBasicPreDischargePatList clsListAddedDischarge, IHDBasicPreDischargePatList clsListChangedDischarge);

        [OperationContract]
        int GetPatAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, ref IHDPatAdtLogList clsListPatAdtLog);

        /// <summary>
        /// Unlike GetPatAdtLog, this adds a start and end time to the patient, visit and action
        /// filters.
        /// </summary>
        [OperationContract]
        int GetPatsAdtLog(string strPatientID, int nVisitID, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog);

        [OperationContract]
        int GetAdtLogByDept(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogList clsListPatAdtLog);

        /// <summary>
        /// Returns a single count through nCount instead of a list, filtered additionally by sex.
        /// </summary>
        [OperationContract]
        int GetAdtLogCountBySex(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref int nCount);

        [OperationContract]
        int GetPatInAdtLogInfo(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag);

        [OperationContract]
        int GetPatDiagAdtLogInfo(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag);

        [OperationContract]
        int SearchInAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLog);

        /// <summary>
        /// Two day counts come back through ref parameters in one call.
        /// </summary>
        [OperationContract]
        int GetPatAdtLogDays(string strPatientID, int nVisitID, ref int nSeriousDays, ref int nCriticalDays);

        /// <summary>
        /// Takes no filter; the whole list comes back through the ref parameter.
        /// </summary>
        [OperationContract]
        int GetHospitalIndex(ref IHDHospitalIndexList clsListHospitalIndex);

        [OperationContract]
        int GetReferral(IHDReferralQry clsQry, ref IHDReferralList clsListReferral);

        /// <summary>
        /// Takes no filter; the department list comes back through the ref parameter.
        /// </summary>
        [OperationContract]
        int GetEHRDeptList(ref IHDDeptInfoList clsListDeptInfo);
    }
}
