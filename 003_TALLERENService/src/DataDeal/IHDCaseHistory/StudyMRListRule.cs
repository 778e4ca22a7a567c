/*
 * Requires a query object and a target list, then forwards both to StudyMRListDAO and returns its
 * count. The interface constructor casts to the concrete DAO, so other implementations fail.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// StudyMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class StudyMRListRule : RulesBase<StudyMRListDAO, StudyMRListValidate>, IStudyMRListRule
    {
        public StudyMRListRule(StudyMRListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由接口形式的 DAO 建立
        /// </summary>
        public StudyMRListRule(IStudyMRListDAO clsDAO) : base((StudyMRListDAO)clsDAO) { }

        /// <summary>
        /// 医生借阅的病案
        /// </summary>
        public int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            // Only the query object is required; its doctor and patient fields may be null, which
            // widens the search.
            m_clsValidate.CheckRequired(clsStudyMRQry, "clsStudyMRQry");
            m_clsValidate.CheckRequired(clsListBasicMRInfo, "clsListBasicMRInfo");
            return m_clsDAO.GetStudyMR(clsStudyMRQry, ref clsListBasicMRInfo);
        }
    }
}
