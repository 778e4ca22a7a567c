/*
 * Exposes patient master index lookups and one visit update as a thin rules layer. Each public
 * method runs the inherited m_clsValidate.CheckRequired on some of its arguments, then hands every
 * argument unchanged to the same-named PatMasterIndexDAO method and returns that method's int
 * result. The class declares no fields of its own, and no method depends on another having run
 * first. Results come back through ref parameters (lists, counts, page counts, single strings or
 * one visit object) for the DAO to fill or replace. Paged overloads pass page index, page size and
 * record count through without any check here.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatMasterIndexRules : RulesBase<PatMasterIndexDAO, PatMasterIndexValidate>
    {
        /// <summary>
        /// Both constructors hand the DAO to RulesBase; the DAOBase overload casts it to
        /// PatMasterIndexDAO first, so a DAOBase of any other type throws InvalidCastException
        /// before the base constructor runs.
        /// </summary>
        public PatMasterIndexRules(PatMasterIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public PatMasterIndexRules(DAOBase clsDAO) : base((PatMasterIndexDAO)clsDAO) { }

        /// <summary>
        /// 病人基本信息的一页
        /// </summary>
        public int GetPatBasicInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            // The query and the output list are checked, but the three paging numbers are not;
            // nPageCount is passed by ref so the DAO can write a value back to the caller.
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            m_clsValidate.CheckRequired(clsListPatBasicInfo, "clsListPatBasicInfo");
            return m_clsDAO.GetPatBasicInfo(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsPatBasicQry, ref clsListPatBasicInfo);
        }

        /// <summary>
        /// 病人基本信息（合理用药）
        /// </summary>
        public int GetPatBasicInfoForMedViewer(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            // The second argument to CheckRequired is only the label for the checked value and is
            // not tied to the parameter name, as with clslListPatBasicInfoForMdeViewer here.
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            m_clsValidate.CheckRequired(clsList, "clslListPatBasicInfoForMdeViewer");
            return m_clsDAO.GetPatBasicInfoForMedViewer(clsPatBasicQry, ref clsList);
        }

        /// <summary>
        /// 病人基本信息（合理用药）的一页
        /// </summary>
        public int GetPatBasicInfoForMedViewer(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            // The paged overload applies the same two checks as the unpaged one and differs only
            // in the DAO overload it reaches.
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            m_clsValidate.CheckRequired(clsList, "clslListPatBasicInfoForMdeViewer");
            return m_clsDAO.GetPatBasicInfoForMedViewer(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsPatBasicQry, ref clsList);
        }

        /// <summary>
        /// 符合条件的病人数
        /// </summary>
        public int GetPatBasicInfoCount(IHDPatBasicQry clsPatBasicQry, ref int nCount)
        {
            // Only the query is checked; nCount is passed straight through by ref for the DAO to
            // set.
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            return m_clsDAO.GetPatBasicInfoCount(clsPatBasicQry, ref nCount);
        }

        /// <summary>
        /// 在院病人基本信息列表
        /// </summary>
        public int GetInPatBasicInfoList(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsInPatQry, "clsInPatQry");
            m_clsValidate.CheckRequired(clsList, "clsListInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfoList(clsInPatQry, ref clsList);
        }

        /// <summary>
        /// 科室在院病人的医保信息，科室必填
        /// </summary>
        public int GetInPatInsuranceInfoByDept(string strDeptCode, ref IHDInPatInsuranceInfoList clsList)
        {
            // What counts as a missing department code is decided by CheckRequired in
            // ValidateBase, not here.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListInPatInsuranceInfo");
            return m_clsDAO.GetInPatInsuranceInfoByDept(strDeptCode, ref clsList);
        }

        /// <summary>
        /// 病人就诊索引，病人ID必填
        /// </summary>
        public int GetPatVisitRecords(string strPatientID, string strInOrOut, string strLocalHospital, string strRemoteHospital, ref IHDPatVisitRecordList clsList)
        {
            // Only the patient ID and the list are checked; strInOrOut, strLocalHospital and
            // strRemoteHospital reach the DAO exactly as given, null or empty included.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsListPatVisitRec");
            return m_clsDAO.GetPatVisitRecords(strPatientID, strInOrOut, strLocalHospital, strRemoteHospital, ref clsList);
        }

        /// <summary>
        /// 住院记录
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsPatVisitQry, "clsPatVisitQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatVisitInfo");
            return m_clsDAO.GetPatVisitInfo(clsPatVisitQry, ref clsList);
        }

        /// <summary>
        /// 病人最后一次住院记录，病人ID必填
        /// </summary>
        public int GetPatVisitLastInfo(string strPatientID, ref IHDPatVisitInfo clsPatVisitInfo)
        {
            // The output object is not checked, so a caller may pass null and receive whatever the
            // DAO assigns through ref.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPatVisitLastInfo(strPatientID, ref clsPatVisitInfo);
        }

        /// <summary>
        /// 改住院记录：病人ID与住院次数必填
        /// </summary>
        public int UpdatePatVisitInfo(IHDPatVisitInfo clsPatVisitInfo)
        {
            // The visit object is checked before its members are read, since reading strPatientID
            // or nVisitID on a null object would throw NullReferenceException before any check
            // could name the argument.
            m_clsValidate.CheckRequired(clsPatVisitInfo, "clsPatVisitInfo");
            m_clsValidate.CheckRequired(clsPatVisitInfo.strPatientID, "clsPatVisitInfo.strPatientID");
            m_clsValidate.CheckRequired(clsPatVisitInfo.nVisitID, "clsPatVisitInfo.nVisitID");
            return m_clsDAO.UpdatePatVisitInfo(clsPatVisitInfo);
        }

        /// <summary>
        /// 一次住院的医疗付款方式，病人ID必填
        /// </summary>
        public int GetMedicalPayWayByPatID(string strPatientID, int nVisitID, ref string strPayWay)
        {
            // nVisitID is not checked here, so any int value, zero or negative included, reaches
            // the DAO.
            m_clsValidate.CheckRequired(strPatientID, "strPatientId");
            return m_clsDAO.GetMedicalPayWayByPatID(strPatientID, nVisitID, ref strPayWay);
        }

        /// <summary>
        /// 按住院号取病人ID，住院号必填
        /// </summary>
        public int GetPatIDByInpNo(string strInpNo, ref string strPatID)
        {
            // The output strPatID is not checked and may come in null.
            m_clsValidate.CheckRequired(strInpNo, "strInpNo");
            return m_clsDAO.GetPatIDByInpNo(strInpNo, ref strPatID);
        }

        /// <summary>
        /// 科室在院病人（计价用），科室必填
        /// </summary>
        public int GetPatInHospitalInfoByDeptCode(string strDeptCode, ref IHDPatInfoForCalculateList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListPatInfoForCalculate");
            return m_clsDAO.GetPatInHospitalInfoByDeptCode(strDeptCode, ref clsList);
        }

        /// <summary>
        /// 出院病人及其诊断
        /// </summary>
        public int SearchPatDiagnosis(IHDOutPatInfoQry clsQry, ref IHDOutPatInfoList clsList)
        {
            // Both SearchPatDiagnosis overloads check the query and the list before calling the
            // DAO; they reach different DAO overloads and use different labels for the query.
            m_clsValidate.CheckRequired(clsQry, "clsPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatDiagnosis");
            return m_clsDAO.SearchPatDiagnosis(clsQry, ref clsList);
        }

        /// <summary>
        /// 出院病人及其诊断的一页
        /// </summary>
        public int SearchPatDiagnosis(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsQry, ref IHDOutPatInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsOutPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListOutPatInfo");
            return m_clsDAO.SearchPatDiagnosis(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsQry, ref clsList);
        }

        /// <summary>
        /// 出院病人及其手术
        /// </summary>
        public int SearchPatOutHospitalOperation(IHDOutPatInfoQry clsQry, ref IHDOutPatInfoList clsList)
        {
            // Same query and list types as SearchPatDiagnosis; only the DAO method differs.
            m_clsValidate.CheckRequired(clsQry, "clsOutPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListOutPatInfo");
            return m_clsDAO.SearchPatOutHospitalOperation(clsQry, ref clsList);
        }

        /// <summary>
        /// 出院病人及其手术的一页
        /// </summary>
        public int SearchPatOutHospitalOperation(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsQry, ref IHDOutPatInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsOutPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListOutPatInfo");
            return m_clsDAO.SearchPatOutHospitalOperation(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsQry, ref clsList);
        }

        /// <summary>
        /// 出院病人数
        /// </summary>
        public int GetPatOutHospitalCount(IHDOutPatInfoQry clsQry, ref int nCount)
        {
            // Only the query is checked; nCount is passed through by ref.
            m_clsValidate.CheckRequired(clsQry, "clsOutPatInfoQry");
            return m_clsDAO.GetPatOutHospitalCount(clsQry, ref nCount);
        }

        /// <summary>
        /// 住院病人基本信息
        /// </summary>
        public int SearchPatInHosInfo(IHDInPatInfoQry clsQry, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            // SearchPatInHosInfo and SearchPatInHospitalInfo take the same query and list types
            // and apply the same two checks; they differ only in which DAO method they call.
            m_clsValidate.CheckRequired(clsQry, "clsInPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatInHosSyntheticInfo");
            return m_clsDAO.SearchPatInHosInfo(clsQry, ref clsList);
        }

        /// <summary>
        /// 在院病人综合信息
        /// </summary>
        public int SearchPatInHospitalInfo(IHDInPatInfoQry clsQry, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsInPatInfoQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatInHospitalSyntheticInfo");
            return m_clsDAO.SearchPatInHospitalInfo(clsQry, ref clsList);
        }

        /// <summary>
        /// 传染病信息
        /// </summary>
        public int GetCommunicableDiseaseInfo(IHDCommunicableDiseaseQry clsQry, ref IHDCommunicableDiseaseInfoList clsList)
        {
            // The query and the list are both checked before the DAO is called.
            m_clsValidate.CheckRequired(clsQry, "clsCommunicableDiseaseQry");
            m_clsValidate.CheckRequired(clsList, "clsListCommunicableDiseaseInfo");
            return m_clsDAO.GetCommunicableDiseaseInfo(clsQry, ref clsList);
        }

        /// <summary>
        /// 病人基本信息
        /// </summary>
        public int GetPatBasicInfo(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            // The unpaged overload of GetPatBasicInfo, with the same two checks as the paged one.
            m_clsValidate.CheckRequired(clsPatBasicQry, "clsPatBasicQry");
            m_clsValidate.CheckRequired(clsListPatBasicInfo, "clsListPatBasicInfo");
            return m_clsDAO.GetPatBasicInfo(clsPatBasicQry, ref clsListPatBasicInfo);
        }

        /// <summary>
        /// 病人的合同单位，病人ID必填
        /// </summary>
        public int GetPatUnitInContractInfo(string strPatientID, ref string strUnitInContract)
        {
            // strUnitInContract is passed through by ref unchecked for the DAO to set.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPatUnitInContractInfo(strPatientID, ref strUnitInContract);
        }

        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            // Unlike GetPatVisitLastInfo, the single output object here must pass the check as
            // well.
            m_clsValidate.CheckRequired(clsInPatQry, "clsInPatQry");
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }
    }
}
