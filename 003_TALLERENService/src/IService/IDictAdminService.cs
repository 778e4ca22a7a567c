/*
 * Declares the WCF contract for the reference dictionaries that client screens read. These cover
 * frequencies, dosage units, sex, charge types, blood types, identities, departments and wards,
 * patient status, discharge types, anaesthesia, wound grades, bed classes, ICD codes, media types
 * and more. Most operations take no input and fill a ref list. A smaller group turns one name or
 * code into another through a ref string. Every operation returns an int, and any data comes back
 * only through ref parameters, which the reply overwrites on the caller's side.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DictAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDictAdminService
    {
        /// <summary>
        /// Name-to-code lookup that returns a single string by ref. GetOpCodeByOpName,
        /// GetAreaNameByCode, GetOpScaleByOpCode and GetOperationScaleByName follow the same
        /// one-in, one-out shape.
        /// </summary>
        [OperationContract]
        int GetDiagnosisCode(string strDiagnosisName,ref string strDiagnosisCode);

        /// <summary>
        /// The flag comes back in a ref bool, so the caller's initial value is replaced by the
        /// reply.
        /// </summary>
        [OperationContract]
        int GetDiagnosisInfectIndicator(string strDiagnosisCode, ref bool bInfectIndicator);

        /// <summary>
        /// Same signature shape as GetDiagnosisInfectIndicator: a diagnosis code in and a ref bool
        /// out.
        /// </summary>
        [OperationContract]
        int GetDiagnosisInfluenceIndicator(string strDiagnosisCode, ref bool bInfectIndicator);

        [OperationContract]
        int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq);

        [OperationContract]
        int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit);

        [OperationContract]
        int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin);

        [OperationContract]
        int GetSexList(ref IHDSexList clsListSex);

        [OperationContract]
        int GetChargeTypeList(ref IHDChargeTypeList clsListChargeType);

        [OperationContract]
        int GetBloodTypeList(ref IHDBloodTypeList clsListBloodType);

        [OperationContract]
        int GetIdentityList(ref IHDIdentityList clsListIdentity);

        /// <summary>
        /// The only department list here that is filtered by a query object.
        /// GetDeptOperationRoomList takes no input.
        /// </summary>
        [OperationContract]
        int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo);

        [OperationContract]
        int GetDeptVsWardList(ref IHDDeptVsWardList clsListDeptVsWard);

        [OperationContract]
        int GetNursingClassList(ref IHDNursingClassList clsListNursingClass);

        [OperationContract]
        int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus);

        [OperationContract]
        int GetDischargeTypeList(ref IHDDischargeTypeList clsListDischargeType);

        [OperationContract]
        int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg);

        [OperationContract]
        int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo);

        [OperationContract]
        int GetReckItemClassDictList(ref IHDReckItemClassDictInfoList clsListReckItemClassDictInfo);

        /// <summary>
        /// The DateTime comes back by ref from the service, so the caller gets the service's date
        /// value rather than the local clock.
        /// </summary>
        [OperationContract]
        int GetDBSysDate(ref DateTime dtDBSysDate);

        [OperationContract]
        int GetDiagCompList(ref IHDDiagCompList clsListDiagComp);

        [OperationContract]
        int GetMRValueList(ref IHDMRValueList clsListMRValue);

        [OperationContract]
        int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity);

        [OperationContract]
        int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia);

        [OperationContract]
        int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade);

        [OperationContract]
        int GetHealList(ref IHDHealList clsListHeal);

        [OperationContract]
        int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult);

        [OperationContract]
        int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr);

        [OperationContract]
        int GetOpCodeByOpName(string strOperationName,ref string strOperationCode);

        [OperationContract]
        int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent);

        [OperationContract]
        int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType);

        /// <summary>
        /// Returns one IHDDrugStorage for a storage code. GetDrugStorageDeptInfo returns the whole
        /// list.
        /// </summary>
        [OperationContract]
        int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage);

        [OperationContract]
        int GetPatClassList(ref IHDPatClassList clsListPatClass);

        [OperationContract]
        int GetAreaNameByCode(string strAreaCode,ref string strAreaName);

        [OperationContract]
        int GetOpScaleByOpCode(string strOperationCode, ref string strOperationScale);

        [OperationContract]
        int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator);

        [OperationContract]
        int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale);

        [OperationContract]
        int GetPatAdmConditionList(ref IHDPatAdmConditionList clsListPatAdmCondition);

        [OperationContract]
        int GetBedClassList(ref IHDBedClassList clsListBedClass);

        [OperationContract]
        int GetBedTypeList(ref IHDBedTypeList clsListBedType);

        [OperationContract]
        int GetBedApprovedTypeList(ref IHDBedApprovedTypeList clsListBedApprovedType);

        /// <summary>
        /// The IHDEnumOuterCodingIndex value picks which coding configuration to return.
        /// </summary>
        [OperationContract]
        int GetCodeConfig(IHDEnumOuterCodingIndex eOuterCodingIndex,ref IHDCodeConfig clsCodeConfig);

        [OperationContract]
        int GetOperationResultStatus(ref IHDOperationResultStatusList clsListOperationResultStatus);

        [OperationContract]
        int GetDrugStorageDeptInfo(ref IHDDrugStorageDeptList clsListDrugStorageDept);

        [OperationContract]
        int GetBillUnitsList(ref IHBillUnitsList clsListBillUnits);

        [OperationContract]
        int GetRankInfoList(ref IHDRankInfoList clsListRankInfo);

        [OperationContract]
        int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo);

        [OperationContract]
        int GetICDInfo(ref IHDICDList clsListICD);

        /// <summary>
        /// One new code can map to several old codes, so the result is a List&lt;string&gt; passed
        /// by ref.
        /// </summary>
        [OperationContract]
        int GetICDOldCode(string strNewCode, ref List<string> strListOldCode);

        [OperationContract]
        int GetMedicalPayWayList(ref IHDMedicalPayWayList clsListMedicalPayWay);

        /// <summary>
        /// Three strings come back in one reply, selected by exam class, exam subclass and
        /// department code together.
        /// </summary>
        [OperationContract]
        int GetPrintNotice(string strExamClass, string strExamSubCLass, string strDeptCode, ref string strNotes, ref string strTips, ref string strTitle);

        [OperationContract]
        int GetDeptOperationRoomList(ref IHDDeptInfoList clsListDeptInfo);

        /// <summary>
        /// Takes no input and returns plain strings in a List&lt;string&gt;, not a typed dictionary
        /// list.
        /// </summary>
        [OperationContract]
        int GetNoteonOperation(ref List<string> strListNote);

        [OperationContract]
        int GetOperationScaleByName(string strOperationName, ref string strOperationScale);

        /// <summary>
        /// Takes a query object and returns a single IHDZFBLAndConstrain, not a list.
        /// </summary>
        [OperationContract]
        int GetZFBLAndConstrain(IHDZFBLAndConstrainQry clsZFBLAndConstrainQry, ref IHDZFBLAndConstrain clsZFBLAndConstrain);

        [OperationContract]
        int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType);

        /// <summary>
        /// Looks up one media record by name, while GetMediaTypeList returns all types.
        /// </summary>
        [OperationContract]
        int GetMediaInfoByMediaName(string strMediaName, ref IHDMediaInfo clsMediaInfo);

        /// <summary>
        /// Filtered by group class only. Compare IConfigAdminService.GetDeptInfoList, which also
        /// takes a user name.
        /// </summary>
        [OperationContract]
        int GetStaffGroupDeptList(string strGroupClass, ref IHDGroupDeptInfoList clsGroupDeptInfoList);
    }
}
