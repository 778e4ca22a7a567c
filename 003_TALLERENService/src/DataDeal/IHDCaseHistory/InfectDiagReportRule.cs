/*
 * Validates infectious-disease report calls and forwards them to InfectDiagReportDAO. Insert and
 * update share one DAO save method and are told apart only by its bool flag, false for INSERT and
 * true for UPDATE.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InfectDiagReportRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InfectDiagReportRule : RulesBase<InfectDiagReportDAO, InfectDiagReportValidater>, IInfectDiagReportRule
    {
        /// <summary>
        /// This constructor keeps whatever validator the base class provides; the second one
        /// replaces it.
        /// </summary>
        public InfectDiagReportRule(InfectDiagReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAO 与校验对象建立
        /// </summary>
        public InfectDiagReportRule(InfectDiagReportDAO clsDAO, InfectDiagReportValidater clsValidate) : base(clsDAO)
        {
            // The given validator is set after the base constructor has run, so the later
            // CheckRequired calls use it.
            SetValidate(clsValidate);
        }

        /// <summary>
        /// 病人就诊的传染病报告，病人ID必填；返回条数
        /// </summary>
        public int GetInfectDiagRepInfo(string strPatientID, int nVisitId, ref IHDInfectDiagRepInfoList clsListInfectDiagRepInfo)
        {
            // nVisitId is not checked, so any int, 0 included, goes to the query as an exact
            // match.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsListInfectDiagRepInfo, "clsLisInfectDiagRepInfo");
            return m_clsDAO.GetInfectDiagRepInfo(strPatientID, nVisitId, ref clsListInfectDiagRepInfo);
        }

        /// <summary>
        /// 插入传染病报告，报告编号、病人ID必填
        /// </summary>
        public int InsertInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo)
        {
            // The report object is checked before its fields are read.
            m_clsValidate.CheckRequired(clsInfectDiagRepInfo, "clsInfectDiagRepInfo");
            m_clsValidate.CheckRequired(clsInfectDiagRepInfo.strReportNo, "strReportNo");
            m_clsValidate.CheckRequired(clsInfectDiagRepInfo.strPatientID, "strPatientID");
            // false selects the INSERT text, which writes report_no and every column in COLUMNS.
            return m_clsDAO.SaveInfectDiagRepInfo(clsInfectDiagRepInfo, false);
        }

        /// <summary>
        /// 按报告编号更新传染病报告，报告编号必填；返回改动行数
        /// </summary>
        public int UpdateInfectDiagRepInfo(IHDInfectDiagRepInfo clsInfectDiagRepInfo)
        {
            // Only the report number is required here, because it is the sole WHERE key of the
            // update; the patient ID is overwritten like any other column.
            m_clsValidate.CheckRequired(clsInfectDiagRepInfo, "clsInfectDiagRepInfo");
            m_clsValidate.CheckRequired(clsInfectDiagRepInfo.strReportNo, "strReportNo");
            // true selects the UPDATE text, which rewrites every column of the row whose report_no
            // matches.
            return m_clsDAO.SaveInfectDiagRepInfo(clsInfectDiagRepInfo, true);
        }
    }
}
