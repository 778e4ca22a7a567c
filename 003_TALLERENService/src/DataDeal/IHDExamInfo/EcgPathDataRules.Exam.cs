namespace DataDeal.IHDExamInfo
{
    public partial class EcgPathDataRules
    {
        /// <summary>
        /// 新增心电图文件路径，检查号与路径必填
        /// </summary>
        public int InsertEcgPathInfo(string strExamNo, string strMedia, string strPath)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            m_clsValidate.CheckRequired(strPath, "strPath");
            return m_clsDAO.InsertEcgPathInfo(strExamNo, strMedia, strPath);
        }
    }
}
