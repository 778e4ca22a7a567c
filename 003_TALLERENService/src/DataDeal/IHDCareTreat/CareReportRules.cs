/*
 * Business rules for care reports: each method checks required arguments through the validator
 * inherited from RulesBase, then passes the call to CareReportDAO and returns the DAO's result
 * unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CareReportRules : RulesBase<CareReportDAO, CareReportValidate>
    {
        public CareReportRules(CareReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 最大费用项目序号，病人ID必填
        /// </summary>
        public int GetMaxItemNo(string strPatientId, int nVisitId, ref int nNo)
        {
            // Only the patient id goes through the required check; nVisitId is passed on as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetMaxItemNo(strPatientId, nVisitId, ref nNo);
        }

        /// <summary>
        /// 诊断回访报告，病人ID必填
        /// </summary>
        public int SearchCareReport(IHDCareReportQry clsQry, ref IHDCareReportList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsCareReportQry");
            // The query object is checked first because reading clsQry.strPatientID on a null
            // query would throw a NullReferenceException before the check could run.
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsCareReportQry.strPatientID");
            // clsList goes to the DAO without ref, so the caller sees only changes the DAO makes
            // to that same list object.
            return m_clsDAO.SearchCareReport(clsQry, clsList);
        }
    }
}
