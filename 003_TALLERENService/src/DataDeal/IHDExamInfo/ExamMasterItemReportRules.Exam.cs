namespace DataDeal.IHDExamInfo
{
    public partial class ExamMasterItemReportRules
    {
        /// <summary>
        /// 新的检查项目序列号
        /// </summary>
        public int FetchNewSerialNo(ref long lSerialNo)
        {
            return m_clsDAO.FetchNewSerialNo(ref lSerialNo);
        }
    }
}
