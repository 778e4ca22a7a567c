/*
 * Requires the exam number and path before EcgPathDataDAO records an ECG file location. The media
 * value is not checked and may be null.
 */
namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgPathDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class EcgPathDataRules : RulesBase<EcgPathDataDAO, EcgPathDataValidate>
    {
        public EcgPathDataRules(EcgPathDataDAO clsDAO) : base(clsDAO) { }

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
