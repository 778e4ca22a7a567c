/*
 * Declares the WCF contract for the medical-record workflow. It covers paged record search, the
 * MROnLine list with moving records in and out, creating a record with its index, study and
 * transferring record queries, submitting and cancelling submissions, quality-control messages,
 * infectious-disease reports and department costs. ServiceHosts serves it at the base address plus
 * the implementing class name plus .svc. Every operation returns an int, and results come back
 * through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// RecordService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IRecordService
    {
        /// <summary>
        /// Paged like GetPatBasicInfo: page index, page size and record count go in, and the page
        /// count comes back. SearchPatRecordCount takes the same query type and returns a count.
        /// </summary>
        [OperationContract]
        int SearchPatRecord(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatRecordQry clsPatRecQry, ref IHDPatRecordList clsListPatRecord);

        [OperationContract]
        int CreateStudyRecordList(IHDMROnLineList clsListMROnLine);

        /// <summary>
        /// MovePatRecordIn carries the doctor and department in charge, while MovePatRecordOut
        /// takes only the record. CreatePatRecord takes those same two strings alongside the index.
        /// </summary>
        [OperationContract]
        int MovePatRecordIn(IHDMROnLine clsMROnLine, string strDoctorInCharge, string strDeptInCharge);

        [OperationContract]
        int MovePatRecordOut(IHDMROnLine clsMROnLine);

        [OperationContract]
        int CreatePatRecord(IHDMROnLine clsMROnLine, IHDMRIndex clsMRIndex, string strDoctorInCharge, string strDeptInCharge);

        [OperationContract]
        int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo);

        [OperationContract]
        int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo);

        [OperationContract]
        int GetTransferringMR(IHDTransferringMRQry clsTransferringMRQry, ref IHDMRInfoList clsListMRInfo);

        [OperationContract]
        int GetInHospitalPatMR(IHDInHospitalMRQry clsInHospitalMRQry, ref IHDMRInfoList clsListMRInfo);

        [OperationContract]
        int GetDischargedPatMR(string strRequestDoctorID, ref IHDDischargedMRlist clsListDischargedMR);

        [OperationContract]
        int GetUnArrangedInHospitalPatMR(string strRequestDoctorID, ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR);

        [OperationContract]
        int GetMROnLineStatus(IHDMROnLineQry clsMROnLineQry, ref IHDMROnLineList clsListMROnLine);

        [OperationContract]
        int SearchPatRecordCount(IHDPatRecordQry clsPatRecQry, ref int nCount);

        [OperationContract]
        int GetMrFileIndexInfo(IHDMrFileIndexQry clsMrFileIndexQry, ref IHDMrFileIndexList clsListMrFileIndex);

        /// <summary>
        /// The status comes back by ref as a nullable enum, so the reply can carry no status at
        /// all.
        /// </summary>
        [OperationContract]
        int GetMRIndexStatus(String strPatientID, int nVisitID, ref IHDEnumMRIndexStatus? eMRIndexStatus);

        /// <summary>
        /// A submission is keyed by patient id, visit id and requesting doctor. CancelSubmitRecord
        /// adds the request date and time to that key.
        /// </summary>
        [OperationContract]
        int SubmitRecord(string strPatientId, int nVisitId, string strRequestDoctorId);

        [OperationContract]
        int SearchSubmitRecord(IHDSubmitRecordQry clsSubmitRecordQry, ref IHDSubmitRecordList clsListSubmitRecord);

        [OperationContract]
        int CancelSubmitRecord(string strPatientId, int nVisitId, string strRequestDoctorId, DateTime dtRequestDateTime);

        [OperationContract]
        int SearchCancelSubmitMrRec(IHDCancelSubmitMrRecQry clsCancelSubmitMrRecQry, ref IHDCancelSubmitMrRecList clsListCancelSubmitMrRec);

        /// <summary>
        /// Returns a count for the same query type that SearchSubmitRecord takes.
        /// SearchSubmitRecord itself has no paging parameters.
        /// </summary>
        [OperationContract]
        int SearchSubmitRecordCount(IHDSubmitRecordQry clsSubmitRecordQry, ref int nCount);

        [OperationContract]
        int GetMedicalQCMSG(IHDPatientQryList clsListPatientQry, ref IHDMedicalQCMSGExpList clsListMedicalQCMSG);

        [OperationContract]
        int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG);

        /// <summary>
        /// Confirming takes a delete-remind object along with the message. It is the same type that
        /// DeleteTrailItemAndRemind in the remind contract takes.
        /// </summary>
        [OperationContract]
        int ConfirmMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG, IHDDeleteRemind clsDeleteRemind);

        [OperationContract]
        int GetPatMRInfo(IHDPatientAndVisitIdList clsListPatientAndVisitId, ref IHDPatientAndMRInfoList clsListPatientAndMRInfo);

        [OperationContract]
        int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsLisInfectDiagRepInfo);

        [OperationContract]
        int GetDeptCosts(IHDDeptCostsQry clsDeptCostsQry, ref IHDDeptCostsList clsListDeptCosts);

        [OperationContract]
        int InsertInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo);

        [OperationContract]
        int UpdateInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo);

        /// <summary>
        /// DeleteMROnLine removes one entry keyed by patient, visit and requesting doctor.
        /// InsertMROnLine takes a whole list, as CreateStudyRecordList does.
        /// </summary>
        [OperationContract]
        int DeleteMROnLine(string strPatientId, int nVisitId, string strRequestDoctorId);

        [OperationContract]
        int InsertMROnLine(IHDMROnLineList clsListMROnLine);

        [OperationContract]
        int GetAllStudyCaseInfo(string strDoctorID, string strStatus, ref IHDStudyCaseInfoList clsLisStudyCaseInfo);

        [OperationContract]
        int GetOutPatient(System.Collections.Generic.List<string> strListDeptCode, string strDoctor, ref IHDBasicMRInfoList clsListBasicMRInfo);
    }
}
