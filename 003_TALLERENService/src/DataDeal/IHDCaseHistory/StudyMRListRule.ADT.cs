using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class StudyMRListRule
    {
        /// <summary>
        /// 由接口形式的 DAO 建立
        /// </summary>
        public StudyMRListRule(IStudyMRListDAO clsDAO) : base((StudyMRListDAO)clsDAO) { }

        /// <summary>
        /// 医生借阅的病案
        /// </summary>
        public int GetStudyMR(IHDStudyMRQry clsStudyMRQry, ref IHDBasicMRInfoList clsListBasicMRInfo)
        {
            m_clsValidate.CheckRequired(clsStudyMRQry, "clsStudyMRQry");
            m_clsValidate.CheckRequired(clsListBasicMRInfo, "clsListBasicMRInfo");
            return m_clsDAO.GetStudyMR(clsStudyMRQry, ref clsListBasicMRInfo);
        }
    }
}
