/*
 * Declares the widest WCF contract of the service. It covers paged patient lookup, inpatient and
 * outpatient details, visit and transfer history, patient images, allergies, insurance, reckoning
 * groups, a media library and several summary searches. ServiceHosts serves it over
 * BasicHttpBinding at the base address plus the implementing class name plus .svc. Every operation
 * returns an int, and data comes back through ref parameters. WCF sends ref parameters both ways,
 * so the caller's starting value travels to the service as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// PatientInfoService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IPatientInfoService
    {
        /// <summary>
        /// Page index, page size and record count are plain inputs, and only the page count comes
        /// back by ref. GetPatBasicInfoCount takes the same query type and returns a count by ref.
        /// SearchPatOutHospitalInfo and GetPatOutHospitalCount follow the same shape.
        /// </summary>
        [OperationContract]
        int GetPatBasicInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo);

        /// <summary>
        /// Has the same paging parameters as GetPatBasicInfo, with a different list type for the
        /// result.
        /// </summary>
        [OperationContract]
        int GetPatBasicInfoForMedViewer(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clslListPatBasicInfoForMdeViewer);

        [OperationContract]
        int GetPatBasicInfoCount(IHDPatBasicQry clsPatBasicQry, ref int nCount);

        [OperationContract]
        int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo);

        [OperationContract]
        int GetInPatBasicInfoList(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo);

        [OperationContract]
        int GetInPatInsuranceInfoByDept(string strDeptCode, ref IHDInPatInsuranceInfoList clsListInPatInsuranceInfo);

        /// <summary>
        /// Outpatient visits are keyed by visit date plus visit number, the same pair that the
        /// outpatient prescription deletes use.
        /// </summary>
        [OperationContract]
        int GetOutpatientInfo(DateTime dtVisitdate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo);

        [OperationContract]
        int GetPatVisitRecords(string strPatientID, string strInOrOut, ref IHDPatVisitRecordList clsListPatVisitRec);

        [OperationContract]
        int SearchVisitRecords(string strPatientID, ref IHDVisitRecordList lstVisitRecord);

        [OperationContract]
        int UpdateInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo);

        [OperationContract]
        int UpdatePatientDeptInfo(IHDInPatBasicInfo clsInPatBasicInfo, DateTime dtChangeStatusDateTime);

        [OperationContract]
        int UpdatePatVisitInfo(IHDPatVisitInfo clsPatVisitInfo);

        /// <summary>
        /// The image travels as a byte array inside the SOAP message. The host binding sets
        /// MaxReceivedMessageSize to int.MaxValue and the reader quotas to their maximum, so large
        /// images are not cut off by the default limits.
        /// </summary>
        [OperationContract]
        int UploadPatientImage(string strPatientID, DateTime dtModify, string strUser, byte[] btsImage);

        /// <summary>
        /// The image comes back through a ref byte array, so whatever array the caller passes in is
        /// also serialized into the request.
        /// </summary>
        [OperationContract]
        int DownloadPatientImage(string strPatientID, ref byte[] btsImage);

        [OperationContract]
        int GetMedicalPayWayByPatID(string strPatientId, int nVisitId, ref string strPayWay);

        [OperationContract]
        int SearchReckoningGroup(string strEmpNo, string strUserName, ref IHDRecockoningUser ihdRecoroinUser);

        /// <summary>
        /// Returns a plain List&lt;IHDDict&gt; by ref rather than a dedicated list type.
        /// GetReckoningMemberDoctor returns the same type, narrowed by a group code.
        /// </summary>
        [OperationContract]
        int GetReckoningGroupDoctor(ref List<IHDDict> listDoctor);

        [OperationContract]
        int GetReckoningMemberDoctor(string strGroupCode, ref List<IHDDict> listDoctor);

        [OperationContract]
        int SaveRockoningLog(string strPatientId, int nVisitID, string strOperator, string strWardCode, string strGroupCode, string strEmpNo, string strDoctorIncharge);

        /// <summary>
        /// A single call carries three lists: one to insert, one to delete and one to update. Only
        /// the insert list is passed by ref, so it is the only one the reply can hand back changed.
        /// </summary>
        [OperationContract]
        int SaveMediaLibrary(ref IHDMediaLibraryInfoList clsInsertMediaLibInfoList, IHDMediaLibraryInfoList clsDeleteMediaLibInfoList, IHDMediaLibraryInfoList clsUpdateMediaLibInfoList);

        [OperationContract]
        int SearchMediaLibrary(IHDMediaLibraryQry clsMediaLibraryQry, ref IHDMediaLibraryInfoList clsListMediaLibraryInfo);

        [OperationContract]
        int SearchPatDiagnosis(IHDOutPatInfoQry clsPatInfoQry, ref IHDOutPatInfoList clsListPatDiagnosis);

        [OperationContract]
        int SearchPatOutHospitalInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsListOutPatInfo);

        /// <summary>
        /// SearchPatInHosInfo and SearchPatInHospitalInfo have identical parameter and result
        /// types, so callers can tell them apart only by name.
        /// </summary>
        [OperationContract]
        int SearchPatInHosInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsListPatInHosSyntheticInfo);

        [OperationContract]
        int SearchPatInHospitalInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsListPatInHospitalSyntheticInfo);

        /// <summary>
        /// One call returns five ref lists: diagnoses, transfers, operations, exams and lab test
        /// applies. dtVisit is a nullable DateTime, so the request may carry no date.
        /// </summary>
        [OperationContract]
        int SearchPatInDeptSynInfo(string strPaientID, int nVisitNo, bool blnIsinHos, DateTime? dtVisit, ref IHDPatDiagnosisList lstPatDiagnosis, ref IHDPatTransferInfoList lstPatTransferInfo, ref IHDPatOperationInfoList lstPatOperationInfo, ref IHDPatExamList lstPatExam, ref IHDLabTestApplyList lstLabTestApply);

        /// <summary>
        /// Allergy records are saved as a whole list for one patient id and read back by that same
        /// id.
        /// </summary>
        [OperationContract]
        int SavePatAllergicRec(string strPatientId, IHDPatAllergicRecList clsListPatAllergicRec);

        [OperationContract]
        int GetPatAllergicRec(string strPatientId, ref IHDPatAllergicRecList clsListPatAllergicRec);

        [OperationContract]
        int GetMaxVisitID(string strPatientID, ref int nVisitID);

        [OperationContract]
        int GetInsuranceNo(string strPatientId, ref string strInsuranceNo);

        [OperationContract]
        int GetPatUnitInContractInfo(string strPatientId, ref string strUnitInContract);

        [OperationContract]
        int GetPatIDByInpNo(string strInpNo, ref string strPatID);

        [OperationContract]
        int GetPatInHospitalInfoByDeptCode(string strDeptCode, ref IHDPatInfoForCalculateList clsListPatInfoForCalculate);

        [OperationContract]
        int GetPatOutHospitalCount(IHDOutPatInfoQry clsOutPatInfoQry, ref int nCount);

        [OperationContract]
        int GetPatTransferInfoList(string strPatID, int nVisitID, ref IHDPatTransferInfoList clsListPatTransferInfo);

        [OperationContract]
        int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsListInsuranceAccount);

        [OperationContract]
        int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsListINPatientInfo);

        [OperationContract]
        int GetVisitAndDiagnoseInfo(IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQry, ref IHDVisitInfoList clsListVisitInfo);

        [OperationContract]
        int GetPatVisitLastInfo(string strPatientID, ref IHDPatVisitInfo clsPatVisitInfo);

        [OperationContract]
        int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsListPatVisitInfo);

        [OperationContract]
        int GetCommunicableDiseaseInfo(IHDCommunicableDiseaseQry clsCommunicableDiseaseQry, ref IHDCommunicableDiseaseInfoList clsListCommunicableDiseaseInfo);

        [OperationContract]
        int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsListCountInfo);

        /// <summary>
        /// Takes no filter input; the only parameter is the ref list that receives the result.
        /// </summary>
        [OperationContract]
        int GetInHospitalPatientID(ref IHDGetPatientIDList clsListGetPatientID);

        [OperationContract]
        int AutoGetSummaryInfo(IHDAutoGetSummaryInfoQry clsAutoGetSummaryInfoQry, ref IHDAutoGetSummaryInfoList clsAutoGetSummaryInfoList);
    }
}
