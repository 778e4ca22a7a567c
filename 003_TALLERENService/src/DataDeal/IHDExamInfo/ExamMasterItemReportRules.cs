/*
 * Passes a request for a new exam item serial number straight to ExamMasterItemReportDAO with no
 * argument check, and returns the DAO's result and ref value unchanged.
 */
namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterItemReportRules : RulesBase<ExamMasterItemReportDAO, ExamMasterItemReportValidate>
    {
        public ExamMasterItemReportRules(ExamMasterItemReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新的检查项目序列号
        /// </summary>
        public int FetchNewSerialNo(ref long lSerialNo)
        {
            return m_clsDAO.FetchNewSerialNo(ref lSerialNo);
        }
    }
}
